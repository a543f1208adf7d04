using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Obrazek logo firmy
	/// </summary>
	[Serializable]
	public class Obrazek : DesignerItem
	{
		private bool dolacz;
		private string sciezka;
		private byte[] zawartosc;

		/// <summary>
		/// Dołącz zawartość do formularza, do wysyłki z aplikacją
		/// </summary>
		[LDesigner]
		[Category("Wygląd")]
		[GlobalizedProperty("Designer_IncludeContent")]
		public bool DołączZawartość
		{
			get { return dolacz; }
			set
			{
				// Turning inclusion off discards the stored bytes. Turning it back on reloads
				// nothing until Ścieżka is set again.
				dolacz = value;
				if (!dolacz)
					zawartosc = null;
				Changed = true;
			}
		}

		/// <summary>
		/// Ścieżka do obrazka
		/// </summary>
		[Category("Wygląd")]
		[Editor(typeof(FileNameEditor), typeof(UITypeEditor))]
		[LDesigner]
		[GlobalizedProperty("Designer_Path")]
		public string Ścieżka
		{
			get { return sciezka; }
			set
			{
				sciezka = value;
				// Bytes are read whenever the file exists, whatever the DołączZawartość setting. A
				// missing file keeps the previous bytes.
				if (File.Exists(sciezka))
				{
					zawartosc = File.ReadAllBytes(sciezka);
				}
				// Resets the process working directory to the executable's folder after every
				// assignment, including during deserialization.
				Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
				Changed = true;
			}
		}

		/// <summary>
		/// Zapisany w postaci bytów obrazek
		/// </summary>
		internal byte[] Zawartość
		{
			get { return zawartosc; }
			set { zawartosc = value; Changed = true; }
		}

		/// <summary>
		/// Metoda rysująca kontrolkę
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Image img = null;
			try
			{
				// Embedded bytes win over the path. Any load failure, or having neither source,
				// falls back to the brand icon.
				if (dolacz && zawartosc != null)
				{
					using (MemoryStream ms = new MemoryStream(zawartosc))
					{
						using (Image tmp = Image.FromStream(ms))
						{
							img = new Bitmap(tmp);
						}
					}
				}
				else if (sciezka != null)
				{
					img = Image.FromFile(sciezka);
				}
			}
			catch (Exception)
			{
				img = null;
			}
			if (img == null)
			{
				img = Services.Get<IBrand>().Icon.ToBitmap();
			}
			e.Graphics.DrawImage(img, 0, 0, Width, Height);
			// The image is disposed after every paint, which releases the file that Image.FromFile
			// holds open.
			img.Dispose();
		}

		/// <summary>
		/// Pobierz tablicę bajtów reprezentujących obrazek
		/// </summary>
		/// <returns>Obrazek, do pliku</returns>
		public byte[] PobierzZawartosc()
		{
			return Zawartość;
		}

		/// <summary>
		/// Ustaw obrazek (jako tablica bajtów
		/// </summary>
		/// <param name="zawartosc">Tablica bajtów</param>
		public void UstawZawartosc(byte[] zawartosc)
		{
			Zawartość = zawartosc;
		}
	}
}
