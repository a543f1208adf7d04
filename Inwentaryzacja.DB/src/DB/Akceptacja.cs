/*
 * Stores a named acceptance and, while the AudytAkceptacje module flag is on, keeps an
 * authentication role named ROLE_AKCEPTACJA plus Nazwa in step with it. Saving a record with a
 * non-empty name requires that role, and deleting a record removes the role if it exists.
 */
using Dorvetec;
using System;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
	[Table(Prefix = "akc", Name = "Akceptacja")]
	[Serializable()]
	public abstract class Akceptacja : RecordBase
	{
		[Persistent]
		[Length(30)]
		public abstract string Nazwa
		{
			get; set;
		}

		public override string ToString()
		{
			return(Nazwa ?? "");
		}

		public override bool OnSave(IPersistence p)
		{
			if (Modules.Current.AudytAkceptacje && !string.IsNullOrEmpty(Nazwa))
			{
				IAuthentication authentication = Services.Get<IAuthentication>();
				authentication.RequireRole(Consts.ROLE_AKCEPTACJA + Nazwa);
			}

			return(base.OnSave(p));
		}

		public override void OnDeleted(IPersistence p)
		{
			if (Modules.Current.AudytAkceptacje)
			{
				IAuthentication a = Services.Get<IAuthentication>();
				IRole role = a.GetRole(Consts.ROLE_AKCEPTACJA + Nazwa);
				if (role != null)
				{
					a.RemoveRole(role);
				}
			}

			base.OnDeleted(p);
		}
	}
}
