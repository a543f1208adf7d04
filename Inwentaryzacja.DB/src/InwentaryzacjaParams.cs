/*
 * Holds the program's serializable settings: the labels of sixteen custom asset fields, startup
 * and collector options, default numbering prefixes and length, and usage counters. Defaults come
 * from field initializers and from the constructor, which takes the labels from the locale that is
 * current at that moment. Get returns the instance held by the IParameters service and resets a
 * zero numbering length to 6 before returning it.
 */
using System;

using Dorvetec;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja
{
	[Serializable()]
	public class InwentaryzacjaParams
	{
		/// <summary>
		/// Labels of the sixteen custom asset fields. Each one starts as the matching localized
		/// default text.
		/// </summary>
		private string wlasne1;
		private string wlasne2;
		private string wlasne3;
		private string wlasne4;
		private string wlasne5;
		private string wlasne6;
		private string wlasne7;
		private string wlasne8;
		private string wlasne9;
		private string wlasne10;
		private string wlasne11;
		private string wlasne12;
		private string wlasne13;
		private string wlasne14;
		private string wlasne15;
		private string wlasne16;
		private bool ekranStartowy = true;
		private bool wlaczCHS = true;
		private Kolektor kolektor = Kolektor.Ręczne_wprowadzanie;
		/// <summary>
		/// A new GUID is generated for every constructed instance, and the setter lets a stored
		/// value replace it.
		/// </summary>
		private Guid installId = Guid.NewGuid();
		private bool numeracja = true;
		/// <summary>
		/// Default numbering prefixes. Filia has same-named prefix fields of its own.
		/// </summary>
		private string prefiksST = "ST";
		private string prefiksNC = "NC";
		private string prefiksWNiP = "WNIP";
		/// <summary>
		/// Defaults to 6. Get also restores 6 whenever the stored value is 0, but it leaves
		/// negative values unchanged.
		/// </summary>
		private int dlugoscNumeracji = 6;
		private bool sufiksRoczny;
		private bool suflerNazw = true;
		/// <summary>
		/// Stays at default(DateTime), which is DateTime.MinValue, and the counter stays at 0 until
		/// set.
		/// </summary>
		private DateTime ostatniKontakt;
		private int iloscUruchomien;
		private int zrodloDanychInwentaryzacji;

		public InwentaryzacjaParams()
		{
			// The labels are read once here, so a later change of Locale.Current does not alter an
			// existing instance.
			Locale locale = Locale.Current;
			wlasne1 = locale.Asset_Custom_field_1;
			wlasne2 = locale.Asset_Custom_field_2;
			wlasne3 = locale.Asset_Custom_field_3;
			wlasne4 = locale.Asset_Custom_field_4;
			wlasne5 = locale.Asset_Custom_field_5;
			wlasne6 = locale.Asset_Custom_field_6;
			wlasne7 = locale.Asset_Custom_field_7;
			wlasne8 = locale.Asset_Custom_field_8;
			wlasne9 = locale.Asset_Custom_field_9;
			wlasne10 = locale.Asset_Custom_field_10;
			wlasne11 = locale.Asset_Custom_field_11;
			wlasne12 = locale.Asset_Custom_field_12;
			wlasne13 = locale.Asset_Custom_field_13;
			wlasne14 = locale.Asset_Custom_field_14;
			wlasne15 = locale.Asset_Custom_field_15;
			wlasne16 = locale.Asset_Custom_field_16;
			zrodloDanychInwentaryzacji = 2;
		}

		public string Wlasne1 { get { return wlasne1; } set { wlasne1 = value; } }
		public string Wlasne2 { get { return wlasne2; } set { wlasne2 = value; } }
		public string Wlasne3 { get { return wlasne3; } set { wlasne3 = value; } }
		public string Wlasne4 { get { return wlasne4; } set { wlasne4 = value; } }
		public string Wlasne5 { get { return wlasne5; } set { wlasne5 = value; } }
		public string Wlasne6 { get { return wlasne6; } set { wlasne6 = value; } }
		public string Wlasne7 { get { return wlasne7; } set { wlasne7 = value; } }
		public string Wlasne8 { get { return wlasne8; } set { wlasne8 = value; } }
		public string Wlasne9 { get { return wlasne9; } set { wlasne9 = value; } }
		public string Wlasne10 { get { return wlasne10; } set { wlasne10 = value; } }
		public string Wlasne11 { get { return wlasne11; } set { wlasne11 = value; } }
		public string Wlasne12 { get { return wlasne12; } set { wlasne12 = value; } }
		public string Wlasne13 { get { return wlasne13; } set { wlasne13 = value; } }
		public string Wlasne14 { get { return wlasne14; } set { wlasne14 = value; } }
		public string Wlasne15 { get { return wlasne15; } set { wlasne15 = value; } }
		public string Wlasne16 { get { return wlasne16; } set { wlasne16 = value; } }

		public bool EkranStartowy { get { return ekranStartowy; } set { ekranStartowy = value; } }
		public bool WlaczCHS { get { return wlaczCHS; } set { wlaczCHS = value; } }
		public Kolektor Kolektor { get { return kolektor; } set { kolektor = value; } }
		public Guid InstallID { get { return installId; } set { installId = value; } }
		public bool Numeracja { get { return numeracja; } set { numeracja = value; } }
		public string PrefiksST { get { return prefiksST; } set { prefiksST = value; } }
		public string PrefiksNC { get { return prefiksNC; } set { prefiksNC = value; } }
		public string PrefiksWNiP { get { return prefiksWNiP; } set { prefiksWNiP = value; } }
		public int DlugoscNumeracji { get { return dlugoscNumeracji; } set { dlugoscNumeracji = value; } }
		public bool SufiksRoczny { get { return sufiksRoczny; } set { sufiksRoczny = value; } }
		public bool SuflerNazw { get { return suflerNazw; } set { suflerNazw = value; } }
		public DateTime OstatniKontakt { get { return ostatniKontakt; } set { ostatniKontakt = value; } }
		public int IloscUruchomien { get { return iloscUruchomien; } set { iloscUruchomien = value; } }
		public int ZrodloDanychInwentaryzacji { get { return zrodloDanychInwentaryzacji; } set { zrodloDanychInwentaryzacji = value; } }

		/// <summary>
		/// Looks up the service on every access and reads parameters.Get up to three times. The
		/// fix-up writes into whatever parameters.Get returns, so a stored length of 0 comes back
		/// as 6, and nothing here saves the change.
		/// </summary>
		public static InwentaryzacjaParams Get
		{
			get
			{
				IParameters<InwentaryzacjaParams> parameters = Services.Get<IParameters<InwentaryzacjaParams>>();
				if (parameters.Get.DlugoscNumeracji == 0)
					parameters.Get.DlugoscNumeracji = 6;
				return parameters.Get;
			}
		}
	}
}
