using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// The progress window of ProgressHandle: a message, a bar and a stop button.
	/// </summary>
	public class ProgressWindow : BrandedForm
	{
		internal System.Windows.Forms.Label lblInfo;
		internal System.Windows.Forms.ProgressBar progressBar;
		internal System.Windows.Forms.Button btnStop;

		public ProgressWindow()
		{
			InitializeComponent();
			if (DorvetecEnv.Design) return;
			Text = Services.Get<IBrand>().PrimaryName;
			btnStop.Text = DorvetecLocale.Current.UI_Abort;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnStop = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 9);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(360, 45);
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 58);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(360, 20);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(297, 86);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 0;
			this.btnStop.Text = "Przerwij";
			// 
			// ProgressWindow
			// 
			this.ClientSize = new System.Drawing.Size(384, 121);
			this.ControlBox = false;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnStop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
