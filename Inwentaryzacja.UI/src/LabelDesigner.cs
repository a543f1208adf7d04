/*
 * A Windows Forms user control for editing and printing label designs for assets, people or
 * locations. The Kind property, set before the control loads, decides in OnLoad the default file
 * name, the item types and the captioned fields offered by the embedded designer. LoadDesign then
 * reads that default design from the writable data directory if the file exists. The toolbar
 * buttons open a design from a chosen file, save it under a chosen name, overwrite the default
 * file for the Kind, and print every record of that kind with the current design. The current
 * design's Changed flag is shared state: successful loads and every save clear it, and AboutToHide
 * checks it before disposing the control.
 */
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

using Dorvetec.Core;
using Resources = Dorvetec.Core.Resources;
using Dorvetec.Designer;
using Dorvetec.ServiceProvider;

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Inwentaryzacja.UI
{
    public class LabelDesigner : UserControl, IContentItem
    {
        /// <summary>
        /// Full paths of the three default design files, each built by joining the writable data
        /// directory with one of the file names declared below.
        /// </summary>
        public static string DESIGN_ASSET_PATH = Path.Combine(DorvetecEnv.WritableDataDir, DESIGN_ASSET);
        public static string DESIGN_LOCATION_PATH = Path.Combine(DorvetecEnv.WritableDataDir, DESIGN_LOCATION);
        public static string DESIGN_PERSON_PATH = Path.Combine(DorvetecEnv.WritableDataDir, DESIGN_PERSON);

        public enum LabelKind { Asset, Location, Person }

        /// <summary>
        /// Left unset, Kind is Asset, because Asset is the first enum member and so the default
        /// value of the type.
        /// </summary>
        public LabelKind Kind { get; set; }

        const string DESIGN_ASSET = "default.label";
        const string DESIGN_LOCATION = "lokalizacja.label";
        const string DESIGN_PERSON = "osoba.label";

        /// <summary>
        /// Only the file name of the default design for the current Kind, not a full path; it stays
        /// null until OnLoad picks a kind.
        /// </summary>
        string design;

        private IContainer components;
        protected DesignerControl designerControl1;
        private ToolStrip strip;
        private ToolStripButton btnZapiszJako;
        private ToolStripButton btnWczytaj;
        private ToolStripButton btnDomyslny;
        private ToolStripButton btnDrukuj;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;


        public LabelDesigner()
        {
            // InitializeComponent creates the buttons, so it has to run before any of the lines
            // below touch them.
            InitializeComponent();

            // These icons and localized captions replace the bracketed placeholder texts set in
            // InitializeComponent.
            btnZapiszJako.Image = Resources.Icons.save;
            btnWczytaj.Image = Resources.Icons.open;
            btnDomyslny.Image = Resources.Icons.favorite;
            btnDrukuj.Image = Resources.Icons.print;
            btnZapiszJako.Text = Locale.Current.Designer_Save;
            btnWczytaj.Text = Locale.Current.Designer_Open;
            btnDomyslny.Text = Locale.Current.Designer_Default;
            btnDrukuj.Text = Locale.Current.Designer_Print;
        }


        #region IContentItem Members

        /// <summary>
        /// A true result lets the host hide this item and a false result cancels the hide.
        /// </summary>
        public bool AboutToHide()
        {
            // Unsaved edits ask for confirmation, and returning false keeps this screen open with
            // the edits intact.
            if (designerControl1.Design.Changed)
            {
                // Only a positive answer from Confirm lets the hide go on and discards the edits.
                if (!Services.Get<IGUI>().Confirm(Locale.Current.Designer_Changed))
                    return false;
            }
            // Disposing here means the control cannot be shown again after a successful hide.
            Dispose(true);
            designerControl1.Dispose();
            return true;
        }

        public bool AboutToShow()
        {
            // Nothing is checked before showing, so this item never blocks being shown.
            return true;
        }

        #endregion


        protected override void OnLoad(EventArgs e)
        {
            // Skipped in the forms designer, so item types, fields and the default file are set up
            // only in the running application.
            if (!DesignMode)
            {

                // Kind must be set before the control loads, because this choice fixes the default
                // file, the item types and the fields for its lifetime.
                if (Kind == LabelKind.Asset)
                {
                    // btnDomyslny_Click later joins this name with the data directory to write the
                    // default design.
                    design = DESIGN_ASSET;
                    // Each kind offers these same six item types.
                    designerControl1.AddItemType(typeof(PoleTekstowe));
                    designerControl1.AddItemType(typeof(KodKreskowy));
                    designerControl1.AddItemType(typeof(Kod2D));
                    designerControl1.AddItemType(typeof(Prostokąt));
                    designerControl1.AddItemType(typeof(Linia));
                    designerControl1.AddItemType(typeof(Obrazek));

                    // Each key is the caption shown to the user, and each value is the field name
                    // the label design binds to.
                    designerControl1.Fields[Locale.Current.Asset_Code] = "Kod";
                    designerControl1.Fields[Locale.Current.Asset_Name] = "Nazwa";
                    designerControl1.Fields[Locale.Current.Asset_Value] = "Wartosc";
                    designerControl1.Fields[Locale.Current.Asset_Location] = "Lokalizacja_Nazwa";

                    // Captions for the custom fields come from the configured parameters, while
                    // the names they bind to stay fixed as Wlasne1 to Wlasne8.
                    designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne1] = "Wlasne1";
                    designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne2] = "Wlasne2";
                    designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne3] = "Wlasne3";
                    designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne4] = "Wlasne4";
                    designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne5] = "Wlasne5";
                    designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne6] = "Wlasne6";
                    designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne7] = "Wlasne7";
                    designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne8] = "Wlasne8";

                    // Custom fields 9 to 16 are offered only when the Dodatkowe16 module is
                    // enabled.
                    if (Modules.Current.Dodatkowe16)
                    {
                        designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne9] = "Wlasne9";
                        designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne10] = "Wlasne10";
                        designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne11] = "Wlasne11";
                        designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne12] = "Wlasne12";
                        designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne13] = "Wlasne13";
                        designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne14] = "Wlasne14";
                        designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne15] = "Wlasne15";
                        designerControl1.Fields[InwentaryzacjaParams.Get.Wlasne16] = "Wlasne16";
                    }
                    // The inventory number is offered whether or not the Dodatkowe16 module is
                    // enabled.
                    designerControl1.Fields[Locale.Current.Asset_Number] = "NumerInwentarzowy";
                    // The branch field is offered only when the Filie module is enabled.
                    if (Modules.Current.Filie)
                        designerControl1.Fields[Locale.Current.Branch] = "Filia";

                    // Loading comes after the item types and fields are registered, so the loaded
                    // design is set on a control that already offers them.
                    LoadDesign(DorvetecEnv.WritableDataDir + design);
                }
                else if (Kind == LabelKind.Person)
                {
                    design = DESIGN_PERSON;

                    designerControl1.AddItemType(typeof(PoleTekstowe));
                    designerControl1.AddItemType(typeof(KodKreskowy));
                    designerControl1.AddItemType(typeof(Kod2D));
                    designerControl1.AddItemType(typeof(Prostokąt));
                    designerControl1.AddItemType(typeof(Linia));
                    designerControl1.AddItemType(typeof(Obrazek));

                    // Unlike the other kinds, these captions are fixed literals rather than taken
                    // from Locale.
                    designerControl1.Fields["Kod/PESEL"] = "Kod";
                    designerControl1.Fields["Imię"] = "Imie";
                    designerControl1.Fields["Nazwisko"] = "Nazwisko";
                    designerControl1.Fields["Dział"] = "Dzial";
                    LoadDesign(DorvetecEnv.WritableDataDir + design);
                }
                else if (Kind == LabelKind.Location)
                {
                    design = DESIGN_LOCATION;
                    designerControl1.AddItemType(typeof(PoleTekstowe));
                    designerControl1.AddItemType(typeof(KodKreskowy));
                    designerControl1.AddItemType(typeof(Kod2D));
                    designerControl1.AddItemType(typeof(Prostokąt));
                    designerControl1.AddItemType(typeof(Linia));
                    designerControl1.AddItemType(typeof(Obrazek));

                    // Locations have no custom fields: only the name, the code and, with the Filie
                    // module, the branch.
                    designerControl1.Fields[Locale.Current.Location_Name] = "Nazwa";
                    designerControl1.Fields[Locale.Current.Location_Code] = "Symbol";
                    if (Modules.Current.Filie)
                        designerControl1.Fields[Locale.Current.Branch] = "Filia";
                    LoadDesign(DorvetecEnv.WritableDataDir + design);
                }
            }
            // The base call raises the Load event, so any Load handlers see the designer already
            // set up for the Kind.
            base.OnLoad(e);
        }

        /// <summary>
        /// Public, so a caller can load any path; the path is used as given.
        /// </summary>
        public void LoadDesign(string file)
        {
            // With no file, the empty design created in InitializeComponent stays in place and no
            // message is shown.
            if (!File.Exists(file)) return;
            using (FileStream input = new FileStream(file, FileMode.Open))
            {
                Design d = Design.Load(input);
                // A null result means the file could not be read; a blank design replaces it so
                // the designer always has a design.
                if (d == null)
                {
                    IGUI gui = Services.Get<IGUI>();
                    gui.MessageBox(Locale.Current.Designer_Load_Error.F(file), MessageBoxIcon.Error);
                    d = new Design();
                }
                // Whether read from the file or blank after a failed read, the new design replaces
                // the one in the control.
                designerControl1.Design = d;
                // A design just loaded from disk is not an unsaved edit, so AboutToHide must not
                // prompt for it.
                designerControl1.Design.Changed = false;
            }
        }


        private void btnDomyslny_Click(object sender, EventArgs e)
        {
            // FileMode.Create truncates an existing default, so the user must agree before it is
            // replaced.
            if (File.Exists(Path.Combine(DorvetecEnv.WritableDataDir, design)))
                if (MessageBox.Show(Locale.Current.Designer_Replace, Locale.Current.Sidebar_Management_Label, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            // The default is saved to the fixed file for this Kind, the same file OnLoad opens
            // next time.
            using (FileStream output = new FileStream(Path.Combine(DorvetecEnv.WritableDataDir, design), FileMode.Create))
            {
                // The current design is written to the default file as it stands, including edits
                // not yet saved elsewhere.
                designerControl1.Design.Save(output);
                // Cleared so that AboutToHide does not ask about edits just stored as the default.
                designerControl1.Design.Changed = false;
            }
        }

        /// <summary>
        /// The code branches on Kind, with the last branch taking Location and any other value.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // All records of the current kind are read inside one transaction and printed with the
            // current design.
            using (Services.BeginTransaction())
            {
                using (IPersistence per = Services.Get<IPersistence>())
                {
                    if (Kind == LabelKind.Asset)
                    {
                        SrodekTrwaly[] list = per.GetAll<SrodekTrwaly>();
                        // Printing runs inside both using blocks, so the persistence object and
                        // the transaction stay open until Print returns; the persistence object is
                        // disposed first, then the transaction.
                        designerControl1.Design.Print(list);
                    }
                    else if (Kind == LabelKind.Person)
                    {
                        Osoba[] list = per.GetAll<Osoba>();
                        designerControl1.Design.Print(list);
                    }
                    else
                    {
                        Lokalizacja[] list = per.GetAll<Lokalizacja>();
                        designerControl1.Design.Print(list);
                    }
                }
            }
        }

        private void btnWczytaj_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current design and its Changed flag as they are.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                using (FileStream input = new FileStream(openFileDialog1.FileName, FileMode.Open))
                {
                    Design d = Design.Load(input);
                    // Unlike LoadDesign, a failed open keeps the current design and its unsaved
                    // state.
                    if (d == null)
                    {
                        IGUI gui = Services.Get<IGUI>();
                        gui.MessageBox(Locale.Current.Designer_Load_Error.F(openFileDialog1.FileName), MessageBoxIcon.Error);
                        return;
                    }
                    // The design field is not touched, so the Default button still writes to the
                    // default file for the Kind, not to the file just opened.
                    designerControl1.Design = d;
                    // The opened file becomes the clean state, so earlier edits no longer count as
                    // unsaved.
                    designerControl1.Design.Changed = false;
                }
            }
        }

        private void btnZapiszJako_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create truncates a file that already exists; the dialog's own overwrite
                // prompt is the only check here.
                using (FileStream output = new FileStream(saveFileDialog1.FileName, FileMode.Create))
                {
                    // Saving under a chosen name does not change which default file OnLoad reads
                    // next time.
                    designerControl1.Design.Save(output);
                    // Once saved under a chosen name, the design counts as unchanged and
                    // AboutToHide will not prompt.
                    designerControl1.Design.Changed = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from managed code; base.Dispose then
            // releases the child controls, the strip and the designer among them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are built, so it is done once at the end rather
        /// than after every property change.
        /// </summary>
        private void InitializeComponent()
        {
            Design design1 = new Design();
            designerControl1 = new DesignerControl();
            strip = new ToolStrip();
            btnDrukuj = new ToolStripButton();
            btnWczytaj = new ToolStripButton();
            btnZapiszJako = new ToolStripButton();
            btnDomyslny = new ToolStripButton();
            openFileDialog1 = new OpenFileDialog();
            saveFileDialog1 = new SaveFileDialog();
            strip.SuspendLayout();
            SuspendLayout();

            designerControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            designerControl1.Design = design1;
            designerControl1.Location = new Point(3, 42);
            designerControl1.Name = "designerControl1";
            designerControl1.Size = new Size(563, 328);
            designerControl1.TabIndex = 0;

            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.ImageScalingSize = new Size(32, 32);
            strip.Items.AddRange(new ToolStripItem[] { btnDrukuj, btnWczytaj, btnZapiszJako, btnDomyslny });
            strip.Location = new Point(0, 0);
            strip.Name = "strip";
            strip.Size = new Size(569, 39);
            strip.TabIndex = 1;
            strip.Text = "Etykiety";

            btnDrukuj.ImageTransparentColor = Color.Magenta;
            btnDrukuj.Name = "btnDrukuj";
            btnDrukuj.Size = new Size(121, 36);
            btnDrukuj.Text = "[Designer_Print]";
            btnDrukuj.Click += new EventHandler(btnDrukuj_Click);

            btnWczytaj.ImageTransparentColor = Color.Magenta;
            btnWczytaj.Name = "btnWczytaj";
            btnWczytaj.Size = new Size(125, 36);
            btnWczytaj.Text = "[Designer_Open]";
            btnWczytaj.Click += new EventHandler(btnWczytaj_Click);

            btnZapiszJako.ImageTransparentColor = Color.Magenta;
            btnZapiszJako.Name = "btnZapiszJako";
            btnZapiszJako.Size = new Size(123, 36);
            btnZapiszJako.Text = "[Designer_Save]";
            btnZapiszJako.Click += new EventHandler(btnZapiszJako_Click);

            btnDomyslny.ImageTransparentColor = Color.Magenta;
            btnDomyslny.Name = "btnDomyslny";
            btnDomyslny.Size = new Size(134, 36);
            btnDomyslny.Text = "[Designer_Default]";
            btnDomyslny.Click += new EventHandler(btnDomyslny_Click);

            openFileDialog1.DefaultExt = "label";
            openFileDialog1.Filter = "Pliki etykiet (*.label)|*.label|Wszystkie pliki|*.*";
            openFileDialog1.RestoreDirectory = true;

            saveFileDialog1.DefaultExt = "label";
            saveFileDialog1.Filter = "Pliki etykiet (*.label)|*.label|Wszystkie pliki|*.*";
            saveFileDialog1.RestoreDirectory = true;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(strip);
            Controls.Add(designerControl1);
            Name = "LabelDesigner";
            Size = new Size(569, 373);
            strip.ResumeLayout(false);
            strip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
