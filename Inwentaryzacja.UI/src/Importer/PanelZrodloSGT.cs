/*
 * Lets a wizard step import a product list from a SQL database and show it for preview. Clicking
 * Next opens a connection through the embedded connection control, builds an SQL importer and
 * starts a background worker with it. DoWork runs the import off the UI thread.
 * RunWorkerCompleted, back on the UI thread, either opens a preview panel with column mappings for
 * the result table or reports the error. Back replaces the screen with a new PanelZrodlo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using Inwentaryzacja.UI.Subiekt;

namespace Inwentaryzacja.UI.Importer
{
  public class PanelZrodloSGT : WizardScreen, ISuppressDispose
  {
    private IContainer components = null;
    private BackgroundWorker bgOdczyt;
    private Polaczenie polaczenie1;

    public PanelZrodloSGT()
    {
      InitializeComponent();
      lblTytul.Text = Locale.Current.Import_SGT_Title;
      lblOpis.Text = Locale.Current.Import_SGT_Description;
      lblPodsumowanie.Text = Locale.Current.Import_SGT_Footer;
    }

    private void btnDalej_Click(object sender, EventArgs e)
    {
      // RunWorkerAsync throws if the worker is still running, so repeated clicks during an import
      // are ignored here.
      if (bgOdczyt.IsBusy) return;
      btnDalej.Enabled = false;
      pbPostep.Visible = true;
      pbPostep.Style = ProgressBarStyle.Marquee;

      // Importuj
      IDB polaczenie = polaczenie1.Polacz(false);
      // Stock is summed across all warehouses after casting each row to INT: rows of 2.7 and 3.5
      // give 2 + 3 = 5. The warehouse name comes from the row with the largest stock.
      Importer importer = new ImporterSQL(polaczenie, @"SELECT 
tw_Symbol, tw_Nazwa, tw_Opis, tw_PodstKodKresk, tw_UrzNazwa, tw_Pole1, tw_Pole2, tw_Pole3, tw_Pole4, tw_Pole5, tw_Pole6, tw_Uwagi,
(SELECT SUM(CAST(st_Stan as INT)) FROM tw_Stan WHERE st_TowId = tw_Id) st_Stan,
(SELECT mag_Nazwa FROM sl_Magazyn WHERE mag_Id = (SELECT TOP 1 st_MagId FROM tw_Stan WHERE st_TowId = tw_Id ORDER BY st_Stan DESC)) mag_Nazwa,
(SELECT TOP 1 tc_CenaNetto1 FROM tw_Cena WHERE tc_IdTowar = tw_Id) tc_CenaNetto1,
(SELECT TOP 1 tc_CenaBrutto1 FROM tw_Cena WHERE tc_IdTowar = tw_Id) tc_CenaBrutto1
FROM tw__Towar ");
      bgOdczyt.RunWorkerAsync(importer);
    }

    private void bgOdczyt_DoWork(object sender, DoWorkEventArgs e)
    {
      // Any exception thrown by Importuj is not caught here; the worker passes it to the
      // completion handler as e.Error.
      Importer importer = e.Argument as Importer;
      DataTable dt = importer.Importuj();
      e.Result = dt;
    }

    private void bgOdczyt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The button and progress bar are reset whether the import succeeded or failed.
      btnDalej.Enabled = true;
      pbPostep.Visible = false;
      if (e.Error == null)
      {
        // Pokaż podgląd
        IGUI gui = Services.Get<IGUI>();
        var podglad = ServicesHelper.Create<PanelPodglad>();
        podglad.Init(this, e.Result as DataTable);
        // The names set from here on must match the column aliases in the query built in
        // btnDalej_Click.
        podglad.ColNazwa = "tw_Nazwa";
        podglad.ColKod = "tw_PodstKodKresk";
        podglad.ColOpis = "tw_Opis";
        podglad.ColIlosc = "st_Stan";
        podglad.ColLokalizacja = "mag_Nazwa";
        podglad.ColWartosc = "tc_CenaBrutto1";
        podglad.ColWlasne1 = "tw_Pole1";
        podglad.ColWlasne2 = "tw_Pole2";
        podglad.ColWlasne3 = "tw_Pole3";
        podglad.ColWlasne4 = "tw_Pole4";
        podglad.ColWlasne5 = "tw_Pole5";
        podglad.ColWlasne6 = "tw_Pole6";
        gui.Content = podglad;
      }
      else
      {
        // An ImporterException is shown to the user as a warning. Any other exception goes to the
        // shared error handler.
        if (e.Error is ImporterException)
          MessageBox.Show(e.Error.Message, Locale.Current.Import_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        else
          Services.Get<IErrorHandler>().Handle(e.Error, true);
      }
    }

    private void btnPowrot_Click(object sender, EventArgs e)
    {
      IGUI gui = Services.Get<IGUI>();
      gui.Content = new PanelZrodlo();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      bgOdczyt = new BackgroundWorker();
      polaczenie1 = new Polaczenie();
      pnlContent.SuspendLayout();
      tlpMain.SuspendLayout();
      SuspendLayout();
      // 
      // lblTytul
      // 
      tlpMain.SetColumnSpan(lblTytul, 3);
      lblTytul.Size = new Size(499, 20);
      lblTytul.Text = "[Import_SGT_Title]";
      // 
      // btnDalej
      // 
      btnDalej.Location = new Point(84, 327);
      btnDalej.Click += new EventHandler(btnDalej_Click);
      // 
      // pbPostep
      // 
      pbPostep.Location = new Point(165, 327);
      pbPostep.Size = new Size(337, 23);
      // 
      // btnPowrot
      // 
      btnPowrot.Location = new Point(3, 327);
      btnPowrot.Click += new EventHandler(btnPowrot_Click);
      // 
      // pnlContent
      // 
      tlpMain.SetColumnSpan(pnlContent, 3);
      pnlContent.Controls.Add(polaczenie1);
      pnlContent.Location = new Point(0, 80);
      pnlContent.Size = new Size(505, 223);
      // 
      // lblOpis
      // 
      tlpMain.SetColumnSpan(lblOpis, 3);
      lblOpis.Size = new Size(499, 52);
      lblOpis.Text = "Wprowadź informacje o adresie serwera baz danych Subiekta GT, a następnie wybierz podmiot, z którego chcesz zaimportować listę towarów.\r\n\r\n\r\n";
      // 
      // lblPodsumowanie
      // 
      tlpMain.SetColumnSpan(lblPodsumowanie, 3);
      lblPodsumowanie.Location = new Point(3, 303);
      lblPodsumowanie.Size = new Size(106, 13);
      lblPodsumowanie.Text = "[Import_SGT_Footer]";
      // 
      // tlpMain
      // 
      tlpMain.Size = new Size(505, 353);
      // 
      // bgOdczyt
      // 
      bgOdczyt.DoWork += new DoWorkEventHandler(bgOdczyt_DoWork);
      bgOdczyt.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgOdczyt_RunWorkerCompleted);
      // 
      // polaczenie1
      // 
      polaczenie1.Location = new Point(2, 2);
      polaczenie1.Name = "polaczenie1";
      polaczenie1.Size = new Size(212, 140);
      polaczenie1.TabIndex = 0;
      // 
      // PanelZrodloSGT
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Name = "PanelZrodloSGT";
      OpisEkranu = "Wprowadź informacje o adresie serwera baz danych Subiekta GT, a następnie wybierz podmiot, z którego chcesz zaimportować listę towarów.\r\n\r\n\r\n";
      Size = new Size(508, 356);
      TytulEkranu = "[Import_SGT_Title]";
      pnlContent.ResumeLayout(false);
      tlpMain.ResumeLayout(false);
      tlpMain.PerformLayout();
      ResumeLayout(false);
    }
  }
}
