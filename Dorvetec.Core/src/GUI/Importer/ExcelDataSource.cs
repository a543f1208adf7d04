using System.Windows.Forms;
using System.Data;

namespace Dorvetec.GUI.Importer
{
	public class ExcelDataSource : IDataSource
	{
		ExcelParameters par;
		public ExcelDataSource()
		{
			par = new ExcelParameters();
		}
		public Control GetConfigurationPanel()
		{
			return par;
		}
		/// <summary>
		/// All reading is done by the parameters panel.
		/// </summary>
		public DataTable Read()
		{
			return par.ReadData();
		}
	}
}
