/*
 * Carries what one import run needs: the column mappings, the target content type, the source
 * worksheet and its connection request, the optional file and folder columns, and the
 * synchronization context and callback that progress updates are posted through.
 */
using System.Collections.Generic;
using System.Threading;
using Prisavel.Data.Schema;
using Prisavel.SharePoint.Remote;
using Prisavel.SharePoint.Remote.Protocols;
using Prisavel.Excel.Schema;

namespace SPExcelImport.Processing
{
    public class ItemProcessContext 
    {
        public List<ColumnMapping> ColumnMapping {get;set;}
        public SPContentType ContentType { get; set; }
        public ExWorksheet Table { get; set; }
        public SPRepositoryRequest SPRequest { get; set; }
        public ExSchemaRequest ExDatabaseRequest { get; set; }
        public ExColumn FileColumn { get; set; }
        public ExColumn FolderColumn { get; set; }

        public SynchronizationContext SyncContext { get; set; }
        public SendOrPostCallback UpdateStatusCallback { get; set; }
    }
}
