/*
 * A wizard screen that writes the locally stored fixed-asset records as position rows into one
 * document of an external database, reached through the polaczenie1 connection control. The
 * constructor only swaps the placeholder label texts for localized ones. btnPowrot_Click returns
 * to the export-type screen. btnDalej_Click opens the connection and loads every SrodekTrwaly from
 * IPersistence. For each asset it finds a matching item and a warehouse, clears that item's old
 * rows on the document once, then inserts a row for the quantity difference. Finally it commits
 * the connection's transaction.
 */
using System;
using Dorvetec.GUI;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.UI.Eksporter;
using Inwentaryzacja.Localization;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Eksporter
{
    public partial class PanelSGT : WizardScreen
    {
        #region Init

        public PanelSGT()
        {
            InitializeComponent();
            
            lblTytul.Text = Locale.Current.Export_SGT_Title;
            lblOpis.Text = Locale.Current.Export_SGT_Description;
            lblPodsumowanie.Text = Locale.Current.Export_SGT_Footer;
        }

        #endregion //Init

        #region Event handlers

        private void btnPowrot_Click(object sender, EventArgs e)
        {
            Services.Get<IGUI>().Content = new PanelTyp();
        }

        private void btnDalej_Click(object sender, EventArgs e)
        {
            // The connection is disposed when the handler ends, whether the export succeeds,
            // returns early or fails.
            using (IDB cnn = polaczenie1.Polacz(false))
            {
                try
                {
                    using (IPersistence db = Services.Get<IPersistence>())
                    {
                        using (IProgressMessage msg = Services.Get<IGUI>().StartMessage(Locale.Current.Common_RetrievingData))
                        {
                            // This is a two-statement batch that reads the current counter and
                            // then increments it, so the value returned becomes the new row's
                            // ob_Id and the next read yields the following number.
                            string pozycja = "SELECT ido_Wartosc FROM ins_ident WHERE ido_nazwa = 'dok_pozycja'; UPDATE ins_ident SET ido_wartosc = ido_wartosc+1 WHERE ido_nazwa='dok_pozycja'";
                            var dok_pozycja = cnn.CreateCommand(pozycja);

                            // st_Stan is the item's stock summed over all of its tw_Stan rows, so
                            // it is a total across warehouses. An asset code can match either the
                            // symbol or the barcode, and only the first matching row is used.
                            string towarSql = "SELECT *, (SELECT SUM(CAST(st_Stan as INT)) FROM tw_Stan WHERE st_TowId = tw_Id) st_Stan FROM tw__Towar WHERE tw_Symbol=@KOD OR tw_PodstKodKresk=@KOD";
                            var towar_Find = cnn.CreateCommand(towarSql);

                            // A non-empty @MAG matches by symbol or name, while an empty @MAG
                            // selects the row flagged mag_Glowny=1. That makes the same command
                            // serve as the fallback lookup.
                            var magazyn = "SELECT * FROM sl_Magazyn WHERE ((mag_Symbol=@MAG OR mag_Nazwa=@MAG) AND @MAG != '') OR (mag_Glowny=1 AND @MAG = '')";
                            var magazyn_Find = cnn.CreateCommand(magazyn);

                            // Only the first document of this type is taken, and every position
                            // written in this run goes onto it.
                            string dokument = "SELECT TOP 1 * FROM dok__Dokument WHERE dok_Typ=29";
                            var dokument_Find = cnn.CreateCommand(dokument);

                            string dokument_pozycja_find = "SELECT * FROM dok_Pozycja WHERE ob_TowId=@TOWAR AND ob_DokMagId=@DOK";
                            var dok_pozycja_Find = cnn.CreateCommand(dokument_pozycja_find);

                            string dokument_pozycja_delete = "DELETE FROM dok_Pozycja WHERE ob_TowId=@TOWAR AND ob_DokMagId=@DOK";
                            var dok_pozycja_Delete = cnn.CreateCommand(dokument_pozycja_delete);

                            // Example: @CENA 100, @VATPCT 22, @ILOSC -2 gives a gross price of
                            // 122, net and warehouse values of -200, VAT of 100*-2*0.22 = -44 and
                            // a gross value of -244.
                            string dokument_pozycja_insert = @"INSERT INTO dok_Pozycja (ob_Id, ob_Znak, ob_DokMagId, ob_TowId, ob_TowRodzaj, ob_DokMagLp, ob_Ilosc, ob_IloscMag, ob_JM,  ob_CenaWaluta, ob_CenaNetto, ob_CenaBrutto,                 ob_CenaMag,                    ob_Rabat, ob_WartNetto, ob_WartMag,   ob_WartVat,                    ob_WartBrutto,                     ob_VatId, ob_VatProc, ob_MagId) VALUES
                                      (    @ID,   1,       @DOK,        @TOWAR,   1,            1  ,         @ILOSC,   @ILOSC,      'szt.', @CENA,         @CENA,        @CENA * (100+@VATPCT)/100.00,  @CENA * (100+@VATPCT)/100.00,  0,        @ILOSC*@CENA, @ILOSC*@CENA, @CENA*@ILOSC*(@VATPCT/100.00), @CENA*@ILOSC*(100+@VATPCT)/100.00, @VATID,   @VATPCT,    @MAGID)";
                            var dok_pozycja_Add = cnn.CreateCommand(dokument_pozycja_insert);

                            var srodki = db.GetAll<Inwentaryzacja.DB.SrodekTrwaly>();
                            msg.Message = Locale.Current.Common_SavingData;

                            // This check runs before any row is deleted or inserted, so a missing
                            // document ends the export with no writes made.
                            var dokNumer = cnn.ExecuteQueryFirst(dokument_Find);
                            if (dokNumer == null)
                            {
                                Services.Get<IGUI>().MessageBox(Locale.Current.Export_SGT_NoDocument, MessageBoxIcon.Error);
                                return;
                            }
                            // It is keyed by tw_Id, so the old rows of an item are deleted only
                            // once per click. Further assets that map to the same item then add
                            // rows rather than wiping the ones just inserted.
                            var usunieteTowary = new System.Collections.Generic.Dictionary<object, bool>();
                            foreach (var st in srodki)
                            {
                                cnn.ClearParameters(towar_Find);
                                cnn.AddParameter(towar_Find, "@KOD", st.Kod);
                                // An asset whose code matches no item is skipped without any
                                // message.
                                var towar = cnn.ExecuteQueryFirst(towar_Find);

                                if (towar != null)
                                {
                                    cnn.ClearParameters(magazyn_Find);
                                    cnn.AddParameter(magazyn_Find, "@MAG", st.Lokalizacja_Nazwa);
                                    var mag = cnn.ExecuteQueryFirst(magazyn_Find);
                                    // The asset's location name is tried first, then the main
                                    // warehouse. An asset with neither is skipped.
                                    if (mag == null)
                                    {
                                        cnn.ClearParameters(magazyn_Find);
                                        cnn.AddParameter(magazyn_Find, "@MAG", ""); //Szukam domyślnego magazynu
                                        mag = cnn.ExecuteQueryFirst(magazyn_Find);
                                        if (mag == null)
                                        {
                                            continue; //Brak magazynu dla środka
                                        }
                                    }

                                    int ilosc;

                                    // Example with an actual count: IloscFaktyczna 3 and Ilosc 5
                                    // give -2. Without one: Ilosc 5 and stock 8 give -3.
                                    if (st.IloscFaktyczna.HasValue)
                                    {
                                        ilosc = st.IloscFaktyczna.Value - st.Ilosc;
                                    }
                                    else
                                    {
                                        ilosc = st.Ilosc - towar.Get<int>("st_Stan");
                                    }

                                    // After the flip the examples become 2 and 3.
                                    ilosc = -ilosc; //Wydanie magazynowe

                                    // The deletion also runs when the difference is zero, so such
                                    // an item ends with no rows on the document.
                                    if (!usunieteTowary.ContainsKey(towar["tw_Id"]))
                                    {
                                        usunieteTowary[towar["tw_Id"]] = true;
                                        cnn.ClearParameters(dok_pozycja_Delete);
                                        cnn.AddParameter(dok_pozycja_Delete, "@TOWAR", towar["tw_Id"]);
                                        cnn.AddParameter(dok_pozycja_Delete, "@DOK", dokNumer["dok_Id"]);
                                        cnn.ExecuteNonQuery(dok_pozycja_Delete);
                                    }

                                    //Wprowadzenie nowej pozycji
                                    if (ilosc != 0)
                                    {
                                        // The counter is read and advanced once for each inserted
                                        // row.
                                        var poz = cnn.ExecuteQueryFirst(dok_pozycja);
                                        cnn.ClearParameters(dok_pozycja_Add);

                                        // Any VAT code other than 1 or 2 leaves the rate at 0. The
                                        // raw code is still stored as @VATID.
                                        int vat = towar.Get<int>("tw_IdVatSp");
                                        int vati = 0;
                                        //1 - 22%
                                        //2 - 7%
                                        //3 - NP.
                                        //4 - ZW.
                                        if (vat == 1)
                                        {
                                            vati = 22;
                                        }
                                        if (vat == 2)
                                        {
                                            vati = 7;
                                        }
                                        if (vat == 4)
                                        {
                                            vati = 0;
                                        }

                                        cnn.AddParameter(dok_pozycja_Add, "@ID", poz["ido_Wartosc"]);
                                        cnn.AddParameter(dok_pozycja_Add, "@DOK", dokNumer["dok_Id"]);
                                        cnn.AddParameter(dok_pozycja_Add, "@TOWAR", towar["tw_Id"]);
                                        cnn.AddParameter(dok_pozycja_Add, "@ILOSC", ilosc);
                                        // The asset's Wartosc is used as the net unit price.
                                        cnn.AddParameter(dok_pozycja_Add, "@CENA", st.Wartosc);
                                        cnn.AddParameter(dok_pozycja_Add, "@VATPCT", vati);
                                        cnn.AddParameter(dok_pozycja_Add, "@VATID", towar["tw_IdVatSp"]);
                                        cnn.AddParameter(dok_pozycja_Add, "@MAGID", mag["mag_Id"]);
                                        cnn.ExecuteNonQuery(dok_pozycja_Add);
                                    }
                                }
                            }
                        }
                        // The commit is reached only after every asset has been processed. Any
                        // exception jumps to the catch block without committing.
                        cnn.Transaction.Commit();
                        Services.Get<IGUI>().MessageBox(Locale.Current.Export_Exported, MessageBoxIcon.Information);
                    }
                }
                catch (Exception err)
                {
                    // The error goes to the error handler first, and the user then sees the
                    // localized export error with the exception message.
                    Services.Get<IErrorHandler>().Handle(err, false, true);
                    Services.Get<IGUI>().MessageBox(Locale.Current.Export_Error.F(err.Message), MessageBoxIcon.Error);
                }
            }
        }
        #endregion //Event handlers
    }
}
