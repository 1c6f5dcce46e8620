using System.Data;
using System.Windows.Forms;

namespace FS9LibManager
{
	public class DataGridExt : System.Windows.Forms.DataGrid
	{
		public DataGridExt()
		{
		}

		public DataRow CurrentDataRow
		{
			get
			{
				// Get the value of the first column of the current cell
				int currentID = (int) this[CurrentRowIndex, 0];
				// Assumes the grid is bound to a DataView; binding a DataTable or other source
				// makes this cast throw.
				DataView dataView = (DataView) this.DataSource;
				DataTable dataTable = dataView.Table;
				DataRow[] dataRows;
				// Get the name of the first column
				DataGridTableStyle tableStyle = this.TableStyles[0];
				string key_field = tableStyle.GridColumnStyles[0].MappingName;
				// Find rows y the SELECTION criteria.
				dataRows = dataTable.Select(key_field + " = " + currentID.ToString());
				if (dataRows.Length > 0)
					return dataRows[0];
				return null;
			}
		}
	}
}
