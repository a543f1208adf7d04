/*
 * Groups the asset-browser filter commands into one entry: three actions that each restrict the
 * list to a single asset kind, plus the general browser filter. Each kind action works on the
 * browser's saved filter rows. If a row on the "RodzajFmt" field exists, it is changed to equal
 * the action's localized Name and the rows are loaded back. Otherwise a new filter row is created
 * with those values. The filter value is the display name string itself, so it is compared against
 * RodzajFmt as that text.
 */
using System.Drawing;
using Dorvetec.GUI;
using Dorvetec.Core.Resources;
using Inwentaryzacja.DB;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI
{
    public class FiltrujSrodkiAction : BrowserActionGroup<SrodekTrwaly>
    {
        public override string Description
        {
            get { return DorvetecLocale.Current.Browser_Filter_Hint; }
        }

        public override bool Global
        {
            get { return true; }
        }

        public override Image Icon
        {
            get { return Icons.search; }
        }

        public override bool Multi
        {
            get { return false; }
        }

        public override string Name
        {
            get { return DorvetecLocale.Current.Browser_Filter; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Registers the three kind filters and the general SrodekTrwaly filter as members of this
        /// group.
        /// </summary>
        protected override void RegisterActions()
        {
            AddAction<FiltrujSTAction>();
            AddAction<FiltrujNCAction>();
            AddAction<FiltrujWNiPAction>();
            AddAction<BrowserFilter<SrodekTrwaly>>();
        }

        /// <summary>
        /// Ctrl+G opens the group, and so does F4 pressed without Ctrl or Alt. Because only those
        /// two modifiers are checked, Shift+F4 also matches. Any other keys fall through to the
        /// base check.
        /// </summary>
        protected override bool IsShortcut(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.G && e.Control)
                return true;
            if (e.KeyCode == Keys.F4 && !e.Control && !e.Alt)
                return true;
            return base.IsShortcut(e);
        }
    }

    /// <summary>
    /// Shared behaviour for the kind filters. Subclasses supply only Name and Description, and Name
    /// is used as the filter value.
    /// </summary>
    public abstract class FiltrujBazaAction : BrowserAction<SrodekTrwaly>
    {
        public override Image Icon
        {
            get { return Icons.search; }
        }

        public override bool ReadOnly
        {
            get
            {
                return true;
            }
        }

        public override bool Global
        {
            get
            {
                return true;
            }
        }

        public override bool Multi
        {
            get
            {
                return true;
            }
        }

        protected override bool RunImpl()
        {
            // Takes the current filter rows, edits one of them and reloads the whole set, which is
            // how an existing kind filter gets replaced instead of added again. Only the first
            // RodzajFmt row is rewritten, because the method returns as soon as it finds one.
            var nowe = Browser.SaveFilterSettings();
            foreach (var np in nowe)
            {
                if (np.Field == "RodzajFmt")
                {
                    np.Operator = FilterParams.OpName.Equal;
                    np.Value = Name;
                    Browser.LoadFilterSettings(nowe);
                    return true;
                }
            }
            // When no RodzajFmt row exists, a new filter panel row is created and filled in
            // directly.
            var row = Browser.CreateFilterPanel();
            row.Field = "RodzajFmt";
            row.Operator = FilterParams.OpName.Equal;
            row.Value = Name;
            return true;
        }


    }

    /// <summary>
    /// Name and Description return the same localized kind text; FiltrujNCAction and
    /// FiltrujWNiPAction follow the same pattern.
    /// </summary>
    public class FiltrujSTAction : FiltrujBazaAction
    {
        public override string Description
        {
            get { return Localization.Locale.Current.Asset_Kind_Asset; }
        }

        public override string Name
        {
            get { return Localization.Locale.Current.Asset_Kind_Asset; }
        }
    }

    public class FiltrujNCAction : FiltrujBazaAction
    {
        public override string Description
        {
            get { return Localization.Locale.Current.Asset_Kind_LowValue; }
        }

        public override string Name
        {
            get { return Localization.Locale.Current.Asset_Kind_LowValue; }
        }

    }

    public class FiltrujWNiPAction : FiltrujBazaAction
    {
        public override string Description
        {
            get { return Localization.Locale.Current.Asset_Kind_Intangible; }
        }

        public override string Name
        {
            get { return Localization.Locale.Current.Asset_Kind_Intangible; }
        }

    }

}
