/*
 * Exposes license state through ILicense, with the key read from the configuration's license entry
 * instead of from a license file. Each property forwards to one CryptoLic that decodes the key in
 * InitializeService. The program kind is then taken from the brand service, and Valid compares it
 * with the decoded program.
 */
using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.License {

	public class ConfigLicense : ServiceBase, ILicense {
		private CryptoLic cl;
		private string keyurl;

		public override void InitializeService(Transaction tr, IConfiguration configuration) {
			base.InitializeService(tr,configuration);
			// A missing entry gives an empty string, which fails to parse in DecodeInternal. The
			// decoded fields stay at their defaults, and Valid returns false at its year check.
			cl = new CryptoLic(configuration.GetString("license",""));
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
		public Control EntryForm { get { return new LicenseWindow(cl,true); } }

		public void ShowDialog() {
		}

	}
}
