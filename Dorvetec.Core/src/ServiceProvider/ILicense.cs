/*
 * License service, marked Singleton and AutoReadOnly. Expiry date, the timed, demo and valid
 * flags, NIP and extension count are read-only. Key, company, extension key, program and key URL
 * are settable. It also exposes a Control for entry and a ShowDialog call.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.Singleton), Transaction(TransactionModel.AutoReadOnly)]
	public interface ILicense : IService {
		DateTime ExpireDate { get; }
		bool Timed { get; }
		bool Demo { get; }
		bool Valid { get; }
		string NIP { get; }
		string Key { get; set; }
		string Company { get; set; }
		int Extensions { get; }
		string ExtensionsKey { get; set; }

		ProgramKind Program { get; set; }
		/// <summary>
		/// Program can be set, but DecodedProgram only read, so the two are separate values.
		/// </summary>
		ProgramKind DecodedProgram { get; }
		Control EntryForm { get; }
		string KeyURL { get; set; }
		void ShowDialog();
	}
}
