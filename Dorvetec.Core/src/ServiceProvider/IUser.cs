/*
 * Application user that is its own IPrincipal and IIdentity. It has a write-only Password, roles,
 * a role check, a backing record, an optional group user and an Impersonate call that returns a
 * context.
 */
using System;
using System.Security.Principal;
using System.Security;

namespace Dorvetec.ServiceProvider {
	public interface IUser : IPrincipal, IIdentity, IDisposable {
		long ID { get; set; }
		string Password { set; }
		IRole[] Roles { get; set; }
		Boolean IsInRole(IRole role);
		IRecord Record { get; }
		IUser Group { get; set; }
		IImpersonationContext Impersonate();
	}
}
