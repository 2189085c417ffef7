/*
 * Result wrapper for the schema that ExcelSchemaProvider.GetDatabase builds.
 */
namespace Prisavel.Excel.Schema {
	public class ExSchemaResponse {
		public ExSchema Database { get; set; }
	}
}
