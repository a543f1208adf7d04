using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Developer window (Ctrl+F12): the level of each Dorvetec trace source can be changed, and
	/// while the window is open their messages are shown live.
	/// </summary>
	public class RuntimeDebugger : Form
	{
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.DataGridView dgvSources;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSource;
		private System.Windows.Forms.DataGridViewComboBoxColumn colLevel;
		private System.Windows.Forms.TextBox txtLog;

		readonly LogListener listener;

		public RuntimeDebugger()
		{
			InitializeComponent();
			colLevel.DataSource = Enum.GetValues(typeof(SourceLevels));
			colLevel.ValueType = typeof(SourceLevels);
			listener = new LogListener(this);
			foreach (TraceSource source in Sources)
			{
				dgvSources.Rows.Add(source.Name, source.Switch.Level);
				source.Listeners.Add(listener);
			}
		}

		static TraceSource[] Sources
		{
			get
			{
				System.Collections.Generic.List<TraceSource> sources = new System.Collections.Generic.List<TraceSource>();
				foreach (FieldInfo f in typeof(DorvetecTrace).GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					TraceSource source = f.GetValue(null) as TraceSource;
					if (source != null)
						sources.Add(source);
				}
				return sources.ToArray();
			}
		}

		private void dgvSources_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex != colLevel.Index)
				return;
			string name = (string)dgvSources.Rows[e.RowIndex].Cells[colSource.Index].Value;
			foreach (TraceSource source in Sources)
				if (source.Name == name)
					source.Switch.Level = (SourceLevels)dgvSources.Rows[e.RowIndex].Cells[colLevel.Index].Value;
		}

		protected override void OnClosed(EventArgs e)
		{
			foreach (TraceSource source in Sources)
				source.Listeners.Remove(listener);
			base.OnClosed(e);
		}

		void Append(string text)
		{
			if (IsDisposed)
				return;
			if (InvokeRequired)
			{
				BeginInvoke(new TextDelegate(Append), text);
				return;
			}
			txtLog.AppendText(text);
		}

		delegate void TextDelegate(string text);

		class LogListener : TraceListener
		{
			readonly RuntimeDebugger window;

			public LogListener(RuntimeDebugger window)
			{
				this.window = window;
			}

			public override void Write(string message)
			{
				window.Append(message);
			}

			public override void WriteLine(string message)
			{
				window.Append(DateTime.Now.ToString("HH:mm:ss.fff ") + message + Environment.NewLine);
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.dgvSources = new System.Windows.Forms.DataGridView();
			this.colSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLevel = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSources)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel1.Controls.Add(this.dgvSources);
			this.splitContainer.Panel2.Controls.Add(this.txtLog);
			this.splitContainer.Size = new System.Drawing.Size(800, 500);
			this.splitContainer.SplitterDistance = 300;
			// 
			// dgvSources
			// 
			this.dgvSources.AllowUserToAddRows = false;
			this.dgvSources.AllowUserToDeleteRows = false;
			this.dgvSources.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colSource, this.colLevel });
			this.dgvSources.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvSources.Name = "dgvSources";
			this.dgvSources.RowHeadersVisible = false;
			this.dgvSources.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSources_CellValueChanged);
			// 
			// colSource
			// 
			this.colSource.HeaderText = "Źródło";
			this.colSource.Name = "colSource";
			this.colSource.ReadOnly = true;
			this.colSource.Width = 160;
			// 
			// colLevel
			// 
			this.colLevel.HeaderText = "Poziom";
			this.colLevel.Name = "colLevel";
			this.colLevel.Width = 120;
			// 
			// txtLog
			// 
			this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtLog.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8.25F);
			this.txtLog.Multiline = true;
			this.txtLog.Name = "txtLog";
			this.txtLog.ReadOnly = true;
			this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtLog.WordWrap = false;
			// 
			// RuntimeDebugger
			// 
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Controls.Add(this.splitContainer);
			this.Name = "RuntimeDebugger";
			this.Text = "Runtime debugger";
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSources)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
