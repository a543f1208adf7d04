/*
 * A user control for registering a loan of fixed assets. Codes typed or scanned into txtKod are
 * looked up first as an asset, then as a person, then as a location. Assets build up in lstPozycje
 * as Item entries with a unit count, while person and location codes only set the combo boxes.
 * btnDalej writes every listed entry in one transaction and commits before opening the handed-over
 * view in the sidebar. Validation failures are raised as ApplicationWarning exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Wypozyczenia
{
    public partial class Wypozyczenie : UserControl
    {
        /// <summary>
        /// One list entry: an asset and the number of its units queued here. For example, Ilosc 3,
        /// Kod "A1" and Nazwa "Chair" display as "3x A1 (Chair)"; with Ilosc 1 the prefix is
        /// dropped.
        /// </summary>
        private class Item
        {
            public SrodekTrwaly SrodekTrwaly { get; set; }
            public int Ilosc { get; set; }
            public override string ToString()
            {
                return (Ilosc > 1 ? Ilosc + "x " : "") + SrodekTrwaly.Kod + " (" + SrodekTrwaly.Nazwa + ")";
            }
        }

        public Wypozyczenie()
        {
            InitializeComponent();

            Voc<Osoba, OsobaBrowser>.Install(cbOsoba);
            Voc<Lokalizacja, LokalizacjaBrowser>.Install(cbLokalizacja);

            // The default planned return date is today's date plus 14 days, with no time part.
            ndtpDataZwrotu.DateTime = DateTime.Now.Date.AddDays(14);

            // lstPozycje_SelectedIndexChanged checks this visibility to decide whether to load
            // pictures at all.
            if (!Modules.Current.Pliki) grpZdjecie.Visible = false;

            // Focus starts in the code box, so the first scan lands there.
            ActiveControl = txtKod;
        }

        /// <summary>
        /// Checks run in this order: return date, then person chosen, then loans enabled for that
        /// person. Location is optional; when it is empty, assets keep their current location.
        /// </summary>
        private void btnDalej_Click(object sender, EventArgs e)
        {
            var osoba = cbOsoba.SelectedItem as Osoba;
            var lokalizacja = cbLokalizacja.SelectedItem as Lokalizacja;

            if (!ndtpDataZwrotu.DateTime.HasValue)
            {
                throw new ApplicationWarning("Należy wskazać planowaną datę zwrotu.");
            }

            if (osoba == null)
            {
                throw new ApplicationWarning("Należy wskazać osobę wypożyczającą.");
            }
            if (!osoba.CzyDostepneWypozyczenia)
            {
                throw new ApplicationWarning("Wybrana osoba ma wyłączone wypożyczenia.");
            }

            // The progress bar length equals the number of list entries, and each entry advances
            // it once.
            using (var trans = Services.BeginTransaction())
            using (var progress = Services.Get<IGUI>().StartProgressBar("Wypożyczenie", lstPozycje.Items.Count))
            {
                foreach (Item item in lstPozycje.Items)
                {
                    var srodek = item.SrodekTrwaly;
                    // Reloading inside this transaction makes the change record and the
                    // IloscWypozyczona increment use stored values rather than those read at scan
                    // time. ZapiszZmiane runs before Osoba is overwritten, so it receives the
                    // previous person.
                    trans.Get<IPersistence>().Reload(srodek);
                    srodek.ZapiszZmiane(trans.Get<IPersistence>(), "Wypożyczenie", Expanders.NN(srodek.Osoba).ToString(), osoba.ToString());

                    srodek.Stan = STStan.Przekazany;
                    srodek.TerminWypozyczenia = ndtpDataZwrotu.DateTime;
                    srodek.Osoba = osoba;
                    srodek.IloscWypozyczona += item.Ilosc;

                    if (lokalizacja != null)
                    {
                        srodek.Lokalizacja = lokalizacja;
                    }

                    trans.Get<IPersistence>().Update(srodek);
                    progress.Inc();
                }

                // Commit is reached only after every entry has been updated without an exception.
                trans.Commit();
            }

            InwentaryzacjaSidebar.PokazPrzekazane();
        }

        private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter starts a lookup; any other key is typed normally.
            if (e.KeyChar != '\r') return;

            var kod = txtKod.Text;
            // The box is cleared before the lookup, so it is empty for the next scan even when the
            // code is rejected.
            txtKod.Text = "";
            using (var trans = Services.BeginTransaction())
            {
                // Assets from another branch are skipped and fall through to the person and
                // location lookups, unless Consts.Filia is null, which accepts every branch.
                var srodek = trans.Get<IPersistence>().GetFirstBy<SrodekTrwaly>("Kod", kod);
                if (srodek != null && (Consts.Filia == srodek.Filia || Consts.Filia == null))
                {
                    foreach (Item item in lstPozycje.Items)
                    {
                        if (item.SrodekTrwaly == srodek)
                        {
                            // With Ilosc 5, IloscWypozyczona 2 and item.Ilosc 2, the sum is 4 < 5,
                            // so the entry grows to 3. The next scan gives 5 >= 5 and is rejected.
                            if (srodek.IloscWypozyczona + item.Ilosc >= srodek.Ilosc)
                            {
                                throw new ApplicationWarning("Nie można wypożyczyć więcej razy tego samego środka.");
                            }
                            if (srodek.CzyBlokadaWypozyczen)
                            {
                                throw new ApplicationWarning("Przeskanowany przedmiot nie podlega wypożyczeniom.");
                            }
                            
                            item.Ilosc++;
                            // The entry is moved to the top and selected, which also refreshes the
                            // detail panel.
                            lstPozycje.Items.Remove(item);
                            lstPozycje.Items.Insert(0, item);
                            lstPozycje.SelectedIndex = 0;
                            return;
                        }
                    }

                    if (srodek.CzyBlokadaWypozyczen)
                    {
                        throw new ApplicationWarning("Przeskanowany przedmiot nie podlega wypożyczeniom.");
                    }

                    // A new entry needs at least one unit not already on loan.
                    if (srodek.IloscWypozyczona >= srodek.Ilosc)
                    {
                        throw new ApplicationWarning("Nie można wypożyczyć więcej razy tego samego środka.");
                    }

                    lstPozycje.Items.Insert(0, new Item { SrodekTrwaly = srodek, Ilosc = 1 });
                    lstPozycje.SelectedIndex = 0;
                    return;
                }

                // Persons match on Kod and locations on Symbol; the first of the three lookups
                // that succeeds decides the outcome.
                var osoba = trans.Get<IPersistence>().GetFirstBy<Osoba>("Kod", kod);
                if (osoba != null)
                {
                    cbOsoba.SelectedItem = osoba;
                    return;
                }

                var lokalizacja = trans.Get<IPersistence>().GetFirstBy<Lokalizacja>("Symbol", kod);
                if (lokalizacja != null)
                {
                    cbLokalizacja.SelectedItem = lokalizacja;
                    return;
                }

                throw new ApplicationWarning("Kod nie został rozpoznany.");
            }
        }

        /// <summary>
        /// Selected entries are collected first and changed afterwards, because the Items
        /// collection is modified during the update. Entries with more than one unit lose one unit
        /// and move to the top; entries with a single unit are removed.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            var doUsuniecia = new List<Item>();
            var doPrzeniesienia = new List<Item>();
            foreach (Item item in lstPozycje.SelectedItems)
            {
                if (item.Ilosc > 1)
                {
                    item.Ilosc--;
                    doPrzeniesienia.Add(item);
                    continue;
                }
                doUsuniecia.Add(item);
            }

            foreach (Item item in doPrzeniesienia)
            {
                lstPozycje.Items.Remove(item);
                lstPozycje.Items.Insert(0, item);
            }

            foreach (Item item in doUsuniecia)
            {
                lstPozycje.Items.Remove(item);
            }

        }

        private void btnPokazSrodek_Click(object sender, EventArgs e)
        {
            // Shows the selected asset, reloaded, in a read-only form that shares this
            // transaction. When nothing is selected, the method returns without showing the form.
            using (var recedit = new SrodekTrwalyForm())
            using (var trans = Services.BeginTransaction())
            {
                var item = lstPozycje.SelectedItem as Item;
                if (item == null) return;

                trans.Get<IPersistence>().Reload(item.SrodekTrwaly);

                recedit.ReadOnly = true;
                recedit.ParentTransaction = trans;
                recedit.Record = item.SrodekTrwaly;

                recedit.ShowDialog();
            }
        }

        private void lstPozycje_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = lstPozycje.SelectedItem as Item;
            // With no selection, the previous text and picture stay in place.
            if (item == null) return;

            lblSrodek.Text = String.Format("Kod: {0}\nNazwa: {1}\nLokalizacja: {2}", item.SrodekTrwaly.Kod, item.SrodekTrwaly.Nazwa, item.SrodekTrwaly.Lokalizacja);
            if (grpZdjecie.Visible)
            {
                // Shows the first attachment whose lowercased Typ is one of these image
                // extensions. The file is fetched again by ID to read its content.
                pbZdjecie.Image = null;
                using (var trans = Services.BeginTransaction())
                {
                    var pliki = trans.Get<IPersistence>().GetBy<Plik>("SrodekTrwaly", item.SrodekTrwaly);
                    foreach (var plik in pliki)
                    {
                        switch (plik.Typ.ToLower())
                        {
                            case ".jpg":
                            case ".jpeg":
                            case ".png":
                            case ".bmp":
                            case ".gif":
                                var dplik = trans.Get<IPersistence>().GetById<Plik>(plik.ID);
                                pbZdjecie.Image = System.Drawing.Image.FromStream(
                                    new System.IO.MemoryStream(dplik.Zawartosc.Bajty));
                                return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Backspace or Delete clears the selection. For this box, an empty selection leaves asset
        /// locations unchanged in btnDalej_Click.
        /// </summary>
        private void cbLokalizacja_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                cbLokalizacja.SelectedIndex = -1;
            }
        }

        private void cbOsoba_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty person selection makes btnDalej_Click reject the loan.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                cbOsoba.SelectedIndex = -1;
            }
        }
    }
}
