/*
 * Extends the base native export by writing five more arrays to the same stream after the base
 * data.
 */
namespace Inwentaryzacja.Amortyzacja
{
	using System.Runtime.Serialization.Formatters.Binary;
	using Dorvetec.ServiceProvider;
	using Inwentaryzacja.UI.Eksporter;
	using System.IO;

	public class EksporterNatywny : Inwentaryzacja.UI.Eksporter.EksporterNatywny
	{
		public override void Zapisz(IPersistence p, BinaryFormatter bf, FileStream fs, IProgressMessage pb)
		{
			base.Zapisz(p, bf, fs, pb);
			// Each array is a separate serialized object holding every stored record of one type.
			bf.Serialize(fs, p.GetAll<KST>());
			bf.Serialize(fs, p.GetAll<MPK>());
			bf.Serialize(fs, p.GetAll<Grupa>());
			bf.Serialize(fs, p.GetAll<PlanAmortyzacji>());
			bf.Serialize(fs, p.GetAll<ZmianaWartosci>());
		}
	}
}
