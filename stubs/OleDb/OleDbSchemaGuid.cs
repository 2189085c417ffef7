// Stand-in for the OLE DB schema GUIDs, which Mono's System.Data leaves empty; see OleDbConnection.cs.
namespace System.Data.OleDb
{
    internal static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b522e7-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b522e4-5cf3-11ce-ade5-00aa0044773d");
    }
}
