using System;

namespace Prisavel.Data.Schema
{
    /// <summary>
    /// Maps a SharePoint column, by its Id, to a sheet column, by its Name.
    /// </summary>
    public class ColumnMapping
    {
        public Guid SPColumn { get; set; }
        public string ExColumn { get; set; }
    }
}
