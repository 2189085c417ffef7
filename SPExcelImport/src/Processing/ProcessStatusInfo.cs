/*
 * A snapshot of the import counters posted to the status callback; Finished marks the last post.
 */
namespace SPExcelImport.Processing
{
    public class ProcessStatusInfo
    {
        public int TotalItemsCount { get; set; }
        public int ProcessedItemsCount { get; set; }
        public int ErroredItemsCount { get; set; }
        public bool Finished { get; set; }
    }
}
