using System;
using System.IO.Ports;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.CPT8x00
{
    /// <summary>
    /// Panel konfiguracji kolektora CipherLAB: port szeregowy i prędkość transmisji.
    /// </summary>
    public class Config : UserControl
    {
        private Collector collector;

        public Config(Collector collector)
        {
            InitializeComponent();
            this.collector = collector;
            lblPort.Text = DorvetecLocale.Current.Collector_Port;

            cbPort.Items.AddRange(SerialPort.GetPortNames());
            if (collector.Port == null && cbPort.Items.Count > 0)
                collector.Port = (string)cbPort.Items[0];
            cbPort.Text = collector.Port;

            if (collector.Baud == 0)
                collector.Baud = 38400;
            cbBaud.SelectedItem = collector.Baud.ToString();
        }

        private void cbPort_TextChanged(object sender, EventArgs e)
        {
            collector.Port = cbPort.Text.Trim();
        }

        private void cbBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            collector.Baud = int.Parse((string)cbBaud.SelectedItem);
        }

        #region Kod wygenerowany przez Projektanta składników

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.ComboBox cbBaud;
        private System.Windows.Forms.Label lblBaud;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblPort, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbPort, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbBaud, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblBaud, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 27);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblPort
            // 
            this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(3, 0);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(100, 27);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "[Collector_Port]";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPort
            // 
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Location = new System.Drawing.Point(109, 3);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(100, 21);
            this.cbPort.TabIndex = 1;
            this.cbPort.TextChanged += new System.EventHandler(this.cbPort_TextChanged);
            // 
            // cbBaud
            // 
            this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaud.FormattingEnabled = true;
            this.cbBaud.Items.AddRange(new object[] {
            "2400",
            "4200",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbBaud.Location = new System.Drawing.Point(215, 3);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(75, 21);
            this.cbBaud.TabIndex = 2;
            this.cbBaud.SelectedIndexChanged += new System.EventHandler(this.cbBaud_SelectedIndexChanged);
            // 
            // lblBaud
            // 
            this.lblBaud.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBaud.AutoSize = true;
            this.lblBaud.Location = new System.Drawing.Point(296, 0);
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Size = new System.Drawing.Size(28, 27);
            this.lblBaud.TabIndex = 3;
            this.lblBaud.Text = "bps";
            this.lblBaud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Config";
            this.Size = new System.Drawing.Size(330, 30);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
