/*
 * Extends the fixed-asset edit form with depreciation parameters, a split of the write-off across
 * up to five MPK rows, and tabs for the depreciation plan and value changes. The constructor and
 * OnLoad fill the lookup lists, with the zmiana flag held during dictionary setup; OnLoad then
 * reorders tabs by module and calls UstalOdpis. UstalOdpis computes the total write-off into
 * odpisRazem, and UstawOdpisy spreads it over the rows. Choosing an MPK or changing a share
 * enables the next row and re-balances the last share to 100. The generate button recalculates the
 * plan and refreshes the split.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorvetec.ServiceProvider;
using Dorvetec.GUI;

using Inwentaryzacja.DB;

namespace Inwentaryzacja.Amortyzacja
{
  public class SrodekTrwalyForm : Inwentaryzacja.UI.SrodekTrwalyForm
  {
    /// <summary>
    /// Set to true right after a KST rate was copied into Stopa, so a later KST choice may
    /// overwrite it again. Any edit of txtStopa clears it, and from then on a KST change leaves the
    /// typed rate alone.
    /// </summary>
    private bool stawkaPrzepisana = false;
    /// <summary>
    /// Total write-off from the last UstalOdpis call. It stays 0 until then, so every split amount
    /// shows 0.00.
    /// </summary>
    private decimal odpisRazem = 0;
    /// <summary>
    /// Re-entry guard: while true, UstawOstatniUdzial returns at once. It is held during dictionary
    /// setup in OnLoad and while that method writes shares, because those writes fire binding
    /// events that call it again.
    /// </summary>
    private bool zmiana = false;

    /// <summary>
    /// Owns the BindingSources created with it; disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Designer generated fields

    protected System.Windows.Forms.TabPage tpParametryAmortyzacji;
    protected System.Windows.Forms.GroupBox groupBox1;
    protected System.Windows.Forms.Label label14;
    protected System.Windows.Forms.TextBox txtMnoznik;
    protected HintTextBox txtStopa;
    protected System.Windows.Forms.Label label17;
    protected System.Windows.Forms.Label label16;
    protected System.Windows.Forms.Label label15;
    protected System.Windows.Forms.ComboBox cbRodzajAmortyzacji;
    protected System.Windows.Forms.CheckBox chkCzyAmortyzowany;
    protected System.Windows.Forms.Button btnGeneruj;
    protected System.Windows.Forms.ComboBox cbKST;
    protected System.Windows.Forms.Label label23;
    protected System.Windows.Forms.TabPage tpPlanAmortyzacji;
    protected PlanAmortyzacjiBrowser planAmortyzacjiBrowser;
    /// <summary>
    /// Its DataSource is replaced with the full KST list in OnLoad and again after the F2
    /// dictionary closes.
    /// </summary>
    protected System.Windows.Forms.BindingSource sourceKST;
    protected System.Windows.Forms.GroupBox groupBox3;
    protected System.Windows.Forms.ComboBox cbMPK1;
    protected System.Windows.Forms.NumericUpDown valUdzial1;
    protected System.Windows.Forms.TabPage tpZmianyWartosci;
    protected ZmianaWartosciBrowser zmianaWartosciBrowser;
    protected System.Windows.Forms.GroupBox groupBox4;
    protected HintTextBox hintTextBox1;
    protected System.Windows.Forms.Label labelOT;
    protected System.Windows.Forms.TextBox txtDokumentZakupu;
    protected System.Windows.Forms.Label labelDostawca;
    protected System.Windows.Forms.Label label18;
    protected System.Windows.Forms.TextBox textBox1;
    protected NullableDateTimePicker dtDataPrzyjecia;
    protected System.Windows.Forms.Label label20;
    protected System.Windows.Forms.GroupBox groupBox2;
    protected System.Windows.Forms.Label label21;
    protected HintTextBox txtDokumentLT;
    protected NullableDateTimePicker dtDataLikwidacji;
    protected System.Windows.Forms.Label label22;
    protected System.Windows.Forms.ComboBox cbGrupa;
    protected System.Windows.Forms.BindingSource sourceGrupa;
    protected System.Windows.Forms.Label label7;
    protected System.Windows.Forms.Label label6;
    protected System.Windows.Forms.Label label5;
    protected System.Windows.Forms.Label label4;
    protected System.Windows.Forms.Label label1;
    protected System.Windows.Forms.TextBox txtOdpis5;
    protected System.Windows.Forms.TextBox txtMA5;
    protected System.Windows.Forms.TextBox txtWN5;
    protected System.Windows.Forms.NumericUpDown valUdzial5;
    protected System.Windows.Forms.ComboBox cbMPK5;
    protected System.Windows.Forms.TextBox txtOdpis4;
    protected System.Windows.Forms.TextBox txtMA4;
    protected System.Windows.Forms.TextBox txtWN4;
    protected System.Windows.Forms.NumericUpDown valUdzial4;
    protected System.Windows.Forms.ComboBox cbMPK4;
    protected System.Windows.Forms.TextBox txtOdpis3;
    protected System.Windows.Forms.TextBox txtMA3;
    protected System.Windows.Forms.TextBox txtWN3;
    protected System.Windows.Forms.NumericUpDown valUdzial3;
    protected System.Windows.Forms.ComboBox cbMPK3;
    protected System.Windows.Forms.TextBox txtOdpis2;
    protected System.Windows.Forms.TextBox txtMA2;
    protected System.Windows.Forms.TextBox txtWN2;
    protected System.Windows.Forms.NumericUpDown valUdzial2;
    protected System.Windows.Forms.ComboBox cbMPK2;
    protected System.Windows.Forms.TextBox txtOdpis1;
    protected System.Windows.Forms.TextBox txtMA1;
    protected System.Windows.Forms.TextBox txtWN1;
    protected System.Windows.Forms.Label labelUmorzenie;
    protected System.Windows.Forms.TextBox txtUmorzenie;
    private System.Windows.Forms.TextBox textBoxAktualne;
    private System.Windows.Forms.Label labelAktualne;

    #endregion

    public SrodekTrwalyForm()
    {
      this.InitializeComponent();

      // Feeds the combo with every enum value; the combo's Text is bound to RodzajAmortyzacji.
      this.cbRodzajAmortyzacji.DataSource = Enum.GetValues(typeof(RodzajAmortyzacji));
      // Called directly so the three dependent fields match the checkbox's initial state before
      // any change event fires.
      chkCzyAmortyzowany_CheckedChanged(null, null);

      // Must run after InitializeComponent, which creates the "Value" bindings. Each time a share
      // is transferred through binding, the last share is re-balanced and the amounts are
      // recomputed.
      this.valUdzial1.DataBindings["Value"].BindingComplete += new BindingCompleteEventHandler(valUdzial_BindingComplete);
      this.valUdzial2.DataBindings["Value"].BindingComplete += new BindingCompleteEventHandler(valUdzial_BindingComplete);
      this.valUdzial3.DataBindings["Value"].BindingComplete += new BindingCompleteEventHandler(valUdzial_BindingComplete);
      this.valUdzial4.DataBindings["Value"].BindingComplete += new BindingCompleteEventHandler(valUdzial_BindingComplete);
      this.valUdzial5.DataBindings["Value"].BindingComplete += new BindingCompleteEventHandler(valUdzial_BindingComplete);
    }

    void valUdzial_BindingComplete(object sender, BindingCompleteEventArgs e)
    {
      UstawOstatniUdzial();
      UstawOdpisy();
    }

    /// <summary>
    /// Przelicz odpis amortyzacriy
    /// </summary>
    private void UstalOdpis()
    {
      var ptr = this.ParentTransaction.Get<IPersistence>();

      // Assumes Record is a non-null SrodekTrwaly; the total is computed for the current date.
      this.odpisRazem = (this.Record as SrodekTrwaly).UstalOdpis(ptr, DateTime.Now);      

      // Enabling is refreshed first because UstawOstatniUdzial and the split depend on which rows
      // are in use.
      this.UstawDostepnoscMPK();
      this.UstawDostepnoscMPKUdzial();
      this.UstawOdpisy();
    }

    protected override void OnLoad(EventArgs e)
    {
      if (this.DesignMode == false)
      {
        #region busy

        // A short-lived transaction used only to read the KST list.
        using (var tx = Services.BeginTransaction())
        using (var ptr = tx.Get<IPersistence>())
        {
          this.sourceKST.DataSource = ptr.GetAll<KST>();
        }

        // Installing the dictionaries can change combo selections; the guard keeps those events
        // from writing shares into the record.
        this.zmiana = true;
        Voc<MPK, MPKBrowser>.Install(this.cbMPK1);
        Voc<MPK, MPKBrowser>.Install(this.cbMPK2);
        Voc<MPK, MPKBrowser>.Install(this.cbMPK3);
        Voc<MPK, MPKBrowser>.Install(this.cbMPK4);
        Voc<MPK, MPKBrowser>.Install(this.cbMPK5);
        
        Voc<Grupa, GrupaBrowser>.Install(this.cbGrupa);

        this.zmiana = false;
        #endregion

        #region ustawienie wartość slownika KST z powiązanego rekordu

        // A record with no KST gets an empty selection, so the combo does not show the first list
        // entry instead.
        if (this.Record != null && (this.Record as SrodekTrwaly).KST == null)
        {
          this.cbKST.SelectedIndex = -1;
        }
        #endregion
      }

      base.OnLoad(e);

      // With the depreciation module on, the parameters tab is moved to position 1. Without it,
      // the plan tab is removed and plan generation is hidden.
      if (DB.Modules.Current.Amortyzacja)
      {
        this.tabControl1.TabPages.Remove(this.tpParametryAmortyzacji);
        this.tabControl1.TabPages.Insert(1, this.tpParametryAmortyzacji);
      }
      else
      {
        this.tabControl1.TabPages.Remove(this.tpPlanAmortyzacji);
        this.btnGeneruj.Visible = false;
      }

      if (this.DesignMode == false)
      {
        // Runs after base.OnLoad so the record is bound and the MPK combos show its values.
        this.UstalOdpis();        
      }     
    }

    protected override void OnModelChanged(DB.SrodekTrwaly previousRecord)
    {
      base.OnModelChanged(previousRecord);

      // Both browsers list rows belonging to the current record in the form's transaction; they
      // are re-pointed whenever the record changes.
      this.planAmortyzacjiBrowser.Transaction = this.ParentTransaction;
      this.planAmortyzacjiBrowser.ParentRecord = this.Record;

      this.zmianaWartosciBrowser.Transaction = this.ParentTransaction;
      this.zmianaWartosciBrowser.ParentRecord = this.Record;
    }

    private void btnGeneruj_Click(object sender, EventArgs e)
    {
      using (var ptr = this.ParentTransaction.Get<IPersistence>())
      {
        // The calculation gets the same persistence object the form uses, so the plan it writes
        // belongs to the form's transaction.
        var kalkulacja = ServicesHelper.Create<Kalkulacja>();
        kalkulacja.p = ptr;
        try
        {
          kalkulacja.Przelicz(this.Record as SrodekTrwaly);
        }
        catch (KalkulacjaException ex)
        {
          // On a calculation error the message is shown as a warning and the method returns. The
          // split and the plan tab are then left as they were.
          Services.Get<IGUI>().MessageBox(ex.Message, System.Windows.Forms.MessageBoxIcon.Warning);
          return;
        }

        this.UstalOdpis();
      }

      // Re-assigning ParentRecord reloads the plan browser with the freshly generated rows before
      // its tab is shown.
      this.planAmortyzacjiBrowser.ParentRecord = this.Record;
      this.tabControl1.SelectedTab = this.tpPlanAmortyzacji;
    }

    private void chkCzyAmortyzowany_CheckedChanged(object sender, EventArgs e)
    {
      this.cbRodzajAmortyzacji.Enabled = this.chkCzyAmortyzowany.Checked;
      this.txtStopa.Enabled = this.chkCzyAmortyzowany.Checked;
      this.txtMnoznik.Enabled = this.chkCzyAmortyzowany.Checked;
    }

    /// <summary>
    /// Dopisywanie stawki z KŚT
    /// </summary>
    private void cbKST_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Copies the KST rate only when there is a record, Stopa is empty or was itself copied from
      // KST, and an entry is selected. Example: Stopa is null and a KST with rate 10 is picked, so
      // Stopa becomes 10. Picking another KST overwrites it, but after the user types a rate, KST
      // changes leave it.
      if (this.Record == null)
        return;

      if ((this.Record as SrodekTrwaly).Stopa != null && stawkaPrzepisana == false)
        return;

      if (this.cbKST.SelectedItem == null)
        return;

      (this.Record as SrodekTrwaly).Stopa = (this.cbKST.SelectedItem as KST).Stawka;
      // Setting Text fires txtStopa_TextChanged, which clears the flag, so the flag must be set
      // after this line.
      this.txtStopa.Text = (this.cbKST.SelectedItem as KST).Stawka.ToString();
      stawkaPrzepisana = true;
    }

    private void txtStopa_TextChanged(object sender, EventArgs e)
    {
      stawkaPrzepisana = false;
    }

    private void cbKST_KeyUp(object sender, KeyEventArgs e)
    {
      // F2 opens the KST dictionary, then reloads the list in a new transaction. If an entry was
      // returned, it is selected.
      if (e.KeyCode == Keys.F2)
      {
        var kstItem = Voc<KST, KSTBrowser>.Show();

        using (var tx = Services.BeginTransaction())
        using (var ptr = tx.Get<IPersistence>())
        {
          this.sourceKST.DataSource = ptr.GetAll<KST>();
        }

        if (kstItem != null)
          this.cbKST.SelectedItem = kstItem;
      }
    }

    /// <summary>
    /// The rows fill in order: row n+1 is enabled only when row n has a selection. Example: MPK1
    /// and MPK2 chosen enables cbMPK3, while 4 and 5 stay disabled.
    /// </summary>
    private void UstawDostepnoscMPK()
    {
      this.cbMPK1.Enabled = true;
      this.cbMPK2.Enabled = this.cbMPK1.SelectedIndex >= 0;
      this.cbMPK3.Enabled = this.cbMPK2.SelectedIndex >= 0;
      this.cbMPK4.Enabled = this.cbMPK3.SelectedIndex >= 0;
      this.cbMPK5.Enabled = this.cbMPK4.SelectedIndex >= 0;
    }

    /// <summary>
    /// The share of row n is editable only when row n+1 is chosen, so the last row in use always
    /// has a disabled, computed share. Row 5 is never editable.
    /// </summary>
    private void UstawDostepnoscMPKUdzial()
    {
      this.valUdzial1.Enabled = this.cbMPK2.SelectedIndex >= 0;
      this.valUdzial2.Enabled = this.cbMPK3.SelectedIndex >= 0;
      this.valUdzial3.Enabled = this.cbMPK4.SelectedIndex >= 0;
      this.valUdzial4.Enabled = this.cbMPK5.SelectedIndex >= 0;
      this.valUdzial5.Enabled = false;
    }

    /// <summary>
    /// Ustawia ostatni udzial zeby bilansowal sie do 100%
    /// </summary>
    private void UstawOstatniUdzial()
    {
      if (zmiana == true)
        return;

      zmiana = true;
      try
      {
        var kst = this.Record as SrodekTrwaly;

        if (kst == null)
          return;

        if (cbMPK1.SelectedIndex >= 0 && valUdzial1.Enabled == false)
          kst.MPKUdzial1 = 100;

        if (cbMPK2.SelectedIndex >= 0 && valUdzial2.Enabled == false)
          kst.MPKUdzial2 = (double)(100 - valUdzial1.Value);

        if (cbMPK3.SelectedIndex >= 0 && valUdzial3.Enabled == false)
          kst.MPKUdzial3 = (double)(100 - valUdzial1.Value - valUdzial2.Value);

        if (cbMPK4.SelectedIndex >= 0 && valUdzial4.Enabled == false)
          kst.MPKUdzial4 = (double)(100 - valUdzial1.Value - valUdzial2.Value - valUdzial3.Value);

        if (cbMPK5.SelectedIndex >= 0 && valUdzial5.Enabled == false)
          kst.MPKUdzial5 = (double)(100 - valUdzial1.Value - valUdzial2.Value - valUdzial3.Value - valUdzial4.Value);
      }
      finally
      {
        // Released in finally so the early return on a missing record does not leave the guard
        // stuck.
        zmiana = false;
      }
    }

    private void cbMPK1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Enabling is re-derived before re-balancing, because UstawOstatniUdzial reads the spinners'
      // Enabled state. The WN and MA accounts of the chosen MPK are then shown, or cleared when
      // nothing is selected.
      this.UstawDostepnoscMPK();
      this.UstawDostepnoscMPKUdzial();
      this.UstawOstatniUdzial();

      if (this.cbMPK1.SelectedIndex == -1)
      {
        this.txtWN1.Text = "";
        this.txtMA1.Text = "";
        return;
      }

      var mpk = cbMPK1.SelectedItem as MPK;

      this.txtWN1.Text = mpk.KontoWN;
      this.txtMA1.Text = mpk.KontoMA;
    }

    private void cbMPK2_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UstawDostepnoscMPK();
      this.UstawDostepnoscMPKUdzial();
      this.UstawOstatniUdzial();

      if (this.cbMPK2.SelectedIndex == -1)
      {
        this.txtWN2.Text = "";
        this.txtMA2.Text = "";
        return;
      }

      var mpk = cbMPK2.SelectedItem as MPK;

      this.txtWN2.Text = mpk.KontoWN;
      this.txtMA2.Text = mpk.KontoMA;      
    }

    private void cbMPK3_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UstawDostepnoscMPK();
      this.UstawDostepnoscMPKUdzial();
      this.UstawOstatniUdzial();

      if (this.cbMPK3.SelectedIndex == -1)
      {
        this.txtWN3.Text = "";
        this.txtMA3.Text = "";
        return;
      }

      var mpk = cbMPK3.SelectedItem as MPK;

      this.txtWN3.Text = mpk.KontoWN;
      this.txtMA3.Text = mpk.KontoMA;
    }

    private void cbMPK4_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UstawDostepnoscMPK();
      this.UstawDostepnoscMPKUdzial();
      this.UstawOstatniUdzial();

      if (this.cbMPK4.SelectedIndex == -1)
      {
        this.txtWN4.Text = "";
        this.txtMA4.Text = "";
        return;
      }

      var mpk = cbMPK4.SelectedItem as MPK;

      this.txtWN4.Text = mpk.KontoWN;
      this.txtMA4.Text = mpk.KontoMA;
    }

    private void cbMPK5_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.UstawDostepnoscMPK();
      this.UstawDostepnoscMPKUdzial();
      this.UstawOstatniUdzial();

      if (this.cbMPK5.SelectedIndex == -1)
      {
        this.txtWN5.Text = "";
        this.txtMA5.Text = "";
        return;
      }

      var mpk = cbMPK5.SelectedItem as MPK;

      this.txtWN5.Text = mpk.KontoWN;
      this.txtMA5.Text = mpk.KontoMA;
    }

    /// <summary>
    /// Each row gets odpisRazem × share / 100, rounded to two places with halves away from zero.
    /// The highest row with an MPK is then replaced by the remainder, so the shown amounts add up
    /// exactly to the total. Example: a total of 100.00 and three shares of 33.3333 give 33.33,
    /// 33.33 and 34.33 − 0.99 = 33.34. If only row 1 is used, it gets the whole total regardless of
    /// its share.
    /// </summary>
    private void UstawOdpisy()
    {
      var record = this.Record as SrodekTrwaly;

      var txtUstawienieMPK1 = Decimal.Round(odpisRazem * (decimal)record.MPKUdzial1 / 100, 2, MidpointRounding.AwayFromZero);
      var txtUstawienieMPK2 = Decimal.Round(odpisRazem * (decimal)record.MPKUdzial2 / 100, 2, MidpointRounding.AwayFromZero);
      var txtUstawienieMPK3 = Decimal.Round(odpisRazem * (decimal)record.MPKUdzial3 / 100, 2, MidpointRounding.AwayFromZero);
      var txtUstawienieMPK4 = Decimal.Round(odpisRazem * (decimal)record.MPKUdzial4 / 100, 2, MidpointRounding.AwayFromZero);
      var txtUstawienieMPK5 = Decimal.Round(odpisRazem * (decimal)record.MPKUdzial5 / 100, 2, MidpointRounding.AwayFromZero);
      
      if (record.MPK5 != null)
        txtUstawienieMPK5 = odpisRazem - txtUstawienieMPK4 - txtUstawienieMPK3 - txtUstawienieMPK2 - txtUstawienieMPK1;
      else if (record.MPK4 != null)
        txtUstawienieMPK4 = odpisRazem - txtUstawienieMPK3 - txtUstawienieMPK2 - txtUstawienieMPK1;
      else if (record.MPK3 != null)
        txtUstawienieMPK3 = odpisRazem - txtUstawienieMPK2 - txtUstawienieMPK1;
      else if (record.MPK2 != null)
        txtUstawienieMPK2 = odpisRazem - txtUstawienieMPK1;
      else
        txtUstawienieMPK1 = odpisRazem;

      // Two decimals with group separators, following the current culture.
      this.txtOdpis1.Text = txtUstawienieMPK1.ToString("#,##0.00");
      this.txtOdpis2.Text = txtUstawienieMPK2.ToString("#,##0.00");
      this.txtOdpis3.Text = txtUstawienieMPK3.ToString("#,##0.00");
      this.txtOdpis4.Text = txtUstawienieMPK4.ToString("#,##0.00");
      this.txtOdpis5.Text = txtUstawienieMPK5.ToString("#,##0.00");
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.tpParametryAmortyzacji = new System.Windows.Forms.TabPage();
            this.textBoxAktualne = new System.Windows.Forms.TextBox();
            this.labelAktualne = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.hintTextBox1 = new Dorvetec.GUI.HintTextBox();
            this.labelOT = new System.Windows.Forms.Label();
            this.txtDokumentZakupu = new System.Windows.Forms.TextBox();
            this.labelDostawca = new System.Windows.Forms.Label();
            this.labelUmorzenie = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.dtDataPrzyjecia = new Dorvetec.GUI.NullableDateTimePicker();
            this.txtUmorzenie = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtDokumentLT = new Dorvetec.GUI.HintTextBox();
            this.dtDataLikwidacji = new Dorvetec.GUI.NullableDateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.btnGeneruj = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOdpis5 = new System.Windows.Forms.TextBox();
            this.txtMA5 = new System.Windows.Forms.TextBox();
            this.txtWN5 = new System.Windows.Forms.TextBox();
            this.valUdzial5 = new System.Windows.Forms.NumericUpDown();
            this.cbMPK5 = new System.Windows.Forms.ComboBox();
            this.txtOdpis4 = new System.Windows.Forms.TextBox();
            this.txtMA4 = new System.Windows.Forms.TextBox();
            this.txtWN4 = new System.Windows.Forms.TextBox();
            this.valUdzial4 = new System.Windows.Forms.NumericUpDown();
            this.cbMPK4 = new System.Windows.Forms.ComboBox();
            this.txtOdpis3 = new System.Windows.Forms.TextBox();
            this.txtMA3 = new System.Windows.Forms.TextBox();
            this.txtWN3 = new System.Windows.Forms.TextBox();
            this.valUdzial3 = new System.Windows.Forms.NumericUpDown();
            this.cbMPK3 = new System.Windows.Forms.ComboBox();
            this.txtOdpis2 = new System.Windows.Forms.TextBox();
            this.txtMA2 = new System.Windows.Forms.TextBox();
            this.txtWN2 = new System.Windows.Forms.TextBox();
            this.valUdzial2 = new System.Windows.Forms.NumericUpDown();
            this.cbMPK2 = new System.Windows.Forms.ComboBox();
            this.txtOdpis1 = new System.Windows.Forms.TextBox();
            this.txtMA1 = new System.Windows.Forms.TextBox();
            this.txtWN1 = new System.Windows.Forms.TextBox();
            this.valUdzial1 = new System.Windows.Forms.NumericUpDown();
            this.cbMPK1 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbGrupa = new System.Windows.Forms.ComboBox();
            this.sourceGrupa = new System.Windows.Forms.BindingSource(this.components);
            this.cbKST = new System.Windows.Forms.ComboBox();
            this.sourceKST = new System.Windows.Forms.BindingSource(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbRodzajAmortyzacji = new System.Windows.Forms.ComboBox();
            this.chkCzyAmortyzowany = new System.Windows.Forms.CheckBox();
            this.txtMnoznik = new System.Windows.Forms.TextBox();
            this.txtStopa = new Dorvetec.GUI.HintTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tpPlanAmortyzacji = new System.Windows.Forms.TabPage();
            this.planAmortyzacjiBrowser = new Inwentaryzacja.Amortyzacja.PlanAmortyzacjiBrowser();
            this.tpZmianyWartosci = new System.Windows.Forms.TabPage();
            this.zmianaWartosciBrowser = new Inwentaryzacja.Amortyzacja.ZmianaWartosciBrowser();
            this.tabControl1.SuspendLayout();
            this.tpOpis.SuspendLayout();
            this.tpHistoria.SuspendLayout();
            this.tpZestaw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tpParametryAmortyzacji.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceGrupa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceKST)).BeginInit();
            this.tpPlanAmortyzacji.SuspendLayout();
            this.tpZmianyWartosci.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpParametryAmortyzacji);
            this.tabControl1.Controls.Add(this.tpZmianyWartosci);
            this.tabControl1.Controls.Add(this.tpPlanAmortyzacji);
            this.tabControl1.Size = new System.Drawing.Size(674, 388);
            this.tabControl1.Controls.SetChildIndex(this.tpPliki, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpZestaw, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpPlanAmortyzacji, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpZmianyWartosci, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpParametryAmortyzacji, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpHistoria, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpDodatkowe, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpOpis, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpOdczyty, 0);
            this.tabControl1.Controls.SetChildIndex(this.tpPodstawowe, 0);
            // 
            // tpPodstawowe
            // 
            this.tpPodstawowe.Size = new System.Drawing.Size(666, 362);
            // 
            // tpDodatkowe
            // 
            this.tpDodatkowe.Size = new System.Drawing.Size(666, 362);
            // 
            // tpOpis
            // 
            this.tpOpis.Size = new System.Drawing.Size(666, 362);
            // 
            // rtbOpis
            // 
            this.rtbOpis.Size = new System.Drawing.Size(666, 362);
            this.rtbOpis.Tag = "Opis";
            // 
            // tpOdczyty
            // 
            this.tpOdczyty.Size = new System.Drawing.Size(666, 362);
            // 
            // tpHistoria
            // 
            this.tpHistoria.Size = new System.Drawing.Size(666, 362);
            // 
            // srodekTrwalyZmianaBrowser1
            // 
            this.srodekTrwalyZmianaBrowser1.Size = new System.Drawing.Size(666, 362);
            // 
            // tpZestaw
            // 
            this.tpZestaw.Size = new System.Drawing.Size(666, 362);
            // 
            // tpPliki
            // 
            this.tpPliki.Size = new System.Drawing.Size(666, 362);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(93, 402);
            this.btnAnuluj.TabIndex = 10001;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 402);
            this.btnOk.TabIndex = 10000;
            // 
            // tpParametryAmortyzacji
            // 
            this.tpParametryAmortyzacji.Controls.Add(this.textBoxAktualne);
            this.tpParametryAmortyzacji.Controls.Add(this.labelAktualne);
            this.tpParametryAmortyzacji.Controls.Add(this.groupBox4);
            this.tpParametryAmortyzacji.Controls.Add(this.groupBox2);
            this.tpParametryAmortyzacji.Controls.Add(this.btnGeneruj);
            this.tpParametryAmortyzacji.Controls.Add(this.groupBox3);
            this.tpParametryAmortyzacji.Controls.Add(this.groupBox1);
            this.tpParametryAmortyzacji.Location = new System.Drawing.Point(4, 22);
            this.tpParametryAmortyzacji.Name = "tpParametryAmortyzacji";
            this.tpParametryAmortyzacji.Padding = new System.Windows.Forms.Padding(3);
            this.tpParametryAmortyzacji.Size = new System.Drawing.Size(666, 362);
            this.tpParametryAmortyzacji.TabIndex = 5;
            this.tpParametryAmortyzacji.Text = "Parametry amortyzacji";
            this.tpParametryAmortyzacji.UseVisualStyleBackColor = true;
            // 
            // textBoxAktualne
            // 
            this.textBoxAktualne.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "UmorzenieBiezace", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.textBoxAktualne.Location = new System.Drawing.Point(472, 269);
            this.textBoxAktualne.Name = "textBoxAktualne";
            this.textBoxAktualne.ReadOnly = true;
            this.textBoxAktualne.Size = new System.Drawing.Size(188, 20);
            this.textBoxAktualne.TabIndex = 46;
            this.textBoxAktualne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAktualne
            // 
            this.labelAktualne.AutoSize = true;
            this.labelAktualne.Location = new System.Drawing.Point(366, 272);
            this.labelAktualne.Name = "labelAktualne";
            this.labelAktualne.Size = new System.Drawing.Size(100, 13);
            this.labelAktualne.TabIndex = 45;
            this.labelAktualne.Text = "Aktualne umorzenie";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.hintTextBox1);
            this.groupBox4.Controls.Add(this.labelOT);
            this.groupBox4.Controls.Add(this.txtDokumentZakupu);
            this.groupBox4.Controls.Add(this.labelDostawca);
            this.groupBox4.Controls.Add(this.labelUmorzenie);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.textBox1);
            this.groupBox4.Controls.Add(this.dtDataPrzyjecia);
            this.groupBox4.Controls.Add(this.txtUmorzenie);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Location = new System.Drawing.Point(0, 176);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(360, 180);
            this.groupBox4.TabIndex = 44;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Przyjęcie";
            // 
            // hintTextBox1
            // 
            this.hintTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hintTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "NumerOT", true));
            this.hintTextBox1.HintText = "Zostanie uzupełniony automatycznie przy wydruku OT";
            this.hintTextBox1.Location = new System.Drawing.Point(133, 19);
            this.hintTextBox1.Name = "hintTextBox1";
            this.hintTextBox1.Size = new System.Drawing.Size(221, 20);
            this.hintTextBox1.TabIndex = 0;
            // 
            // labelOT
            // 
            this.labelOT.AutoSize = true;
            this.labelOT.Location = new System.Drawing.Point(71, 22);
            this.labelOT.Name = "labelOT";
            this.labelOT.Size = new System.Drawing.Size(56, 13);
            this.labelOT.TabIndex = 32;
            this.labelOT.Text = "Numer OT";
            // 
            // txtDokumentZakupu
            // 
            this.txtDokumentZakupu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDokumentZakupu.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "DokumentZakupu", true));
            this.txtDokumentZakupu.Location = new System.Drawing.Point(133, 71);
            this.txtDokumentZakupu.Name = "txtDokumentZakupu";
            this.txtDokumentZakupu.Size = new System.Drawing.Size(221, 20);
            this.txtDokumentZakupu.TabIndex = 2;
            // 
            // labelDostawca
            // 
            this.labelDostawca.AutoSize = true;
            this.labelDostawca.Location = new System.Drawing.Point(72, 126);
            this.labelDostawca.Name = "labelDostawca";
            this.labelDostawca.Size = new System.Drawing.Size(55, 13);
            this.labelDostawca.TabIndex = 40;
            this.labelDostawca.Text = "Dostawca";
            // 
            // labelUmorzenie
            // 
            this.labelUmorzenie.AutoSize = true;
            this.labelUmorzenie.Location = new System.Drawing.Point(9, 100);
            this.labelUmorzenie.Name = "labelUmorzenie";
            this.labelUmorzenie.Size = new System.Drawing.Size(118, 13);
            this.labelUmorzenie.TabIndex = 41;
            this.labelUmorzenie.Text = "Umorzenie początkowe";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(33, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(94, 13);
            this.label18.TabIndex = 41;
            this.label18.Text = "Dokument zakupu";
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Dostawca", true));
            this.textBox1.Location = new System.Drawing.Point(133, 123);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(221, 47);
            this.textBox1.TabIndex = 4;
            // 
            // dtDataPrzyjecia
            // 
            this.dtDataPrzyjecia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtDataPrzyjecia.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", this.source, "DataPrzyjecia", true));
            this.dtDataPrzyjecia.Location = new System.Drawing.Point(133, 45);
            this.dtDataPrzyjecia.Name = "dtDataPrzyjecia";
            this.dtDataPrzyjecia.Size = new System.Drawing.Size(221, 20);
            this.dtDataPrzyjecia.TabIndex = 1;
            // 
            // txtUmorzenie
            // 
            this.txtUmorzenie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUmorzenie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "UmorzeniePoczatkowe", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.txtUmorzenie.Location = new System.Drawing.Point(133, 97);
            this.txtUmorzenie.Name = "txtUmorzenie";
            this.txtUmorzenie.Size = new System.Drawing.Size(221, 20);
            this.txtUmorzenie.TabIndex = 3;
            this.txtUmorzenie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(53, 49);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 13);
            this.label20.TabIndex = 34;
            this.label20.Text = "Data przyjęcia";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.txtDokumentLT);
            this.groupBox2.Controls.Add(this.dtDataLikwidacji);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Location = new System.Drawing.Point(366, 176);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(294, 87);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Likwidacja";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(27, 45);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 13);
            this.label21.TabIndex = 37;
            this.label21.Text = "Numer LT";
            // 
            // txtDokumentLT
            // 
            this.txtDokumentLT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDokumentLT.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "NumerLT", true));
            this.txtDokumentLT.HintText = "Zostanie uzupełniony automatycznie przy wydruku LT";
            this.txtDokumentLT.Location = new System.Drawing.Point(87, 43);
            this.txtDokumentLT.Name = "txtDokumentLT";
            this.txtDokumentLT.Size = new System.Drawing.Size(189, 20);
            this.txtDokumentLT.TabIndex = 35;
            // 
            // dtDataLikwidacji
            // 
            this.dtDataLikwidacji.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtDataLikwidacji.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", this.source, "DataLikwidacji", true));
            this.dtDataLikwidacji.Location = new System.Drawing.Point(87, 17);
            this.dtDataLikwidacji.Name = "dtDataLikwidacji";
            this.dtDataLikwidacji.Size = new System.Drawing.Size(189, 20);
            this.dtDataLikwidacji.TabIndex = 36;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 21);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 13);
            this.label22.TabIndex = 38;
            this.label22.Text = "Data LT/PT";
            // 
            // btnGeneruj
            // 
            this.btnGeneruj.Location = new System.Drawing.Point(366, 331);
            this.btnGeneruj.Name = "btnGeneruj";
            this.btnGeneruj.Size = new System.Drawing.Size(118, 25);
            this.btnGeneruj.TabIndex = 8;
            this.btnGeneruj.Text = "Generuj plan";
            this.btnGeneruj.UseVisualStyleBackColor = true;
            this.btnGeneruj.Click += new System.EventHandler(this.btnGeneruj_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtOdpis5);
            this.groupBox3.Controls.Add(this.txtMA5);
            this.groupBox3.Controls.Add(this.txtWN5);
            this.groupBox3.Controls.Add(this.valUdzial5);
            this.groupBox3.Controls.Add(this.cbMPK5);
            this.groupBox3.Controls.Add(this.txtOdpis4);
            this.groupBox3.Controls.Add(this.txtMA4);
            this.groupBox3.Controls.Add(this.txtWN4);
            this.groupBox3.Controls.Add(this.valUdzial4);
            this.groupBox3.Controls.Add(this.cbMPK4);
            this.groupBox3.Controls.Add(this.txtOdpis3);
            this.groupBox3.Controls.Add(this.txtMA3);
            this.groupBox3.Controls.Add(this.txtWN3);
            this.groupBox3.Controls.Add(this.valUdzial3);
            this.groupBox3.Controls.Add(this.cbMPK3);
            this.groupBox3.Controls.Add(this.txtOdpis2);
            this.groupBox3.Controls.Add(this.txtMA2);
            this.groupBox3.Controls.Add(this.txtWN2);
            this.groupBox3.Controls.Add(this.valUdzial2);
            this.groupBox3.Controls.Add(this.cbMPK2);
            this.groupBox3.Controls.Add(this.txtOdpis1);
            this.groupBox3.Controls.Add(this.txtMA1);
            this.groupBox3.Controls.Add(this.txtWN1);
            this.groupBox3.Controls.Add(this.valUdzial1);
            this.groupBox3.Controls.Add(this.cbMPK1);
            this.groupBox3.Location = new System.Drawing.Point(241, 1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(419, 173);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Miejsca powstawania kosztów";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(6, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(122, 13);
            this.label7.TabIndex = 52;
            this.label7.Text = "Symbol MPK";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(344, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Odpis";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOdpis5
            // 
            this.txtOdpis5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOdpis5.Location = new System.Drawing.Point(347, 144);
            this.txtOdpis5.Name = "txtOdpis5";
            this.txtOdpis5.ReadOnly = true;
            this.txtOdpis5.Size = new System.Drawing.Size(63, 20);
            this.txtOdpis5.TabIndex = 47;
            // 
            // txtMA5
            // 
            this.txtMA5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMA5.Location = new System.Drawing.Point(278, 144);
            this.txtMA5.Name = "txtMA5";
            this.txtMA5.ReadOnly = true;
            this.txtMA5.Size = new System.Drawing.Size(63, 20);
            this.txtMA5.TabIndex = 46;
            // 
            // txtWN5
            // 
            this.txtWN5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWN5.Location = new System.Drawing.Point(209, 144);
            this.txtWN5.Name = "txtWN5";
            this.txtWN5.ReadOnly = true;
            this.txtWN5.Size = new System.Drawing.Size(63, 20);
            this.txtWN5.TabIndex = 45;
            // 
            // valUdzial5
            // 
            this.valUdzial5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.valUdzial5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.source, "MPKUdzial5", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valUdzial5.DecimalPlaces = 4;
            this.valUdzial5.Location = new System.Drawing.Point(137, 144);
            this.valUdzial5.Name = "valUdzial5";
            this.valUdzial5.Size = new System.Drawing.Size(66, 20);
            this.valUdzial5.TabIndex = 44;
            this.valUdzial5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbMPK5
            // 
            this.cbMPK5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMPK5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbMPK5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMPK5.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "MPK5", true));
            this.cbMPK5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMPK5.FormattingEnabled = true;
            this.cbMPK5.Location = new System.Drawing.Point(6, 144);
            this.cbMPK5.Name = "cbMPK5";
            this.cbMPK5.Size = new System.Drawing.Size(122, 21);
            this.cbMPK5.TabIndex = 43;
            this.cbMPK5.SelectedIndexChanged += new System.EventHandler(this.cbMPK5_SelectedIndexChanged);
            // 
            // txtOdpis4
            // 
            this.txtOdpis4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOdpis4.Location = new System.Drawing.Point(347, 117);
            this.txtOdpis4.Name = "txtOdpis4";
            this.txtOdpis4.ReadOnly = true;
            this.txtOdpis4.Size = new System.Drawing.Size(63, 20);
            this.txtOdpis4.TabIndex = 42;
            // 
            // txtMA4
            // 
            this.txtMA4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMA4.Location = new System.Drawing.Point(278, 117);
            this.txtMA4.Name = "txtMA4";
            this.txtMA4.ReadOnly = true;
            this.txtMA4.Size = new System.Drawing.Size(63, 20);
            this.txtMA4.TabIndex = 41;
            // 
            // txtWN4
            // 
            this.txtWN4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWN4.Location = new System.Drawing.Point(209, 117);
            this.txtWN4.Name = "txtWN4";
            this.txtWN4.ReadOnly = true;
            this.txtWN4.Size = new System.Drawing.Size(63, 20);
            this.txtWN4.TabIndex = 40;
            // 
            // valUdzial4
            // 
            this.valUdzial4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.valUdzial4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.source, "MPKUdzial4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valUdzial4.DecimalPlaces = 4;
            this.valUdzial4.Location = new System.Drawing.Point(137, 117);
            this.valUdzial4.Name = "valUdzial4";
            this.valUdzial4.Size = new System.Drawing.Size(66, 20);
            this.valUdzial4.TabIndex = 39;
            this.valUdzial4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbMPK4
            // 
            this.cbMPK4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMPK4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbMPK4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMPK4.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "MPK4", true));
            this.cbMPK4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMPK4.FormattingEnabled = true;
            this.cbMPK4.Location = new System.Drawing.Point(6, 117);
            this.cbMPK4.Name = "cbMPK4";
            this.cbMPK4.Size = new System.Drawing.Size(122, 21);
            this.cbMPK4.TabIndex = 38;
            this.cbMPK4.SelectedIndexChanged += new System.EventHandler(this.cbMPK4_SelectedIndexChanged);
            // 
            // txtOdpis3
            // 
            this.txtOdpis3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOdpis3.Location = new System.Drawing.Point(347, 90);
            this.txtOdpis3.Name = "txtOdpis3";
            this.txtOdpis3.ReadOnly = true;
            this.txtOdpis3.Size = new System.Drawing.Size(63, 20);
            this.txtOdpis3.TabIndex = 37;
            // 
            // txtMA3
            // 
            this.txtMA3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMA3.Location = new System.Drawing.Point(278, 90);
            this.txtMA3.Name = "txtMA3";
            this.txtMA3.ReadOnly = true;
            this.txtMA3.Size = new System.Drawing.Size(63, 20);
            this.txtMA3.TabIndex = 36;
            // 
            // txtWN3
            // 
            this.txtWN3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWN3.Location = new System.Drawing.Point(209, 90);
            this.txtWN3.Name = "txtWN3";
            this.txtWN3.ReadOnly = true;
            this.txtWN3.Size = new System.Drawing.Size(63, 20);
            this.txtWN3.TabIndex = 35;
            // 
            // valUdzial3
            // 
            this.valUdzial3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.valUdzial3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.source, "MPKUdzial3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valUdzial3.DecimalPlaces = 4;
            this.valUdzial3.Location = new System.Drawing.Point(137, 90);
            this.valUdzial3.Name = "valUdzial3";
            this.valUdzial3.Size = new System.Drawing.Size(66, 20);
            this.valUdzial3.TabIndex = 34;
            this.valUdzial3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbMPK3
            // 
            this.cbMPK3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMPK3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbMPK3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMPK3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "MPK3", true));
            this.cbMPK3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMPK3.FormattingEnabled = true;
            this.cbMPK3.Location = new System.Drawing.Point(6, 90);
            this.cbMPK3.Name = "cbMPK3";
            this.cbMPK3.Size = new System.Drawing.Size(122, 21);
            this.cbMPK3.TabIndex = 33;
            this.cbMPK3.SelectedIndexChanged += new System.EventHandler(this.cbMPK3_SelectedIndexChanged);
            // 
            // txtOdpis2
            // 
            this.txtOdpis2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOdpis2.Location = new System.Drawing.Point(347, 63);
            this.txtOdpis2.Name = "txtOdpis2";
            this.txtOdpis2.ReadOnly = true;
            this.txtOdpis2.Size = new System.Drawing.Size(63, 20);
            this.txtOdpis2.TabIndex = 32;
            // 
            // txtMA2
            // 
            this.txtMA2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMA2.Location = new System.Drawing.Point(278, 63);
            this.txtMA2.Name = "txtMA2";
            this.txtMA2.ReadOnly = true;
            this.txtMA2.Size = new System.Drawing.Size(63, 20);
            this.txtMA2.TabIndex = 31;
            // 
            // txtWN2
            // 
            this.txtWN2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWN2.Location = new System.Drawing.Point(209, 63);
            this.txtWN2.Name = "txtWN2";
            this.txtWN2.ReadOnly = true;
            this.txtWN2.Size = new System.Drawing.Size(63, 20);
            this.txtWN2.TabIndex = 30;
            // 
            // valUdzial2
            // 
            this.valUdzial2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.valUdzial2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.source, "MPKUdzial2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valUdzial2.DecimalPlaces = 4;
            this.valUdzial2.Location = new System.Drawing.Point(137, 63);
            this.valUdzial2.Name = "valUdzial2";
            this.valUdzial2.Size = new System.Drawing.Size(66, 20);
            this.valUdzial2.TabIndex = 29;
            this.valUdzial2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbMPK2
            // 
            this.cbMPK2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMPK2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbMPK2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMPK2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "MPK2", true));
            this.cbMPK2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMPK2.FormattingEnabled = true;
            this.cbMPK2.Location = new System.Drawing.Point(6, 63);
            this.cbMPK2.Name = "cbMPK2";
            this.cbMPK2.Size = new System.Drawing.Size(122, 21);
            this.cbMPK2.TabIndex = 28;
            this.cbMPK2.SelectedIndexChanged += new System.EventHandler(this.cbMPK2_SelectedIndexChanged);
            // 
            // txtOdpis1
            // 
            this.txtOdpis1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOdpis1.Location = new System.Drawing.Point(347, 36);
            this.txtOdpis1.Name = "txtOdpis1";
            this.txtOdpis1.ReadOnly = true;
            this.txtOdpis1.Size = new System.Drawing.Size(63, 20);
            this.txtOdpis1.TabIndex = 27;
            // 
            // txtMA1
            // 
            this.txtMA1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMA1.Location = new System.Drawing.Point(278, 36);
            this.txtMA1.Name = "txtMA1";
            this.txtMA1.ReadOnly = true;
            this.txtMA1.Size = new System.Drawing.Size(63, 20);
            this.txtMA1.TabIndex = 26;
            // 
            // txtWN1
            // 
            this.txtWN1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWN1.Location = new System.Drawing.Point(209, 36);
            this.txtWN1.Name = "txtWN1";
            this.txtWN1.ReadOnly = true;
            this.txtWN1.Size = new System.Drawing.Size(63, 20);
            this.txtWN1.TabIndex = 25;
            // 
            // valUdzial1
            // 
            this.valUdzial1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.valUdzial1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.source, "MPKUdzial1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valUdzial1.DecimalPlaces = 4;
            this.valUdzial1.Location = new System.Drawing.Point(137, 36);
            this.valUdzial1.Name = "valUdzial1";
            this.valUdzial1.Size = new System.Drawing.Size(66, 20);
            this.valUdzial1.TabIndex = 20;
            this.valUdzial1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbMPK1
            // 
            this.cbMPK1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMPK1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbMPK1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMPK1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "MPK1", true));
            this.cbMPK1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMPK1.FormattingEnabled = true;
            this.cbMPK1.Location = new System.Drawing.Point(6, 36);
            this.cbMPK1.Name = "cbMPK1";
            this.cbMPK1.Size = new System.Drawing.Size(122, 21);
            this.cbMPK1.TabIndex = 15;
            this.cbMPK1.SelectedIndexChanged += new System.EventHandler(this.cbMPK1_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbGrupa);
            this.groupBox1.Controls.Add(this.cbKST);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cbRodzajAmortyzacji);
            this.groupBox1.Controls.Add(this.chkCzyAmortyzowany);
            this.groupBox1.Controls.Add(this.txtMnoznik);
            this.groupBox1.Controls.Add(this.txtStopa);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 174);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parametry amortyzacji";
            // 
            // cbGrupa
            // 
            this.cbGrupa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGrupa.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbGrupa.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbGrupa.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "Grupa", true));
            this.cbGrupa.DataSource = this.sourceGrupa;
            this.cbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGrupa.FormattingEnabled = true;
            this.cbGrupa.Location = new System.Drawing.Point(64, 96);
            this.cbGrupa.Name = "cbGrupa";
            this.cbGrupa.Size = new System.Drawing.Size(165, 21);
            this.cbGrupa.TabIndex = 14;
            // 
            // sourceGrupa
            // 
            this.sourceGrupa.DataSource = typeof(Grupa);
            // 
            // cbKST
            // 
            this.cbKST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKST.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbKST.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbKST.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "KST", true));
            this.cbKST.DataSource = this.sourceKST;
            this.cbKST.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKST.FormattingEnabled = true;
            this.cbKST.Location = new System.Drawing.Point(64, 69);
            this.cbKST.Name = "cbKST";
            this.cbKST.Size = new System.Drawing.Size(165, 21);
            this.cbKST.TabIndex = 3;
            this.cbKST.SelectedIndexChanged += new System.EventHandler(this.cbKST_SelectedIndexChanged);
            this.cbKST.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbKST_KeyUp);
            // 
            // sourceKST
            // 
            this.sourceKST.DataSource = typeof(KST);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(22, 101);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(36, 13);
            this.label23.TabIndex = 13;
            this.label23.Text = "Grupa";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 152);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 13);
            this.label17.TabIndex = 8;
            this.label17.Text = "Mnożnik";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(23, 126);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 7;
            this.label16.Text = "Stopa";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 45);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Rodzaj";
            // 
            // cbRodzajAmortyzacji
            // 
            this.cbRodzajAmortyzacji.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRodzajAmortyzacji.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "RodzajAmortyzacji", true));
            this.cbRodzajAmortyzacji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRodzajAmortyzacji.FormattingEnabled = true;
            this.cbRodzajAmortyzacji.Location = new System.Drawing.Point(64, 42);
            this.cbRodzajAmortyzacji.Name = "cbRodzajAmortyzacji";
            this.cbRodzajAmortyzacji.Size = new System.Drawing.Size(165, 21);
            this.cbRodzajAmortyzacji.TabIndex = 2;
            // 
            // chkCzyAmortyzowany
            // 
            this.chkCzyAmortyzowany.AutoSize = true;
            this.chkCzyAmortyzowany.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCzyAmortyzowany.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "CzyAmortyzowany", true));
            this.chkCzyAmortyzowany.Location = new System.Drawing.Point(9, 18);
            this.chkCzyAmortyzowany.Name = "chkCzyAmortyzowany";
            this.chkCzyAmortyzowany.Size = new System.Drawing.Size(94, 17);
            this.chkCzyAmortyzowany.TabIndex = 0;
            this.chkCzyAmortyzowany.Text = "Amortyzowany";
            this.chkCzyAmortyzowany.UseVisualStyleBackColor = true;
            this.chkCzyAmortyzowany.CheckedChanged += new System.EventHandler(this.chkCzyAmortyzowany_CheckedChanged);
            // 
            // txtMnoznik
            // 
            this.txtMnoznik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMnoznik.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Mnoznik", true));
            this.txtMnoznik.Location = new System.Drawing.Point(64, 149);
            this.txtMnoznik.Name = "txtMnoznik";
            this.txtMnoznik.Size = new System.Drawing.Size(165, 20);
            this.txtMnoznik.TabIndex = 6;
            this.txtMnoznik.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStopa
            // 
            this.txtStopa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStopa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Stopa", true));
            this.txtStopa.HintText = "Wymagane do obliczenia planu";
            this.txtStopa.Location = new System.Drawing.Point(64, 123);
            this.txtStopa.Name = "txtStopa";
            this.txtStopa.Size = new System.Drawing.Size(165, 20);
            this.txtStopa.TabIndex = 5;
            this.txtStopa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStopa.TextChanged += new System.EventHandler(this.txtStopa_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(30, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "KŚT";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(275, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "Konto MA";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(206, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 49;
            this.label4.Text = "Konto WN";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(134, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Udział %";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpPlanAmortyzacji
            // 
            this.tpPlanAmortyzacji.Controls.Add(this.planAmortyzacjiBrowser);
            this.tpPlanAmortyzacji.Location = new System.Drawing.Point(4, 22);
            this.tpPlanAmortyzacji.Name = "tpPlanAmortyzacji";
            this.tpPlanAmortyzacji.Size = new System.Drawing.Size(666, 362);
            this.tpPlanAmortyzacji.TabIndex = 6;
            this.tpPlanAmortyzacji.Text = "Plan amortyzacji";
            this.tpPlanAmortyzacji.UseVisualStyleBackColor = true;
            // 
            // planAmortyzacjiBrowser
            // 
            this.planAmortyzacjiBrowser.AllowMultiEdit = false;
            this.planAmortyzacjiBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.planAmortyzacjiBrowser.Editable = false;
            this.planAmortyzacjiBrowser.Limit = 0;
            this.planAmortyzacjiBrowser.Location = new System.Drawing.Point(0, 0);
            this.planAmortyzacjiBrowser.ManualMode = false;
            this.planAmortyzacjiBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.planAmortyzacjiBrowser.Name = "planAmortyzacjiBrowser";
            this.planAmortyzacjiBrowser.ParentRecord = null;
            this.planAmortyzacjiBrowser.ReadOnly = false;
            this.planAmortyzacjiBrowser.ShowToolbar = true;
            this.planAmortyzacjiBrowser.Size = new System.Drawing.Size(666, 362);
            this.planAmortyzacjiBrowser.TabIndex = 4;
            this.planAmortyzacjiBrowser.Transaction = null;
            // 
            // tpZmianyWartosci
            // 
            this.tpZmianyWartosci.Controls.Add(this.zmianaWartosciBrowser);
            this.tpZmianyWartosci.Location = new System.Drawing.Point(4, 22);
            this.tpZmianyWartosci.Name = "tpZmianyWartosci";
            this.tpZmianyWartosci.Padding = new System.Windows.Forms.Padding(3);
            this.tpZmianyWartosci.Size = new System.Drawing.Size(666, 362);
            this.tpZmianyWartosci.TabIndex = 7;
            this.tpZmianyWartosci.Text = "Zmiany wartości";
            this.tpZmianyWartosci.UseVisualStyleBackColor = true;
            // 
            // zmianaWartosciBrowser
            // 
            this.zmianaWartosciBrowser.AllowMultiEdit = false;
            this.zmianaWartosciBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zmianaWartosciBrowser.Editable = false;
            this.zmianaWartosciBrowser.Limit = 0;
            this.zmianaWartosciBrowser.Location = new System.Drawing.Point(3, 3);
            this.zmianaWartosciBrowser.ManualMode = false;
            this.zmianaWartosciBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.zmianaWartosciBrowser.Name = "zmianaWartosciBrowser";
            this.zmianaWartosciBrowser.ParentRecord = null;
            this.zmianaWartosciBrowser.ReadOnly = false;
            this.zmianaWartosciBrowser.ShowToolbar = true;
            this.zmianaWartosciBrowser.Size = new System.Drawing.Size(660, 356);
            this.zmianaWartosciBrowser.TabIndex = 4;
            this.zmianaWartosciBrowser.Transaction = null;
            // 
            // SrodekTrwalyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 437);
            this.Name = "SrodekTrwalyForm";
            this.tabControl1.ResumeLayout(false);
            this.tpOpis.ResumeLayout(false);
            this.tpHistoria.ResumeLayout(false);
            this.tpZestaw.ResumeLayout(false);
            this.tpZestaw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tpParametryAmortyzacji.ResumeLayout(false);
            this.tpParametryAmortyzacji.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valUdzial1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceGrupa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceKST)).EndInit();
            this.tpPlanAmortyzacji.ResumeLayout(false);
            this.tpZmianyWartosci.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion
  }
}
