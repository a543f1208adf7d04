using System.Data;
using System.Windows.Forms;

namespace Dorvetec.GUI.Importer
{
	/// <summary>
	/// Source of imported data: an optional settings panel and the reading of the data as a table.
	/// </summary>
	public interface IDataSource
	{
		/// <summary>
		/// Settings panel shown before reading; null means the source has no settings.
		/// </summary>
		Control GetConfigurationPanel();

		/// <summary>
		/// Reads the data; throws ApplicationException with a message for the user when it cannot.
		/// </summary>
		DataTable Read();
	}
}
