/*
 * Lets the user match the columns of a loaded DataTable to the fields of the writer's record
 * pattern, then writes the rows through the writer inside one transaction. OnLoad builds a label
 * and a column combo for each offered field, plus a sub-field combo for record-typed fields, and
 * keeps them in mainControls and subControls. The combo handlers keep mapping and submapping in
 * step with what is selected. Choosing a saved mapping only drives those same combos. On Next, the
 * key, mapping and submapping go to the writer before Begin, then each row is written under a
 * progress bar.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System.Reflection;

namespace Dorvetec.GUI.Importer {
	/// <summary>
	/// Wizard screen that matches source columns to record fields and sub-fields, picks a key and
	/// writes the rows. Set source and writer before the screen loads.
	/// </summary>
	internal class MappingPanel : WizardScreen {
		/// <summary>
		/// Shown in the grid, offered as combo entries and written row by row on Next; its columns
		/// are read in OnLoad, so it must be set first.
		/// </summary>
		internal DataTable source;
		/// <summary>
		/// Supplies the record pattern that defines the offered fields, and receives key, mapping
		/// and submapping before Begin.
		/// </summary>
		internal RecordWriter writer;
    /// <summary>
    /// When true the screen runs inside a dialog: Back closes it with Cancel and an error-free
    /// import closes it with OK.
    /// </summary>
    internal bool closeOnSuccess;
    /// <summary>
    /// Maps a record field name to a source column name, with "" meaning unmapped. Entries present
    /// at load preselect the column combos.
    /// </summary>
    internal Dictionary<string, string> mapping;
    /// <summary>
    /// Maps a record-typed field name to its chosen sub-field name, filled only by the sub-field
    /// combo handler.
    /// </summary>
    private Dictionary<string, string> submapping;
    /// <summary>
    /// Column combos keyed by field name, used to apply a saved mapping; rebuilt on every load
    /// together with subControls.
    /// </summary>
    private Dictionary<string, ComboBox> mainControls;
    private Dictionary<string, ComboBox> subControls;
    private DataGridView dgvZrodlo;
    private GroupBox groupBox1;
    private TableLayoutPanel tlpKolumny;
    private SplitContainer splitContainer1;
    private Panel pnlScroll;
    private ComboBox cbZapisane;
    private Label label1;
    private Label label2;
    private ComboBox cbKlucz;
    private IContainer components = null;

		/// <summary>
		/// The dictionaries are created here rather than in OnLoad, so a caller can fill mapping
		/// between construction and load.
		/// </summary>
		public MappingPanel() {
      InitializeComponent();
      mapping = new Dictionary<string, string>();
      submapping = new Dictionary<string, string>();
      lblTytul.Text = DorvetecLocale.Current.Browser_Import_Mapping_Title;
			lblOpis.Text = DorvetecLocale.Current.Browser_Import_Mapping_Description;
			groupBox1.Text = DorvetecLocale.Current.Browser_Import_Mapping_Mapping;
			lblPodsumowanie.Text = DorvetecLocale.Current.Browser_Import_Mapping_Next;
      label1.Text = DorvetecLocale.Current.Browser_Import_Mapping_Name;
    }

    protected override void OnLoad(System.EventArgs e) {
      mainControls = new Dictionary<string, ComboBox>();
      subControls = new Dictionary<string, ComboBox>();
      dgvZrodlo.DataSource = source;
      IRecord schema = writer.CreatePattern();
			IEnumerable<string> fields = Enumerable.Empty<string>();
			System.Type schemaType = schema.GetType();
			// Field lists from every ImporterFields attribute, inherited ones included, are joined
			// in attribute order, and the writer's custom fields are appended after them.
			object[] importerFields = schemaType.GetCustomAttributes(typeof(ImporterFieldsAttribute), true);
			if (importerFields.Length > 0) {
				foreach (ImporterFieldsAttribute attr in importerFields) {
					fields = fields.Concat(attr.Fields);
				}
			}
			if (writer.GetCustomImporterFields() != null) fields = fields.Concat(writer.GetCustomImporterFields());
			tlpKolumny.SuspendLayout();
			// Rows 0 and 1 of the layout hold the name and key combos, so field rows start at 2.
			int dynRows = 2;
			Dictionary<string, System.Type> types = new Dictionary<string, System.Type>();
			List<string> schemaFields = new List<string>();
			// Records each schema column's type by name, so the loop below can tell which offered
			// fields hold records.
			for (int i = 0; i < schema.Size; i++) {
				string fld = schema.GetColumnName(i);
				schemaFields.Add(fld);
				types[fld] = schema.GetType(i);
			}
			// With no field list from attributes or the writer, every schema column is offered.
			if (!fields.Any()) fields = schemaFields.ToArray();
			// The leading "" lets the user choose no key.
			cbKlucz.DataSource = Enumerable.Concat(new string[] { "" }, fields).ToArray();
			foreach (string schemaField in fields) {
				string fld = schemaField;
				Label lblKolumna = new Label();
				lblKolumna.TextAlign = ContentAlignment.MiddleRight;
				lblKolumna.Dock = DockStyle.Fill;
				// RecordBase patterns give a readable description for the label; any other pattern
				// shows the raw field name.
				if (schema is RecordBase) {
				  lblKolumna.Text = (schema as RecordBase).GetColumnDescription(fld);
				} else {
				  lblKolumna.Text = fld;
				}
				ComboBox cb = new ComboBox();
				string selectedValue = null;
				// A preset value naming no source column leaves the combo with no selection, while
				// the mapping entry stays as it was.
				if (mapping.ContainsKey(fld)) selectedValue = mapping[fld];
				cb.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
				cb.Tag = fld;
				cb.DropDownStyle = ComboBoxStyle.DropDownList;
				// Index 0 is the unmapped entry, so source column i sits at index i + 1 (column 0
				// at index 1).
				cb.Items.Add("");
				for (int i = 0; i < source.Columns.Count; i++) {
					string colName = source.Columns[i].ColumnName;
					cb.Items.Add(colName);
					if (colName == selectedValue) cb.SelectedIndex = i + 1;
				}
				// Attached only after the preselection, so filling the combo never rewrites
				// mapping; fields the user never touches and that had no preset get no mapping
				// entry.
				cb.SelectedIndexChanged += new EventHandler(this.cb_SelectedIndexChanged);
        mainControls[fld] = cb;
        ComboBox subcb = null;
				// Listed fields that are not schema columns get no type and therefore no sub-field
				// combo.
				System.Type fldType = types.ContainsKey(fld) ? types[fld] : null;
				if (fldType != null && typeof(RecordBase).IsAssignableFrom(fldType)) {
					string defaultfld = DefaultSubfieldAttribute.Resolve(schema.GetType(), fld);
					RecordBase subschema = (fldType.Cast(0L)) as RecordBase;
					subcb = new ComboBox();
					subcb.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
					subcb.Tag = fld;
					subcb.DropDownStyle = ComboBoxStyle.DropDownList;
					// The sub-field combo lists the columns of the record built from the field
					// type, in column order.
					for (int i = 0; i < subschema.Size; i++) {
						subcb.Items.Add(subschema.GetColumnName(i));
					}
					// The handler is attached before the default is selected, so the default
					// sub-field is already recorded in submapping.
					subcb.SelectedIndexChanged += new EventHandler(this.cbSub_SelectedIndexChanged);
				  subcb.SelectedItem = defaultfld;
				  // A record-typed field without a default sub-field starts unmapped. The main
				  // handler is already attached, so mapping[fld] becomes "".
				  if (defaultfld == null) cb.SelectedIndex = 0;
          subControls[fld] = subcb;
				}
				// Each offered field adds one auto-sized row below the two fixed ones; with three
				// fields, rows 2, 3 and 4 are used.
				tlpKolumny.RowCount++;
				tlpKolumny.Controls.Add(lblKolumna, 0, dynRows);
				tlpKolumny.Controls.Add(cb, 1, dynRows);
				if (subcb != null) tlpKolumny.Controls.Add(subcb, 2, dynRows);
				tlpKolumny.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				dynRows++;
			}
			tlpKolumny.ResumeLayout();
			tlpKolumny.PerformLayout();
      // Offers the saved mappings for this record type. The provider is disposed even if the
      // lookup throws.
      var parameters = Services.Get<IParametersProvider>();
      try {
        var pSavedMappings = parameters.Get<SavedMappings>();
        var mappings = pSavedMappings.Get;
        var savedMappings = mappings.Get(schemaType);
        cbZapisane.DataSource = savedMappings;
      } finally {
        if (parameters != null) parameters.Dispose();
      }
      base.OnLoad(e);
		}

		/// <summary>
		/// Stores the chosen sub-field under the main field's name, which both combos of a row
		/// carry in Tag.
		/// </summary>
		private void cbSub_SelectedIndexChanged(object sender, EventArgs e) {
			ComboBox cb = sender as ComboBox;
      string fld = cb.Tag as string;
      var selectedItem = cb.SelectedItem as string;
		  submapping[fld] = selectedItem;
		}

		/// <summary>
		/// Stores the chosen source column under the field name from Tag; picking the first entry
		/// stores "".
		/// </summary>
		private void cb_SelectedIndexChanged(object sender, EventArgs e) {
			ComboBox cb = sender as ComboBox;
			string fld = cb.Tag as string;
			var selectedItem = cb.SelectedItem as string;
			mapping[fld] = selectedItem;
		}

		private void btnPowrot_Click(object sender, EventArgs e) {
      // In dialog mode, Back closes with Cancel instead of returning to the source screen.
      if (closeOnSuccess) {
        this.ParentForm.DialogResult = DialogResult.Cancel;
      } else {
        // Otherwise a new source screen is created with the same writer and replaces this one as
        // the GUI content.
        SourcePanel panel = ServicesHelper.Create<SourcePanel>();
				panel.writer = writer;
				Services.Get<IGUI>().Content = panel;
      }
		}

		private void btnDalej_Click(object sender, EventArgs e) {
		  // Saving the mapping and writing all rows share this transaction, which commits only on
		  // an error-free run or when the user accepts the reported errors.
		  using (var tx = Services.BeginTransaction()) {
  			IParameters<SavedMappings> mappings;
  			SavedMappings savedMappings;
  			// A typed name saves the current mapping for this record type before the import
  			// starts.
  			if (!string.IsNullOrEmpty(cbZapisane.Text)) {
          using (var parameters = Services.Get<IParametersProvider>()) {
  				mappings = parameters.Get<SavedMappings>();
  				savedMappings = mappings.Get;
          var newMapping = new SavedMapping();
          newMapping.Name = cbZapisane.Text; 
          newMapping.Key = cbKlucz.Text; 
          newMapping.MainMappings = this.mapping; 
          newMapping.SubMappings = this.submapping; 
  				// Stored under the pattern's runtime type, the same type OnLoad uses to look saved
  				// mappings up.
  				savedMappings.Add(writer.CreatePattern().GetType(), newMapping);
  				mappings.Save();
          }
  			}
  			// The writer must receive key and mappings before Begin.
  			writer.key = cbKlucz.Text;
  			writer.mapping = mapping;
  			writer.submapping = submapping;
  			writer.Begin(tx);
  			using (var pb = Services.Get<IGUI>().StartProgressBar(DorvetecLocale.Current.Browser_Import_Mapping_Importing, source.Rows.Count)) {
  			  pb.ThrowOnCancel = true;
  			  try {
    				// Rows are written in source order, and the bar advances by one per row; a bar
    				// sized for 50 rows ends at 50.
    				foreach (DataRow row in source.Rows) {
    					writer.Write(row);
    					pb.Inc();
    				}
  			  }
  			  catch (System.Threading.ThreadAbortException) {
              // An abort is reset so the screen keeps running. The button is re-enabled, and
              // nothing written is kept.
              System.Threading.Thread.ResetAbort();
              this.btnDalej.Enabled = true;
              tx.Rollback();
              return;
  			  }
			  }
        // The writer collects row errors while writing. The user decides whether to keep the rows
        // anyway.
        string errors = writer.GetAndClearErrors();
        // Only when the user confirms are End and Commit run; declining rolls back every row and
        // re-enables Next for another try.
        if (errors.Length > 0) {
          if (Services.Get<IGUI>().Confirm(DorvetecLocale.Current.Browser_Import_Mapping_Errors.F(errors))) {
            // After commit the button stays disabled, so the same rows cannot be written again
            // from this screen.
            this.btnDalej.Enabled = false;
            writer.End();
            tx.Commit();
          } else {
            this.btnDalej.Enabled = true;
            tx.Rollback();
          }
        } else {
          // End runs before Commit on both paths that commit, so the writer finishes while the
          // transaction is still open.
          writer.End();
          tx.Commit();
          this.btnDalej.Enabled = false;
          Services.Get<IGUI>().MessageBox(DorvetecLocale.Current.Browser_Import_Mapping_Success, MessageBoxIcon.Information);
          // In dialog mode a successful import closes the form right after the message.
          if (closeOnSuccess) this.ParentForm.DialogResult = DialogResult.OK;
        }
      }
		}

		/// <summary>
		/// Shows a warning instead of the grid's default error dialog.
		/// </summary>
		private void dgvZrodlo_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			// Runs for each cell error the grid raises while displaying the source table.
			Services.Get<IGUI>().MessageBox(DorvetecLocale.Current.Browser_Import_Mapping_Invalid, MessageBoxIcon.Warning);
		}

    /// <summary>
    /// Applies a saved mapping. Fields with no combo on this screen are skipped, and each selection
    /// fires the combo handlers that update mapping and submapping.
    /// </summary>
    private void cbZapisane_SelectedIndexChanged(object sender, EventArgs e) {
      // The key combo is wired to this handler too, and the sender check makes its changes apply
      // nothing here.
      if (sender == cbZapisane && cbZapisane.SelectedItem != null) {
        SavedMapping m = cbZapisane.SelectedItem as SavedMapping;
        foreach (string key in m.MainMappings.Keys) {
          string fld = key;
          if (mainControls.ContainsKey(fld)) {
            ComboBox cb = mainControls[fld];
            // If the saved column name is not among this source's columns, the combo keeps its
            // previous selection, so mapping keeps its previous value for that field.
            cb.SelectedItem = m.MainMappings[fld];
          }
        }
        foreach (string key in m.SubMappings.Keys) {
          string fld = key;
          if (subControls.ContainsKey(fld)) {
            ComboBox cb = subControls[fld];
            cb.SelectedItem = m.SubMappings[fld];
          }
        }
        // A missing key selects the empty entry.
        cbKlucz.Text = m.Key ?? "";
      }
    }

    /// <summary>
    /// Frees the designer component container when disposing, then lets the base class release its
    /// own resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed layout: the source grid on the left of the split and, on the right, a
    /// scrolling table whose rows 0 and 1 hold the saved-mapping name and key combos, with field
    /// rows added in OnLoad. The constructor overwrites several of these texts with localized
    /// strings.
    /// </summary>
    private void InitializeComponent() {
      this.dgvZrodlo = new System.Windows.Forms.DataGridView();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.pnlScroll = new System.Windows.Forms.Panel();
      this.tlpKolumny = new System.Windows.Forms.TableLayoutPanel();
      this.label1 = new System.Windows.Forms.Label();
      this.cbZapisane = new System.Windows.Forms.ComboBox();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.label2 = new System.Windows.Forms.Label();
      this.cbKlucz = new System.Windows.Forms.ComboBox();
      this.pnlContent.SuspendLayout();
      this.tlpMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvZrodlo)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.pnlScroll.SuspendLayout();
      this.tlpKolumny.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTytul
      // 
      this.tlpMain.SetColumnSpan(this.lblTytul, 3);
      this.lblTytul.Size = new System.Drawing.Size(785, 20);
      this.lblTytul.Text = "[Browser_Import_Mapping_Title]";
      // 
      // btnDalej
      // 
      this.btnDalej.Location = new System.Drawing.Point(84, 415);
      this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
      // 
      // pbPostep
      // 
      this.pbPostep.Location = new System.Drawing.Point(165, 415);
      this.pbPostep.Size = new System.Drawing.Size(623, 23);
      // 
      // btnPowrot
      // 
      this.btnPowrot.Location = new System.Drawing.Point(3, 415);
      this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
      // 
      // pnlContent
      // 
      this.tlpMain.SetColumnSpan(this.pnlContent, 3);
      this.pnlContent.Controls.Add(this.splitContainer1);
      this.pnlContent.Size = new System.Drawing.Size(791, 350);
      // 
      // lblOpis
      // 
      this.tlpMain.SetColumnSpan(this.lblOpis, 3);
      this.lblOpis.Size = new System.Drawing.Size(785, 13);
      this.lblOpis.Text = "[Browser_Import_Mapping_Description]";
      // 
      // lblPodsumowanie
      // 
      this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
      this.lblPodsumowanie.Location = new System.Drawing.Point(3, 391);
      this.lblPodsumowanie.Size = new System.Drawing.Size(161, 13);
      this.lblPodsumowanie.Text = "[Browser_Import_Mapping_Next]";
      // 
      // tlpMain
      // 
      this.tlpMain.Size = new System.Drawing.Size(791, 458);
      // 
      // dgvZrodlo
      // 
      this.dgvZrodlo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvZrodlo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvZrodlo.Location = new System.Drawing.Point(0, 0);
      this.dgvZrodlo.Name = "dgvZrodlo";
      this.dgvZrodlo.Size = new System.Drawing.Size(373, 344);
      this.dgvZrodlo.TabIndex = 0;
      this.dgvZrodlo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvZrodlo_DataError);
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.pnlScroll);
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(408, 344);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "[Browser_Import_Mapping_Mapping";
      // 
      // pnlScroll
      // 
      this.pnlScroll.AutoScroll = true;
      this.pnlScroll.Controls.Add(this.tlpKolumny);
      this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlScroll.Location = new System.Drawing.Point(3, 16);
      this.pnlScroll.Name = "pnlScroll";
      this.pnlScroll.Size = new System.Drawing.Size(402, 325);
      this.pnlScroll.TabIndex = 1;
      // 
      // tlpKolumny
      // 
      this.tlpKolumny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpKolumny.AutoScroll = true;
      this.tlpKolumny.AutoSize = true;
      this.tlpKolumny.ColumnCount = 3;
      this.tlpKolumny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpKolumny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
      this.tlpKolumny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
      this.tlpKolumny.Controls.Add(this.label1, 0, 0);
      this.tlpKolumny.Controls.Add(this.cbZapisane, 1, 0);
      this.tlpKolumny.Controls.Add(this.label2, 0, 1);
      this.tlpKolumny.Controls.Add(this.cbKlucz, 1, 1);
      this.tlpKolumny.Location = new System.Drawing.Point(0, 3);
      this.tlpKolumny.Name = "tlpKolumny";
      this.tlpKolumny.RowCount = 3;
      this.tlpKolumny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpKolumny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpKolumny.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpKolumny.Size = new System.Drawing.Size(402, 81);
      this.tlpKolumny.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(127, 26);
      this.label1.TabIndex = 1;
      this.label1.Text = "Nazwa";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cbZapisane
      // 
      this.cbZapisane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpKolumny.SetColumnSpan(this.cbZapisane, 2);
      this.cbZapisane.DisplayMember = "Name";
      this.cbZapisane.FormattingEnabled = true;
      this.cbZapisane.Location = new System.Drawing.Point(136, 3);
      this.cbZapisane.Name = "cbZapisane";
      this.cbZapisane.Size = new System.Drawing.Size(263, 21);
      this.cbZapisane.TabIndex = 2;
      this.cbZapisane.SelectedIndexChanged += new System.EventHandler(this.cbZapisane_SelectedIndexChanged);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainer1.Location = new System.Drawing.Point(3, 3);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.dgvZrodlo);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.AutoScroll = true;
      this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
      this.splitContainer1.Size = new System.Drawing.Size(785, 344);
      this.splitContainer1.SplitterDistance = 373;
      this.splitContainer1.TabIndex = 2;
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(3, 26);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(127, 26);
      this.label2.TabIndex = 1;
      this.label2.Text = "Klucz główny";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cbKlucz
      // 
      this.cbKlucz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpKolumny.SetColumnSpan(this.cbKlucz, 2);
      this.cbKlucz.DisplayMember = "Name";
      this.cbKlucz.FormattingEnabled = true;
      this.cbKlucz.Location = new System.Drawing.Point(136, 29);
      this.cbKlucz.Name = "cbKlucz";
      this.cbKlucz.Size = new System.Drawing.Size(263, 21);
      this.cbKlucz.TabIndex = 2;
      this.cbKlucz.SelectedIndexChanged += new System.EventHandler(this.cbZapisane_SelectedIndexChanged);
      // 
      // MappingPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "MappingPanel";
      this.OpisEkranu = "[Browser_Import_Mapping_Description]";
      this.Size = new System.Drawing.Size(791, 458);
      this.TytulEkranu = "[Browser_Import_Mapping_Title]";
      this.pnlContent.ResumeLayout(false);
      this.tlpMain.ResumeLayout(false);
      this.tlpMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvZrodlo)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.pnlScroll.ResumeLayout(false);
      this.pnlScroll.PerformLayout();
      this.tlpKolumny.ResumeLayout(false);
      this.tlpKolumny.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
	}
}
