/*
 * Checks ExcelSchemaProvider.GetDatabase against the shared test workbook: which worksheets it
 * lists and under what names, each column's type and length, and that a missing workbook throws.
 */
using System;
using System.Data.OleDb;
using System.IO;
using Prisavel.Excel.Schema;
using Xunit;

namespace SPExcelImport.Tests
{
    public class ExcelSchemaProviderTests
    {
        [Fact]
        public void GetDatabaseListsWorksheetsAndColumns()
        {
            var schema = new ExcelSchemaProvider().GetDatabase(TestData.WorkbookRequest()).Database;

            Assert.Equal("Book.xlsx", schema.Name);
            // The sheet with two equal header names is left out.
            Assert.Equal(new[] { "Items$", "'My Sheet$'" }, schema.Tables.Keys);
            var spaced = schema.Tables["'My Sheet$'"];
            // A quoted sheet name is queried without its quotes, and it is shown without the
            // trailing dollar as well.
            Assert.Equal("My Sheet$", spaced.QueryName);
            Assert.Equal("My Sheet", spaced.DisplayName);

            var columns = schema.Tables["Items$"].Columns;
            Assert.Equal(new[] { "Title", "Amount", "Due", "Paid", "Folder", "File" }, columns.Keys);
            Assert.Equal(OleDbType.WChar, columns["Title"].Type);
            // Text columns carry a length of 255, while the numeric Amount has none.
            Assert.Equal(255L, columns["Title"].Length);
            Assert.Equal(OleDbType.Double, columns["Amount"].Type);
            Assert.Null(columns["Amount"].Length);
            Assert.Equal(OleDbType.Date, columns["Due"].Type);
            Assert.Equal(OleDbType.Boolean, columns["Paid"].Type);
        }

        [Fact]
        public void GetDatabaseThrowsForMissingWorkbook()
        {
            var request = new ExSchemaRequest { ConnectionString = "Data Source=" + Path.Combine(TestData.Folder, "Missing.xlsx") };
            // Any exception type passes, since only the failure itself is checked.
            Assert.ThrowsAny<Exception>(() => new ExcelSchemaProvider().GetDatabase(request));
        }
    }
}
