/*
 * Keeps the user captured at construction and reinstates it as the current principal on Dispose,
 * so the using block around User.Impersonate ends the impersonation.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    public class ImpersonationContext : IImpersonationContext
    {
        IUser previous;
        public ImpersonationContext(IUser user)
        {
            previous = user;
        }
        #region IDisposable Members

        public void Dispose()
        {
            (Services.Get<IAuthentication>() as Authentication).SetCurrentUser(previous);
        }
        #endregion

    }
}
