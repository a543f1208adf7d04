/*
 * Writes the database contents to one stream as a series of BinaryFormatter-serialized objects,
 * and writes optional sections only when their module is enabled. All main record types are read
 * first, then written in a fixed order. No section markers are written, so a reader must take the
 * objects in the same order and with the same module flags.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Dorvetec.Authentication;
using Dorvetec.Core.Resources;
using Dorvetec.Numerator;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Eksporter
{
	/// <summary>
	/// Zapisanie wybranych danych w formacie natywnym
	/// </summary>
	public class EksporterNatywny
	{
		public virtual void Zapisz( IPersistence p, BinaryFormatter bf, FileStream fs, IProgressMessage pb )
		{
			SrodekTrwaly[] sts = p.GetAll<SrodekTrwaly>();
			Lokalizacja[] lokalizacje = p.GetAll<Lokalizacja>();
			SrodekTrwalyZmiana[] zmiany = p.GetAll<SrodekTrwalyZmiana>();
			Filia[] filie = p.GetAll<Filia>();
			Osoba[] osoby = p.GetAll<Osoba>();
			SzablonWydruku[] szablony = p.GetAll<SzablonWydruku>();
			Naprawa[] naprawy = p.GetAll<Naprawa>();
			RodzajWlasny[] rodzaje = p.GetAll<RodzajWlasny>();
			NumeratorDB[] numeratory = p.GetAll<NumeratorDB>();

			// The progress message changes only after all the main reads have finished.
			pb.Message = Locale.Current.Common_SavingData;

			if( Modules.Current.Osoby ) bf.Serialize( fs, osoby );
			if( Modules.Current.WydrukiRTF ) bf.Serialize( fs, szablony );
			if( Modules.Current.Naprawy ) bf.Serialize( fs, naprawy );
			if( Modules.Current.WlasneRodzaje ) bf.Serialize( fs, rodzaje );

			bf.Serialize( fs, sts );
			bf.Serialize( fs, lokalizacje );
			bf.Serialize( fs, zmiany );
			bf.Serialize( fs, numeratory ); //musi być po zmianach
			if( Modules.Current.Filie ) bf.Serialize( fs, filie );

			if( Modules.Current.Pliki )
			{
				Plik[] pliki = p.GetAll<Plik>();
				List<Plik> realPliki = new List<Plik>();
				foreach( Plik p1 in pliki )
				{
					// Each file is fetched again by ID and its Zawartosc is serialized on its own,
					// so N files give N content objects followed by one array of N file records.
					var plik = p.GetById<Plik>( p1.ID );
					realPliki.Add( plik );
					var zawartosc = p.GetById<Zawartosc>( plik.Zawartosc.ID );
					bf.Serialize( fs, zawartosc );
				}
				bf.Serialize( fs, realPliki.ToArray() );
			}

			if( Modules.Current.Uzytkownicy )
			{
				User[] users = p.GetAll<User>();
				Role[] roles = p.GetAll<Role>();
				Membership[] members = p.GetAll<Membership>();

				// Users, roles and memberships are always the last section when present.
				bf.Serialize( fs, users );
				bf.Serialize( fs, roles );
				bf.Serialize( fs, members );
			}
		}
	}
}
