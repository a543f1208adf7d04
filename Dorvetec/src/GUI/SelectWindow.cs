using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// A message with options (filled into flpButtons by the caller), confirmed with OK.
	/// </summary>
	public class SelectWindow : BrandedForm
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		internal System.Windows.Forms.Label lblMessage;
		internal System.Windows.Forms.FlowLayoutPanel flpButtons;
		private System.Windows.Forms.FlowLayoutPanel flpOkCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnuluj;

		public SelectWindow()
		{
			InitializeComponent();
			if (DorvetecEnv.Design) return;
			Text = Services.Get<IBrand>().PrimaryName;
			btnOk.Text = DorvetecLocale.Current.Common_Ok;
			btnAnuluj.Text = DorvetecLocale.Current.Common_Cancel;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblMessage = new System.Windows.Forms.Label();
			this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.flpOkCancel = new System.Windows.Forms.FlowLayoutPanel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.flpOkCancel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lblMessage, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.flpButtons, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.flpOkCancel, 0, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.lblMessage.MaximumSize = new System.Drawing.Size(500, 0);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.TabIndex = 0;
			// 
			// flpButtons
			// 
			this.flpButtons.AutoSize = true;
			this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flpButtons.Name = "flpButtons";
			this.flpButtons.TabIndex = 1;
			// 
			// flpOkCancel
			// 
			this.flpOkCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.flpOkCancel.AutoSize = true;
			this.flpOkCancel.Controls.Add(this.btnOk);
			this.flpOkCancel.Controls.Add(this.btnAnuluj);
			this.flpOkCancel.Name = "flpOkCancel";
			this.flpOkCancel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.flpOkCancel.TabIndex = 2;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 1;
			this.btnAnuluj.Text = "Anuluj";
			// 
			// SelectWindow
			// 
			this.AcceptButton = this.btnOk;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnAnuluj;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectWindow";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flpOkCancel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
