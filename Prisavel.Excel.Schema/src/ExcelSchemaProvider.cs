/*
 * Reads an OLE DB source's schema into ExSchema objects over one open connection. It lists the
 * table-type entries, then queries each entry's columns, keying dictionaries by the raw table and
 * column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace Prisavel.Excel.Schema {
	public class ExcelSchemaProvider {
		public ExSchemaResponse GetDatabase(ExSchemaRequest request) {
			ExSchemaResponse response = new ExSchemaResponse();
			response.Database = new ExSchema();
			response.Database.Tables = new Dictionary<string, ExWorksheet>();

			using (OleDbConnection conn = new OleDbConnection(request.ConnectionString)) {
				conn.Open();
				response.Database.Name = conn.Database;
				// The restrictions are catalog, schema, table name and table type, and only the
				// type is fixed, to TABLE.
				var worksheets = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
				foreach (DataRow worksheet in worksheets.Rows) {

					var wks = new ExWorksheet();
					wks.Name = worksheet["TABLE_NAME"].ToString();
					// For example, the raw name 'My Sheet$' gives the QueryName My Sheet$ and the
					// DisplayName My Sheet.
					wks.QueryName = wks.Name.Trim('\'');
					wks.DisplayName = wks.QueryName.TrimEnd('$');
					wks.Columns = new Dictionary<string, ExColumn>();

					try {
					var columns = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, wks.Name, null });
					foreach (DataRow schemaColumn in columns.Rows) {
						ExColumn column = new ExColumn();
						column.Name = column.DisplayName = schemaColumn["COLUMN_NAME"].ToString();
						// Length stays null when the provider reports no character length.
						if (schemaColumn["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value) column.Length = (long)schemaColumn["CHARACTER_MAXIMUM_LENGTH"];
						column.Type = (OleDbType)(int)schemaColumn["DATA_TYPE"];
						wks.Columns.Add(column.Name, column);
					}

					response.Database.Tables.Add(wks.Name, wks);
					} catch { }
				}
			}
			return response;
		}
	}
}
