using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Collector
{
	/// <summary>
	/// Stand-in for the Argox PT-series collector, which is driven through the vendor's native
	/// ptprotocol.dll and communication.dll on the chosen port. Their transfer interface is not
	/// part of this code base, so Start reports the missing libraries, or that the transfer is
	/// not available when they are present.
	/// </summary>
	public class CollectorArgox : CollectorBase
	{
		internal string Port = "COM1";

		public override Control ConfigPanel
		{
			get
			{
				FlowLayoutPanel panel = new FlowLayoutPanel();
				panel.AutoSize = true;
				Label label = new Label();
				label.Text = DorvetecLocale.Current.Collector_Port;
				label.AutoSize = true;
				label.Anchor = AnchorStyles.Left;
				ComboBox ports = new ComboBox();
				ports.DropDownStyle = ComboBoxStyle.DropDownList;
				ports.Items.AddRange(SerialPort.GetPortNames());
				if (!ports.Items.Contains(Port))
					ports.Items.Add(Port);
				ports.SelectedItem = Port;
				ports.SelectedIndexChanged += delegate { Port = (string)ports.SelectedItem; };
				panel.Controls.Add(label);
				panel.Controls.Add(ports);
				return panel;
			}
		}

		public override void Start()
		{
			if (!File.Exists(DorvetecEnv.AppDir + "ptprotocol.dll") || !File.Exists(DorvetecEnv.AppDir + "communication.dll"))
				Error(DorvetecLocale.Current.Collector_Argox_MissingDLL);
			else
				Error(DorvetecLocale.Current.Collector_StartupFailed + " (Argox, " + Port + ")");
		}
	}
}
