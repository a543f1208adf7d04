/*
 * Shows the collector's DataItem records in a grid for review and editing, then writes them to the
 * database when Next is clicked. The grid is bound to the same items list that the save loop
 * reads, so cell edits reach the save directly. Rows with ID -1 are codes not yet in the database:
 * only their name can be edited, and they are inserted only if they have a name. Existing rows are
 * updated only when a quantity was read or the location changed. Afterwards the screen switches to
 * SrodekTrwalyBrowser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Kolektor
{
  public partial class PanelDane : WizardScreen
  {
    IList<DataItem> items;
    /// <summary>
    /// Chooses which of Odczyt1 to Odczyt5 receives the read quantity; any other value stores no
    /// quantity.
    /// </summary>
    int odczyt;

    public PanelDane()
    {
      InitializeComponent();

      dgvDane.AutoGenerateColumns = false;

      lblTytul.Text = Locale.Current.Collector_Preview_Title;
      lblOpis.Text = Locale.Current.Collector_Preview_Description;
      lblPodsumowanie.Text = Locale.Current.Collector_Preview_Footer;

      Kod.HeaderText = Locale.Current.Asset_Code;
      Nazwa.HeaderText = Locale.Current.Asset_Name;
      Lokalizacja.HeaderText = Locale.Current.Asset_Location;
      Ilosc.HeaderText = Locale.Current.Asset_Quantity_Inventory;
      Ilosc_Baza.HeaderText = Locale.Current.Asset_Quantity_DB;

    }

    /// <summary>
    /// Location data is loaded here, so only this constructor fills the Lokalizacja combo column
    /// and the grid rows.
    /// </summary>
    internal PanelDane(IList<DataItem> items, int odczyt)
      : this()
    {
      this.items = items;
      this.odczyt = odczyt;

      using (IPersistence persistence = Services.Get<IPersistence>())
        lokalizacjaBindingSource.DataSource = persistence.GetAll<Lokalizacja>();

      dataItemBindingSource.DataSource = items;
    }



    private void dgvDane_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      DataItem dataItem = dgvDane.Rows[e.RowIndex].DataBoundItem as DataItem;

      // Existing rows keep their name, and rows with an empty code cannot be edited in any column.
      if (
            (dataItem.ID != -1 && e.ColumnIndex == Nazwa.Index) || dataItem.Kod == ""
         )
        e.Cancel = true;
    }

    private void dgvDane_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      // Index 1 is the Nazwa column in the grid's column order. The edited name is copied to every
      // row with the same code, so repeated new codes share one name when saved.
      if (e.ColumnIndex == 1) //nazwa
      {
        DataItem dataItem = dgvDane.Rows[e.RowIndex].DataBoundItem as DataItem;

        foreach (DataGridViewRow row in dgvDane.Rows)
        {
          DataItem di = row.DataBoundItem as DataItem;
          if (di.Kod == dataItem.Kod)
            di.Nazwa = dataItem.Nazwa;
        }
        dgvDane.Invalidate();
      }
    }

    private void dgvDane_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      // Header cells have index -1 and no bound item.
      if (e.RowIndex == -1 || e.ColumnIndex == -1)
        return;
      DataItem dataItem = dgvDane.Rows[e.RowIndex].DataBoundItem as DataItem;

      // Colours: new rows black with an italic name, out-of-range rows purple, more read than on
      // record blue, less red, equal green. A missing reading counts as 0: with Ilosc null and
      // Ilosc_Baza 2 the row is red, and with Ilosc_Baza 0 it is green.
      if (dataItem.ID == -1) //nowy
      {
        e.CellStyle.ForeColor = Color.Black;
        if (e.ColumnIndex == Nazwa.Index)
          e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Italic);
      }
      else
      {
        if (dataItem.PozaZakresem)
          e.CellStyle.ForeColor = Color.Purple;
        else
        {
          int? odczyt = dataItem.Ilosc;
          int srodki_trwale = dataItem.Ilosc_Baza;
          if (odczyt > srodki_trwale && odczyt.HasValue)
            e.CellStyle.ForeColor = Color.Blue;
          else if (dataItem.Ilosc.GetValueOrDefault(0) < dataItem.Ilosc_Baza)
            e.CellStyle.ForeColor = Color.Red;
          else
            e.CellStyle.ForeColor = Color.Green;
        }

      }
    }

    private void btnDalej_Click(object sender, EventArgs e)
    {
      IGUI gui = Services.Get<IGUI>();
      using (IProgressBar pb = gui.StartProgressBar(Locale.Current.Collector_Preview_Updating, items.Count))
      {
        using (Transaction tran = Services.BeginTransaction())
        {
          SrodekTrwalyZmiana.Dodaj(tran, "Odbieranie danych z kolektora");
          using (IPersistence persistence = tran.Get<IPersistence>())
          {
            // Maps location ID to entity, so each item's Lokalizacja value is looked up without a
            // query per row.
            var cache = persistence.GetAllAsCache<Lokalizacja>();

            foreach (DataItem item in items)
            {
              if (item.ID == -1)//nowy
              {
                // A new code left without a name is not inserted.
                if (!string.IsNullOrEmpty(item.Nazwa)) // zostawiam pusty nie dodaje w bazie
                {
                  SrodekTrwaly st = persistence.New<SrodekTrwaly>();
                  st.Nazwa = item.Nazwa;
                  st.Kod = item.Kod;
                  if (item.Ilosc != null)
                  {
                    if (odczyt == 1)
                      st.Odczyt1 = item.Ilosc;
                    if (odczyt == 2)
                      st.Odczyt2 = item.Ilosc;
                    if (odczyt == 3)
                      st.Odczyt3 = item.Ilosc;
                    if (odczyt == 4)
                      st.Odczyt4 = item.Ilosc;
                    if (odczyt == 5)
                      st.Odczyt5 = item.Ilosc;
                  }
                  st.Ilosc = item.Ilosc_Baza;
                  st.Opis = Expanders.F(Locale.Current.Collector_Preview_Added, DateTime.Now);


                  if (item.Lokalizacja != null)
                    st.Lokalizacja = cache[item.Lokalizacja.Value];
                  else
                    st.Lokalizacja = null;

                  // When this module option is on, the code is also copied to Wlasne1.
                  if (Modules.Current.Wlasne1Kod)
                    st.Wlasne1 = item.Kod;
                  persistence.Insert(st);
                }
              }
              else
                if (item.Ilosc != null || item.Lokalizacja.GetValueOrDefault() != item.LokalizacjaOrg.GetValueOrDefault())
                {
                  // This row's location changed, or it has a reading. Null locations compare as 0,
                  // so null against null counts as no change.
                  SrodekTrwaly st = persistence.GetById<SrodekTrwaly>(item.ID);
                  if (item.Ilosc != null)
                  {
                    if (odczyt == 1)
                      st.Odczyt1 = item.Ilosc;
                    if (odczyt == 2)
                      st.Odczyt2 = item.Ilosc;
                    if (odczyt == 3)
                      st.Odczyt3 = item.Ilosc;
                    if (odczyt == 4)
                      st.Odczyt4 = item.Ilosc;
                    if (odczyt == 5)
                      st.Odczyt5 = item.Ilosc;
                  }
                  if (item.Lokalizacja != null)
                    st.Lokalizacja = cache[item.Lokalizacja.Value];
                  else
                    st.Lokalizacja = null;
                  persistence.Update(st);
                }


              // Advances the progress bar once for each item, including skipped ones, to match the
              // items.Count total.
              pb.Inc();
            }
            // Commits only after every item has been processed, so all changes are saved together
            // in this transaction.
            tran.Commit();
          }
        }
      }

      gui.MessageBox(Locale.Current.Collector_Preview_Finished, MessageBoxIcon.Information);
      gui.Content = new SrodekTrwalyBrowser();
    }

    private void dgvDane_KeyUp(object sender, KeyEventArgs e)
    {
      // Delete clears an editable cell. A cleared quantity means no reading is saved for that row.
      if (e.KeyCode == Keys.Delete &&
           dgvDane.CurrentCell != null && !dgvDane.CurrentCell.ReadOnly)
        dgvDane.CurrentCell.Value = null;
    }
  }
}
