/*
 * Displays as "(None)" wherever a list shows objects by ToString.
 */
namespace SPExcelImport
{
    public class ComboBoxNonePlaceHolder
    {
        public override string ToString()
        {
            return "(None)";
        }
    }
}
