// Stand-in for the Excel OLE DB provider's command and adapter; see OleDbConnection.cs. Fill runs
// only the query form SELECT [a], [b] FROM [Sheet$].
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal class OleDbCommand
    {
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
    }

    internal class OleDbDataAdapter
    {
        private readonly OleDbCommand _command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            _command = command;
        }

        public int Fill(DataTable dataTable)
        {
            var query = Regex.Match(_command.CommandText, @"^\s*SELECT\s+(.*)\s+FROM\s+\[(.+)\]\s*$", RegexOptions.IgnoreCase);
            if (!query.Success)
                throw new NotSupportedException("Only SELECT [column], ... FROM [sheet] is served.");
            _command.Connection.Open();
            var rows = _command.Connection.Sheet(query.Groups[2].Value);
            var names = OleDbConnection.ColumnNames(rows);
            var indexes = new List<int>();
            foreach (Match column in Regex.Matches(query.Groups[1].Value, @"\[([^\]]*)\]"))
            {
                var index = names.FindIndex(name => string.Equals(name, column.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                    throw new InvalidOperationException(string.Format("The column '{0}' could not be found.", column.Groups[1].Value));
                // Columns are always added and typed object, unlike the real adapter, which types
                // them by the provider and reuses columns the table already has.
                dataTable.Columns.Add(names[index], typeof(object));
                indexes.Add(index);
            }
            foreach (var row in rows.Skip(1))
                dataTable.Rows.Add(indexes.Select(i => row[i]).ToArray());
            return Math.Max(rows.Count - 1, 0);
        }
    }
}
