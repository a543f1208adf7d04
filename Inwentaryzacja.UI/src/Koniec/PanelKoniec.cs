/*
 * Closes a stock-taking run: the screen lets the user choose how to resolve differing readings and
 * what to do with assets that have none, and its Next handler applies those choices to the loaded
 * assets inside one transaction. The constructor fills both combo boxes in a fixed order, and the
 * handler maps their selected indices to flags, so item order and the index tests must change
 * together. The handler first loads the assets in the started state and resolves each non-set
 * asset's actual quantity. When every member of a set is done, it passes the result on to that
 * set, then settles the sets themselves in a second pass before committing.
 */
using System;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using System.ComponentModel;
using Dorvetec.ServiceProvider;
using Dorvetec.GUI;

namespace Inwentaryzacja.UI.Koniec
{
    /// <summary>
    /// Wizard screen whose Next button runs the closing pass; the Back button is disabled in the
    /// designer code.
    /// </summary>
    public class PanelKoniec : WizardScreen
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Unscanned policy by index: 0 zeroes the actual quantity and marks the asset liquidated,
        /// 1 leaves the quantity unchanged, 2 only zeroes the quantity.
        /// </summary>
        private ComboBox cbNieprzeskanowane;
        private Label lblNieprzeskanowane;
        /// <summary>
        /// Reading-resolution policy by index: 0 takes the last reading, 1 the most frequent one, 2
        /// the sum.
        /// </summary>
        private ComboBox cbNiezgodnosci;
        private Label lblNiezgodnosci;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public PanelKoniec()
        {
            InitializeComponent();

            lblTytul.Text = Locale.Current.Finishing_Title;
            lblOpis.Text = Locale.Current.Finishing_Description;
            lblPodsumowanie.Text = Locale.Current.Finishing_Footer;
            lblNiezgodnosci.Text = Locale.Current.Finishing_Differences;
            lblNieprzeskanowane.Text = Locale.Current.Finishing_Unscanned;

            // The designer list is replaced here because it holds only two unscanned options,
            // while the handler reads three indices.
            cbNieprzeskanowane.Items.Clear();
            cbNieprzeskanowane.Items.Add(Locale.Current.Finishing_Unscanned_Liquidate);
            cbNieprzeskanowane.Items.Add(Locale.Current.Finishing_Unscanned_LeaveUnchanged);
            cbNieprzeskanowane.Items.Add(Locale.Current.Finishing_Unscanned_SetZero);

            cbNiezgodnosci.Items.Clear();
            cbNiezgodnosci.Items.Add(Locale.Current.Finishing_Differences_Last);
            cbNiezgodnosci.Items.Add(Locale.Current.Finishing_Differences_Majority);
            cbNiezgodnosci.Items.Add(Locale.Current.Finishing_Differences_Sum);

            // Defaults: unscanned assets get a zero quantity without liquidation, and differing
            // readings resolve to the last one.
            cbNieprzeskanowane.SelectedIndex = 2;
            cbNiezgodnosci.SelectedIndex = 0;
        }

