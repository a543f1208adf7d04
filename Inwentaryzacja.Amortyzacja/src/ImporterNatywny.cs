/*
 * Extends the base native import with KST, MPK, Grupa, PlanAmortyzacji and ZmianaWartosci arrays.
 * Wczytaj is called with each object read and stores it in the field whose type it matches. Skasuj
 * then deletes stored records only for the types that were read, and Zapisz bulk-inserts those
 * arrays. In each method the base class step runs first.
 */
namespace Inwentaryzacja.Amortyzacja
{
	using Dorvetec.ServiceProvider;
	using Inwentaryzacja.UI.Importer;

	public class ImporterNatywny : Inwentaryzacja.UI.Importer.ImporterNatywny
	{
		KST[] ksts;

		MPK[] mpks;

		Grupa[] grupy;

		PlanAmortyzacji[] pas;

		ZmianaWartosci[] zms;

		public override void Wczytaj(object o)
		{
			base.Wczytaj(o);
			// The null checks keep the first array of each type; later arrays of that type are
			// ignored.
			if (ksts == null)
			{
				ksts = o as KST[];
			}
			if (mpks == null)
			{
				mpks = o as MPK[];
			}
			if (pas == null)
			{
				pas = o as PlanAmortyzacji[];
			}
			if (zms == null)
			{
				zms = o as ZmianaWartosci[];
			}
			if (grupy == null)
			{
				grupy = o as Grupa[];
			}
		}

		public override void Skasuj(IPersistence p)
		{
			base.Skasuj(p);
			// Types missing from the file keep their stored records.
			if (ksts != null)
			{
				p.Delete<KST>();
			}
			if (mpks != null)
			{
				p.Delete<MPK>();
			}
			if (pas != null)
			{
				p.Delete<PlanAmortyzacji>();
			}
			if (zms != null)
			{
				p.Delete<ZmianaWartosci>();
			}
			if (grupy != null)
			{
				p.Delete<Grupa>();
			}
		}

		public override void Zapisz(IPersistence p)
		{
			base.Zapisz(p);
			if (ksts != null)
			{
				p.InsertBulk(ksts);
			}
			if (mpks != null)
			{
				p.InsertBulk(mpks);
			}
			if (pas != null)
			{
				p.InsertBulk(pas);
			}
			if (zms != null)
			{
				p.InsertBulk(zms);
			}
			if (grupy != null)
			{
				p.InsertBulk(grupy);
			}
		}
	}
}
