/*
 * Provides ILicense from the license file. The constructor loads the stored CryptoLic and sets the
 * program kind from the brand service, which Validate later compares with the decoded program.
 * Setting Key or ExtensionsKey decodes the key, reports it through CryptoLic.Call and validates
 * again.
 */
using System;
using System.Windows.Forms;
using Dorvetec;
using Dorvetec.ServiceProvider;

namespace Dorvetec.License {
	public class License : ServiceBase, ILicense {
		private CryptoLic cl;
		private string keyurl;

		public License() {
			cl = CryptoLic.Load();

			CryptoLic.Gen();
			// The address for getting a new key comes from the current locale.
			keyurl = DorvetecLocale.Current.License_NewKey_URL;
			Program = Services.Get<IBrand>().Program;
		}

		public DateTime ExpireDate { get { return cl.Expire; } }
		public bool Timed { get { return cl.Expire != DateTime.MaxValue; } }
		public bool Demo { get { return cl.Demo; } }
		public string NIP { get { return cl.NIP; } }

		public string Company { get { return cl.Company; } set { cl.Company=value; } }
		public string Key { get { return cl.Key; } set { cl.Key=value; cl.Validate(); } }
		public ProgramKind Program { get { return (ProgramKind)cl.Program; } set { cl.Program=(int)value; } }
		public ProgramKind DecodedProgram { get { return (ProgramKind)cl.IntProgram;} }
		public bool Valid { get { return cl.Validate(); } }
		public string KeyURL { get { return keyurl; } set { keyurl = value;} }
		public int Extensions { get { return cl.Extensions; } }
		public string ExtensionsKey { get { return cl.ExtensionsKey; } set { cl.ExtensionsKey = value; cl.Validate(); } }
		public Control EntryForm { get { return new LicenseWindow(cl); } }

		/// <summary>
		/// Builds a modal window that cannot be resized, with the entry control of whichever
		/// ILicense the service registry returns stacked above an OK button. The button's
		/// DialogResult closes the dialog when it is pressed.
		/// </summary>
		public void ShowDialog() {
			Form f = new Form();
			f.Text = DorvetecLocale.Current.License_Title;
			f.Size = new System.Drawing.Size(100,100);
			f.AutoSize = true;
			f.MinimizeBox = false;
			f.MaximizeBox = false;
			f.FormBorderStyle = FormBorderStyle.FixedSingle;

			ILicense lic = Services.Get<ILicense>();
			FlowLayoutPanel flp = new FlowLayoutPanel();
			flp.AutoSize = true;
            flp.FlowDirection = FlowDirection.TopDown;
			Control lf = lic.EntryForm;
			Button ok = new Button();
			ok.Text = DorvetecLocale.Current.Common_Ok;
			ok.DialogResult = DialogResult.OK;
			flp.Controls.Add(lf);
			flp.Controls.Add(ok);
			f.Controls.Add(flp);
			f.ShowDialog();
		}
	}
}
