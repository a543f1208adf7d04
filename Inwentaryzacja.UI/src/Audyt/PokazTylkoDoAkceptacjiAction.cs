/*
 * A toggle action for the SrodekTrwaly browser. Each run flips its Checked state, copies that
 * state to the browser's UkryjZaakceptowane flag and reloads the list, so the new flag takes
 * effect on the reload.
 */
namespace Inwentaryzacja.UI.Audyt {
    using Dorvetec.Core;
    using Resources = Dorvetec.Core.Resources;
    using Dorvetec.ServiceProvider;
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    using Dorvetec.GUI;
    
    
    internal class PokazTylkoDoAkceptacjiAction : BrowserAction<SrodekTrwaly> {
        
        public override string Description {
            get {
                return "Wyświetla tylko środki oczekujące na akceptację";
            }
        }
        
        public override bool Global {
            get {
                return true;
            }
        }
        
        public override System.Drawing.Image Icon {
            get {
                return Resources.Icons.search;
            }
        }
        
        public override bool Multi {
            get {
                return true;
            }
        }
        
        public override string Name {
            get {
                return "Ukryj zaakceptowane";
            }
        }
        
        public override bool ReadOnly {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// The cast requires the host browser to be a SrodekTrwalyBrowser; any other browser type
        /// makes it throw InvalidCastException.
        /// </summary>
        protected override bool RunImpl() {
            // Checked is the only state here: if it is false, this run sets it and the flag to
            // true, and the next run sets both back to false.
            this.Checked = !(this.Checked);
            ((SrodekTrwalyBrowser)(this.Browser)).UkryjZaakceptowane = this.Checked;
            this.Browser.Reload();
            return true;
        }
    }
}
