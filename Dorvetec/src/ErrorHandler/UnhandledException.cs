using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.ErrorHandler
{
	/// <summary>
	/// Marks an exception that reached the application domain's unhandled-exception hook; the
	/// handler unwraps it again.
	/// </summary>
	public class UnhandledException : Exception
	{
		public UnhandledException(Exception inner)
			: base(string.Format(DorvetecLocale.Current.Error_Unhandled,
				inner == null ? "" : inner.GetType().ToString(), inner == null ? "" : inner.Message, inner == null ? "" : inner.StackTrace, ""), inner)
		{
		}
	}
}
