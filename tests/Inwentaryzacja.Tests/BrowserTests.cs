using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Xunit;

namespace Inwentaryzacja.Tests
{
	public class BrowserTests
	{
		[Fact]
		public void AutoBrowserOverAListShowsOneRowPerRecord()
		{
			ProgramStart.Start();
			AutoBrowser<Lokalizacja> b = new AutoBrowser<Lokalizacja>();
			b.AddBoundColumn("Nazwa", "Nazwa");
			b.GetRecords += delegate(Transaction tr, IPersistence p, IRecord parent)
			{
				List<Lokalizacja> l = new List<Lokalizacja>();
				foreach (string n in new[] { "Hala A", "Hala B", "Biuro" })
				{
					Lokalizacja r = p.New<Lokalizacja>();
					r.Nazwa = n;
					l.Add(r);
				}
				return l;
			};
			using (Form f = new Form())
			{
				f.Controls.Add(b);
				f.Show();
				Application.DoEvents();
				Assert.Equal(3, b.Browser.Rows.Count);
				Assert.Equal("Biuro", b.Browser.Rows[2].Cells[0].Value);
			}
		}
	}
}
