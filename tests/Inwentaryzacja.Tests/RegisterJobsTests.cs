using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>
	/// Asset register jobs (C1-C25): SrodekTrwalyBrowser opened from the sidebar, its actions run as the toolbar runs them,
	/// records checked in PostgreSQL afterwards.
	/// </summary>
	public class RegisterJobsTests
	{
		static Lokalizacja l1, l2;

		public RegisterJobsTests()
		{
			ProgramStart.Start();
			if (l1 != null)
				return;
			ProgramStart.Run(p =>
			{
				l1 = p.New<Lokalizacja>(); l1.Symbol = "J10A"; l1.Nazwa = "J10 pokój A"; p.Insert(l1);
				l2 = p.New<Lokalizacja>(); l2.Symbol = "J10B"; l2.Nazwa = "J10 pokój B"; p.Insert(l2);
			});
		}

		static SrodekTrwaly Nowy(string kod, STStan stan = STStan.Aktywny, Action<SrodekTrwaly> ustaw = null)
		{
			SrodekTrwaly s = null;
			ProgramStart.Run(p =>
			{
				s = p.New<SrodekTrwaly>(); s.Kod = kod; s.Nazwa = "Krzesło " + kod; s.Stan = stan; s.Lokalizacja = l1;
				if (ustaw != null) ustaw(s);
				p.Insert(s);
			});
			return s;
		}

		static SrodekTrwaly Wczytaj(long id) { return ProgramStart.Read(p => p.GetById<SrodekTrwaly>(id)); }

		/// <summary>Runs a sidebar item and shows the main window with the browser it put in the content.</summary>
		static SrodekTrwalyBrowser Otworz(Action pozycja)
		{
			pozycja();
			IGUI gui = Services.Get<IGUI>();
			if (!gui.Form.Visible) gui.Form.Show();
			Application.DoEvents();
			return (SrodekTrwalyBrowser)gui.Content;
		}

		static List<string> Kody(SrodekTrwalyBrowser b)
		{
			var kody = new List<string>();
			foreach (SrodekTrwaly s in b.Records) kody.Add(s.Kod);
			return kody;
		}

		static void Zaznacz(SrodekTrwalyBrowser b, params string[] kody)
		{
			DataGridView g = b.Browser;
			g.ClearSelection();
			bool pierwszy = true;
			foreach (DataGridViewRow row in g.Rows)
				if (Array.IndexOf(kody, b.Records[row.Index].Kod) >= 0)
				{
					if (pierwszy) g.CurrentCell = row.Cells[0];
					row.Selected = true;
					pierwszy = false;
				}
			b.UpdateActions();
		}

		static GUIAction Akcja(SrodekTrwalyBrowser b, string typ)
		{
			var akcje = (List<BrowserActionBase>)typeof(BrowserBase).GetField("actions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b);
			return akcje.Find(a => a.GetType().Name.StartsWith(typ));
		}

		[Fact]
		public void RegisterListsActiveAssetsLiquidatedOnesApartAndDuplicates()
		{
			Nowy("J10-C1"); Nowy("J10-C2", STStan.Zlikwidowany); Nowy("J10-DUP"); Nowy("J10-DUP");
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Assert.Contains("J10-C1", Kody(b));
			Assert.DoesNotContain("J10-C2", Kody(b));
			Assert.True(Akcja(b, "PokazTylkoDuplikaty").Run());
			Assert.Equal(new[] { "J10-DUP", "J10-DUP" }, Kody(b).ToArray());
			b = Otworz(InwentaryzacjaSidebar.PokazZlikwidowane);
			Assert.Contains("J10-C2", Kody(b));
			Assert.DoesNotContain("J10-C1", Kody(b));
		}
	}
}
