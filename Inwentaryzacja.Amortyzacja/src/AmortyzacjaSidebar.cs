/*
 * Adds a sidebar group titled "Amortyzacja" on top of the inherited inventory sidebar. Most items
 * replace the main GUI content with a view created through ServicesHelper, and the rest open modal
 * forms. The table printout collects a year, and optionally the records selected in the current
 * browser, before showing a print preview.
 */
using System;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Dorvetec.Core.Resources;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
  public class AmortyzacjaSidebar : InwentaryzacjaSidebar
  {
    public override ISidebar Get
    {
      get
      {
        // Runs on every read of Get, before the base sidebar is built.
        Bootstrap.SprawdzWypelnijKST();

        ISidebar sb = base.Get;
        IGroup group = new Group("Amortyzacja",
          new IItem[] {
            new Item("Kartoteka wg dat", Icons.folder, PokazWgDat),
            new Item("Klasyfikacja środków trwałych", Ikony.KST, PokazKlasyfikacje),
            new Item("Miejsca powstawania kosztów", Ikony.MPK, PokazMPK),
            new Item("Grupy środków trwałych", Icons.table, PokazGrupy),
            new Item("Polecenia księgowania", Ikony.PK, DrukujPK),
            new Item("Tabela amortyzacji", Icons.table, DrukujTabeleAmortyzacji),
            new Item("Zamknięcie miesiąca", Icons.calculator, ZamkniecieMiesiaca),
          });
        // Index 2 places the group third, so the base sidebar must already hold at least two
        // groups.
        sb.Groups.Insert(2, group);
        return sb;
      }
    }

    public static void PokazKlasyfikacje(IItem item)
    {
      IGUI gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<KSTBrowser>();
    }

    public static void PokazMPK(IItem item)
    {
      IGUI gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<MPKBrowser>();
    }

    public static void PokazGrupy()
    {
      IGUI gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<GrupaBrowser>();
    }

    public static void DrukujPK(IItem item)
    {
      IGUI gui = Services.Get<IGUI>();
      gui.Content = ServicesHelper.Create<DokumentPKParametry>();
    }

    public static void DrukujTabeleAmortyzacji(IItem item)
    {
      IGUI gui = Services.Get<IGUI>();
      using (IPrint pr = Services.Get<IPrint>())
      {
        Wydruki.TabelaAmortyzacji tabela = ServicesHelper.Create<Wydruki.TabelaAmortyzacji>();
        using (Kontrolki.TabelaAmortyzacjiForm f = new Kontrolki.TabelaAmortyzacjiForm())
        {
          f.Rok.Value = DateTime.Now.Year;
          // The checkbox starts disabled and is enabled and checked only when the current content
          // is a SrodekTrwalyBrowser, which the cast below relies on.
          f.Zaznaczone.Enabled = false;

          if (gui.Content is SrodekTrwalyBrowser) {
            f.Zaznaczone.Enabled = true;
            f.Zaznaczone.Checked = true;
          }

          // Cancelling returns before any printout is prepared; the using blocks still dispose the
          // form and the print service.
          if (f.ShowDialog() != DialogResult.OK)
            return;

          if (f.Zaznaczone.Checked) {
            // When the box is left unchecked, tabela.ID is never set.
            long[] ids = (gui.Content as SrodekTrwalyBrowser).SelectedRecords.Select(s => s.ID).ToArray();
            tabela.ID = ids;
          }

          tabela.Rok = (int)f.Rok.Value;
        }

        // The preview is prepared only after the dialog form has been disposed, using the values
        // already copied into tabela.
        IPrintInstance ii = pr.Prepare(tabela);
        ii.ShowPreview(true);
      }
    }

    public static void ZamkniecieMiesiaca()
    {
      ZamkniecieMiesiacaForm zm = ServicesHelper.Create<ZamkniecieMiesiacaForm>();
      // Only a confirmed dialog leads on to the asset card view.
      if (zm.ShowDialog() == DialogResult.OK)
        PokazKartotekeSrodkow(null);
    }

    public static void PokazWgDat()
    {
      KartotekaWgDatForm f = ServicesHelper.Create<KartotekaWgDatForm>();
      // The dialog result is ignored.
      f.ShowDialog();
    }
  }
}
