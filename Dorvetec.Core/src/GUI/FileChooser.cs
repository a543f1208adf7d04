using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorvetec.GUI
{
	public enum ModeEnum
	{
		Open,
		Save
	}

	/// <summary>
	/// File name box with a browse button (Open or Save dialog). FileChanged is raised when the user
	/// picks a file or edits the name, not when FileName is set in code.
	/// </summary>
	[Designer(typeof(FileChooserDesigner))]
	public class FileChooser : UserControl
	{
		internal TextBox txtPlik;
		private Button btnWybierz;
		private string directory = "", filterName = "", filterExtension = "";
		private ModeEnum mode;
		private bool edited;

		public event EventHandler FileChanged;

		public FileChooser()
		{
			InitializeComponent();
		}

		[DefaultValue("")]
		public string FileName
		{
			get { return txtPlik.Text; }
			set { txtPlik.Text = value ?? ""; edited = false; }
		}

		/// <summary>
		/// Initial folder of the dialog.
		/// </summary>
		[DefaultValue("")]
		public string Directory
		{
			get { return directory; }
			set { directory = value ?? ""; }
		}

		[DefaultValue("")]
		public string FilterName
		{
			get { return filterName; }
			set { filterName = value ?? ""; }
		}

		/// <summary>
		/// Patterns separated by ';', e.g. "*.xls;*.csv".
		/// </summary>
		[DefaultValue("")]
		public string FilterExtension
		{
			get { return filterExtension; }
			set { filterExtension = value ?? ""; }
		}

		[DefaultValue(ModeEnum.Open)]
		public ModeEnum Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		private void btnWybierz_Click(object sender, EventArgs e)
		{
			using (FileDialog dlg = mode == ModeEnum.Save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
			{
				string ext = filterExtension == "" ? "*.*" : filterExtension;
				dlg.Filter = (filterName == "" ? ext : filterName + " (" + ext + ")") + "|" + ext;
				if (filterExtension != "")
					dlg.Filter += "|*.*|*.*";
				dlg.FileName = txtPlik.Text;
				if (directory != "")
					dlg.InitialDirectory = directory;
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				txtPlik.Text = dlg.FileName;
				OnFileChanged();
			}
		}

		private void txtPlik_TextChanged(object sender, EventArgs e)
		{
			edited = txtPlik.Focused;
		}

		private void txtPlik_Leave(object sender, EventArgs e)
		{
			if (edited) OnFileChanged();
		}

		protected virtual void OnFileChanged()
		{
			edited = false;
			if (FileChanged != null) FileChanged(this, EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.txtPlik = new TextBox();
			this.btnWybierz = new Button();
			this.SuspendLayout();
			// 
			// txtPlik
			// 
			this.txtPlik.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtPlik.Location = new System.Drawing.Point(0, 3);
			this.txtPlik.Name = "txtPlik";
			this.txtPlik.Size = new System.Drawing.Size(268, 20);
			this.txtPlik.TabIndex = 0;
			this.txtPlik.TextChanged += new EventHandler(this.txtPlik_TextChanged);
			this.txtPlik.Leave += new EventHandler(this.txtPlik_Leave);
			// 
			// btnWybierz
			// 
			this.btnWybierz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnWybierz.Location = new System.Drawing.Point(272, 1);
			this.btnWybierz.Name = "btnWybierz";
			this.btnWybierz.Size = new System.Drawing.Size(28, 23);
			this.btnWybierz.TabIndex = 1;
			this.btnWybierz.Text = "...";
			this.btnWybierz.Click += new EventHandler(this.btnWybierz_Click);
			// 
			// FileChooser
			// 
			this.Controls.Add(this.txtPlik);
			this.Controls.Add(this.btnWybierz);
			this.Name = "FileChooser";
			this.Size = new System.Drawing.Size(300, 27);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
