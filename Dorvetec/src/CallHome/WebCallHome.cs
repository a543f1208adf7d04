using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.CallHome
{
	/// <summary>
	/// Call-home over HTTP to the addresses the brand gives (IBrand.CallHomeURL, IBrand.UpdateURL).
	/// Send posts the form fields id, program, version, machine and info in the background and never
	/// throws. The update address answers "?program=P&amp;version=V" with the newest version on the
	/// first line and the installer's address (relative to the update address) on the second.
	/// </summary>
	public class WebCallHome : ServiceBase, ICallHome
	{
		Guid installId;

		public Guid InstallID
		{
			get { return installId; }
			set { installId = value; }
		}

		static string Program
		{
			get { return Services.Get<IBrand>().Program.ToString(); }
		}

		static Version EntryVersion
		{
			get
			{
				Assembly entry = Assembly.GetEntryAssembly();
				return entry == null ? new Version(0, 0) : entry.GetName().Version;
			}
		}

		public void Send(string info)
		{
			try
			{
				Uri url = Services.Get<IBrand>().CallHomeURL;
				string body = "id=" + Uri.EscapeDataString(installId.ToString()) + "&program=" + Uri.EscapeDataString(Program) +
					"&version=" + Uri.EscapeDataString(EntryVersion.ToString()) + "&machine=" + Uri.EscapeDataString(Environment.MachineName) +
					"&info=" + Uri.EscapeDataString(info ?? "");
				Thread t = new Thread(delegate()
				{
					try
					{
						using (WebClient wc = new WebClient())
						{
							wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
							wc.UploadString(url, body);
						}
					}
					catch (Exception exc)
					{
						DorvetecTrace.App.TraceWarning("CallHome: send failed: " + exc.Message);
					}
				});
				t.IsBackground = true;
				t.Start();
			}
			catch (Exception exc)
			{
				DorvetecTrace.App.TraceWarning("CallHome: send failed: " + exc.Message);
			}
		}

		public void CheckForUpdates(Version current)
		{
			CheckForUpdates(current, false);
		}

		public void CheckForUpdates(Version current, bool quiet)
		{
			try
			{
				Uri baseUrl = Services.Get<IBrand>().UpdateURL;
				string[] answer;
				using (WebClient wc = new WebClient())
					answer = wc.DownloadString(new Uri(baseUrl, "?program=" + Uri.EscapeDataString(Program) + "&version=" + Uri.EscapeDataString(current.ToString())))
						.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				if (answer.Length < 2)
					return;
				Version available = new Version(answer[0].Trim());
				if (available <= current)
					return;
				IGUI gui = Services.Get<IGUI>();
				if (!quiet && !gui.Confirm(string.Format(DorvetecLocale.Current.Update_Available, current, available)))
					return;
				string installer = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(baseUrl, answer[1].Trim()).LocalPath));
				using (gui.StartMessage(DorvetecLocale.Current.Update_Downloading))
				using (WebClient wc = new WebClient())
					wc.DownloadFile(new Uri(baseUrl, answer[1].Trim()), installer);
				using (gui.StartMessage(DorvetecLocale.Current.Update_Updating))
					Process.Start(installer);
				DorvetecTrace.App.Flush();
				Environment.Exit(0);
			}
			catch (Exception exc)
			{
				DorvetecTrace.App.TraceWarning("CallHome: update check failed: " + exc.Message);
				if (!quiet)
					Services.Get<IGUI>().MessageBox(exc.Message, MessageBoxIcon.Warning);
			}
		}
	}
}
