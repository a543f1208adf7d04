using System;
using System.Collections.Generic;
using System.Security.Principal;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// A Windows account (from a logon token); its roles are the local groups it belongs to.
    /// </summary>
    public class WinUser : IUser
    {
        readonly WindowsIdentity identity;

        public WinUser(IntPtr token)
        {
            identity = new WindowsIdentity(token);
        }

        public IIdentity Identity { get { return identity; } }
        public string Name { get { return identity.Name; } }
        public string AuthenticationType { get { return identity.AuthenticationType; } }
        public bool IsAuthenticated { get { return identity.IsAuthenticated; } }

        public long ID
        {
            get { return 0; }
            set { }
        }

        public string Password
        {
            set { throw new NotSupportedException("Hasło konta Windows zmienia się w panelu sterowania."); }
        }

        public IRole[] Roles
        {
            get
            {
                List<IRole> roles = new List<IRole>();
                foreach (string group in Native.GetAllLocalGroups())
                    if (IsInRole(group))
                        roles.Add(new WinNamedRole(group));
                return roles.ToArray();
            }
            set { throw new NotSupportedException("Grupy konta Windows zmienia się w panelu sterowania."); }
        }

        public bool IsInRole(string role)
        {
            return new WindowsPrincipal(identity).IsInRole(role);
        }

        public bool IsInRole(IRole role)
        {
            return role != null && IsInRole(role.Name);
        }

        public IRecord Record { get { return null; } }

        public IUser Group
        {
            get { return null; }
            set { }
        }

        public IImpersonationContext Impersonate()
        {
            return new WinImpersonation(identity.Impersonate());
        }

        public void Dispose()
        {
            ((IDisposable)identity).Dispose();
        }

        class WinImpersonation : IImpersonationContext
        {
            readonly WindowsImpersonationContext context;

            public WinImpersonation(WindowsImpersonationContext context)
            {
                this.context = context;
            }

            public void Dispose()
            {
                context.Undo();
            }
        }
    }

    /// <summary>
    /// A local Windows group as a role.
    /// </summary>
    public class WinNamedRole : IRole
    {
        string name;

        public WinNamedRole(string name)
        {
            this.name = name;
        }

        public long ID
        {
            get { return 0; }
            set { }
        }

        public IRecord Record { get { return null; } }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public override string ToString()
        {
            return name;
        }
    }
}
