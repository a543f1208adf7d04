/*
 * Records one acceptance given to one fixed asset, with operator, remarks and time, and indexes
 * the rows by both the asset and the acceptance. OnModifying checks the current user before the
 * base hook runs.
 */
using System;

using Dorvetec;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

using Inwentaryzacja;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
    [Table("AkceptacjaSrodka", "as")]
	[Serializable()]
    [Index("SrodekTrwaly", Name = "IDX_AkceptacjaSrodka_SrodekTrwaly")]
    [Index("Akceptacja", Name = "IDX_AkceptacjaSrodka_Akceptacja")]
	public abstract class AkceptacjaSrodka : RecordBase
	{
		[Persistent]
		[Lookup(LookupMethod.Zoom)]
		[FK(true, FKAction.Delete)]
		public abstract SrodekTrwaly SrodekTrwaly
		{
			get; set;
		}

		[FK(true, FKAction.Delete)]
        [Lookup(LookupMethod.Fetch)]
		[Persistent]
		public abstract Akceptacja Akceptacja
		{
			get; set;
		}

		[Length(256)]
		[Persistent]
		public abstract string Operator
		{
			get; set;
		}

		[Length(256)]
		[Persistent]
		public abstract string Uwagi
		{
			get; set;
		}

		[Persistent]
		public abstract DateTime Czas
		{
			get; set;
		}

		public override void OnModifying()
		{
			// With no current user the check is skipped. Otherwise the user needs the role for
			// this acceptance's name or the administrator role, so Akceptacja must be set before a
			// change is made.
			if (DorvetecEnv.IUser != null && !DorvetecEnv.IUser.IsInRole(Consts.ROLE_AKCEPTACJA + this.Akceptacja.Nazwa) && !DorvetecEnv.IUser.IsInRole(Consts.ROLE_ADMINISTRATOR))
				throw new ApplicationWarning("Nie masz uprawnień do zmiany akceptacji.");

			base.OnModifying();
		}
	}
}
