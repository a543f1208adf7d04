/*
 * Wizard screen that clones every record in Records the number of times chosen in txtIlosc. All
 * clones are written in one transaction: each pass resets the same object's ID to 0, gives it a
 * fresh code from its sequence and inserts it. Cancelling from the progress bar rolls everything
 * back, while finishing commits and returns to the asset list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using Dorvetec.Terminal;

namespace Inwentaryzacja.UI.Klonowanie
{
    public partial class PanelParametry : Dorvetec.GUI.WizardScreen
    {
        /// <summary>
        /// Must be set before Dalej is pressed; its Count scales the progress-bar total.
        /// </summary>
        public ICollection<SrodekTrwaly> Records
        {
            get;
            set;
        }

        public PanelParametry()
        {
            InitializeComponent();
            this.lblTytul.Text = Locale.Current.Clone_Title;
            this.lblOpis.Text = Locale.Current.Clone_Description;
            this.lblPodsumowanie.Text = Locale.Current.Clone_Footer;
            this.lblIlosc.Text = Locale.Current.Clone_Count;
        }
        

        void btnPowrot_Click(object sender, EventArgs e)
        {
            InwentaryzacjaSidebar.PokazKartotekeSrodkow(null);
        }

        void btnDalej_Click(object sender, EventArgs e)
        {
            int klonow = (int)this.txtIlosc.Value;
            using (var t = Services.BeginTransaction())
            {
                // Example: 3 clones of 4 records gives a bar of 12 steps.
                using (var pb = Services.Get<IGUI>().StartProgressBar(Locale.Current.Clone_Title, klonow * this.Records.Count))
                {
                    pb.IsCancellable = true;
                    var p = t.Get<IPersistence>();
                    t.Get<INumerator>();
                    foreach (var r in this.Records)
                    {
                        for (int i = 0; i < klonow; i++)
                        {
                            // The same object is reused for every clone, so its transaction, ID
                            // and code are reset before each insert.
                            r.Transaction = t;
                            r.ID = 0;
                            r.Kod = r.SekwencjaWypelniona().GetNextNumber();
                            
                            r.PrzygotujDoKlonowania();
                            p.Insert(r);
                            pb.Inc();
                            if (pb.IsCancelled)
                            {
                                // On cancel, no clone from this run is kept and the screen stays
                                // open, because the return skips navigation.
                                t.Rollback();
                                return;
                            }
                        }
                    }
                }
                t.Commit();
            }

            // Reached only after a commit; it navigates back exactly as the back button does.
            this.btnPowrot_Click(sender, e);
        }  



        
    }
}
