/*
 * Adapts a CSVParameters control to IDataSource, using that one control both as the configuration
 * panel and as the reader.
 */
using System.Windows.Forms;
using System.Data;

namespace Dorvetec.GUI.Importer
{
	public class CSVDataSource : IDataSource
	{
		CSVParameters par;
		public CSVDataSource()
		{
			par = new CSVParameters();
		}
		public Control GetConfigurationPanel()
		{
			return par;
		}
		public DataTable Read()
		{
			return par.ReadData();
		}
	}
}
