/*
 * Locates the test inputs copied beside the test assembly and reads back what the processor
 * stored. The workbook is opened through an ACE OLE DB connection string, and a list's items sit
 * in <site>/<list>/items.xml.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Prisavel.Excel.Schema;

namespace SPExcelImport.Tests
{
    /// <summary>
    /// The workbook, files and sample site the tests ship in data/.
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

        public static ExWorksheet Items()
        {
            // Reads the whole workbook schema and returns the Items$ sheet as the table the tests
            // import.
            return new ExcelSchemaProvider().GetDatabase(WorkbookRequest()).Database.Tables["Items$"];
        }

        /// <summary>
        /// A new copy of the sample site in a temporary folder.
        /// </summary>
        public static string CopySite()
        {
            var site = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(site);
            // Only site.xml is seeded in the random temp folder; the items.xml files the tests
            // read appear under it after a run.
            File.Copy(Path.Combine(Folder, "site.xml"), Path.Combine(site, "site.xml"));
            return site;
        }

        public static XElement[] StoredItems(string site, string list)
        {
            return XDocument.Load(Path.Combine(site, list, "items.xml")).Root.Elements().ToArray();
        }

        public static string Property(XElement item, string name)
        {
            // Single throws unless the item has exactly one Property element with that Name
            // attribute.
            return item.Elements("Property").Single(p => (string)p.Attribute("Name") == name).Value;
        }
    }
}
