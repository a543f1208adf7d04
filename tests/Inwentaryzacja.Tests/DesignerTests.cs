using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec.Designer;
using Dorvetec.ServiceProvider;
using Xunit;
using ZXing;

namespace Inwentaryzacja.Tests
{
	/// <summary>
	/// Label designer items draw codes that a reader decodes back to the row's text; a design survives saving.
	/// </summary>
	public class DesignerTests
	{
		static string Decode(PoleTekstowe item, string text, BarcodeFormat format)
		{
			item.Źródło = Źródło.Pole;
			item.Pole = "Kod";
			return Printed(item, text, format);
		}

		/// <summary>The item printed for a row whose Kod is the text, as a reader decodes it.</summary>
		static string Printed(PoleTekstowe item, string text, BarcodeFormat format)
		{
			HashRow row = new HashRow();
			row["Kod"] = text;
			using (Bitmap bmp = new Bitmap(item.Width + 40, item.Height + 40))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.TranslateTransform(20, 20);
					item.Print(g, row);
				}
				BarcodeReader reader = new BarcodeReader();
				reader.Options.PossibleFormats = new[] { format };
				reader.Options.TryHarder = true;
				Result r = reader.Decode(bmp);
				return r == null ? null : r.Text;
			}
		}

		[Fact]
		public void Kod2DDrawsQrAndDataMatrixOfTheRowText()
		{
			Kod2D qr = new Kod2D { Width = 120, Height = 120, RodzajKodu = RodzajKodu2D.QR, WariantKodu = WariantKodu2D.M };
			Assert.Equal("ST/2026/0042 Biurko", Decode(qr, "ST/2026/0042 Biurko", BarcodeFormat.QR_CODE));

			Kod2D dm = new Kod2D { Width = 120, Height = 120, RodzajKodu = RodzajKodu2D.DataMatrix };
			Assert.Equal("ST/2026/0042", Decode(dm, "ST/2026/0042", BarcodeFormat.DATA_MATRIX));
		}

		[Fact]
		public void KodKreskowyDrawsEan13WithItsCheckDigitAndCode128()
		{
			KodKreskowy ean = new KodKreskowy { Width = 300, Height = 80, RodzajKodu = RodzajKodu.EAN };
			Assert.Equal("5901234123457", Decode(ean, "590123412345", BarcodeFormat.EAN_13));

			KodKreskowy c128 = new KodKreskowy { Width = 360, Height = 80, RodzajKodu = RodzajKodu.Code128 };
			Assert.Equal("INW-00017", Decode(c128, "INW-00017", BarcodeFormat.CODE_128));
		}

		[Fact]
		public void FieldPickedInThePropertyGridPrintsTheRowsValue()
		{
			DesignerControl dc = MasterDataLoansAuditTests.Shown(new DesignerControl());
			dc.Fields["Barcode"] = "Kod";
			IDesignerHost host = (IDesignerHost)typeof(DesignerControl).GetField("host", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dc);
			KodKreskowy item = (KodKreskowy)new ToolboxItem(typeof(KodKreskowy)).CreateComponents(host)[0];
			item.Width = 240;
			item.Height = 60;
			((ISelectionService)host.GetService(typeof(ISelectionService))).SetSelectedComponents(new[] { item });
			GridItem top = ((PropertyGrid)dc.Controls.Find("pgProperties", true)[0]).SelectedGridItem, pole = null;
			while (top.Parent != null) top = top.Parent;
			foreach (GridItem category in top.GridItems)
				foreach (GridItem i in category.GridItems)
					if (i.PropertyDescriptor != null && i.PropertyDescriptor.Name == "Pole") pole = i;
			// as the list of Mono's property grid sets the caption picked in it
			pole.GetType().GetMethod("SetValue", BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(object), typeof(string).MakeByRefType() }, null).Invoke(pole, new object[] { "Barcode", null });
			Assert.Equal("PR/1", Printed(item, "PR/1", BarcodeFormat.CODE_128));
		}

		[Fact]
		public void SavedDesignLoadsWithItsItemsAndProperties()
		{
			Design d = new Design();
			d.Items.Add(new PoleTekstowe { X = 10, Y = 20, Szerokość = 150, Wysokość = 30, Pole = "Nazwa", Obrót = 90 });
			d.Items.Add(new KodKreskowy { X = 5, Y = 60, Pole = "Kod", RodzajKodu = RodzajKodu.EAN });
			d.Items.Add(new Kod2D { X = 200, Y = 5, Źródło = Źródło.Tekst, Tekst = "stały", RodzajKodu = RodzajKodu2D.QR });

			MemoryStream ms = new MemoryStream();
			d.Save(ms);
			ms.Position = 0;
			Design l = Design.Load(ms);

			Assert.Equal(3, l.Items.Count);
			PoleTekstowe p = Assert.IsType<PoleTekstowe>(l.Items[0]);
			Assert.Equal(new[] { 10, 20, 150, 30, 90 }, new[] { p.X, p.Y, p.Szerokość, p.Wysokość, p.Obrót });
			Assert.Equal("Nazwa", p.Pole);
			KodKreskowy k = Assert.IsType<KodKreskowy>(l.Items[1]);
			Assert.Equal(RodzajKodu.EAN, k.RodzajKodu);
			Assert.Equal("Kod", k.Pole);
			Kod2D q = Assert.IsType<Kod2D>(l.Items[2]);
			Assert.Equal(RodzajKodu2D.QR, q.RodzajKodu);
			Assert.Equal("stały", q.Text);
		}
	}
}
