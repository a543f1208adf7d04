/*
 * Error handler that writes to the application trace source and forwards exception text through
 * ICallHome when sending is requested.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.ErrorHandler
{
	public class TraceErrorHandler : CommonErrorHandler
	{
		public override void Log(string msg)
		{
			DorvetecTrace.App.TraceError(msg);
		}

		protected override void Log(Exception exc, bool send)
		{
			DorvetecTrace.App.TraceError(exc);
			if (send)
			{
				try
				{
					Dorvetec.ServiceProvider.ICallHome ch = Dorvetec.ServiceProvider.Services.Get<Dorvetec.ServiceProvider.ICallHome>();
					// Sending is skipped when the call-home service is the local implementation.
					if (ch is CallHome.LocalCallHome)
						return;
					ch.Send(exc.ToString());
				}
				catch (Exception) { }
			}
		}
	}
}
