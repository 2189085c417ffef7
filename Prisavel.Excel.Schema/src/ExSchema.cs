/*
 * Data shapes for a workbook schema, where worksheets are keyed in a schema and columns are keyed
 * in each worksheet.
 */
using System.Collections.Generic;

namespace Prisavel.Excel.Schema {
	public class ExWorksheet {
		public string Name { get; set; }
		public string QueryName { get; set; }
		public string DisplayName { get; set; }
		public IDictionary<string,ExColumn> Columns { get; set; }

		/// <summary>
		/// String conversion yields the trimmed label, not the raw table name.
		/// </summary>
		public override string ToString() {
			return DisplayName;
		}
	}

	public class ExSchemaRequest {
		public string ConnectionString { get; set; }
	}

	public class ExSchema {
		public string Name { get; set; }
		public IDictionary<string, ExWorksheet> Tables { get; set; }
	}
}
