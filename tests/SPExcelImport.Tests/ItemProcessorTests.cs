/*
 * Drives ItemProcessor end to end against a fresh copy of the sample site and the test workbook.
 * Each test builds a context through Context, starts the processor through Run, then reads back
 * the site's items.xml files and the status reports it collected. Reports reach the list through
 * UpdateStatusCallback and are posted through InlineContext, so they land without a message loop.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using Prisavel.Data.Schema;
using Prisavel.Excel.Schema;
using Prisavel.SharePoint.Remote;
using Prisavel.SharePoint.Remote.Protocols;
using SPExcelImport.Processing;
using Xunit;

namespace SPExcelImport.Tests
{
    public class ItemProcessorTests
    {
        /// <summary>
        /// Runs posted statuses at once, in order, on the worker.
        /// </summary>
        private class InlineContext : SynchronizationContext
        {
            /// <summary>
            /// Because d is called directly, each status is added before Post returns, so Run can
            /// read the list as soon as IsRunning turns false.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                d(state);
            }
        }

        /// <summary>
        /// xUnit makes a new instance per test, so each test writes to its own temporary site copy.
        /// </summary>
        private readonly string _site = TestData.CopySite();

        private ItemProcessContext Context(string list, params string[] mappedColumns)
        {
            var request = new SPRepositoryRequest { Url = _site };
            // Single throws if the sample site has no list with this Title or more than one.
            var contentType = SPRepository.GetLists(request).Single(l => l.Title == list).ContentTypes[0];
            return new ItemProcessContext
            {
                ContentType = contentType,
                ColumnMapping = mappedColumns.Select(c => new ColumnMapping { SPColumn = contentType.Columns.Values.Single(s => s.Name == c).Id, ExColumn = c }).ToList(),
                Table = TestData.Items(),
                SPRequest = request,
                ExDatabaseRequest = TestData.WorkbookRequest(),
                SyncContext = new InlineContext()
            };
        }

        private static List<ProcessStatusInfo> Run(ItemProcessContext context, out ItemProcessor processor)
        {
            var statuses = new List<ProcessStatusInfo>();
            // Set before the processor is built, so the first status has somewhere to go; the cast
            // assumes every status is a ProcessStatusInfo.
            context.UpdateStatusCallback = status => statuses.Add((ProcessStatusInfo)status);
            processor = new ItemProcessor(context);
            processor.Start();
            // Polls every 10 ms with no timeout, so a run that never stops hangs the test.
            while (processor.IsRunning)
                Thread.Sleep(10);
            return statuses;
        }

        [Fact]
        public void ImportsRowsIntoGenericList()
        {
            var context = Context("Tasks", "Title", "Amount");
            context.FolderColumn = context.Table.Columns["Folder"];
            // A file column that is also the folder column is selected once.
            context.FileColumn = context.FolderColumn;
            ItemProcessor processor;
            var statuses = Run(context, out processor);

            var items = TestData.StoredItems(_site, "Tasks");
            Assert.Equal(2, items.Length);
            Assert.Equal("First", TestData.Property(items[0], "Title"));
            Assert.Equal("12.5", TestData.Property(items[0], "Amount"));
            Assert.Equal("Reports/2009", (string)items[0].Attribute("Folder"));
            Assert.Equal("Second", TestData.Property(items[1], "Title"));
            // Expects exactly three reports, with Finished set only on the last.
            Assert.Equal(new[] { false, false, true }, statuses.Select(s => s.Finished));
            var last = statuses.Last();
            Assert.Equal(new[] { 2, 2, 0 }, new[] { last.TotalItemsCount, last.ProcessedItemsCount, last.ErroredItemsCount });
            Assert.False(processor.IsFaulted);
        }

        [Fact]
        public void ImportsFilesIntoDocumentLibraryAndCountsMissingFileAsError()
        {
            var context = Context("Documents", "Title");
            context.FileColumn = context.Table.Columns["File"];
            context.FolderColumn = context.Table.Columns["Folder"];
            ItemProcessor processor;
            var last = Run(context, out processor).Last();

            // The first row's file must arrive under that row's folder path, Reports/2009, with
            // the same text as the source in data/.
            Assert.Equal(File.ReadAllText(Path.Combine(TestData.Folder, "first.txt")), File.ReadAllText(Path.Combine(_site, "Documents", "Reports", "2009", "first.txt")));
            Assert.Equal("First", TestData.Property(TestData.StoredItems(_site, "Documents").Single(), "Title"));
            Assert.True(last.Finished);
            // The row whose file is missing counts as errored without faulting the run: 2 total, 1
            // processed, 1 errored.
            Assert.Equal(new[] { 2, 1, 1 }, new[] { last.TotalItemsCount, last.ProcessedItemsCount, last.ErroredItemsCount });
            Assert.False(processor.IsFaulted);
        }

        [Fact]
        public void RunWhoseSheetCannotBeReadIsFaulted()
        {
            var context = Context("Documents", "Title");
            // A sheet name the workbook lacks makes the read fail before any row is handled.
            context.Table = new ExWorksheet { Name = "Missing$", QueryName = "Missing$" };
            ItemProcessor processor;
            var statuses = Run(context, out processor);

            Assert.True(processor.IsFaulted);
            // A faulted run still reports once, and that report is marked Finished.
            Assert.True(statuses.Single().Finished);
            Assert.False(File.Exists(Path.Combine(_site, "Documents", "items.xml")));

            // A later run that reads its sheet is no longer faulted.
            context.Table = TestData.Items();
            processor.Start();
            while (processor.IsRunning)
                Thread.Sleep(10);
            Assert.False(processor.IsFaulted);
        }
    }
}
