/*
 * Starts the module. In one transaction it registers the persistent record types, creates their
 * storage structure and commits. It then registers the forms, browsers, importer and exporter with
 * the type factory. The sidebar, license program kind and window title are set only when the
 * Amortyzacja module is enabled. A separate helper fills KST with standard entries when none
 * exist.
 */
namespace Inwentaryzacja.Amortyzacja
{
	using Dorvetec.GUI;
	using Dorvetec.ServiceProvider;
	using Inwentaryzacja.DB;
	using Inwentaryzacja.UI;

	public class Bootstrap : IExpander
	{
		public void Run()
		{
			using (Transaction t = Services.BeginTransaction())
			{
				IPersistence p = t.Get<IPersistence>();

				p.Register<Grupa>();
				p.Register<MPK>();
				p.Register<KST>();
				p.Register<PlanAmortyzacji>();
				p.Register<ZmianaWartosci>();

				// Runs after all Register calls so the structure covers every type registered
				// above.
				p.CreateStructure();

				t.Commit();
			}

			ITypeFactory tf = Services.Get<ITypeFactory>();

			tf.Register<SrodekTrwaly>();
			tf.Register<SrodekTrwalyForm>();
			tf.Register<SrodekTrwalyBrowser>();
			tf.Register<Konfiguracja>();
			tf.Register<ImporterNatywny>();
			tf.Register<EksporterNatywny>();

			if (Modules.Current.Amortyzacja)
			{
				tf.Register<AmortyzacjaSidebar>();
				ILicense l = Services.Get<ILicense>();
				l.Program = ProgramKind.Amortyzacja;
				IGUI g = Services.Get<IGUI>();
				g.Title = "Dorvetec Amortyzacja";
			}
		}

		internal static void SprawdzWypelnijKST()
		{
			using (Transaction t = Services.BeginTransaction())
			using (IPersistence p = t.Get<IPersistence>())
			{
				// Standard entries are written only when no KST record exists; otherwise the
				// transaction is left uncommitted.
				KST[] ksts = p.GetAll<KST>();
				if (ksts.Length == 0)
				{
					KSTStandard ks = new KSTStandard(p);
					ks.Wypelnij();
					t.Commit();
				}
			}
		}
	}
}
