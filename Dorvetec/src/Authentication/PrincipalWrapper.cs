using System;
using System.Security.Principal;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// Holds the logged-in user (or none) as the thread's principal.
    /// </summary>
    [Serializable]
    public class PrincipalWrapper : IPrincipal
    {
        readonly IUser user;

        public PrincipalWrapper(IUser user)
        {
            this.user = user;
        }

        public object Wrapped
        {
            get { return user; }
        }

        public IIdentity Identity
        {
            get { return user != null ? (IIdentity)user : new GenericIdentity(""); }
        }

        public bool IsInRole(string role)
        {
            return user != null && user.IsInRole(role);
        }
    }
}
