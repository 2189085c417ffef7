/*
 * Drives the two forms directly: frmColumnMapping's setting and getting of mappings for a content
 * type, and Main's opening, saving and import of settings against a copied file-based site, then
 * reads back the items the import stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Prisavel.Data.Schema;
using Prisavel.SharePoint.Remote;
using Prisavel.SharePoint.Remote.Protocols;
using Xunit;

namespace SPExcelImport.Tests
{
    public class FormTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes into its own copy of the
        /// site.
        /// </summary>
        private readonly string _site = TestData.CopySite();

        [Fact]
        public void ColumnMappingFormAddsWritableColumnsAndDropsUnmappedRows()
        {
            var contentType = SPRepository.GetLists(new SPRepositoryRequest { Url = _site })[0].ContentTypes[0];
            var title = contentType.Columns.Values.Single(c => c.Name == "Title");
            var mappings = new List<ColumnMapping> { new ColumnMapping { SPColumn = title.Id, ExColumn = "Title" } };
            using (var form = new frmColumnMapping())
            {
                form.SetColumnMappings(mappings, contentType, TestData.Items());
                // One row for each writable column; the read-only ID gets none.
                Assert.Equal(contentType.Columns.Values.Where(c => !c.IsReadOnly).Select(c => c.Id).OrderBy(id => id), mappings.Select(m => m.SPColumn).OrderBy(id => id));
                // The mapping passed in comes back as the same object, not a copy.
                Assert.Same(mappings[0], form.GetColumnMappings().Single());

                form.SetColumnMappings(null, contentType, TestData.Items());
                // Null mappings in give null out.
                Assert.Null(form.GetColumnMappings());
            }
        }

        [Fact]
        public void MainOpensSettingsAndImports()
        {
            var settings = Path.Combine(_site, "settings.xml");
            new UpdaterConfig
            {
                SharePointUrl = new Uri(_site).AbsoluteUri,
                Library = "Tasks",
                ContentType = "Task",
                ExcelFile = TestData.Workbook,
                Table = "Items",
                FolderColumn = "Folder",
                ColumnMapping = new List<ColumnMapping> { new ColumnMapping { SPColumn = new Guid("0e1f5b2a-7c3d-4f8e-9a6b-1c2d3e4f5a01"), ExColumn = "Title" } }
            }.Save(settings);
            using (var main = new Main())
            {
                main.OpenSettings(settings);
                // Saving again writes back every choice that was restored.
                main.SaveSettings(settings + ".copy");
                Assert.Equal(File.ReadAllText(settings), File.ReadAllText(settings + ".copy"));

                var processor = main.StartImport();
                // The import runs while this loop pumps the message queue, and the extra DoEvents
                // after it handles messages still queued when the processor stops.
                while (processor.IsRunning)
                    Application.DoEvents();
                Application.DoEvents();
                // Both data rows of the Items sheet went in, and the Start button is enabled
                // again.
                Assert.Equal("2 of 2 rows imported, 0 failed.", main.Controls["lblStatus"].Text);
                Assert.True(main.Controls["btnStart"].Enabled);
            }
            var items = TestData.StoredItems(_site, "Tasks");
            Assert.Equal(new[] { "First", "Second" }, items.Select(i => TestData.Property(i, "Title")));
            // The first item's folder is taken from the sheet's Folder column, which FolderColumn
            // names.
            Assert.Equal("Reports/2009", (string)items[0].Attribute("Folder"));
        }
    }
}
