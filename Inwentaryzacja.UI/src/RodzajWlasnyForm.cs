/*
 * Edit form for a RodzajWlasny record, with a single basic-data tab that shows its Nazwa and
 * Prefiks properties.
 */
using Dorvetec.GUI;
using Inwentaryzacja.DB;
using System.Windows.Forms;

namespace Inwentaryzacja.UI
{
    internal class RodzajWlasnyForm : AutoRecEdit<RodzajWlasny>
    {
        protected override void OnCreateTabs()
        {
            this.Text = "Rodzaj środka";

            var props = AddTab("Dane podstawowe");
            props.AddProperty("Nazwa");
            props.AddProperty("Prefiks");

        }
    }

}
