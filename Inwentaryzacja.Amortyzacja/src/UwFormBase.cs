/*
 * Seeds a table of asset classification codes with their depreciation rates and defines the
 * persistent MPK and KST records plus a browser and an edit form for MPK. KSTStandard takes an
 * IPersistence in its constructor, and Wypelnij then walks a fixed list in source order. For each
 * entry it calls Dodaj, which builds a KST through the persistence layer and inserts it at once.
 * The instance's kody dictionary is the only shared state. It counts how often each raw code has
 * been passed in, so a code that repeats is stored with a "/n" suffix and the unique Kod column
 * accepts it.
 */
using System;
using System.Windows.Forms.Design;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using Dorvetec;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.UI;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.Amortyzacja
{
    /// <summary>
    /// Fills the KST table from a built-in list. It keeps no reference to the records it inserts,
    /// only the per-code occurrence counts.
    /// </summary>
    internal class KSTStandard
    {
        /// <summary>
        /// Persistence used both to create KST instances and to insert them. It is set once in the
        /// constructor and never checked for null here.
        /// </summary>
        IPersistence p;
        /// <summary>
        /// Maps each raw code to how many times Dodaj has received it. Keys compare as exact
        /// strings, so "2", "20", "200" and "010" are four separate entries. The counts live as
        /// long as the instance, so suffix numbering depends on every earlier call made on this
        /// object.
        /// </summary>
        System.Collections.Generic.Dictionary<string, int> kody = new System.Collections.Generic.Dictionary<string, int>();

        /// <summary>
        /// Only stores the persistence reference; nothing is written until Wypelnij is called.
        /// </summary>
        public KSTStandard(IPersistence p)
        {
            this.p = p;
        }

        /// <summary>
        /// Inserts one KST per Dodaj call, in the order written. Order decides naming: the first
        /// entry for a code keeps the plain code and later ones get "/2", "/3". For example, "582"
        /// is added at 10 and then at 20, so the 10% row is "582" and the 20% row is "582/2".
        /// Moving lines around changes which rate owns the unsuffixed code.
        /// </summary>
        public void Wypelnij()
        {
            // Rates are decimal literals, so values such as 1.5 are stored exactly, with no binary
            // rounding.
            Dodaj(1.5m, "11", "Budynki mieszkalne");
            Dodaj(1.5m, "122", "Lokale mieszkalne");
            Dodaj(2.5m, "10", "Budynki niemieszkalne");
            Dodaj(2.5m, "110", "Placówki opiekuńczo-wychowawcze, domy opieki społecznej bez opieki medycznej");
            Dodaj(2.5m, "121", "Lokale niemieszkalne");
            Dodaj(4.5m, "102", "Podziemne garaże i zadaszone parkingi oraz budynki kontroli ruchu powietrznego (wieże)");
            Dodaj(4.5m, "104", "Zbiorniki, silosy oraz magazyny podziemne, zbiorniki i komory podziemne (z wyłączeniem budynków magazynowych i naziemnych)");
            Dodaj(10m, "103", "Kioski towarowe o kubaturze poniżej 500 m3 - trwale związane z gruntem");
            Dodaj(10m, "109", "Domki kempingowe, budynki zastępcze - trwale związane z gruntem");
            // "010" keeps its leading zero as part of the string, so it does not clash with "10"
            // added above at 2.5.
            Dodaj(10m, "010", "Plantacje wikliny");

//Budowle
            Dodaj(2.5m, "224", "Budowle wodne, z wyłączeniem urządzeń melioracji wodnych, doków stałych zalądowionych, wałów i grobli");
            Dodaj(2.5m, "21", "Budowle sklasyfikowane jako budowle do uzdatniania wód, z wyjątkiem studni wierconych");
            Dodaj(2.5m, "290", "Budowle sportowe i rekreacyjne, z wyłączeniem ogrodów i parków publicznych, skwerów, ogrodów botanicznych i zoologicznych");
            Dodaj(2.5m, "291", "Wieże przeciwpożarowe");
            Dodaj(2.5m, "225", "Urządzenia melioracji wodnych podstawowych");
            Dodaj(2.5m, "226", "Urządzenia melioracji wodnych szczegółowych");
            // "2" is an exact key, unrelated to "21", "224" or "200" in the same group, so none of
            // them receives a suffix because of it.
            Dodaj(4.5m, "2", "Obiekty inżynierii lądowej i wodnej, z wyłączeniem ogrodów i parków publicznych, skwerów, ogrodów botanicznych i zoologicznych");
            Dodaj(10m, "211", "Przewody sieci technologicznych wewnątrzzakładowych");
            Dodaj(10m, "221", "Urządzenia zabezpieczające ruch pociągów");
            Dodaj(14m, "202", "Wieże ekstrakcyjne");
            Dodaj(20m, "200", "Wieże wiertnicze, wieżomaszty");

//Kotly
            Dodaj(7m, "3", "Kotły i maszyny energetyczne");
            Dodaj(14m, "322", "Silniki spalinowe na paliwo lekkie (niezespolone)");
            Dodaj(14m, "323", "Silniki spalinowe na paliwo ciężkie (niezespolone)");
            Dodaj(14m, "324", "Silniki spalinowe na paliwo gazowe (niezespolone)");
            Dodaj(14m, "325", "Silniki powietrzne");
            Dodaj(14m, "343", "Zespoły elektroenergetyczne przenośne z silnikami spalinowymi na paliwo lekkie");
            Dodaj(14m, "344", "Zespoły elektroenergetyczne z silnikami spalinowymi na paliwo ciężkie");
            Dodaj(14m, "349", "Reaktory jądrowe");
            Dodaj(7m, "431", "Filtry (prasy) błotniarki Cedzidła mechaniczne");
            Dodaj(7m, "450", "Piece do przerobu surowców (z wyjątkiem pieców do przerobu surowców wielokomorowych)");
            Dodaj(7m, "451", "Piece do przetwarzania paliw (z wyjątkiem pieców koksowniczych)");
            Dodaj(7m, "454", "Piece do wypalania tunelowe");
            Dodaj(7m, "473", "Aparaty bębnowe");
            Dodaj(7m, "475", "Suszarki komorowe (z wyjątkiem suszarek z półkami obrotowymi i zgarniaczami)");


//Maszyny
            Dodaj(10m, "4", "Maszyny, urządzenia i aparaty ogólnego zastosowania");
            Dodaj(14m, "41", "Obrabiarki do metali");
            Dodaj(14m, "44", "Maszyny i urządzenia do przetłaczania i sprężania cieczy i gazów");
            Dodaj(14m, "46", "Aparaty do wymiany ciepła (z wyjątkiem wymienników przeponowych rurowych oraz chłodnic odmulin i prób kołowych rozkładni gazu)");
            Dodaj(14m, "47", "Maszyny, urządzenia i aparaty do operacji i procesów materiałowych, w tym suszarki z półkami obrotowymi i zgarniaczami");
            Dodaj(18m, "449", "Urządzenia dystrybucyjne do benzyny i olejów elektryczne i przepływomierze składowe do cieczy i paliw płynnych");
            Dodaj(18m, "461", "Wymienniki płynów obiegowych przy produkcji sody");
            Dodaj(18m, "469", "Chłodnice odmulin i prób kołowych rozkładni gazu");
            Dodaj(18m, "472", "Kolumny nitracyjne i denitracyjne");
            Dodaj(18m, "479", "Odbieralnice hydrauliczne rozkładni gazu");
            Dodaj(18m, "481", "Aparaty i urządzenia do powierzchniowej obróbki metali sposobem chemicznym i elektrogalwanicznym");
            Dodaj(18m, "482", "Aparaty i urządzenia do powierzchniowej obróbki metali sposobem cieplnym");
            Dodaj(18m, "484", "Urządzenia do spawania i napawania łukowego w ochronie gazów oraz do spawania i napawania plazmowego");
            Dodaj(18m, "486", "Maszyny i urządzenia do przygotowywania maszynowych nośników danych oraz maszyny analityczne");
            Dodaj(18m, "488", "Samodzielne urządzenia do automatycznej regulacji i sterowania procesami");
            Dodaj(18m, "489", "Roboty przemysłowe");
            Dodaj(20m, "434", "Maszyny do zamykania słoi Maszyny do zamykania puszek");
            Dodaj(20m, "461", "Wymienniki przeponowe rurowe sklasyfikowane jako chłodnice kwasu siarkowego");
            Dodaj(30m, "487", "Zespoły komputerowe");
            // "506" first appears here at 7 and again further down at 20, which is stored as
            // "506/2".
            Dodaj(7m, "506", "Aparaty do rektyfikacji powietrza");
            Dodaj(7m, "507", "Krystalizatory >Komory potne");
            Dodaj(7m, "548", "Maszyny, urządzenia i aparaty do produkcji materiału zecerskiego");
            Dodaj(7m, "583", "Koparki i zwałowarki w kopalniach odkrywkowych węgla Koparki w piaskowniach przemysłu węglowego");
            Dodaj(10m, "512", "Maszyny i urządzenia do eksploatacji otworów wiertniczych");
            Dodaj(10m, "513", "Maszyny i urządzenia do przeróbki mechanicznej rud i węgla");
            Dodaj(10m, "514", "Maszyny i urządzenia aglomerowni");
            Dodaj(10m, "520", "Maszyny i urządzenia dla przemysłu kamieniarskiego: Traki ramowe i tarczowe Cyrkularki Szlifierki Tokarki i wiertarki do kamienia Kombajny do robót przygotowawczych");
            Dodaj(10m, "523", "Maszyny i urządzenia dla przemysłu cementowego");
            Dodaj(10m, "525", "Autoklawy");
            Dodaj(10m, "529", "Maszyny i urządzenia do produkcji elementów z lastriko i sztucznego kamienia");
            Dodaj(10m, "56", "Maszyny, urządzenia i aparaty dla przemysłu rolnego");
            // First "582" (10%); the later 20% entry for road-maintenance brushes becomes "582/2".
            Dodaj(10m, "582", "Maszyny do robót drogowych: pojemniki do bitumu stalowe o pojemności powyżej 20.000 l odśnieżarki dróg, ulic i placów o mocy silników powyżej 120 KM");
            Dodaj(14m, "50", "Maszyny, urządzenia i aparaty dla przemysłu chemicznego");
            Dodaj(14m, "517", "Maszyny i urządzenia torfiarskie");
            Dodaj(14m, "52", "Maszyny dla przemysłu surowców mineralnych");
            Dodaj(14m, "53", "Maszyny do produkcji wyrobów z metali i tworzyw sztucznych");
            Dodaj(14m, "54", "Maszyny, urządzenia i aparaty do obróbki i przerobu drewna, produkcji wyrobów z drewna oraz maszyny, urządzenia i aparaty dla przemysłu papierniczego i poligraficznego");
            Dodaj(14m, "55", "Maszyny i urządzenia do produkcji wyrobów włókienniczych i odzieżowych oraz do obróbki skóry i produkcji wyrobów z niej");
            Dodaj(14m, "561", "Maszyny, urządzenia i aparaty do produkcji napojów");
            Dodaj(14m, "568", "Maszyny, urządzenia i aparaty dla przemysłu piekarniczego (z wyjątkiem pieców ceramicznych, cyklotermicznych i specjalnych)");
            Dodaj(14m, "57", "Maszyny, urządzenia i aparaty dla przemysłu spożywczego");
            Dodaj(14m, "59", "Maszyny, urządzenia i narzędzia rolnicze i gospodarki leśnej");
            Dodaj(18m, "505", "Piece prażalnicze fluidezyjne");
            Dodaj(18m, "51", "Maszyny, urządzenia i aparaty wiertnicze, górnicze, gazownicze, odlewnicze, torfiarskie oraz geodezyjne i kartograficzne");
            Dodaj(18m, "58", "Maszyny do robót ziemnych, budowlanych i drogowych");
            // Second "506", stored as "506/2".
            Dodaj(20m, "506", "Odgazowywacze");
            Dodaj(20m, "510", "Maszyny i urządzenia wiertnicze");
            // First "511" at 20; the 25% mining-machines entry below becomes "511/2".
            Dodaj(20m, "511", "Obudowy zmechanizowane");
            Dodaj(20m, "518", "Aparaty i urządzenia do: pomiarów magnetycznych, pomiarów geologicznych, pomiarów sejsmicznych i radiometrycznych, elektrycznego profilowania odwiertów, karotażu gazowego, perforacji otworów wiertniczych");
            Dodaj(20m, "535", "Aparaty specjalne do wytwarzania kwasu wolframowego i maszyny do redukcyjnych, próżniowych i specjalnych wytopów metali Maszyny do produkcji węglanów i past emulsyjnych Urządzenia do produkcji półprzewodników");
            Dodaj(20m, "579", "Dystrybutory Młynki młotkowe Maszyny i urządzenia do przerobu odpadów zwierzęcych na mąkę pastewną i tłuszcze utylizacyjne Inne maszyny i urządzenia do przerobu odpadów zwierzęcych");
            Dodaj(20m, "580", "Maszyny do robót ziemnych i fundamentowych");
            Dodaj(20m, "581", "Maszyny do robót budowlanych");
            Dodaj(20m, "582", "Szczotki mechaniczne i osprzęt do utrzymania dróg");
            Dodaj(25m, "501", "Aparaty szklane i porcelanowe do destylacji");
            Dodaj(25m, "511", "Maszyny górnicze, z wyłączeniem obudów zmechanizowanych");
            Dodaj(25m, "524", "Piece do topienia żużla wielkopiecowego i bazaltu");
            Dodaj(25m, "571", "Autoklawy do hydrolizy Neutralizatory stalowe oraz neutralizatory i hydrolizatory betonowe lub murowane");
            // Second "581": the 20% entry keeps "581" and this 25% one is stored as "581/2".
            Dodaj(25m, "581", "Wibratory Wibromłoty oraz zacieraczki do tynku");

//Urządzenia
            Dodaj(4.5m, "600", "Zbiorniki naziemne ceglane");
            Dodaj(4.5m, "601", "Zbiorniki naziemne betonowe (z wyjątkiem wyposażonych w wykładzinę chemoodporną dla kwasu ponitracyjnego)");
            Dodaj(4.5m, "623", "Urządzenia telefoniczne systemów nośnych na liniach WN");
            // First "641" at 4.5; the 18% hoists entry in this group is stored as "641/2".
            Dodaj(4.5m, "641", "Wyciągi kopalniane (bez wyciągów przy głębieniu szybów)");
            Dodaj(4.5m, "648", "Towarowe kolejki linowe i dźwignice linowe");
            Dodaj(4.5m, "656", "Akumulatory hydrauliczne");
            Dodaj(4.5m, "660", "Wagi pojazdowe, wagonowe i inne wbudowane\u00A0");
            Dodaj(10m, "6", "Urządzenia techniczne");
            Dodaj(18m, "61", "Urządzenia rozdzielcze i aparatura energii elektrycznej przewoźna");
            Dodaj(18m, "641", "Dźwigniki, wciągarki i wciągniki przejezdne oraz nieprzejezdne, kołowroty, wyciągniki");
            // First "662" at 18; "Ekrany kinowe" at 20 becomes "662/2".
            Dodaj(18m, "662", "Projektory przenośne 16 mm i 35 mm");
            Dodaj(18m, "681", "Kontenery");
            Dodaj(20m, "629", "Telefony komórkowe");
            Dodaj(20m, "669", "Kasy fiskalne i rejestrujące (z wyjątkiem zaliczonych do poz. 04 - zespoły komputerowe)");
            Dodaj(20m, "633", "Baterie akumulatorów elektrycznych stacjonarnych Baterie akumulatorów elektrycznych zasadowych");
            Dodaj(20m, "662", "Ekrany kinowe");
            // First "644" at 20; the 25% scraper conveyors entry becomes "644/2".
            Dodaj(20m, "644", "Przenośniki w kopalniach i zakładach przetwórczych rud i węgla");
            Dodaj(20m, "664", "Urządzenia do przeprowadzania badań technicznych");
            Dodaj(25m, "644", "Przenośniki zgrzebłowe ciężkie i lekkie");

//Srodki transportu
            Dodaj(7m, "70", "Tabor kolejowy naziemny");
            Dodaj(7m, "71", "Tabor kolejowy podziemny");
            Dodaj(7m, "72", "Tabor tramwajowy");
            Dodaj(7m, "73", "Pozostały tabor szynowy naziemny");
            Dodaj(7m, "77", "Tabor pływający");
            Dodaj(14m, "700", "Drezyny i przyczepy do drezyn");
            // The escaped quotes become literal double quotes inside the stored name.
            Dodaj(14m, "710", "Lokomotywy akumulatorowe Lokomotywy ognioszczelne i typu \"Karlik\" Wozy kopalniane");
            Dodaj(14m, "770", "Kontenerowce");
            Dodaj(14m, "773", "Wodoloty");
            Dodaj(14m, "780", "Samoloty");
            Dodaj(14m, "781", "Śmigłowce");
            Dodaj(14m, "743", "Samochody specjalne");
            // First "745" at 14; the 18% electric cars entry becomes "745/2".
            Dodaj(14m, "745", "Trolejbusy i samochody ciężarowe o napędzie elektrycznym");
            Dodaj(14m, "746", "Ciągniki");
            Dodaj(14m, "747", "Naczepy i przyczepy");
            Dodaj(14m, "76", "Pozostały tabor bezszynowy (wózki jezdniowe akumulatorowe, widłowe i inne wózki jezdniowe)");
            Dodaj(18m, "745", "Pozostałe samochody o napędzie elektrycznym");
            Dodaj(18m, "783", "Balony");
            Dodaj(18m, "789", "Pozostałe środki transportu lotniczego");
            Dodaj(18m, "79", "Pozostałe środki transportu");
            Dodaj(20m, "740", "Motocykle, przyczepy i wózki motocyklowe");
            Dodaj(20m, "741", "Samochody osobowe");
            Dodaj(20m, "742", "Samochody ciężarowe");
            Dodaj(20m, "744", "Autobusy i autokary");
            Dodaj(20m, "782", "Szybowce");

//Pozostale
            Dodaj(10m, "805", "Wyposażenie kin, teatrów, placówek kulturalno-oświatowych oraz instrumenty muzyczne");
            Dodaj(10m, "806", "Kioski, budki, baraki, domki kempingowe - niezwiązane trwale z gruntem");
            Dodaj(14m, "803", "Maszyny biurowe piszące, liczące i licząco-piszące Dalekopisy do maszyn matematycznych");
            Dodaj(20m, "8", "Narzędzia, przyrządy, ruchomości i wyposażenie");
            Dodaj(25m, "801", "Elektroniczna aparatura kontrolno-pomiarowa do przeprowadzania badań laboratoryjnych");
            Dodaj(25m, "802", "Aparaty i sprzęt do hydro- i mechanoterapii");
            Dodaj(25m, "804", "Wyposażenie cyrkowe");
            
        }

        /// <summary>
        /// Builds one KST from a rate, a code and a description and inserts it. The code is made
        /// unique within this instance's history before the record is created.
        /// </summary>
        private void Dodaj(decimal stawka, string kst, string opis)
        {
            // KST.Kod is unique, but the rate list repeats a code for items with different rates
            // (e.g. 461 at 18 % and at 20 %): each repetition keeps the code with a suffix, "461/2".
            int n = (kody.ContainsKey(kst) ? kody[kst] : 0) + 1;
            // The count is stored under the raw code, not the suffixed one. A third "461"
            // therefore becomes "461/3" and never "461/2/2".
            kody[kst] = n;
            // Only repeats get a suffix, so a code used once is stored exactly as given.
            if (n > 1) kst += "/" + n;

            // KST is abstract, so the instance comes from the persistence layer and is not
            // constructed directly. All three fields are set before Insert.
            KST k = p.New<KST>();
            k.Kod = kst;
            k.Nazwa = opis;
            k.Stawka = stawka;
            // Each record is inserted as soon as it is built. Wypelnij opens nothing around these
            // calls, so rows inserted before a failing call are not undone by this code.
            p.Insert(k);
        }
    }

    /// <summary>
    /// MPK
    /// </summary>
    [Serializable]
    [Table("MPK","MPK")]
    public abstract class MPK : RecordBase, IDefaultOrder
    {
        /// <summary>
        /// Konto
        /// </summary>
        [Persistent]
        [Unique]
        [Length(50)]
        public abstract string Konto
        {
            // Unique, at most 50 characters. It is also what ToString and OrderField return. The
            // properties are abstract, so instances come from IPersistence.New, as Dodaj does for
            // KST.
            get; set;
        }
        /// <summary>
        /// Nazwa
        /// </summary>
        [Persistent]
        [Length(250)]
        public abstract string Nazwa
        {
            get; set;
        }
        /// <summary>
        /// KontoWN
        /// </summary>
        [Length(50)]
        [Persistent]
        public abstract string KontoWN
        {
            // KontoWN and KontoMA share Konto's 50-character limit but carry no uniqueness
            // constraint.
            get; set;
        }
        /// <summary>
        /// KontoMA
        /// </summary>
        [Length(50)]
        [Persistent]
        public abstract string KontoMA
        {
            get; set;
        }
        /// <summary>
        /// Pozabilansowe
        /// </summary>
        [Persistent]
        public abstract bool Pozabilansowe
        {
            get; set;
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the bare Konto, so a record whose Konto is unset shows as null.
            return Konto;
        }
		/// <summary>
		/// Ordering key for IDefaultOrder. It is the string Konto, so ordering follows string
		/// comparison and not numeric value.
		/// </summary>
		public IComparable OrderField
		{
			get { return Konto; }
		}
    }

    /// <summary>
    /// KST
    /// </summary>
    [Serializable]
    [Table("KST","KST")]
    public abstract class KST : RecordBase, IDefaultOrder
    {
        /// <summary>
        /// Kod
        /// </summary>
        [Persistent]
        [Length(50)]
        [Unique]
        public abstract string Kod
        {
            // Unique, at most 50 characters. This is why Dodaj suffixes repeated codes: "461" and
            // "461/2" are distinct values, while two plain "461" rows would violate the
            // constraint.
            get; set;
        }
        /// <summary>
        /// Nazwa
        /// </summary>
        [Length(250)]
        [Persistent]
        public abstract string Nazwa
        {
            get; set;
        }
        /// <summary>
        /// Stawka
        /// </summary>
        [Persistent]
        public abstract decimal Stawka
        {
            // Holds the rate exactly as passed to Dodaj, for example 18 for the "461" row and 20
            // for "461/2".
            get; set;
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example "461/2 - Wymienniki przeponowe rurowe sklasyfikowane jako chłodnice
            // kwasu siarkowego". A null Nazwa leaves the code followed by " - ".
            return Kod + " - " + Nazwa;
        }
		public IComparable OrderField
		{
			// The key is the code string, so order is textual. "10" sorts before "2", "010" before
			// "10", and "461" before "461/2".
			get { return Kod; }
		}
    }

    /// <summary>
    /// Baza kont MPK
    /// </summary>
    public class MPKBrowserBase : Dorvetec.GUI.BrowserBase<MPK>
    {
        /// <summary>
        /// Empty constructor; all browsing behaviour comes from BrowserBase closed over MPK.
        /// </summary>
        public MPKBrowserBase() { }
    }

    /// <summary>
    /// Forma kont MPK
    /// </summary>
    public class MPKFormBase : RecEdit<MPK>
    {
        /// <summary>
        /// Empty constructor; editing comes from RecEdit closed over MPK. No KST counterpart exists
        /// among these classes.
        /// </summary>
        public MPKFormBase() { }
    }
}
