using System.IO;
using Prisavel.Excel.Schema;

namespace SPExcelImport.Tests
{
    /// <summary>
    /// The workbook and files the tests ship in data/.
    /// </summary>
    internal static class TestData
    {
        public static readonly string Folder = Path.Combine(Path.GetDirectoryName(typeof(TestData).Assembly.Location), "data");

        public static string Workbook
        {
            get { return Path.Combine(Folder, "Book.xlsx"); }
        }

        public static ExSchemaRequest WorkbookRequest()
        {
            return new ExSchemaRequest { ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Workbook };
        }
    }
}
