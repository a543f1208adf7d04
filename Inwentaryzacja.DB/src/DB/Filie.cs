/*
 * Defines a branch with a unique required name and its own numbering prefixes. When
 * UprawnieniaDoFilii is on, saving or inserting ensures a full-access role and a read-only role
 * named after the branch, and deleting removes both. Deletion is refused while any asset points at
 * the branch, and the branch's locations are deleted first. IloscSrodkow and WartoscSrodkow return
 * zero here, and the FiliaIlosci subclass fills them from SQL subqueries.
 */
using System;

using Dorvetec;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
	[Table("Filia", "FIL")]
	[Serializable()]
	public abstract class Filia : RecordBase
	{
		[Required]
		[Length(50)]
		[Unique]
		[Persistent]
		public abstract string Nazwa
		{
			get; set;
		}

		[Persistent]
		[Length(16)]
		public abstract string PrefiksST
		{
			get; set;
		}

		[Persistent]
		[Length(16)]
		public abstract string PrefiksNC
		{
			get; set;
		}

		[Persistent]
		[Length(16)]
		public abstract string PrefiksWNiP
		{
			get; set;
		}

		[Persistent]
		[Length(16)]
		public abstract string PrefiksLok
		{
			get; set;
		}

		public virtual int IloscSrodkow
		{
			get { return 0; }
		}

		public virtual decimal WartoscSrodkow
		{
			get { return 0m; }
		}

		public override string ToString()
		{
			return (Nazwa ?? "");
		}

		public override bool OnSave(IPersistence p)
		{
			if (Modules.Current.UprawnieniaDoFilii && !string.IsNullOrEmpty(Nazwa))
			{
				IAuthentication authentication = Services.Get<IAuthentication>();
				authentication.RequireRole(Consts.ROLE_FILIA + Nazwa);
				authentication.RequireRole(Consts.ROLE_FILIA_PODGLAD + Nazwa);
			}

			return (base.OnSave(p));
		}

		/// <summary>
		/// OnSave runs first. If it returns false, the &amp;&amp; skips base.OnCreate and creation
		/// reports false.
		/// </summary>
		public override bool OnCreate(IPersistence p)
		{
			// An inserted branch (import, backup restore) gets its roles as a saved one does.
			return OnSave(p) && base.OnCreate(p);
		}

		public override bool OnDelete(IPersistence p)
		{
			// The asset check comes before any location is deleted, so a refused deletion leaves
			// the locations in place.
			SrodekTrwaly srodek = p.GetFirstBy<SrodekTrwaly>("Filia", this);
			if (srodek != null)
				throw new ApplicationException(Locale.Current.Branch_HasAssets);

			Lokalizacja[] lokalizacje = p.GetBy<Lokalizacja>("Filia", this);
			foreach (Lokalizacja lokalizacja in lokalizacje)
				p.Delete(lokalizacja);

			return base.OnDelete(p);
		}

		public override void OnDeleted(IPersistence p)
		{
			if (Modules.Current.UprawnieniaDoFilii)
			{
				IAuthentication a = Services.Get<IAuthentication>();
				IRole role = a.GetRole(Consts.ROLE_FILIA + Nazwa);
				if (role != null)
					a.RemoveRole(role);

				role = a.GetRole(Consts.ROLE_FILIA_PODGLAD + Nazwa);
				if (role != null)
					a.RemoveRole(role);
			}

			base.OnDeleted(p);
		}

		public bool CzySaUprawnienia
		{
			get
			{
				// With the module off or no logged-in user, every branch counts as accessible.
				// Otherwise the administrator role, the full role or the read-only role for this
				// name is enough.
				if (!Modules.Current.UprawnieniaDoFilii || DorvetecEnv.IUser == null)
					return true;

				return DorvetecEnv.IUser.IsInRole(Consts.ROLE_ADMINISTRATOR)
					|| DorvetecEnv.IUser.IsInRole(Consts.ROLE_FILIA + Nazwa)
					|| DorvetecEnv.IUser.IsInRole(Consts.ROLE_FILIA_PODGLAD + Nazwa);
			}
		}

		public static Filia Znajdz(Transaction tr, long id)
		{
			return tr.Get<IPersistence>().GetById<Filia>(id);
		}
	}

	public abstract class FiliaIlosci : Filia
	{
		/// <summary>
		/// Counts this branch's assets except those with st_Stan 2. {0} stands for the outer Filia
		/// table reference.
		/// </summary>
		[Subquery("SELECT COUNT(*) FROM SrodekTrwaly WHERE st_Filia = {0}.fil_ID AND st_Stan <> 2")]
		public abstract int SQIloscSrodkow
		{
			get; set;
		}

		/// <summary>
		/// Sums st_Wartosc over the same assets, but only rows with st_CzyZestaw = 0 are included.
		/// The 1.0 * makes the result non-integer.
		/// </summary>
		[Subquery("1.0 * (SELECT SUM(st_Wartosc) FROM SrodekTrwaly WHERE st_Filia = {0}.fil_ID AND st_Stan <> 2 AND st_CzyZestaw = 0)")]
		public abstract decimal SQWartoscSrodkow
		{
			get; set;
		}

		public override int IloscSrodkow
		{
			get { return SQIloscSrodkow; }
		}

		public override decimal WartoscSrodkow
		{
			get { return SQWartoscSrodkow; }
		}
	}
}
