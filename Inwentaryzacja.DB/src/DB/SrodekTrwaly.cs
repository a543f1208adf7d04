/*
 * Defines an abstract persistent asset record: its attributed abstract properties map to table
 * columns, and plain computed properties turn them into display, print and pricing values.
 * OnCreate, OnCreated, OnSave and OnDelete record every creation, deletion and field change as
 * history rows through ZapiszZmiane. The static lookups find an asset by code, falling back to
 * custom fields depending on module flags. SekwencjaWypelniona builds a numbering sequence whose
 * prefix depends on the kind and the branch. Printing runs Wydruk to read an RTF template, Podstaw
 * to fill it, and Otworz to write it to a temporary file and open it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorvetec.ServiceProvider;
using System.Security.Principal;
using System.IO;
using System.Diagnostics;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB {
    /// <summary>
    /// The Table attribute's second argument matches the st_ column prefix used in the KodZestawu
    /// subquery and the ST_Kod column name in ZnajdzPoKodzie.
    /// </summary>
    [Table("SrodekTrwaly", "ST")]
    [Serializable]
    public abstract class SrodekTrwaly : RecordBase {

        /// <summary>
        /// A new asset starts as a single piece, so Ilosc is 1 unless changed, which keeps the
        /// per-piece price calculations from falling into the ilosc &lt; 1 branch by default.
        /// </summary>
        protected SrodekTrwaly()
            : base() {
            this.Ilosc = 1;
        }

        /// <summary>
        /// The value comes from a subquery rather than a column: the code of the row whose st_ID
        /// equals this row's st_Zestaw, with {0} filled in for the outer row. It is null when the
        /// asset belongs to no set.
        /// </summary>
        [Subquery("SELECT st_Kod FROM SrodekTrwaly dbX WHERE dbX.st_ID={0}.st_Zestaw")]
        public abstract string KodZestawu { get; set; }

        [Length(50)]
        [Persistent]
        public abstract string Kod { get; set; }

        [Persistent]
        [Length(50)]
        public abstract string NumerInwentarzowy { get; set; }

        public string NumerInwentarzowyLubKod {
            // Falls back to Kod when the inventory number is null or empty, e.g. NumerInwentarzowy
            // "" and Kod "K12" gives "K12".
            get {
                if (!String.IsNullOrEmpty(this.NumerInwentarzowy))
                    return this.NumerInwentarzowy;
                return this.Kod;
            }
        }

        public string KodLubKodZestawu {
            // Elements of a set get the set's code in front, separated by a space: KodZestawu "Z1"
            // and Kod "5" give "Z1 5". A null KodZestawu concatenates as empty, giving " 5".
            get {
                if (this.CzyElement == false)
                    return this.Kod;
                return this.KodZestawu + " " + this.Kod;
            }
        }

        [Persistent]
        [Length(250), Required]
        public abstract string Nazwa { get; set; }

        [Persistent]
        public abstract STRodzaj? Rodzaj { get; set; }

        [FK.SetNull]
        [Persistent, Lookup.Eager]
        public abstract RodzajWlasny RodzajWlasny { get; set; }

        [Persistent]
        public abstract bool CzyElement { get; set; }

        [Persistent]
        public abstract bool CzyZestaw { get; set; }

        [Persistent]
        [Lookup(LookupMethod.Dialog)]
        public abstract SrodekTrwaly Zestaw { get; set; }

        [Persistent]
        public abstract int Ilosc { get; set; }

        [Persistent]
        public abstract int? IloscFaktyczna { get; set; }

        public int? Roznica {
            // Counted minus recorded quantity, null until a count has been entered: Ilosc 3 and
            // IloscFaktyczna 1 give -2.
            get {
                if (this.IloscFaktyczna == null)
                    return null;
                return this.IloscFaktyczna.Value - this.Ilosc;
            }
        }

        /// <summary>
        /// Gdy ustawimy, do wszystkich obliczeń wartości będzie brana ilość faktyczna zamiast ilości
        /// </summary>
        public bool WartoscWedlugIlosciFaktycznej { get; set; }

        [Persistent]
        public abstract decimal? Wartosc { get; set; }

        /// <summary>
        /// Wartość wyświetlana w listach i w gridzie
        /// </summary>
        public virtual decimal? WartoscWyswietlana {
            // Liquidated and transferred assets show a value of zero in lists. Every other state
            // shows Wartosc unchanged, which may be null.
            get {
                if (this.Stan == STStan.Zlikwidowany ||
                    this.Stan == STStan.Przekazany)
                    return 0;
                return this.Wartosc;
            }
        }
        /// <summary>
        /// Wartosc do drukowania w wydrukach
        /// </summary>
        public virtual decimal? WartoscDoWydrukow {
            // This is the base for CenaDoWydrukow and WartoscZbiorczaDoWydrukow, and it skips the
            // zeroing done by WartoscWyswietlana. Both derived properties go through this virtual
            // getter, so an override changes them as well.
            get {
                return this.Wartosc;
            }
        }
        /// <summary>
        /// Cena pojedynczego środka
        /// </summary>
        public virtual decimal? CenaDoWydrukow {
            get {
                if (this.WartoscDoWydrukow == null)
                    return null;
                // The actual count replaces Ilosc only when WartoscWedlugIlosciFaktycznej is set
                // and a count exists. Otherwise Ilosc is used.
                int ilosc = this.WartoscWedlugIlosciFaktycznej ? this.IloscFaktyczna ?? this.Ilosc : this.Ilosc;
                // When the module treats Wartosc as a collective value, the unit price is Wartosc
                // divided by the quantity. Otherwise Wartosc already is the unit price and is
                // returned as is. The ilosc < 1 check keeps zero or negative quantities out of the
                // division.
                if (ilosc < 1 || Modules.Current.WartoscJakoWartoscZbiorcza == false)
                    return this.WartoscDoWydrukow;
                // Example: Wartosc 100 with quantity 3 gives 33.333…, which is rounded to 33.33. A
                // midpoint such as 0.125 rounds away from zero to 0.13.
                return decimal.Round(this.WartoscDoWydrukow.Value / ilosc, 2, MidpointRounding.AwayFromZero);
            }
        }
        /// <summary>
        /// Do blanków zbiorczych - wartość zbiorcza środka, czyli wartość * ilość
        /// </summary>
        public virtual decimal? WartoscZbiorczaDoWydrukow {
            get {
                if (this.WartoscDoWydrukow == null)
                    return null;
                int ilosc = this.WartoscWedlugIlosciFaktycznej ? this.IloscFaktyczna ?? this.Ilosc : this.Ilosc;
                // This mirrors CenaDoWydrukow. When Wartosc is already collective it is returned
                // unchanged. Otherwise it is a unit price and is multiplied by the quantity: 12.50
                // × 4 gives 50.00.
                if (ilosc < 1 || Modules.Current.WartoscJakoWartoscZbiorcza == true)
                    return this.WartoscDoWydrukow;
                return decimal.Round(this.WartoscDoWydrukow.Value * ilosc, 2, MidpointRounding.AwayFromZero);
            }
        }

        public string Lokalizacja_Nazwa {
            // Never returns null: a missing location gives "". OnSave, ToString and the numbering
            // parameters all rely on this string.
            get {
                if (this.Lokalizacja != null)
                    return this.Lokalizacja.Nazwa;
                return "";
            }
        }

        [Persistent]
        [Lookup(LookupMethod.CaptionID)]
        public abstract Lokalizacja Lokalizacja { get; set; }

        [Persistent]
        [Lookup(LookupMethod.CaptionID)]
        public abstract Filia Filia { get; set; }

        [Persistent]
        public abstract STStan Stan { get; set; }

        [Length(int.MaxValue)]
        [Persistent]
        public abstract string Opis { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne1 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne2 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne3 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne4 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne5 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne6 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne7 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne8 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne9 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne10 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne11 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne12 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne13 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne14 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne15 { get; set; }

        [Persistent]
        [Length(250)]
        public abstract string Wlasne16 { get; set; }

        [Persistent]
        public abstract int? Odczyt1 { get; set; }
        [Persistent]
        public abstract int? Odczyt2 { get; set; }
        [Persistent]
        public abstract int? Odczyt3 { get; set; }
        [Persistent]
        public abstract int? Odczyt4 { get; set; }
        [Persistent]
        public abstract int? Odczyt5 { get; set; }

        /// <summary>
        /// Collects only the readings that are set, in order 1 to 5, so positions shift over gaps:
        /// Odczyt1 null and Odczyt2 7 give [7]. With no readings the array is empty.
        /// </summary>
        public int[] Odczyty {
            get {
                List<int> odczyty = new List<int>();
                if (this.Odczyt1 != null)
                    odczyty.Add(this.Odczyt1.Value);
                if (this.Odczyt2 != null)
                    odczyty.Add(this.Odczyt2.Value);
                if (this.Odczyt3 != null)
                    odczyty.Add(this.Odczyt3.Value);
                if (this.Odczyt4 != null)
                    odczyty.Add(this.Odczyt4.Value);
                if (this.Odczyt5 != null)
                    odczyty.Add(this.Odczyt5.Value);

                return odczyty.ToArray();
            }
        }

        [Persistent]
        public abstract bool EtykietaWydrukowana { get; set; }

        [Persistent]
        public abstract DateTime? NastepnyPrzeglad { get; set; }

        [Persistent]
        [Lookup(LookupMethod.CaptionID)]
        public abstract Osoba Osoba { get; set; }

        [Persistent]
        public abstract DateTime? TerminWypozyczenia { get; set; }

        [Persistent]
        public abstract int IloscWypozyczona { get; set; }

        [Persistent]
        [Length(200)]
        public abstract string WydrukOT { get; set; }

        [Persistent]
        [Length(200)]
        public abstract string WydrukLT  { get; set; }

        [Persistent]
        [Length(200)]
        public abstract string WydrukPT { get; set; }

        [Persistent]
        [Length(200)]
        public abstract string WydrukWL { get; set; }

        [Persistent]
        public abstract bool CzyBlokadaWypozyczen { get; set; }


        public virtual string StanFmt {
            get {
                // The label comes from StanConverter, so for Przekazany it depends on whether the
                // Wypozyczenia module is on.
                return StanConverter(this.Stan);
            }
            // Matches the text case-insensitively against the localized label of each STStan value
            // and takes the first match. Text that matches no label leaves Stan unchanged. Because
            // the Przekazany label depends on the module flag, only the label for the current
            // setting is recognized.
            set {
                foreach (STStan stan in new ValuesOf<STStan>())
                    if (String.Compare(StanConverter(stan), value, true) == 0) {
                        this.Stan = stan;
                        return;
                    }
            }
        }

        public virtual string RodzajFmt {
            get {
                // A custom kind takes precedence over the built-in Rodzaj. With neither set, the
                // result is "".
                if (this.RodzajWlasny != null)
                    return this.RodzajWlasny.Nazwa;

                if (this.Rodzaj == null)
                    return "";
                return RodzajConverter(this.Rodzaj.Value);
            }
            set {
                // Setting the text goes through keyword recognition in RozpoznajRodzaj, not exact
                // matching, so a read-back may differ from the assigned text.
                this.RozpoznajRodzaj(value);
            }
        }

        /// <summary>
        /// Stamped with the current time by OnCreate and OnSave unless
        /// NieAktualizujOstatniejModyfikacji is set. That flag is not persistent, so it only
        /// affects the instance it is set on.
        /// </summary>
        [Persistent]
        public abstract DateTime OstatniaModyfikacja { get; set; }

        public bool NieAktualizujOstatniejModyfikacji { get; set; }
        public bool BrakujeAkceptacji { get; set; }

        public string OstatniaModyfikacjaFmt {
            get {
                // A zero Ticks value is the default DateTime, meaning the record was never
                // stamped, so an empty string is shown instead of a year-one date. Otherwise the
                // format is year-month-day with 24-hour time.
                if (this.OstatniaModyfikacja.Ticks == 0)
                    return "";
                return this.OstatniaModyfikacja.ToString("yyyy-MM-dd HH:mm");
            }
        }

        /// <summary>
        /// Metoda odpowiada za wyczyszczenie wszystkich pól niepotrzebnych kopii
        /// </summary>
        public virtual void PrzygotujDoKlonowania() {

        }

        public override bool OnCreate(IPersistence p) {
            // The timestamp is set before the base call, so it is already on the record when base
            // creation handling runs. The base result decides whether creation continues.
            if (NieAktualizujOstatniejModyfikacji == false)
                this.OstatniaModyfikacja = DateTime.Now;
            return base.OnCreate(p);
        }

        public override void OnCreated(IPersistence p) {
            base.OnCreated(p);
            // The history entry is written after base.OnCreated. It uses the record's ID as the
            // new value with an empty previous value.
            this.ZapiszZmiane(p, Locale.Current.History_Created, "", this.ID.ToString());
        }

        public override bool OnDelete(IPersistence p) {
            // The deletion is logged before delegating to the base, with the ID as the previous
            // value and an empty new value.
            this.ZapiszZmiane(p, Locale.Current.History_Deleted, this.ID.ToString(), "");
            return base.OnDelete(p);
        }

        public override bool OnSave(IPersistence p) {
            // poprzedni is whatever p.GetById returns for this ID. Each block below compares one
            // field against it and writes one history row per difference through ZapiszZmiane,
            // labelled with a localized caption.
            SrodekTrwaly poprzedni = p.GetById<SrodekTrwaly>(this.ID);

            if (poprzedni.Kod != this.Kod)
                this.ZapiszZmiane(p, Locale.Current.Asset_Code, poprzedni.Kod, this.Kod);

            if (poprzedni.Nazwa != this.Nazwa)
                this.ZapiszZmiane(p, Locale.Current.Asset_Name, poprzedni.Nazwa, this.Nazwa);

            if (poprzedni.NumerInwentarzowy != this.NumerInwentarzowy)
                this.ZapiszZmiane(p, Locale.Current.Asset_Number, poprzedni.NumerInwentarzowy, this.NumerInwentarzowy);

            // The comparison uses the formatted kind, so changing Rodzaj while the same
            // RodzajWlasny stays set logs nothing, because both sides show the custom kind's name.
            if (poprzedni.RodzajFmt != this.RodzajFmt)
                this.ZapiszZmiane(p, Locale.Current.Asset_Kind, poprzedni.RodzajFmt, this.RodzajFmt);

            if (poprzedni.Ilosc != this.Ilosc)
                this.ZapiszZmiane(p, Locale.Current.Asset_Quantity, poprzedni.Ilosc.ToString(), this.Ilosc.ToString());

            // Nullable ToString gives "" when there is no value. A change from no count to a count
            // is therefore logged as "" to the number.
            if (poprzedni.IloscFaktyczna != this.IloscFaktyczna)
                this.ZapiszZmiane(p, Locale.Current.Asset_RealQuantity,
                  poprzedni.IloscFaktyczna.ToString(), this.IloscFaktyczna.ToString());

            if (poprzedni.Wartosc != this.Wartosc)
                this.ZapiszZmiane(p, Locale.Current.Asset_Value, poprzedni.Wartosc.ToString(), this.Wartosc.ToString());

            // Locations are compared and logged by name through Lokalizacja_Nazwa, so two
            // locations with the same name count as unchanged.
            if (poprzedni.Lokalizacja_Nazwa != this.Lokalizacja_Nazwa)
                this.ZapiszZmiane(p, Locale.Current.Asset_Location, poprzedni.Lokalizacja_Nazwa, this.Lokalizacja_Nazwa); 
            if (poprzedni.Filia != this.Filia) {
                // A missing branch is passed as null, which ZapiszZmiane turns into "".
                this.ZapiszZmiane(p, Locale.Current.Branch,
                              poprzedni.Filia == null ? null : poprzedni.Filia.ToString(),
                              this.Filia == null ? null : this.Filia.ToString());
            }
            if (poprzedni.Opis != this.Opis)
                this.ZapiszZmiane(p, Locale.Current.Asset_Description, poprzedni.Opis, this.Opis);

            if (poprzedni.Zestaw != this.Zestaw) {
                // Concatenating with "" turns a null set into "" and otherwise uses the set
                // asset's ToString, i.e. code, name and location.
                this.ZapiszZmiane(p, Locale.Current.Asset_Set,
                          poprzedni.Zestaw + "", this.Zestaw + "");
            }
            
            if (poprzedni.StanFmt != this.StanFmt) {
                this.ZapiszZmiane(p, Locale.Current.Asset_State,
                          poprzedni.StanFmt + "", this.StanFmt + "");
            }
            // Logged as the localized Yes/No words rather than True/False.
            if (poprzedni.EtykietaWydrukowana != this.EtykietaWydrukowana)
                this.ZapiszZmiane(p, Locale.Current.Asset_Label_Printed,
                          poprzedni.EtykietaWydrukowana ? Locale.Current.Common_Yes : Locale.Current.Common_No, 
                          this.EtykietaWydrukowana ? Locale.Current.Common_Yes : Locale.Current.Common_No);

            // The custom fields are labelled with the captions configured in InwentaryzacjaParams,
            // so the history shows the user's own field names.
            if (poprzedni.Wlasne1 != this.Wlasne1)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne1, poprzedni.Wlasne1, this.Wlasne1);

            if (poprzedni.Wlasne2 != this.Wlasne2)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne2, poprzedni.Wlasne2, this.Wlasne2);

            if (poprzedni.Wlasne3 != this.Wlasne3)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne3, poprzedni.Wlasne3, this.Wlasne3);

            if (poprzedni.Wlasne4 != this.Wlasne4)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne4, poprzedni.Wlasne4, this.Wlasne4);

            if (poprzedni.Wlasne5 != this.Wlasne5)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne5, poprzedni.Wlasne5, this.Wlasne5);

            if (poprzedni.Wlasne6 != this.Wlasne6)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne6, poprzedni.Wlasne6, this.Wlasne6);

            if (poprzedni.Wlasne7 != this.Wlasne7)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne7, poprzedni.Wlasne7, this.Wlasne7);

            if (poprzedni.Wlasne8 != this.Wlasne8)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne8, poprzedni.Wlasne8, this.Wlasne8);

            if (poprzedni.Wlasne9 != this.Wlasne9)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne9, poprzedni.Wlasne9, this.Wlasne9);

            if (poprzedni.Wlasne10 != this.Wlasne10)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne10, poprzedni.Wlasne10, this.Wlasne10);

            if (poprzedni.Wlasne11 != this.Wlasne11)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne11, poprzedni.Wlasne11, this.Wlasne11);

            if (poprzedni.Wlasne12 != this.Wlasne12)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne12, poprzedni.Wlasne12, this.Wlasne12);

            if (poprzedni.Wlasne13 != this.Wlasne13)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne13, poprzedni.Wlasne13, this.Wlasne13);

            if (poprzedni.Wlasne14 != this.Wlasne14)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne14, poprzedni.Wlasne14, this.Wlasne14);

            if (poprzedni.Wlasne15 != this.Wlasne15)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne15, poprzedni.Wlasne15, this.Wlasne15);

            if (poprzedni.Wlasne16 != this.Wlasne16)
                this.ZapiszZmiane(p, InwentaryzacjaParams.Get.Wlasne16, poprzedni.Wlasne16, this.Wlasne16);

            if (poprzedni.Osoba != this.Osoba) {
                this.ZapiszZmiane(p, Locale.Current.Asset_Owner,
                          poprzedni.Osoba == null ? null : poprzedni.Osoba.ToString(),
                          this.Osoba == null ? null : this.Osoba.ToString());
            }

            if (poprzedni.Odczyt1 != this.Odczyt1)
                this.ZapiszZmiane(p, Locale.Current.Asset_Reading_1, poprzedni.Odczyt1.ToString(), this.Odczyt1.ToString());

            if (poprzedni.Odczyt2 != this.Odczyt2)
                this.ZapiszZmiane(p, Locale.Current.Asset_Reading_2, poprzedni.Odczyt2.ToString(), this.Odczyt2.ToString());

            if (poprzedni.Odczyt3 != this.Odczyt3)
                this.ZapiszZmiane(p, Locale.Current.Asset_Reading_3, poprzedni.Odczyt3.ToString(), this.Odczyt3.ToString());

            // These two entries use fixed Polish labels. The date is rendered with DateTime's
            // default ToString format.
            if (poprzedni.TerminWypozyczenia != this.TerminWypozyczenia)
                this.ZapiszZmiane(p, "Termin wypożyczenia", poprzedni.TerminWypozyczenia.ToString(), this.TerminWypozyczenia.ToString());

            if (poprzedni.IloscWypozyczona != this.IloscWypozyczona)
                this.ZapiszZmiane(p, "Ilość wypożyczona", poprzedni.IloscWypozyczona.ToString(), this.IloscWypozyczona.ToString());

            // The timestamp is set after all comparisons and before the base save.
            if (NieAktualizujOstatniejModyfikacji == false)
                OstatniaModyfikacja = DateTime.Now;

            return base.OnSave(p);
        }


        /// <summary>
        /// Nulls are normalized to "" first, so a change between null and empty produces no history
        /// row. Each row records the current time, DorvetecEnv.User, the caption, this asset, and
        /// both values, and is inserted through the same persistence object as the change.
        /// </summary>
        public void ZapiszZmiane(IPersistence p, string opis, string poprzednio, string teraz) {
            teraz = teraz ?? "";
            poprzednio = poprzednio ?? "";
            if (teraz == poprzednio)
                return;
            SrodekTrwalyZmiana z = p.New<SrodekTrwalyZmiana>();
            z.Czas = DateTime.Now;
            z.Operator = DorvetecEnv.User;
            z.Opis = opis;
            z.SrodekTrwaly = this;
            z.Poprzednio = poprzednio;
            z.Teraz = teraz;
            p.Insert(z);
        }

        public static string StanConverter(STStan stan) {
            // Values without a case fall through to "". Przekazany has two labels, chosen by the
            // Wypozyczenia module flag.
            switch (stan) {
                case STStan.Aktywny:
                    return Locale.Current.Asset_State_Active;
                case STStan.Zinwentaryzowany:
                    return Locale.Current.Asset_State_Inventoried;
                case STStan.Zlikwidowany:
                    return Locale.Current.Asset_State_Liquidated;
                case STStan.Nieaktywny:
                    return Locale.Current.Asset_State_Inactive;
                case STStan.Inwentaryzowany:
                    return Locale.Current.Asset_State_Census;
                case STStan.Przekazany:
                    if (Modules.Current.Wypozyczenia)
                        return Locale.Current.Asset_State_Transferred2;
                    else
                        return Locale.Current.Asset_State_Transferred;
            }
            return "";
        }
        public static string RodzajConverter(STRodzaj rodzaj) {
            // Kinds without a case fall through to "", which is also what RodzajFmt shows for a
            // null Rodzaj.
            switch (rodzaj) {
                case STRodzaj.ŚrodekTrwały:
                    return Locale.Current.Asset_Kind_Asset;
                case STRodzaj.Niskocenny:
                    return Locale.Current.Asset_Kind_LowValue;
                case STRodzaj.WNiP:
                    return Locale.Current.Asset_Kind_Intangible;
            }
            return "";
        }


        public override string ToString() {
            // Builds "code (name), lokalizacja: location", leaving out the parts that are empty.
            // For example, Kod "K1" with no name or location gives just "K1".
            string str = "";
            str = this.Kod;
            if (String.IsNullOrEmpty(this.Nazwa) == false)
                str += " (" + this.Nazwa + ")";
            if (String.IsNullOrEmpty(this.Lokalizacja_Nazwa) == false)
                str += ", lokalizacja: " + this.Lokalizacja_Nazwa;
            return str;
        }

        public static SrodekTrwaly ZnajdzPoKodzie(IPersistence ip, string kod) {
            // The lookup tries columns in turn and stops at the first hit: ST_Kod first, then
            // Wlasne1 if Wlasne1Kod is on, then Wlasne1 to Wlasne4 if Wlasne4Kod is on. With
            // Wlasne4Kod on and the code only in Wlasne3, the fourth query returns that asset. The
            // result is null if nothing matches.
            SrodekTrwaly st = ip.GetFirstBy<SrodekTrwaly>("ST_Kod", kod);
            if (Modules.Current.Wlasne1Kod && st == null)
                st = ip.GetFirstBy<SrodekTrwaly>("Wlasne1", kod);
            if (Modules.Current.Wlasne4Kod) {
                if (st == null)
                    st = ip.GetFirstBy<SrodekTrwaly>("Wlasne1", kod);
                if (st == null)
                    st = ip.GetFirstBy<SrodekTrwaly>("Wlasne2", kod);
                if (st == null)
                    st = ip.GetFirstBy<SrodekTrwaly>("Wlasne3", kod);
                if (st == null)
                    st = ip.GetFirstBy<SrodekTrwaly>("Wlasne4", kod);
            }
            return st;
        }

        public static SrodekTrwaly ZnajdzPoKodzieLokalizacji(IPersistence ip, string kod, Lokalizacja lokalizacja) {
            // Follows the same fallback order as ZnajdzPoKodzie, but every query is also filtered
            // by location. Only the first element of the first non-empty result is returned.
            SrodekTrwaly[] sts = ip.GetBy<SrodekTrwaly>("Kod", kod, "Lokalizacja", lokalizacja);
            if (Modules.Current.Wlasne1Kod && sts.Length == 0)
                sts = ip.GetBy<SrodekTrwaly>("Wlasne1", kod, "Lokalizacja", lokalizacja);
            if (Modules.Current.Wlasne4Kod) {
                if (sts.Length == 0)
                    sts = ip.GetBy<SrodekTrwaly>("Wlasne1", kod, "Lokalizacja", lokalizacja);
                if (sts.Length == 0)
                    sts = ip.GetBy<SrodekTrwaly>("Wlasne2", kod, "Lokalizacja", lokalizacja);
                if (sts.Length == 0)
                    sts = ip.GetBy<SrodekTrwaly>("Wlasne3", kod, "Lokalizacja", lokalizacja);
                if (sts.Length == 0)
                    sts = ip.GetBy<SrodekTrwaly>("Wlasne4", kod, "Lokalizacja", lokalizacja);
            }
            if (sts.Length > 0)
                return sts[0];
            return null;
        }

        public virtual ISequence SekwencjaWypelniona() {
            // The sequence comes from the INumerator of the current transaction and uses the
            // counter named "Kartoteka".
            INumerator n = Transaction.Get<INumerator>();
            ISequence seq;
            string tabela = "Kartoteka";
            InwentaryzacjaParams pr = InwentaryzacjaParams.Get;

            string format = "";

            // Builds a zero padding mask of DlugoscNumeracji characters. For example, 4 gives
            // "0000", so the number 7 is shown as 0007.
            for (int i = 0; i < pr.DlugoscNumeracji; ++i)
                format += "0";

            // With SufiksRoczny on, the display pattern also appends "/" and the four-digit year
            // taken from the date parameter. Both pattern strings are passed as given to
            // GetSequence.
            if (pr.SufiksRoczny)
                seq = n.GetSequence(tabela, "{0}{2:yyyy}", "{1}{0:" + format + "}/{2:yyyy}");
            else
                seq = n.GetSequence(tabela, "{0}", "{1}{0:" + format + "}");

            // Prefixes come from the global parameters unless the asset has a branch and
            // OsobnaNumeracjaDlaFilii is on. In that case they come from the branch.
            if (this.Filia == null || Modules.Current.OsobnaNumeracjaDlaFilii == false) {
                // A non-empty custom kind prefix always wins. Otherwise GetValueOrDefault turns a
                // null Rodzaj into the enum's default before it is compared with ŚrodekTrwały. An
                // unmatched kind gets an empty prefix.
                if (this.RodzajWlasny != null && !String.IsNullOrEmpty(this.RodzajWlasny.Prefiks))
                    seq = seq.WithParams(RodzajWlasny.Prefiks);
                else if (this.Rodzaj.GetValueOrDefault() == STRodzaj.ŚrodekTrwały)
                    seq = seq.WithParams(pr.PrefiksST);
                else if (this.Rodzaj == STRodzaj.Niskocenny)
                    seq = seq.WithParams(pr.PrefiksNC);
                else if (this.Rodzaj == STRodzaj.WNiP)
                    seq = seq.WithParams(pr.PrefiksWNiP);
                else
                    seq = seq.WithParams("");
            } else {
                if (this.RodzajWlasny != null && !String.IsNullOrEmpty(this.RodzajWlasny.Prefiks))
                    seq = seq.WithParams(RodzajWlasny.Prefiks);
                else if (this.Rodzaj.GetValueOrDefault() == STRodzaj.ŚrodekTrwały)
                    seq = seq.WithParams(Filia.PrefiksST);
                else if (this.Rodzaj == STRodzaj.Niskocenny)
                    seq = seq.WithParams(Filia.PrefiksNC);
                else if (this.Rodzaj == STRodzaj.WNiP)
                    seq = seq.WithParams(Filia.PrefiksWNiP);
                else
                    seq = seq.WithParams("");
            }

            // The parameters are supplied in the order prefix, then the current date and the
            // location name.
            seq = seq.WithParams(DateTime.Now, this.Lokalizacja_Nazwa);
            return seq;
        }


        public Plik DodajPlik(string nazwa, string opis) {
            // Uses the ambient transaction's persistence, not a passed-in one. The content is
            // created from the file on disk before the Plik row that points to it.
            IPersistence p = Transaction.Get<IPersistence>();
            Zawartosc z = Zawartosc.UtworzZPliku(p, nazwa, Path.GetExtension(nazwa));
            Plik pl = p.New<Plik>();
            pl.Zawartosc = z;
            pl.SrodekTrwaly = this;
            pl.DataUtworzenia = File.GetLastWriteTime(nazwa);
            // For "skan.pdf" this gives Nazwa "skan" and Typ ".pdf", including the dot. Leading
            // dots are trimmed from the name, so ".ukryty.pdf" gives "ukryty".
            pl.Nazwa = Path.GetFileNameWithoutExtension(nazwa).TrimStart('.');
            pl.Typ = Path.GetExtension(nazwa);
            pl.Rozmiar = z.Rozmiar;
            pl.Opis = opis;
            p.Insert(pl);
            return pl;
        }

        public void Wydruk(string plik) {
            string content;
            // A null path or a missing file is reported as an ApplicationWarning before any
            // reading starts.
            if (plik == null || !System.IO.File.Exists(plik))
                throw new Dorvetec.GUI.ApplicationWarning(
                    "Nie znaleziono pliku \"{0}\".".F(plik));

            try {
                StringBuilder txt = new StringBuilder();

                // FileShare.ReadWrite lets the template be read while another program has it open
                // for writing. The text is decoded as UTF-8, and ReadLine with AppendLine rewrites
                // every line ending as Environment.NewLine.
                using (System.IO.FileStream fs = new System.IO.FileStream(plik,
                    System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite)) {

                    using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8)) {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                            txt.AppendLine(line);
                    }
                }

                content = txt.ToString();

            } catch (System.IO.IOException) {
                // Only IOException is turned into a user-facing warning suggesting that the file
                // may be open elsewhere. Other exceptions pass through unchanged.
                throw new Dorvetec.GUI.ApplicationWarning(
                    ("Wystąpił problem podczas próby otwarcia pliku \"{0}\".\n" +
                     "Sprawdź, czy plik nie jest otwarty w innym programie.").F(plik));
            }


            string text = Podstaw(content);
            Otworz(text);
        }

        public static void Otworz(string zawartosc) {
            // GetTempFileName creates an empty file with a unique name. That file is deleted and
            // ".rtf" is appended to the name, so the shell opens the result with the application
            // associated with RTF files.
            string name = System.IO.Path.GetTempFileName();
            System.IO.File.Delete(name);
            name += ".rtf";
            System.IO.File.WriteAllText(name, zawartosc);
            Process.Start(name);
        }

        public string Podstaw(string szablon) {
            // Fills the template in three passes: column placeholders, then custom field captions,
            // then RTF escaping. Escaping comes last so that characters from substituted values
            // are escaped too.
            StringBuilder sb = new StringBuilder(szablon);

            // Each column's placeholder is its name in square brackets, replaced wherever it
            // occurs by the column value's ToStringSafe text.
            for (int i = 0; i < this.Size; i++) {
                object obj = this[i];
                string val = obj.ToStringSafe();
                string nazwa = this.GetColumnName(i);
                sb.Replace("[" + nazwa + "]", val);
            }
            // When this module flag is on, the configured captions also work as placeholders. For
            // example, a caption "Kolor" makes "[Kolor]" print Wlasne1. Fields 9 to 16 are filled
            // only with the Dodatkowe16 module.
            if (Modules.Current.WydrukiRTFPodstawWlasne) {
                sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne1 + "]", this["Wlasne1"].ToStringSafe());
                sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne2 + "]", this["Wlasne2"].ToStringSafe());
                sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne3 + "]", this["Wlasne3"].ToStringSafe());
                sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne4 + "]", this["Wlasne4"].ToStringSafe());
                sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne5 + "]", this["Wlasne5"].ToStringSafe());
                sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne6 + "]", this["Wlasne6"].ToStringSafe());
                sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne7 + "]", this["Wlasne7"].ToStringSafe());
                sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne8 + "]", this["Wlasne8"].ToStringSafe());
                if (Modules.Current.Dodatkowe16) {
                    sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne9 + "]", this["Wlasne9"].ToStringSafe());
                    sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne10 + "]", this["Wlasne10"].ToStringSafe());
                    sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne11 + "]", this["Wlasne11"].ToStringSafe());
                    sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne12 + "]", this["Wlasne12"].ToStringSafe());
                    sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne13 + "]", this["Wlasne13"].ToStringSafe());
                    sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne14 + "]", this["Wlasne14"].ToStringSafe());
                    sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne15 + "]", this["Wlasne15"].ToStringSafe());
                    sb.Replace("[" + InwentaryzacjaParams.Get.Wlasne16 + "]", this["Wlasne16"].ToStringSafe());
                }
            }
            // Each code from 128 through 254 is decoded with code page 1250 and replaced
            // everywhere by the RTF hex escape \'hh. For example, i = 200 gives "\'c8". Since i is
            // at least 128, the lowercase hex is always two digits.
            for (int i = 128; i < 255; i++) {
                string znak = System.Text.Encoding.GetEncoding(1250).GetString(new byte[] { (byte)i });
                string zastep = "\\'" + i.ToString("x");
                sb.Replace(znak, zastep);
            }
            return sb.ToString();
        }

        public void CofnijAkceptacje(IPersistence p) {
            // Starting with true means the user is never asked, and every approval the user holds
            // a role for is withdrawn.
            bool? cichaAkceptacja = true;
            this.CofnijAkceptacje(p, ref cichaAkceptacja);
        }

        /// <summary>
        /// For each defined approval, the user-role test comes first. With a known user who lacks
        /// the role "Akceptacja: " plus the approval's name, the asset's approval is withdrawn
        /// without asking. With no user, or a user who has the role, the decision comes from
        /// cichaAkceptacja, or from a confirmation prompt if it is null.
        /// </summary>
        public void CofnijAkceptacje(IPersistence p, ref bool? cichaAkceptacja) {
            Akceptacja[] akceptacje = p.GetAll<Akceptacja>();

            foreach (Akceptacja akc in akceptacje) {
                bool okres = DorvetecEnv.IUser != null && !DorvetecEnv.IUser.IsInRole("Akceptacja: " + akc.Nazwa);
                if (!okres) {
                    if (cichaAkceptacja.HasValue)
                        okres = cichaAkceptacja.Value;
                    else
                        okres = !Dorvetec.ServiceProvider.Services.Get<Dorvetec.ServiceProvider.IGUI>().Confirm("Czy automatycznie ustawić akceptację \"" + akc.ToString() + "\" dla edytowanego środka?");
                    // The decision is written back through the ref parameter, so the prompt
                    // appears at most once, and a caller reusing the same variable across several
                    // assets is asked only once in total.
                    cichaAkceptacja = okres;
                }
                if (okres) {
                    // Every AkceptacjaSrodka linking this asset to the approval is logged with the
                    // approval name as the previous value and then deleted.
                    AkceptacjaSrodka[] asr = p.GetBy<AkceptacjaSrodka>("SrodekTrwaly", this, "Akceptacja", akc);
                    foreach (AkceptacjaSrodka ak in asr) {
                        this.ZapiszZmiane(p, "Wycofano akceptację", akc.ToString(), "");
                        p.Delete<AkceptacjaSrodka>(ak);
                    }
                }
            }
        }

        public virtual void RozpoznajRodzaj(string tekst) {
            // Null or empty text leaves both the kind and the custom kind unchanged.
            if (String.IsNullOrEmpty(tekst))
                return;
            STRodzaj rodzaj = STRodzaj.ŚrodekTrwały;
            // Keywords are tested case-insensitively in a fixed order, and the first hit wins;
            // text with no keyword becomes ŚrodekTrwały. For example, "Pozabilansowe" contains
            // "poza" and becomes Niskocenny, and "Wartości niematerialne" contains "niemat" and
            // becomes WNiP.
            if (tekst.ToLower().Contains("nisko"))
                rodzaj = STRodzaj.Niskocenny;
            else if (tekst.ToLower().Contains("poza"))
                rodzaj = STRodzaj.Niskocenny;
            else if (tekst.ToLower().Contains("wnip"))
                rodzaj = STRodzaj.WNiP;
            else if (tekst.ToLower().Contains("niemat"))
                rodzaj = STRodzaj.WNiP;
            else if (tekst.ToLower().Contains("praw"))
                rodzaj = STRodzaj.WNiP;
            // With custom kinds enabled, every custom kind whose name appears in the text is
            // assigned in turn, so the last match in GetAll order wins. If nothing matches, the
            // current RodzajWlasny is kept, and since RodzajFmt shows the custom kind first, it
            // still takes precedence over the new Rodzaj.
            if (Modules.Current.WlasneRodzaje) {
                RodzajWlasny[] wlasne = this.Transaction.Get<IPersistence>().GetAll<RodzajWlasny>();
                foreach (RodzajWlasny w in wlasne)
                    if (tekst.ToLower().Contains(w.Nazwa.ToLower()))
                        this.RodzajWlasny = w;
            }
            this.Rodzaj = rodzaj;
        }

        public virtual void RozpoznajStan(string tekst) {
            // Unlike RozpoznajRodzaj, this matching is case-sensitive. "zinwen" must be tested
            // before "inwen" because "zinwentaryzowany" also contains "inwen". Text matching no
            // keyword sets Aktywny.
            STStan stan = STStan.Aktywny;
            if (tekst.Contains("zinwen"))
                stan = STStan.Zinwentaryzowany;
            else if (tekst.Contains("likw"))
                stan = STStan.Zlikwidowany;
            else if (tekst.Contains("inwen"))
                stan = STStan.Inwentaryzowany;
            else if (tekst.Contains("nieakt"))
                stan = STStan.Nieaktywny;
            this.Stan = stan;
        }
    }
}
