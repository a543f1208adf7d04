using System;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// Returned by IUser.Impersonate; disposing it ends the impersonation.
	/// </summary>
	public interface IImpersonationContext : IDisposable {
	}
}
