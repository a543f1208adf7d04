/*
 * A browser action for a list of SrodekTrwalyZmiana records that opens the SrodekTrwaly behind the
 * current record in a read-only SrodekTrwalyForm dialog. It acts on one record at a time, since
 * Multi and Global are false, and reports itself as read-only.
 */
namespace Inwentaryzacja.UI.Audyt {
    using Dorvetec.Core;
    using Resources = Dorvetec.Core.Resources;
    using Dorvetec.ServiceProvider;
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    using Inwentaryzacja.Prints;
    using Dorvetec.GUI;
    
    
    internal class PokazSrodekAction : BrowserAction<SrodekTrwalyZmiana> {
        
        public override string Description {
            get {
                return "Wyświetla podgląd środka, na którym została wprowadzona zmiana";
            }
        }
        
        public override bool Global {
            get {
                return false;
            }
        }
        
        public override System.Drawing.Image Icon {
            get {
                return Resources.Icons.folder;
            }
        }
        
        public override bool Multi {
            get {
                return false;
            }
        }
        
        public override string Name {
            get {
                return "Pokaż środek";
            }
        }
        
        public override bool ReadOnly {
            get {
                return true;
            }
        }
        
        protected override bool RunImpl() {
            using (var ts = Services.BeginTransaction()) {
                // Reloads the asset by its ID inside the new transaction rather than using the
                // navigation object; if no asset has that ID, the action returns false and shows
                // nothing.
                var s = ts.Get<IPersistence>().GetById<SrodekTrwaly>(this.Browser.CurrentRecord.SrodekTrwaly.ID);
                if ((s == null)) {
                    return false;
                }
                var f = new SrodekTrwalyForm();
                // The form gets the open transaction, which stays open until ShowDialog returns
                // and is then disposed with no Commit call.
                f.ParentTransaction = ts;
                f.Record = s;
                f.ReadOnly = true;
                f.ShowDialog();
                return true;
            }
        }
    }
}
