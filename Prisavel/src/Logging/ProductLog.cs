/*
 * Appends error entries to one file as tab-separated lines of time, category, source and exception
 * text, with a static lock keeping concurrent writers in the process from interleaving.
 */
using System;
using System.IO;

namespace Prisavel.Logging
{
    public enum ProductLogCategory
    {
        Error
    }

    /// <summary>
    /// Appends entries to one log file, ProductLog.txt, in DirectoryPath.
    /// </summary>
    public static class ProductLog
    {
        private static readonly object _sync = new object();

        public static string DirectoryPath { get; set; }

        public static void WriteEntry(string source, ProductLogCategory category, Exception ex)
        {
            lock (_sync)
            {
                // A null DirectoryPath makes Path.Combine throw.
                File.AppendAllText(Path.Combine(DirectoryPath, "ProductLog.txt"),
                    string.Format("{0:u}\t{1}\t{2}\t{3}{4}", DateTime.Now, category, source, ex, Environment.NewLine));
            }
        }
    }
}
