/*
 * Wizard screen that restores data from a backup file picked in the file chooser. On Next, it
 * deserializes objects from the file one after another and hands each to the importer. It then
 * writes them to the database in one transaction, after optionally deleting existing data first.
 * Back swaps the screen for the source selection panel.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Importer
{
  public class PanelZrodloNatywny : WizardScreen, ISuppressDispose
  {
    private IContainer components = null;
    private Label lblPlik;
    private FileChooser fileChooser;
    private CheckBox chkWyczysc;
    private FlowLayoutPanel flowLayoutPanel1;

    public PanelZrodloNatywny()
    {
      InitializeComponent();
      lblTytul.Text = Locale.Current.Import_Backup_Title;
      lblOpis.Text = Locale.Current.Import_Backup_Description;
      lblPodsumowanie.Text = Locale.Current.Import_Backup_Footer;

      lblPlik.Text = Locale.Current.Import_File;
      chkWyczysc.Text = Locale.Current.Import_Backup_Replace;

      // Replacing is on by default, so a restore deletes existing data unless the user unticks
      // this.
      chkWyczysc.Checked = true;

      // Browsing starts in the Backup folder under the writable data directory.
      fileChooser.Directory = Path.Combine(DorvetecEnv.WritableDataDir, "Backup");
    }

    private void btnDalej_Click(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(fileChooser.FileName))
      {
        Services.Get<IGUI>().MessageBox(Locale.Current.Import_XLS_MissingFile, MessageBoxIcon.Warning);
        return;
      }
      using (FileStream fs = new FileStream(fileChooser.FileName, FileMode.Open))
      {
        IGUI gui = Services.Get<IGUI>();
        ImporterNatywny importer = ServicesHelper.Create<ImporterNatywny>();

        // Wczytaj całościowo
        using (IProgressMessage pm = gui.StartMessage(Locale.Current.Common_RetrievingData))
        {
          try
          {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new TrustedTypesBinder();

            // The file can hold several objects serialized back to back, and each is read in turn
            // until the end. An empty file yields no objects, but the save step still runs.
            while (fs.Position < fs.Length)
            {
              object obj = bf.Deserialize(fs);
              importer.Wczytaj(obj);
            }
          }
          catch (SerializationException)
          {
            // Only serialization errors are caught here. Returning at this point leaves the
            // database untouched, because nothing has been written yet.
            gui.MessageBox(Locale.Current.Import_Backup_Invalid.F(fileChooser.FileName), MessageBoxIcon.Warning);
            return;
          }
        }

        using (Transaction t = Services.BeginTransaction())
        {
          using (IPersistence trans = t.Get<IPersistence>())
          {
            using (gui.StartMessage(Locale.Current.Common_SavingData))
            {
              // The delete runs before the save, so with replacing on, only the backup's data
              // remains.
              if (chkWyczysc.Checked) importer.Skasuj(trans);
              importer.Zapisz(trans);
            }
          }

          // The change entry goes into the same transaction, so it is kept only if the restore
          // commits.
          SrodekTrwalyZmiana.Dodaj(t, "Odtworzenie bazy danych z " + fileChooser.FileName);

          t.Commit();
        }
        gui.MessageBox(Locale.Current.Import_Done, MessageBoxIcon.Information);
      }
    }

    private void btnPowrot_Click(object sender, EventArgs e)
    {
      IGUI gui = Services.Get<IGUI>();
      // A new source panel is created on each return.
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
      lblPlik = new Label();
      fileChooser = new FileChooser();
      chkWyczysc = new CheckBox();
      flowLayoutPanel1 = new FlowLayoutPanel();
      pnlContent.SuspendLayout();
      tlpMain.SuspendLayout();
      flowLayoutPanel1.SuspendLayout();
      SuspendLayout();
      // 
      // lblTytul
      // 
      tlpMain.SetColumnSpan(lblTytul, 3);
      lblTytul.Size = new Size(499, 20);
      lblTytul.Text = "[Import_Backup_Title]";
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
      pnlContent.Controls.Add(flowLayoutPanel1);
      pnlContent.Controls.Add(chkWyczysc);
      pnlContent.Size = new Size(505, 262);
      // 
      // lblOpis
      // 
      tlpMain.SetColumnSpan(lblOpis, 3);
      lblOpis.Size = new Size(499, 13);
      lblOpis.Text = "[Import_Backup_Description]";
      // 
      // lblPodsumowanie
      // 
      tlpMain.SetColumnSpan(lblPodsumowanie, 3);
      lblPodsumowanie.Location = new Point(3, 303);
      lblPodsumowanie.Text = "[Import_Backup_Footer]";
      // 
      // tlpMain
      // 
      tlpMain.Size = new Size(505, 353);
      // 
      // lblPlik
      // 
      lblPlik.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      lblPlik.AutoSize = true;
      lblPlik.Location = new Point(3, 0);
      lblPlik.Name = "lblPlik";
      lblPlik.Size = new Size(64, 33);
      lblPlik.TabIndex = 9;
      lblPlik.Text = "[Import_File]";
      lblPlik.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // fileChooser
      // 
      fileChooser.FileName = "";
      fileChooser.FilterExtension = "*.lbak";
      fileChooser.FilterName = "Kopia bezpieczeństwa";
      fileChooser.Location = new Point(73, 3);
      fileChooser.Mode = ModeEnum.Open;
      fileChooser.Name = "fileChooser";
      fileChooser.Size = new Size(350, 27);
      fileChooser.TabIndex = 10;
      // 
      // chkWyczysc
      // 
      chkWyczysc.AutoSize = true;
      chkWyczysc.Location = new Point(7, 41);
      chkWyczysc.Name = "chkWyczysc";
      chkWyczysc.Size = new Size(150, 17);
      chkWyczysc.TabIndex = 11;
      chkWyczysc.Text = "[Import_Backup_Replace]";
      chkWyczysc.UseVisualStyleBackColor = true;
      // 
      // flowLayoutPanel1
      // 
      flowLayoutPanel1.AutoSize = true;
      flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      flowLayoutPanel1.Controls.Add(lblPlik);
      flowLayoutPanel1.Controls.Add(fileChooser);
      flowLayoutPanel1.Location = new Point(7, 3);
      flowLayoutPanel1.Name = "flowLayoutPanel1";
      flowLayoutPanel1.Size = new Size(426, 33);
      flowLayoutPanel1.TabIndex = 12;
      // 
      // PanelZrodloNatywny
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Name = "PanelZrodloNatywny";
      OpisEkranu = "[Import_Backup_Description]";
      Size = new Size(508, 356);
      TytulEkranu = "[Import_Backup_Title]";
      pnlContent.ResumeLayout(false);
      pnlContent.PerformLayout();
      tlpMain.ResumeLayout(false);
      tlpMain.PerformLayout();
      flowLayoutPanel1.ResumeLayout(false);
      flowLayoutPanel1.PerformLayout();
      ResumeLayout(false);
    }
  }
}
