/*
 * Writes an exception to the product log in the running executable's directory, logging the inner
 * exception first as its own error entry when there is one, then the outer one.
 */
using System;
using Prisavel.Logging;
using System.Reflection;
using System.IO;

namespace SPExcelImport.Logging
{
    public static class UpdaterLog
    {
        public static void LogException(Exception ex)
        {
            ProductLog.DirectoryPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            if(ex.InnerException != null)
                ProductLog.WriteEntry("SharePoint 2007 Property Updater", ProductLogCategory.Error, ex.InnerException);
            ProductLog.WriteEntry("SharePoint 2007 Property Updater", ProductLogCategory.Error, ex);
        }
    }
}
