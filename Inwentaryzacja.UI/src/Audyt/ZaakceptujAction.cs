/*
 * Shared logic of the approve actions. A dialog collects remarks. Then, for each asset in the
 * subclass's range and each acceptance type the user holds a role for, a missing AkceptacjaSrodka
 * link is inserted and logged on the asset. All inserts run in one transaction that is committed
 * at the end, after which the browser reloads. Subclasses supply only the range of assets and a
 * description.
 */
namespace Inwentaryzacja.UI.Audyt {
    using Dorvetec.Core;
    using Resources = Dorvetec.Core.Resources;
    using Dorvetec.ServiceProvider;
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    using Dorvetec.GUI;
    
    
    public abstract class ZaakceptujAction<T> : BrowserAction<T> where T : IRecord {
        
        public override bool Global {
            get {
                return false;
            }
        }
        
        public override System.Drawing.Image Icon {
            get {
                return Resources.Icons.check;
            }
        }
        
        public override bool Multi {
            get {
                return true;
            }
        }
        
        public override string Name {
            get {
                return "Zatwierdź";
            }
        }
        
        public override bool ReadOnly {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns the assets to approve; it is called once, after the dialog is confirmed.
        /// </summary>
        protected abstract SrodekTrwaly[] Zakres();
        
        protected override bool RunImpl() {
            using (var ts = Services.BeginTransaction()) {
                var p = ts.Get<IPersistence>();
                var f = new AkceptacjaSrodkaForm();
                f.Record = p.New<AkceptacjaSrodka>();
                // The dialog's record only carries the remarks and is not inserted here;
                // cancelling returns false and disposes the transaction with nothing written.
                if ((f.ShowDialog() != System.Windows.Forms.DialogResult.OK)) {
                    return false;
                }
                string uwagi = f.Record.Uwagi;
                Akceptacja[] akceptacje = p.GetAll<Akceptacja>();
                // With a logged-in user, an acceptance type is applied only if the user holds the
                // role "Akceptacja: " plus its Nazwa, e.g. Nazwa X needs role "Akceptacja: X";
                // with no user, every type is applied.
                if ((DorvetecEnv.IUser != null)) {
                    akceptacje = akceptacje.Where(a => DorvetecEnv.IUser.IsInRole("Akceptacja: " + a.Nazwa)).ToArray();
                }
                SrodekTrwaly[] zakres = this.Zakres();
                using (var gauge = Services.Get<IGUI>().StartProgressBar("Wprowadzanie zmian", zakres.Length)) {
                    foreach (SrodekTrwaly s in zakres) {
                        foreach (Akceptacja a in akceptacje) {
                            // An existing link for this asset and type is left untouched, so
                            // rerunning on approved assets adds nothing and keeps the first time,
                            // operator and remarks.
                            var ss = p.GetBy<AkceptacjaSrodka>("SrodekTrwaly", s, "Akceptacja", a).FirstOrDefault();
                            if ((ss == null)) {
                                var x = p.New<AkceptacjaSrodka>();
                                x.SrodekTrwaly = s;
                                x.Akceptacja = a;
                                x.Czas = System.DateTime.Now;
                                x.Operator = DorvetecEnv.User;
                                x.Uwagi = uwagi;
                                p.Insert(x);
                                // Empty remarks give the plain log text; otherwise they are
                                // appended in parentheses, e.g. remarks "ok" give "Wprowadzono
                                // akceptację (ok)".
                                if (string.IsNullOrEmpty(uwagi)) {
                                    s.ZapiszZmiane(p, "Wprowadzono akceptację", "", a.ToString());
                                }
                                else {
                                    s.ZapiszZmiane(p, ("Wprowadzono akceptację (" 
                                                    + (uwagi + ")")), "", a.ToString());
                                }
                            }
                        }
                        // Advances once per asset, matching the gauge maximum of zakres.Length,
                        // however many types were applied.
                        gauge.Inc();
                    }
                }
                // Commit happens only after the whole loop, so an exception inside it leaves the
                // transaction uncommitted when it is disposed.
                ts.Commit();
                this.Browser.Reload();
                return true;
            }
        }
        
        /// <summary>
        /// Ctrl+U triggers this action; any other key falls back to the base check.
        /// </summary>
        protected override bool IsShortcut(System.Windows.Forms.KeyEventArgs e) {
            if (((e.KeyCode == System.Windows.Forms.Keys.U) 
                        && e.Control)) {
                return true;
            }
            return base.IsShortcut(e);
        }
    }
}
