/*
 * File-based error handler that appends timestamped entries to errors.txt in
 * DorvetecEnv.WritableDataDir. For exceptions it writes the whole inner-exception chain and can
 * send the same text through ICallHome.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Permissions;
using Dorvetec.ServiceProvider;

namespace Dorvetec.ErrorHandler
{
	public class ErrorHandler : CommonErrorHandler
	{
		public override void Log(string msg)
		{
			using (StreamWriter sw = new StreamWriter(DorvetecEnv.WritableDataDir + "errors.txt", true))
			{
				sw.WriteLine("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + msg);
			}
		}

		/// <summary>
		/// Each level of the chain adds its type, message, stack trace and IL offsets; a failed
		/// send is swallowed so it does not escape Log.
		/// </summary>
		protected override void Log(Exception exc, bool send)
		{
			StringBuilder sb = new StringBuilder();
			while (exc != null)
			{
				sb.AppendLine("Typ: " + exc.GetType());
				sb.AppendLine("Błąd: " + exc.Message);
				sb.AppendLine(exc.StackTrace);
				sb.AppendLine(CaptureILOffsets(exc));

				exc = exc.InnerException;
			}
			using (StreamWriter sw = new StreamWriter(DorvetecEnv.WritableDataDir + "errors.txt", true))
			{
				sw.WriteLine();
				sw.WriteLine("---------------------------------");
				sw.WriteLine("Data: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				sw.WriteLine(sb.ToString());
				sw.WriteLine("=================================");
			}
			if (send)
			{
				try
				{
					Services.Get<ICallHome>().Send(sb.ToString());
				}
				catch (Exception) { }
			}
		}
	}
}