        private void btnDalej_Click(object sender, EventArgs e)
        {
            IGUI gui = Services.Get<IGUI>();
            // Any index other than 0 or 2 falls through to the majority vote below.
            bool ostatni = (cbNiezgodnosci.SelectedIndex == 0);
            bool suma = (cbNiezgodnosci.SelectedIndex == 2);

            // Index 1 clears both flags, so unscanned assets keep their quantity and only change
            // state to Zinwentaryzowany.
            bool likwidacja = cbNieprzeskanowane.SelectedIndex != 1;
            bool zeruj = cbNieprzeskanowane.SelectedIndex == 0;

            // All updates share this transaction, so cancelling rolls back every change made so
            // far; Commit runs only after both passes.
            using (Transaction t = Services.BeginTransaction())
            {
                using (IPersistence p = t.Get<IPersistence>())
                {
                    SrodekTrwaly[] sts;
                    bool nieRozpoczeta = false;
                    using (gui.StartMessage(Locale.Current.Common_RetrievingData))
                    {
                        sts = p.GetBy<SrodekTrwaly>("Stan", STStan.Inwentaryzowany);
                        // If no asset is in the started state, the user may confirm widening the
                        // run to Aktywny and Zinwentaryzowany assets. nieRozpoczeta also widens the set
                        // pass further down.
                        if (sts.Length == 0 && gui.Confirm(Locale.Current.Finishing_NotStarted))
                        {
                            nieRozpoczeta = true;
                            sts = p.GetWhere<SrodekTrwaly>("ST_Stan=@P0 OR ST_Stan=@P1",STStan.Aktywny,STStan.Zinwentaryzowany);
                        }
                    }

                    // The bar is sized to all loaded assets, but only non-set assets advance it,
                    // since sets are skipped before the Inc call.
                    using (IProgressBar progress = gui.StartProgressBar(Locale.Current.Finishing_Filling, sts.Length))
                    {
                        progress.IsCancellable = true;

                        foreach (SrodekTrwaly st in sts)
                        {
                            if (!st.CzyZestaw)
                            {
                                // Returning here also skips the finish message and the register
                                // view.
                                if (progress.IsCancelled)
                                {
                                    t.Rollback();
                                    return;
                                }
                                progress.Inc();

                                // An asset of another branch is left untouched when both the asset
                                // and the current branch are set; it still advances the bar.
                                if (st.Filia != null && Consts.Filia != null && st.Filia != Consts.Filia)
                                    continue;

                                st.Stan = STStan.Zinwentaryzowany;

                                // No reading in any of the five slots, so the unscanned policy
                                // decides the outcome.
                                if (st.Odczyt1 == null && st.Odczyt2 == null && st.Odczyt3 == null && st.Odczyt4 == null && st.Odczyt5 == null)
                                {
                                    if (likwidacja || zeruj)
                                    {
                                        st.IloscFaktyczna = 0;
                                        if (zeruj)
                                            st.Stan = STStan.Zlikwidowany;
                                    }
                                }
                                else
                                {
                                    int[] odczyty = st.Odczyty;
                                    if (ostatni)
                                    {
                                        // The last reading wins, e.g. readings 4, 6, 5 give 5.
                                        st.IloscFaktyczna = odczyty[odczyty.Length - 1];
                                    }
                                    else if (suma)
                                    {
                                        // Readings 4, 6, 5 give 15.
                                        int sum = 0;
                                        for (int j = 0; j < odczyty.Length; j++)
                                            sum += odczyty[j];
                                        st.IloscFaktyczna = sum;
                                    }
                                    else
                                    {
                                        // Counts each value's occurrences; the strict > keeps the
                                        // earliest value on a tie, e.g. 3, 5, 5, 3 gives 3 while
                                        // 2, 4, 4 gives 4.
                                        int wartoscNajczest = -1, najczesciej = -1;
                                        for (int i = 0; i < odczyty.Length; i++)
                                        {
                                            int wystapienia = 0;
                                            for (int j = 0; j < odczyty.Length; j++)
                                            {
                                                if (odczyty[j] == odczyty[i]) wystapienia++;
                                            }
                                            if (wystapienia > najczesciej)
                                            {
                                                wartoscNajczest = odczyty[i];
                                                najczesciej = wystapienia;
                                            }
                                        }
                                        st.IloscFaktyczna = wartoscNajczest;
                                    }


                                    // With the module option on, an over-count is capped at the
                                    // book quantity, e.g. Ilosc 10 and a count of 12 stores 10; a
                                    // zero or negative book quantity disables the cap.
                                    if (st.IloscFaktyczna > st.Ilosc && st.IloscFaktyczna != null && st.Ilosc > 0 && Modules.Current.IgnorujNadmiaroweIlosci)
                                        st.IloscFaktyczna = st.Ilosc;

                                    // An element of a set may complete that set: the set is
                                    // reloaded with its members, and it is marked done only when
                                    // every member is.
                                    if (st.CzyElement && Modules.Current.Zestawy)
                                    {
                                        SrodekTrwaly zestaw = st.Zestaw;
                                        zestaw = p.GetById<SrodekTrwaly>(zestaw.ID);
                                        bool zestawDoAktualizacji = true;
                                        SrodekTrwaly[] srodki = p.GetBy<SrodekTrwaly>("Zestaw", zestaw);
                                        foreach (SrodekTrwaly srodek in srodki)
                                        {
                                            // When the loaded member equals st, the in-memory st
                                            // is used instead, because its new state and quantity
                                            // are saved only at the Update call below.
                                            SrodekTrwaly srodekDoSprawdzenia = srodek;
                                            if (st == srodekDoSprawdzenia)
                                                srodekDoSprawdzenia = st;
                                            // A member in any other state, or with a null or
                                            // non-positive actual quantity, keeps the set open; a
                                            // set with no loaded members stays eligible.
                                            zestawDoAktualizacji &= (srodekDoSprawdzenia.Stan == STStan.Zinwentaryzowany &&
                                                srodekDoSprawdzenia.IloscFaktyczna > 0 && srodekDoSprawdzenia.IloscFaktyczna != null);
                                        }

                                        if (zestawDoAktualizacji)
                                        {
                                            zestaw.Stan = STStan.Zinwentaryzowany;
                                            // The set takes the quantity of the element that
                                            // completed it.
                                            zestaw.IloscFaktyczna = st.IloscFaktyczna;
                                            p.Update(zestaw);
                                        }
                                    }
                                }

                                // Saved even for unscanned assets left unchanged, so the state
                                // change to Zinwentaryzowany is persisted.
                                p.Update(st);
                            }
                        }
                        if (Modules.Current.Zestawy)
                        {
                            // Second pass over every set asset, without the branch filter applied
                            // in the first pass.
                            sts = p.GetBy<SrodekTrwaly>("CzyZestaw", true);
                            foreach (SrodekTrwaly st in sts)
                            {
                                // && binds tighter than ||. Started sets always qualify; active
                                // sets qualify only when the widened run was confirmed.
                                if (nieRozpoczeta && (st.Stan == STStan.Inwentaryzowany || st.Stan == STStan.Aktywny) || st.Stan == STStan.Inwentaryzowany)
                                {
                                    // Index 0 marks a qualifying set liquidated; the other choices
                                    // mark it done.
                                    if (zeruj)
                                        st.Stan = STStan.Zlikwidowany;
                                    else
                                        st.Stan = STStan.Zinwentaryzowany;
                                    
                                    // Indices 0 and 2 zero the set's actual quantity; index 1
                                    // keeps it.
                                    if (likwidacja)
                                        st.IloscFaktyczna = 0;

                                    p.Update(st);
                                }
                            }
                        }
                        t.Commit();
                    }
                }
            }
            // Reached only when the transaction was committed, not after a cancellation.
            gui.MessageBox(Locale.Current.Finishing_Finished, MessageBoxIcon.Information);

            InwentaryzacjaSidebar.PokazKartotekeSrodkow(null);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, before the base
            // class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta formularzy Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNiezgodnosci = new System.Windows.Forms.Label();
            this.cbNiezgodnosci = new System.Windows.Forms.ComboBox();
            this.lblNieprzeskanowane = new System.Windows.Forms.Label();
            this.cbNieprzeskanowane = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(434, 20);
            this.lblTytul.Text = "[Finishing_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 125);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 125);
            this.pbPostep.Size = new System.Drawing.Size(272, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Enabled = false;
            this.btnPowrot.Location = new System.Drawing.Point(3, 125);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.tableLayoutPanel1);
            this.pnlContent.Size = new System.Drawing.Size(440, 60);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(434, 13);
            this.lblOpis.Text = "[Finishing_Description]";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 101);
            this.lblPodsumowanie.Size = new System.Drawing.Size(90, 13);
            this.lblPodsumowanie.Text = "[Finishing_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(440, 299);
            // 
            // lblNiezgodnosci
            // 
            this.lblNiezgodnosci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNiezgodnosci.AutoSize = true;
            this.lblNiezgodnosci.Location = new System.Drawing.Point(3, 0);
            this.lblNiezgodnosci.Name = "lblNiezgodnosci";
            this.lblNiezgodnosci.Size = new System.Drawing.Size(114, 27);
            this.lblNiezgodnosci.TabIndex = 0;
            this.lblNiezgodnosci.Text = "[Finishing_Differences]";
            this.lblNiezgodnosci.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbNiezgodnosci
            // 
            this.cbNiezgodnosci.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNiezgodnosci.FormattingEnabled = true;
            this.cbNiezgodnosci.Items.AddRange(new object[] {
            "Finishing_Differences_Last",
            "Finishing_Differences_Majority",
            "Finishing_Differences_Sum"});
            this.cbNiezgodnosci.Location = new System.Drawing.Point(124, 3);
            this.cbNiezgodnosci.Name = "cbNiezgodnosci";
            this.cbNiezgodnosci.Size = new System.Drawing.Size(180, 21);
            this.cbNiezgodnosci.TabIndex = 1;
            // 
            // lblNieprzeskanowane
            // 
            this.lblNieprzeskanowane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNieprzeskanowane.AutoSize = true;
            this.lblNieprzeskanowane.Location = new System.Drawing.Point(3, 27);
            this.lblNieprzeskanowane.Name = "lblNieprzeskanowane";
            this.lblNieprzeskanowane.Size = new System.Drawing.Size(115, 27);
            this.lblNieprzeskanowane.TabIndex = 2;
            this.lblNieprzeskanowane.Text = "[Finishing_Unscanned]";
            this.lblNieprzeskanowane.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbNieprzeskanowane
            // 
            this.cbNieprzeskanowane.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNieprzeskanowane.FormattingEnabled = true;
            this.cbNieprzeskanowane.Items.AddRange(new object[] {
            "Finishing_Unscanned_Liquidate",
            "Finishing_Unscanned_LeaveUnchanged"});
            this.cbNieprzeskanowane.Location = new System.Drawing.Point(124, 30);
            this.cbNieprzeskanowane.Name = "cbNieprzeskanowane";
            this.cbNieprzeskanowane.Size = new System.Drawing.Size(180, 21);
            this.cbNieprzeskanowane.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblNiezgodnosci, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbNieprzeskanowane, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNieprzeskanowane, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbNiezgodnosci, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(307, 54);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // PanelKoniec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelKoniec";
            this.OpisEkranu = "[Finishing_Description]";
            this.TytulEkranu = "[Finishing_Title]";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
