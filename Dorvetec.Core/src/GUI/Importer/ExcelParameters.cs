/*
 * Reads one worksheet of an Excel file into a DataTable through OLE DB, using the file, sheet,
 * header-row count and driver chosen in this control. Picking a file raises fcPlik_FileChanged,
 * which sets the driver from the extension and fills the sheet list from the file's schema.
 * ReadData later opens a fresh connection with the same settings and returns the sheet's rows.
 * Both paths build their connection string through PrepareConnection, so it reads whatever the
 * controls hold at that moment.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI.Importer {
	internal partial class ExcelParameters : UserControl {

		public ExcelParameters() {
			InitializeComponent();
			// Starts with the first driver entry so that PrepareConnection always has a driver
			// text, even before a file is chosen.
			cbWersja.SelectedIndex = 0;
			lblPlik.Text = DorvetecLocale.Current.Browser_Import_Params_FileName;
			lblArkusz.Text = DorvetecLocale.Current.Browser_Import_Params_Sheet;
			lblNaglowek.Text = DorvetecLocale.Current.Browser_Import_Params_Header;
			label1.Text = DorvetecLocale.Current.Browser_Import_Params_Driver;
		}

		private OleDbConnection PrepareConnection() {
			string cstring;
			// Index 2 is "Excel 12.0", which uses the ACE provider. The other entries use Jet. HDR
			// is YES whenever the header value is above zero.
			if (cbWersja.SelectedIndex == 2) {
				cstring = @"Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties="""
				         + cbWersja.Text + ";IMEX=1;HDR=" + (valNaglowek.Value > 0 ? "YES" : "NO")
				         + @";"";Data Source=" + fcPlik.FileName;
			} else {
				cstring = @"Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties="""
				         + cbWersja.Text + ";IMEX=1;HDR=" + (valNaglowek.Value > 0 ? "YES" : "NO")
				         + @";"";Data Source=" + fcPlik.FileName;
			}
			return new OleDbConnection(cstring);
		}

		public DataTable ReadData() {
			using (Services.Get<IGUI>().StartMessage(DorvetecLocale.Current.Browser_Import_Params_Processing)) {
				using (OleDbConnection conn = PrepareConnection()) {
					conn.Open();
					string arkusz = cbArkusz.Text;
					// Normalises the sheet name, so "Sheet1" becomes "[Sheet1$]" and "'My Sheet$'"
					// becomes "[My Sheet$]". Closing brackets are removed so the name cannot end
					// the bracketed identifier early.
					arkusz = arkusz.Trim('\'');
					arkusz = arkusz.Replace("]", "");
					if (!arkusz.Contains("$")) arkusz += '$';
					arkusz = '[' + arkusz + ']';
					OleDbCommand cmd = new OleDbCommand("SELECT * FROM " + arkusz, conn);
					OleDbDataAdapter da = new OleDbDataAdapter(cmd);
					DataTable table = new DataTable();
					try {
						da.Fill(table);
					}
					catch (OleDbException e) {
						throw new ApplicationException(DorvetecLocale.Current.Browser_Import_Params_Error.F(e.Message));
					}
					conn.Close();
					// With HDR=YES the first row already became the column names, so header value
					// 3 removes 2 more rows. With 0 or 1, no rows are removed.
					for (int i = 1; i < valNaglowek.Value; i++)
						table.Rows.RemoveAt(0);
					return table;
				}
			}
		}

		private void fcPlik_FileChanged(object sender, EventArgs e) {
			if (fcPlik.FileName == "") return;
			// Other extensions keep whatever driver the user selected.
			if (Path.GetExtension(fcPlik.FileName).ToLower() == ".xlsx") cbWersja.SelectedIndex = 2;
			if (Path.GetExtension(fcPlik.FileName).ToLower() == ".xls") cbWersja.SelectedIndex = 0;
			IProgress progress = Services.Get<IGUI>().StartMessage(DorvetecLocale.Current.Browser_Import_Params_Processing);
			try {
				try {
					using (OleDbConnection conn = PrepareConnection()) {
						conn.Open();
						DataTable dt = conn.GetSchema("Tables");
						cbArkusz.Items.Clear();
						foreach (DataRow row2 in dt.Rows) {
							// Plain sheet names lose their "$" here, and ReadData adds it back.
							cbArkusz.Items.Add((row2["TABLE_NAME"] as string).TrimEnd('$'));
						}
						conn.Close();
						cbArkusz.SelectedIndex = 0;
					}
				}
				catch (OleDbException ex) {
					Services.Get<IErrorHandler>().Handle(ex, false);
					Services.Get<IGUI>().MessageBox(DorvetecLocale.Current.Browser_Import_Params_Error.F(ex.Message), MessageBoxIcon.Warning);
					fcPlik.FileName = "";
				}
			}
			finally {
				progress.Stop();
			}
		}
	}
}
