/*
 * A user control for choosing a SQL Server connection (server, login, password, authentication
 * mode and database) and opening a database from those choices. On load it fills its fields from a
 * stored SubiektConfig, and every later edit writes the changed value back and saves it at once.
 * Polacz builds the connection string from the current field values, and the database dropdown
 * uses it against tempdb to list the databases.
 */
using System;
using Dorvetec.DB;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using System.Data.Common;

namespace Inwentaryzacja.UI.Subiekt
{
	public partial class Polaczenie : System.Windows.Forms.UserControl
	{
		IParameters<SubiektConfig> config;
		public Polaczenie()
		{
			InitializeComponent();
			lblSerwer.Text = Locale.Current.SGT_Server;
			lblLogin.Text = Locale.Current.SGT_Login;
			lblHaslo.Text = Locale.Current.SGT_Password;
			lblAutentykacja.Text = Locale.Current.SGT_Authentication;
			lblPodmiot.Text = Locale.Current.SGT_Subject;
			// Replaces the designer's placeholder items; index 0 must stay Windows and index 1
			// SQL, because Polacz and the selection handler test SelectedIndex.
			cbAutentykacja.Items.Clear();
			cbAutentykacja.Items.Add(Locale.Current.SGT_Authentication_Windows);
			cbAutentykacja.Items.Add(Locale.Current.SGT_Authentication_SQL);
		}
		public IDB Polacz(bool tempdb)
		{
			DbConnectionStringBuilder polaczenie = new DbConnectionStringBuilder();
			polaczenie["Data Source"] = txtSerwer.Text ;
			if(tempdb)
			{
				// Using tempdb lets a connection open before any database has been chosen.
				polaczenie["Initial Catalog"] = "tempdb" ;
			}
			else
			{
				polaczenie["Initial Catalog"] = cbPodmiot.Text ;
			}
			// Only index 0 uses Windows login; index 1, or -1 when nothing is selected, sends the
			// login and password.
			if(cbAutentykacja.SelectedIndex == 0)
			{
				polaczenie["Integrated Security"] = "SSPI" ;
			}
			else
			{
				polaczenie["User Id"] = txtLogin.Text ;
				polaczenie["Password"] = txtHaslo.Text ;
			}
			
			
			IConfiguration cfg = Services.Get<IConfiguration>().Clone();
			cfg["DB"] = polaczenie.ConnectionString;
			cfg["DBPROVIDER"] = "SQL";
			try
			{
				return Services.Instantiate<Dorvetec.DB.SQLDB>(cfg);
			}
			catch(DBError ex)
			{
				// A failed connection is reported to the user, and null is returned.
				Services.Get<IGUI>().MessageBox(Locale.Current.SGT_Error_Connection.F(new object[]{ex.Message, ex.StackTrace}), System.Windows.Forms.MessageBoxIcon.Error);
				// Only database errors are caught here; callers must check for null.
				return null;
			}
		}
		void CbPodmiotDropDown(object sender, EventArgs e)
		{
			using(IDB db = Polacz(true))
			{
				if(db == null)
					return;
				IRow[] wiersze = db.ExecuteQuery("SELECT name FROM master..sysdatabases ORDER BY name");
				cbPodmiot.Items.Clear();
				foreach(IRow r in wiersze) {
					
					string podmiot = r.Get<string>("name");
					
					// For rows master, model, tempdb and Shop, the list becomes model and Shop.
					if(podmiot != "master" && podmiot != "tempdb")
						cbPodmiot.Items.Add(podmiot);
				}
			}
		}
		void CbAutentykacjaSelectedIndexChanged(object sender, EventArgs e)
		{
			// Login fields are enabled only for index 1.
			bool autsql = (cbAutentykacja.SelectedIndex > 0);
			txtLogin.Enabled = autsql;
			txtHaslo.Enabled = autsql;
			config.Get.AutentykacjaSQL = autsql; config.Save();
		}
		void TxtSerwerTextChanged(object sender, EventArgs e)
		{
			config.Get.Serwer = txtSerwer.Text ;
			config.Save();
		}
		void TxtLoginTextChanged(object sender, EventArgs e)
		{
			config.Get.Login = txtLogin.Text ;
			config.Save();
		}
		void TxtHasloTextChanged(object sender, EventArgs e)
		{
			config.Get.Haslo = txtHaslo.Text ;
			config.Save();
		}
		void CbPodmiotTextChanged(object sender, EventArgs e)
		{
			config.Get.Podmiot = cbPodmiot.Text ;
			config.Save();
		}
		void PolaczenieLoad(object sender, EventArgs e)
		{
			if(!DesignMode)
			{
				// This is assigned before the fields are filled, because each assignment below
				// fires a change handler that writes to config and saves it.
				config = Services.Get<IParametersProvider>().Get<SubiektConfig>() ;

				txtSerwer.Text = config.Get.Serwer ;
				txtLogin.Text = config.Get.Login ;
				txtHaslo.Text = config.Get.Haslo ;
				cbPodmiot.Text = config.Get.Podmiot ;
				cbAutentykacja.SelectedIndex = config.Get.AutentykacjaSQL ? 1 : 0;
				
			}
		}
	}
}
