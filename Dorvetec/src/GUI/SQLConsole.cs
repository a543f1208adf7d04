using System;
using System.Data;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Runs typed SQL on the program's database: a query shows its rows in the grid, a non-query
	/// is committed and reports the number of changed rows.
	/// </summary>
	public class SQLConsole : UserControl
	{
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TextBox txtSQL;
		private System.Windows.Forms.DataGridView dgvResult;
		private System.Windows.Forms.FlowLayoutPanel flpButtons;
		private System.Windows.Forms.Button btnExecute;
		private System.Windows.Forms.Button btnExecuteNonQuery;
		private System.Windows.Forms.Label lblStatus;

		public SQLConsole()
		{
			InitializeComponent();
			if (DorvetecEnv.Design) return;
			btnExecute.Text = DorvetecLocale.Current.SQL_Execute;
			btnExecuteNonQuery.Text = DorvetecLocale.Current.SQL_Execute_NonQuery;
		}

		private void Run(bool query)
		{
			lblStatus.Text = DorvetecLocale.Current.SQL_Executing;
			lblStatus.Refresh();
			Cursor = Cursors.WaitCursor;
			try
			{
				using (Transaction t = Services.BeginTransaction())
				{
					IDB db = t.Get<IDB>();
					if (query)
					{
						IRow[] rows = db.ExecuteQuery(txtSQL.Text);
						DataTable table = new DataTable();
						if (rows.Length > 0)
							for (int i = 0; i < rows[0].Size; i++)
							{
								string name = rows[0].GetColumnName(i);
								while (table.Columns.Contains(name))
									name += "_";
								table.Columns.Add(name, typeof(object));
							}
						foreach (IRow row in rows)
						{
							object[] values = new object[row.Size];
							for (int i = 0; i < values.Length; i++)
								values[i] = row[i];
							table.Rows.Add(values);
						}
						dgvResult.DataSource = table;
						lblStatus.Text = string.Format(DorvetecLocale.Current.SQL_Result, rows.Length);
					}
					else
					{
						int count = db.ExecuteNonQuery(txtSQL.Text);
						t.Commit();
						lblStatus.Text = string.Format(DorvetecLocale.Current.SQL_Result_NonQuery, count);
					}
				}
			}
			catch (Exception exc)
			{
				lblStatus.Text = string.Format(DorvetecLocale.Current.SQL_Error, exc.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void btnExecute_Click(object sender, EventArgs e)
		{
			Run(true);
		}

		private void btnExecuteNonQuery_Click(object sender, EventArgs e)
		{
			Run(false);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.txtSQL = new System.Windows.Forms.TextBox();
			this.dgvResult = new System.Windows.Forms.DataGridView();
			this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnExecute = new System.Windows.Forms.Button();
			this.btnExecuteNonQuery = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
			this.flpButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer.Panel1.Controls.Add(this.txtSQL);
			this.splitContainer.Panel1.Controls.Add(this.flpButtons);
			this.splitContainer.Panel2.Controls.Add(this.dgvResult);
			this.splitContainer.Size = new System.Drawing.Size(700, 450);
			this.splitContainer.SplitterDistance = 160;
			this.splitContainer.TabIndex = 0;
			// 
			// txtSQL
			// 
			this.txtSQL.AcceptsReturn = true;
			this.txtSQL.AcceptsTab = true;
			this.txtSQL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSQL.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.txtSQL.Multiline = true;
			this.txtSQL.Name = "txtSQL";
			this.txtSQL.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtSQL.TabIndex = 0;
			this.txtSQL.WordWrap = false;
			// 
			// flpButtons
			// 
			this.flpButtons.AutoSize = true;
			this.flpButtons.Controls.Add(this.btnExecute);
			this.flpButtons.Controls.Add(this.btnExecuteNonQuery);
			this.flpButtons.Controls.Add(this.lblStatus);
			this.flpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flpButtons.Name = "flpButtons";
			this.flpButtons.TabIndex = 1;
			// 
			// btnExecute
			// 
			this.btnExecute.AutoSize = true;
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.TabIndex = 0;
			this.btnExecute.Text = "Uruchom";
			this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			// 
			// btnExecuteNonQuery
			// 
			this.btnExecuteNonQuery.AutoSize = true;
			this.btnExecuteNonQuery.Name = "btnExecuteNonQuery";
			this.btnExecuteNonQuery.TabIndex = 1;
			this.btnExecuteNonQuery.Text = "Uruchom (NQ)";
			this.btnExecuteNonQuery.Click += new System.EventHandler(this.btnExecuteNonQuery_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblStatus.AutoSize = true;
			this.lblStatus.Name = "lblStatus";
			// 
			// dgvResult
			// 
			this.dgvResult.AllowUserToAddRows = false;
			this.dgvResult.AllowUserToDeleteRows = false;
			this.dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvResult.Name = "dgvResult";
			this.dgvResult.ReadOnly = true;
			this.dgvResult.TabIndex = 2;
			// 
			// SQLConsole
			// 
			this.Controls.Add(this.splitContainer);
			this.Name = "SQLConsole";
			this.Size = new System.Drawing.Size(700, 450);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
			this.flpButtons.ResumeLayout(false);
			this.flpButtons.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
