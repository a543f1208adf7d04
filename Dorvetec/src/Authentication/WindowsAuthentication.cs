/*
 * Authenticates against local Windows accounts. CheckLogin and Login both call Native.LogonUser
 * with a network logon, wrap the returned token in a WinUser, and test IsAuthenticated. Roles are
 * the machine's local groups: GetRoles lists them and RequireRole creates a missing one. Account
 * administration stays in Windows, so the admin and password panels only show an informational
 * message.
 */
using Dorvetec.Terminal;
using Dorvetec.ServiceProvider;
using System.Security.Principal;
using System.Collections.Generic;
using System;

namespace Dorvetec.Authentication
{
    public class WindowsAuthentication : AuthenticationBase
    {
        /// <summary>
        /// Set by Login(string, string) when a logon succeeds.
        /// </summary>
        private WinUser user;

        /// <summary>
        /// Returns false when LogonUser fails. Otherwise it returns the identity's IsAuthenticated
        /// value and disposes the identity first, so only the bool leaves the method.
        /// </summary>
        public override bool CheckLogin(string login, string password)
        {
            IntPtr token = IntPtr.Zero;
            // Logowanie przy użyciu domeny .
            bool log = Native.LogonUser(login, ".", password, (int)LogonType.LOGON32_LOGON_NETWORK ,0, out token);
            if (!log) return false;
            else
            {
                WinUser winuser = new WinUser(token);
                bool retr = winuser.Identity.IsAuthenticated;
                ((IDisposable)winuser.Identity).Dispose();
                return retr;
            }
        }

        /// <summary>
        /// Performs the same logon as CheckLogin but throws LoginException when either the logon or
        /// the IsAuthenticated check fails. On success the identity is kept, not disposed, and is
        /// both stored and returned.
        /// </summary>
        public override IUser Login(string login, string password)
        {
            IntPtr token = IntPtr.Zero;
            // Logowanie przy użyciu domeny .
            bool log = Native.LogonUser(login, ".", password, (int)LogonType.LOGON32_LOGON_NETWORK, 0, out token);
            if (!log) throw new LoginException("Logowanie nie powiodło się");
            WinUser winuser = new WinUser(token);
            if (!winuser.Identity.IsAuthenticated)
            {
                ((IDisposable)winuser.Identity).Dispose();
                throw new LoginException("Logowanie nie powiodło się");
            }
            user = winuser;
            return winuser;
        }


        /// <summary>
        /// The parameterless overload does no check and always reports success.
        /// </summary>
        public override bool Login() {
            return true;
        }

        public override void Logout()
        {
        }



        public override IUser CurrentUser
        {
            // Each read builds a new WinUser from the current process's Windows identity token; it
            // does not read the stored field.
            get { return new WinUser(WindowsIdentity.GetCurrent().Token); }
        }

        public override IUser AddUser(string login, string password, params IRole[] roles)
        {
            throw new NotImplementedException();
        }

        public override void RemoveUser(IUser user)
        {
            throw new NotImplementedException();
        }

        public override void UpdateUser(IUser user)
        {
            throw new NotImplementedException();
        }

        public override IUser GetUser(string name)
        {
            throw new NotImplementedException();
        }

        public override IUser GetUser(long id)
        {
            throw new NotImplementedException();
        }

        public override IUser[] GetUsers()
        {
            throw new NotImplementedException();
        }

        public override IUser[] GetGroups()
        {
            // Returns an empty array, so callers see no user groups in this mode.
            return new IUser[0];
        }

        public override IUser[] GetUsersInRole(IRole role)
        {
            throw new NotImplementedException();
        }

        public override void UpdateRole(IRole role)
        {
            throw new NotImplementedException();
        }

        public override void RemoveRole(IRole role)
        {
            throw new NotImplementedException();
        }


        

        public override IRole GetRole(string name)
        {
            throw new NotImplementedException();
        }

        public override IRole[] GetRoles()
        {
            // Produces one WinNamedRole per local group name, in the order Native returns them.
            string[] groups= Native.GetAllLocalGroups();
            List<IRole> retr = new List<IRole>();
            foreach(string x in groups) {
                WinNamedRole role = new WinNamedRole(x);
                retr.Add(role);
            }
            return retr.ToArray();
        }

        /// <summary>
        /// Compares with ==, which is exact and case-sensitive. If "Admins" exists,
        /// RequireRole("Admins") returns without changes, but RequireRole("admins") does not match
        /// it and goes on to AddLocalGroup.
        /// </summary>
        public override void RequireRole(string role)
        {
            string[] groups = Native.GetAllLocalGroups();
            foreach (string x in groups)
            {
                if (x == role) return;
            }
            Native.AddLocalGroup(role);
        }


        /// <summary>
        /// Shows the same information message as ShowChangePasswordForm and does nothing else.
        /// </summary>
        public override void ShowAdminPanel()
        {
            Services.Get<IGUI>().MessageBox("System działa w trybie autentykacji Windows. Użyj panelu sterowania aby zarządzać użytkownikami.",
                System.Windows.Forms.MessageBoxIcon.Information);
        }

        public override void ShowChangePasswordForm()
        {
            Services.Get<IGUI>().MessageBox("System działa w trybie autentykacji Windows. Użyj panelu sterowania aby zarządzać użytkownikami.",
                System.Windows.Forms.MessageBoxIcon.Information);
        }
    }
}
