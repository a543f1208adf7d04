using System;
using System.IO;
using Dorvetec.ServiceProvider;

namespace Dorvetec.CallHome
{
	/// <summary>
	/// Call-home without network: reports are appended to logs/callhome-MACHINE.txt in the
	/// writable data folder, and there is no update check.
	/// </summary>
	public class LocalCallHome : ServiceBase, ICallHome
	{
		static readonly object sync = new object();
		Guid installId;

		public Guid InstallID
		{
			get { return installId; }
			set { installId = value; }
		}

		public void Send(string info)
		{
			string dir = DorvetecEnv.WritableDataDir + "logs";
			lock (sync)
			{
				Directory.CreateDirectory(dir);
				File.AppendAllText(Path.Combine(dir, "callhome-" + Environment.MachineName + ".txt"),
					DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + installId + " " + Environment.MachineName + Environment.NewLine + info + Environment.NewLine);
			}
		}

		public void CheckForUpdates(Version current)
		{
			CheckForUpdates(current, false);
		}

		public void CheckForUpdates(Version current, bool quiet)
		{
			DorvetecTrace.App.TraceInformation("CallHome: updates disabled (local), version " + current);
		}
	}
}
