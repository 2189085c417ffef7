/*
 * Checks that UpdaterConfig keeps every setting across Save and Open, and that
 * UpdaterLog.LogException writes an exception chain to ProductLog.txt beside the entry assembly,
 * inner exception first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Prisavel.Data.Schema;
using SPExcelImport.Logging;
using Xunit;

namespace SPExcelImport.Tests
{
    public class SettingsAndLogTests
    {
        [Fact]
        public void UpdaterConfigSaveThenOpenGivesBackEverySetting()
        {
            // GetTempFileName creates an empty file, so Save is given a path that already exists.
            var fileName = Path.GetTempFileName();
            var mapping = new ColumnMapping { SPColumn = Guid.NewGuid(), ExColumn = "Title" };
            new UpdaterConfig
            {
                SharePointUrl = "file:///site",
                Library = "Documents",
                ContentType = "Document",
                ExcelFile = "Book.xlsx",
                Table = "My Sheet",
                DocumentUrlColumn = "File",
                FolderColumn = null,
                ColumnMapping = new List<ColumnMapping> { mapping }
            }.Save(fileName);

            var config = UpdaterConfig.Open(fileName);
            Assert.Equal(new[] { "file:///site", "Documents", "Document", "Book.xlsx", "My Sheet", "File", null },
                new[] { config.SharePointUrl, config.Library, config.ContentType, config.ExcelFile, config.Table, config.DocumentUrlColumn, config.FolderColumn });
            Assert.Equal(mapping.SPColumn, config.ColumnMapping[0].SPColumn);
            Assert.Equal("Title", config.ColumnMapping[0].ExColumn);
        }

        [Fact]
        public void LogExceptionWritesInnerExceptionBeforeOuterBesideTheProgram()
        {
            // A unique marker tells this call's entries apart from earlier ones in the shared log
            // file.
            var marker = Guid.NewGuid().ToString();
            UpdaterLog.LogException(new Exception("outer " + marker, new InvalidOperationException("inner " + marker)));

            var log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "ProductLog.txt"));
            var inner = log.IndexOf("InvalidOperationException: inner " + marker);
            Assert.True(inner >= 0);
            // The outer entry must come after the inner one; "Exception: outer" cannot match
            // inside the inner line, whose text reads "inner".
            Assert.True(log.IndexOf("Exception: outer " + marker) > inner);
        }
    }
}
