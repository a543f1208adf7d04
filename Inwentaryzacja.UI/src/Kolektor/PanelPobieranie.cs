/*
 * Runs one collector session as a wizard step. AboutToShow attaches handlers to kolektor and
 * starts it, and AboutToHide detaches them and disposes it. Each batch of pushed rows goes through
 * ProcessData, which matches it against fixed assets and locations, merges it into DataItem
 * records, adds active assets that were not scanned, and hands the list to PanelDane. When baza is
 * set, the collector can also pull the full asset list through col_DataPulled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Kolektor {
    public partial class PanelPobieranie : WizardScreen, IContentItem {
        /// <summary>
        /// Must be assigned before AboutToShow, which uses it without a null check; AboutToHide
        /// disposes it and sets it to null.
        /// </summary>
        protected internal ICollector kolektor;
        /// <summary>
        /// When true, the stored reading picked by odczyt is combined with the scanned quantities,
        /// and unscanned active assets take that reading as their quantity.
        /// </summary>
        protected internal Boolean dodaj;
        /// <summary>
        /// Selects reading column 1 to 5; any other value combines no reading. It is also passed on
        /// to PanelDane.
        /// </summary>
        protected internal Int32 odczyt;
        /// <summary>
        /// When true, DataPulled is subscribed so the collector can request the asset list.
        /// </summary>
        protected internal Boolean baza;
        /// <summary>
        /// The four delegate fields keep the handlers AboutToShow attached so AboutToHide can
        /// detach them.
        /// </summary>
        DataPushedEvent push;
        DataPulledEvent pull;
        TextDelegate error;
        TextDelegate info;

        public PanelPobieranie() {
            InitializeComponent();
            lblTytul.Text = Locale.Current.Collector_Connecting_Title;
            lblOpis.Text = Locale.Current.Collector_Connecting_Description;
            lblPodsumowanie.Text = Locale.Current.Collector_Connecting_Footer;
        }

        /// <summary>
        /// Detaches DataPulled only when baza is set, mirroring AboutToShow; it does nothing if the
        /// collector was already released, and it never blocks hiding.
        /// </summary>
        public Boolean AboutToHide() {
            if (kolektor != null) {
                if (baza) {
                    kolektor.DataPulled -= pull;
                }
                kolektor.DataPushed -= push;
                kolektor.DataError -= error;
                kolektor.StateUpdate -= info;
                kolektor.Dispose();
                kolektor = null;
            }

            return true;
        }

        /// <summary>
        /// Handlers are attached before Start so that no event raised at startup is missed; the
        /// progress bar uses marquee style because the amount of data is not known in advance.
        /// </summary>
        public Boolean AboutToShow() {
            push = new DataPushedEvent(col_DataPushed);
            pull = new DataPulledEvent(col_DataPulled);
            error = new TextDelegate(col_DataError);
            info = new TextDelegate(col_StateUpdate);

            if (baza) {
                kolektor.DataPulled += pull;
            }

            kolektor.DataPushed += push;
            kolektor.DataError += error;
            kolektor.StateUpdate += info;
            kolektor.Start();

            pbPostep.Visible = true;
            pbPostep.Style = ProgressBarStyle.Marquee;

            return true;
        }

        /// <summary>
        /// Formats the collector's error text into the localized error message and shows it in a
        /// message box.
        /// </summary>
        private void col_DataError(String message) {
            var gui = Services.Get<IGUI>();
            gui.MessageBox(Expanders.F(Locale.Current.Collector_Connecting_Error, message), MessageBoxIcon.Error);
        }

        private void col_StateUpdate(String message) {
            // Each state message is appended on its own line of the read-only log box, with the
            // append wrapped in InvokeHelper.Invoke.
            InvokeHelper.Invoke(txtLog, x => txtLog.Text += message + "\r\n");
        }

        private void col_DataPushed(string[][] incomingData) {
            ProcessData(incomingData);
        }

        delegate void NextScreenDelegate(List<DataItem> items);

        /// <summary>
        /// Column 0 of each row is the code, column 1 the quantity (default 1, and 0 if parsing
        /// fails), and column 2 a location symbol or name. The current location carries over to
        /// later rows until a new one is found. Each row is also copied, tab-separated, into a file
        /// named by the local time to the second.
        /// </summary>
        protected virtual void ProcessData(string[][] incomingData) {
            using (var pers = Services.Get<IPersistence>()) {
                var dataItems = new List<DataItem>();
                Lokalizacja lokalizacja = null;
                // dataIds merges rows by asset ID and dataKod merges them by code; every unmatched
                // code has ID -1.
                var dataIds = new Dictionary<Int64, DataItem>();
                var dataKod = new Dictionary<String, DataItem>();

                Directory.CreateDirectory(DorvetecEnv.WritableDataDir + "Dane z kolektora" );
                var katalog = DorvetecEnv.WritableDataDir;
                var podkatalog = "Dane z kolektora" + Path.DirectorySeparatorChar;

                using(var debugFile = new System.IO.StreamWriter(
                    katalog + podkatalog + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".txt")) {
                    using (var pb = Services.Get<IGUI>().StartProgressBar(Locale.Current.Common_Processing, incomingData.Length)) {
                        foreach (var dane in incomingData) {
                            pb.Inc();

                            debugFile.WriteLine(String.Join("\t", dane));

                            var kod = "";
                            var nazwa = "";
                            var ilosc = 1;
                            var ilosZiom = 0;
                            var ID = -1L;

                            if (dane.Length > 0) {
                                kod = dane[0];
                            }

                            if (dane.Length > 1) {
                                // When TryParse fails it sets ilosc to 0, so a row with an
                                // unreadable quantity adds nothing.
                                Int32.TryParse(dane[1], out ilosc);
                            }

                            if (dane.Length > 2) {
                                // The location is looked up by symbol first and then by name; if
                                // neither matches, the previous location stays in force.
                                var znaleziona = pers.GetFirstBy<Lokalizacja>("LOK_Symbol", dane[2]);
                                if (znaleziona == null) {
                                    znaleziona = pers.GetFirstBy<Lokalizacja>("LOK_Nazwa", dane[2]);
                                }
                                if (znaleziona != null) {
                                    lokalizacja = znaleziona;
                                }
                            }

                            // The location column is applied before this check, so a row with an
                            // empty code only switches the location.
                            if (kod == "") {
                                continue;
                            }
                            SrodekTrwaly st;
                            // Assets are matched within the current location. On a miss, the
                            // code-only match is used just to normalise kod and nazwa, and st
                            // stays null, so the row is treated as an unknown item.
                            if (Modules.Current.RozneLokalizacjeSrodka && lokalizacja != null) {
                                st = SrodekTrwaly.ZnajdzPoKodzieLokalizacji(pers, kod, lokalizacja);
                                if (st == null) {
                                    var sta = SrodekTrwaly.ZnajdzPoKodzie(pers, kod);
                                    if (sta != null) {
                                        kod = sta.Kod;
                                        nazwa = sta.Nazwa;
                                    }
                                }
                            } else {
                                st = SrodekTrwaly.ZnajdzPoKodzie(pers, kod);
                            }

                            // Replaces the scanned code with the asset's stored code, so later
                            // rows are merged under that stored code.
                            if (Modules.Current.Wlasne1Kod || Modules.Current.Wlasne4Kod) {
                                if (st != null) {
                                    kod = st.Kod;
                                }
                            }

                            if (st != null) {
                                nazwa = st.Nazwa;
                                ID = st.ID;
                                ilosZiom = st.Ilosc;
                            }

                            // An unmatched code that names a location acts as a location marker:
                            // it switches the current location and produces no item.
                            if (st == null) {
                                var lok = pers.GetFirstBy<Lokalizacja>("LOK_Symbol", kod);
                                if (lok == null) {
                                    lok = pers.GetFirstBy<Lokalizacja>("LOK_Nazwa", kod);
                                }
                                if (lok != null) {
                                    lokalizacja = lok;
                                    continue;
                                }
                            }

                            // ID -1 is excluded, so unknown codes are never merged by ID, only by
                            // code below.
                            if (dataIds.ContainsKey(ID) && ID != -1) {
                                var di = dataIds[ID];
                                di.Ilosc = di.Ilosc + ilosc;
                            } else {
                                // A repeated code is merged when location matching is off, when
                                // there is no current location, or when the earlier item has the
                                // same location. For example, code X scanned under locations A and
                                // B gives two items when the feature is on.
                                if (dataKod.ContainsKey(kod)
                                    && (!Modules.Current.RozneLokalizacjeSrodka || lokalizacja == null || dataKod[kod].Lokalizacja == lokalizacja.ID)) {
                                    var di = dataKod[kod];
                                    di.Ilosc = di.Ilosc + ilosc;
                                    continue;
                                }

                                // The stored reading is added only once, when the item is first
                                // created. For example, with odczyt=2, Odczyt2=5 and 3 scanned,
                                // ilosc is 8, and a later duplicate of 2 makes it 10.
                                if (dodaj && st != null) {
                                    if (odczyt == 1) {
                                        ilosc = ilosc + (st.Odczyt1 ?? 0);
                                    }
                                    if (odczyt == 2) {
                                        ilosc = ilosc + (st.Odczyt2 ?? 0);
                                    }
                                    if (odczyt == 3) {
                                        ilosc = ilosc + (st.Odczyt3 ?? 0);
                                    }
                                    if (odczyt == 4) {
                                        ilosc = ilosc + (st.Odczyt4 ?? 0);
                                    }
                                    if (odczyt == 5) {
                                        ilosc = ilosc + (st.Odczyt5 ?? 0);
                                    }
                                }

                                var ii = new DataItem();
                                ii.ID = ID;
                                ii.Kod = kod;
                                ii.Nazwa = nazwa;
                                ii.Ilosc = ilosc;
                                ii.Ilosc_Baza = ilosZiom;
                                ii.Lokalizacja = lokalizacja == null ? (Int64?)null : lokalizacja.ID;

                                var i = ii;
                                // Without a scanned location the item takes the asset's own
                                // location, and only then is LokalizacjaOrg recorded.
                                if (i.Lokalizacja == null && st != null && !Expanders.IsNull(st.Lokalizacja)) {
                                    i.Lokalizacja = st.Lokalizacja.ID;
                                    i.LokalizacjaOrg = st.Lokalizacja.ID;
                                }

                                // Scanned assets that are not active are flagged as out of scope.
                                if (st != null && st.Stan != STStan.Aktywny) {
                                    i.PozaZakresem = true;
                                }


                                // Each unknown item overwrites dataIds[-1]; this has no effect
                                // because ID lookups skip -1.
                                dataIds[ID] = i;
                                dataKod[kod] = i;
                                dataItems.Add(i);
                            }
                        }
                    }
                }

                // Each active asset whose ID was not collected is added, so items that were
                // matched only through the code fallback and kept ID -1 can reappear here. Ilosc
                // is left at DataItem's default unless dodaj supplies the stored reading.
                foreach (SrodekTrwaly st in pers.GetWhere<SrodekTrwaly>(x => x.Stan == STStan.Aktywny)) {
                    if (!dataIds.ContainsKey(st.ID)) {
                        var di = new DataItem();
                        di.ID = st.ID;
                        di.Kod = st.Kod;
                        di.Nazwa = st.Nazwa;

                        if (dodaj) {
                            if (odczyt == 1) {
                                if (st.Odczyt1 != null) {
                                    di.Ilosc = st.Odczyt1.Value;
                                }
                            }
                            if (odczyt == 2) {
                                if (st.Odczyt2 != null) {
                                    di.Ilosc = st.Odczyt2.Value;
                                }
                            }
                            if (odczyt == 3) {
                                if (st.Odczyt3 != null) {
                                    di.Ilosc = st.Odczyt3.Value;
                                }
                            }
                            if (odczyt == 4) {
                                if (st.Odczyt4 != null) {
                                    di.Ilosc = st.Odczyt4.Value;
                                }
                            }
                            if (odczyt == 5) {
                                if (st.Odczyt5 != null) {
                                    di.Ilosc = st.Odczyt5.Value;
                                }
                            }

                        }

                        di.Ilosc_Baza = st.Ilosc;
                        di.Lokalizacja = st.Lokalizacja == null ? (Int64?)null : st.Lokalizacja.ID;
                        di.LokalizacjaOrg = st.Lokalizacja == null ? (Int64?)null : st.Lokalizacja.ID;

                        dataItems.Add(di);
                    }
                }

                // Control.Invoke runs NextScreen synchronously on the thread that owns this
                // control, before pers is disposed.
                this.Invoke(new NextScreenDelegate(NextScreen), dataItems);
            }
        }

        private void NextScreen(List<DataItem> items) {
            var gui = Services.Get<IGUI>();
            // Replacing the content moves the wizard to PanelDane with the merged items and the
            // same reading column.
            gui.Content = new PanelDane(items, odczyt);
        }

        /// <summary>
        /// Answers a pull with one row per asset from GetAll, not only active ones: code, name,
        /// quantity and value, with null code or name sent as an empty string.
        /// </summary>
        private String[][] col_DataPulled() {
            var result = new List<String[]>();

            using (var pers = Services.Get<IPersistence>()) {
                var sts = pers.GetAll<SrodekTrwaly>();

                foreach (SrodekTrwaly st in sts) {
                    result.Add(new String[] { st.Kod ?? "", st.Nazwa ?? "", st.Ilosc.ToString(), st.Wartosc.ToString() });
                }
            }

            return result.ToArray();
        }

        private void btnPowrot_Click(object sender, EventArgs e) {
            var gui = Services.Get<IGUI>();
            // Goes back to the connection screen by replacing the current content.
            gui.Content = new Kolektor.PanelPolaczenie();
        }
    }
}
