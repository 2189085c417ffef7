// Stand-in for the Excel OLE DB provider (Jet/ACE), which Mono lacks: its System.Data.OleDb throws
// NotImplementedException. Compiled over System.Data's classes off Windows only. It reads the
// workbook named by the connection string's Data Source, .xls or .xlsx, with ExcelDataReader.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    internal class OleDbConnection : IDisposable
    {
        private readonly string _fileName;
        // Each worksheet's rows, header row first, keyed by the sheet's name.
        private Dictionary<string, List<object[]>> _sheets;

        public OleDbConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            _fileName = (string)builder["Data Source"];
        }

        public string Database
        {
            get { return Path.GetFileName(_fileName); }
        }

        public void Open()
        {
            var sheets = new Dictionary<string, List<object[]>>(StringComparer.OrdinalIgnoreCase);
            using (var stream = File.OpenRead(_fileName))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader.GetValue(i);
                        rows.Add(values);
                    }
                    sheets.Add(reader.Name, rows);
                } while (reader.NextResult());
            }
            _sheets = sheets;
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            var table = new DataTable();
            if (schema == OleDbSchemaGuid.Tables)
            {
                table.Columns.Add("TABLE_NAME");
                table.Columns.Add("TABLE_TYPE");
                foreach (var name in _sheets.Keys)
                    table.Rows.Add(name.Contains(" ") ? "'" + name + "$'" : name + "$", "TABLE");
            }
            else if (schema == OleDbSchemaGuid.Columns)
            {
                table.Columns.Add("COLUMN_NAME");
                table.Columns.Add("DATA_TYPE", typeof(int));
                table.Columns.Add("CHARACTER_MAXIMUM_LENGTH", typeof(long));
                var rows = Sheet((string)restrictions[2]);
                var names = ColumnNames(rows);
                for (int i = 0; i < names.Count; i++)
                {
                    var type = TypeOf(rows.Count > 1 ? rows[1][i] : null);
                    table.Rows.Add(names[i], (int)type, type == OleDbType.WChar ? (object)255L : DBNull.Value);
                }
            }
            else
                throw new NotSupportedException("Only the Tables and Columns schemas are served.");
            return table;
        }

        /// <summary>
        /// The rows of a sheet named as a query or the Tables schema names it, e.g. 'My Sheet$'.
        /// </summary>
        internal List<object[]> Sheet(string tableName)
        {
            List<object[]> rows;
            if (_sheets == null)
                throw new InvalidOperationException("The connection is not open.");
            if (!_sheets.TryGetValue(tableName.Trim('\'').TrimEnd('$'), out rows))
                throw new InvalidOperationException(string.Format("The worksheet '{0}' could not be found.", tableName));
            return rows;
        }

        /// <summary>
        /// The header row's texts; an empty header is named F1, F2… by its position.
        /// </summary>
        internal static List<string> ColumnNames(List<object[]> rows)
        {
            var names = new List<string>();
            if (rows.Count == 0)
                return names;
            for (int i = 0; i < rows[0].Length; i++)
            {
                var name = Convert.ToString(rows[0][i]);
                names.Add(string.IsNullOrEmpty(name) ? "F" + (i + 1) : name);
            }
            return names;
        }

        private static OleDbType TypeOf(object value)
        {
            if (value is double)
                return OleDbType.Double;
            if (value is DateTime)
                return OleDbType.Date;
            if (value is bool)
                return OleDbType.Boolean;
            return OleDbType.WChar;
        }

        public void Dispose()
        {
            _sheets = null;
        }
    }
}
