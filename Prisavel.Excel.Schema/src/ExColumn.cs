/*
 * Plain record describing one worksheet column: its name, label, OLE DB type and optional length.
 */
using System;
using System.Data.OleDb;

namespace Prisavel.Excel.Schema {
	public class ExColumn {
		public string Name { get; set; }
		public string DisplayName { get; set; }
		public OleDbType Type { get; set; }
		public Nullable<long> Length { get; set; }
	}
}
