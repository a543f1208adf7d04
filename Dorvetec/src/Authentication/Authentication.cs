/*
 * Implements the authentication service on top of the persistence layer. Users, roles and the
 * Membership rows linking them are stored records: reads open a persistence handle, and writes run
 * in a transaction that is committed before returning. The signed-in user lives in
 * Thread.CurrentPrincipal, set through SetCurrentUser by password login, by matching the Windows
 * identity against domain-mode users, or by impersonation. PreLoad registers the record types, and
 * InitializeService must run before RequireRole, RegisteredRoles or AdditionalPanels, since it
 * creates the role list and the panel registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorvetec.ServiceProvider;
using System.Threading;
using System.Security.Principal;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace Dorvetec.Authentication
{
    public class Authentication : AuthenticationBase
    {
        /// <summary>
        /// Chooses LoginForm over NativeUI in Login(); it comes from the CustomLoginUI setting and
        /// defaults to DorvetecEnv.Mono.
        /// </summary>
        bool customUI;
        IAdditionalUserPanels panels;
        public override IAdditionalUserPanels AdditionalPanels { get { return panels; } }
        /// <summary>
        /// Names passed to RequireRole, kept in first-request order without duplicates;
        /// RegisteredRoles hands out a copy.
        /// </summary>
        List<string> registeredRoles;
        public override string[] RegisteredRoles { get { return registeredRoles.ToArray(); } }
        /// <summary>
        /// Registers the three record types inside a committed transaction, so persistence knows
        /// them before any query in this class runs.
        /// </summary>
        public override void PreLoad(IConfiguration config)
        {
            using (var tr = Services.BeginTransaction())
            {
                var per = tr.Get<IPersistence>();
                per.Register<User>();
                per.Register<Role>();
                per.Register<Membership>();
                tr.Commit();
            }
        }
        public override void InitializeService(Transaction tr, IConfiguration configuration)
        {
            base.InitializeService(tr, configuration);
            panels = new AdditionalUserPanels();
            customUI = configuration.GetBool("CustomLoginUI", DorvetecEnv.Mono);
            registeredRoles = new List<string>();
        }
        /// <summary>
        /// Same lookup and checks as Login(login, password), but failure is reported as false
        /// instead of an exception and the current principal is left untouched; only the first user
        /// with that name is tried, and the Windows-account path is not consulted.
        /// </summary>
        public override bool CheckLogin(string login, string password)
        {
            using (var per = Services.Get<IPersistence>())
            {
                var found = per.GetBy<User>("USR_Name", login);
                var user = found.Length > 0 ? found[0] : null;
                if (user == null) return false;
                if (!user.Match(password)) return false;
                return true;
            }
        }
        /// <summary>
        /// CurrentUser unwraps this wrapper; passing null, as Logout does, leaves a wrapper around
        /// nothing, so CurrentUser then returns null.
        /// </summary>
        internal void SetCurrentUser(IUser user)
        {
            Thread.CurrentPrincipal = new PrincipalWrapper(user);
        }
        public override IUser Login(string login, string password)
        {
            // Credentials that Windows accepts and that map to a domain-mode user sign in through
            // SkipLogin, which has already set the principal, so CurrentUser is that synthesized
            // user.
            if (SkipLogin(login, password)) return CurrentUser;
            using (var per = Services.Get<IPersistence>())
            {
                var found = per.GetBy<User>("USR_Name", login);
                var user = found.Length > 0 ? found[0] : null;
                // Separate messages distinguish an unknown name from a wrong password; Match
                // rejects every domain- and group-mode account, so those surface as the password
                // error.
                if (user == null) throw new LoginException(DorvetecLocale.Current.Authentication_InvalidLogin);
                if (!user.Match(password)) throw new LoginException(DorvetecLocale.Current.Authentication_InvalidPassword);
                SetCurrentUser(user);
                return user;
            }
        }
        public override void Logout()
        {
            SetCurrentUser(null);
        }
        /// <summary>
        /// Handles both ways a principal can be installed: wrapped by SetCurrentUser, or an IUser
        /// placed on the thread directly; any other principal yields null.
        /// </summary>
        public override IUser CurrentUser
        {
            get
            {
                var wr = Thread.CurrentPrincipal as PrincipalWrapper;
                if (wr == null) return Thread.CurrentPrincipal as IUser;
                return wr.Wrapped as IUser;
            }
        }
        /// <summary>
        /// Assigning Password hashes it under the record's PasswordMode at that moment; the roles
        /// array stays on the record, and User.OnSave turns it into Membership rows.
        /// </summary>
        public override IUser AddUser(string login, string password, params IRole[] roles)
        {
            using (var tr = Services.BeginTransaction())
            {
                var per = tr.Get<IPersistence>();
                var user = per.New<User>();
                user.Name = login;
                user.Password = password;
                user.Roles = roles;
                per.Insert(user);
                tr.Commit();
                return user;
            }
        }
        /// <summary>
        /// Deletes the user and its Membership rows in one transaction, so both are committed
        /// together; the argument must be a User record, because u.ID is read after the cast.
        /// </summary>
        public override void RemoveUser(IUser user)
        {
            using (var tr = Services.BeginTransaction())
            {
                var per = tr.Get<IPersistence>();
                User u = user as User;
                per.Delete(u);
                per.DeleteBy<Membership>("MEM_User", u.ID);
                tr.Commit();
            }
        }
        public override void UpdateUser(IUser user)
        {
            using (var tr = Services.BeginTransaction())
            {
                var per = tr.Get<IPersistence>();
                User u = user as User;
                per.Update(u);
                tr.Commit();
            }
        }
        public override IUser GetUser(string name)
        {
            using (var per = Services.Get<IPersistence>())
            {
                return per.GetFirstBy<User>("USR_Name", name);
            }
        }
        public override IUser GetUser(long id)
        {
            using (var per = Services.Get<IPersistence>())
            {
                return per.GetById<User>(id);
            }
        }
        public override IRole GetRole(string name)
        {
            using (var per = Services.Get<IPersistence>())
            {
                return per.GetFirstBy<Role>("ROL_Name", name);
            }
        }
        public override IUser[] GetUsers()
        {
            using (var per = Services.Get<IPersistence>())
            {
                return per.GetAll<User>();
            }
        }
        /// <summary>
        /// Groups are User records in PasswordMode.Group; their roles reach members whose Group
        /// points at them through User.LoadRolesIfNeeded.
        /// </summary>
        public override IUser[] GetGroups()
        {
            using (var per = Services.Get<IPersistence>())
            {
                return per.GetBy<User>("PasswordMode", PasswordMode.Group);
            }
        }
        /// <summary>
        /// Domain-mode users carry Windows account or group names, which SkipLogin compares with a
        /// Windows identity.
        /// </summary>
        User[] GetDomainUsers()
        {
            using (var per = Services.Get<IPersistence>())
            {
                var doms = per.GetBy<User>("PasswordMode", PasswordMode.Domain);
                return doms;
            }
        }
        public override IUser[] GetUsersInRole(IRole role)
        {
            using (var per = Services.Get<IPersistence>())
            {
                var rola = role as Role;
                return per.GetWhere<User>("USR_Id=ANY(SELECT MEM_User FROM Membership WHERE MEM_Role=@P0)", rola.ID);
            }
        }
        void AddRole(string role)
        {
            using (var tr = Services.BeginTransaction())
            {
                var per = tr.Get<IPersistence>();
                var r = per.New<Role>();
                r.Name = role;
                per.Insert(r);
                tr.Commit();
            }
        }
        public override void RemoveRole(IRole role)
        {
            using (var tr = Services.BeginTransaction())
            {
                var per = tr.Get<IPersistence>();
                Role u = role as Role;
                per.Delete(u);
                tr.Commit();
            }
        }
        /// <summary>
        /// Repeating a name changes nothing: the list is checked before adding, and the database
        /// lookup runs before AddRole inserts a row.
        /// </summary>
        public override void RequireRole(string role)
        {
            if (!registeredRoles.Contains(role))
                registeredRoles.Add(role);
            var existing = GetRole(role);
            if (existing == null)
            {
                AddRole(role);
            }
        }
        public override void UpdateRole(IRole role)
        {
            using (var tr = Services.BeginTransaction())
            {
                var per = tr.Get<IPersistence>();
                Role u = role as Role;
                per.Update(u);
                tr.Commit();
            }
        }

        public override IRole[] GetRoles()
        {
            using (var per = Services.Get<IPersistence>())
            {
                return per.GetAll<Role>();
            }
        }

        /// <summary>
        /// Replaces the GUI's main content with a new AdminPanel built through ServicesHelper.
        /// </summary>
        public override void ShowAdminPanel()
        {
            var panel = ServicesHelper.Create<AdminPanel>();
            Services.Get<IGUI>().Content = panel;
        }
        /// <summary>
        /// Does nothing when nobody is signed in or the user is domain-mode, and the cast requires
        /// the current user to be a User record. The Password setter hashes the new value under the
        /// user's current mode, and UpdateUser then saves it.
        /// </summary>
        public override void ShowChangePasswordForm()
        {
            if (DorvetecEnv.IUser == null) return;
            if (((User)DorvetecEnv.IUser).PasswordMode == PasswordMode.Domain) return;
            var panel = ServicesHelper.Create<PasswordForm>();
            if (panel.ShowDialog() != DialogResult.OK) return;
            using (var auth = Services.Get<IAuthentication>())
            {
                DorvetecEnv.IUser.Password = panel.Nowe;
                auth.UpdateUser(DorvetecEnv.IUser);
            }
        }
        /// <summary>
        /// With no users stored, access is granted without a prompt; next, a Windows identity match
        /// against domain-mode users signs in silently; otherwise the chosen UI decides, and an OK
        /// result means success.
        /// </summary>
        public override bool Login()
        {
            if (GetUsers().Length == 0) return true;
            if (SkipLogin()) return true;
            if (customUI)
            {
                LoginForm login = new LoginForm();
                return login.ShowDialog() == DialogResult.OK;
            }
            else
            {
                return NativeUI.Login();
            }
        }
        /// <summary>
        /// Returns false at once when no domain-mode users exist, so the Windows identity is only
        /// read when it could match.
        /// </summary>
        bool SkipLogin()
        {
            var users = GetDomainUsers();
            if (users.Length == 0) return false;
            var id = WindowsIdentity.GetCurrent();
            return SkipLogin(id, users);
        }
        /// <summary>
        /// Checks the typed credentials through Native.LogonUser and, if they are accepted, matches
        /// the resulting Windows identity as the parameterless overload does; the token handle is
        /// closed after the match.
        /// </summary>
        bool SkipLogin(string login, string password)
        {
            var users = GetDomainUsers();
            if (users.Length == 0) return false;
            IntPtr tokenHandle = IntPtr.Zero;
            var ok = Native.LogonUser(login, ".", password, 3, 0, out tokenHandle);
            if (!ok) return false;
            WindowsIdentity id = new WindowsIdentity(tokenHandle);
            ok = SkipLogin(id, users);
            Native.CloseHandle(tokenHandle);
            return ok;
        }
        /// <summary>
        /// Collects the identity's name and each of its group names, each also without its domain
        /// prefix (DOMAIN\name also yields name), then compares every candidate case-insensitively
        /// with every domain-mode user's Name.
        /// </summary>
        bool SkipLogin(WindowsIdentity id, IUser[] users)
        {
            List<string> va = new List<string>();
            va.Add(id.Name);
            if (id.Name.Contains("\\"))
                va.Add(id.Name.Substring(id.Name.IndexOf('\\') + 1));
            var groups = id.Groups.Translate(typeof(NTAccount));
            foreach (IdentityReference group in groups)
            {
                va.Add(group.Value);
                if (group.Value.Contains("\\"))
                    va.Add(group.Value.Substring(group.Value.IndexOf('\\') + 1));
            }
            // Every matching record adds its roles, and the last match in candidate order becomes
            // the user that is signed in.
            List<IRole> roles = new List<IRole>();
            User user = null;
            foreach (var login in va)
            {
                foreach (var u in users)
                {
                    var usr = (User)u;
                    if (String.Compare(login, usr.Name, true) == 0)
                    {
                        user = usr;
                        roles.AddRange(usr.Roles);
                    }
                }
            }
            if (user != null)
            {
                // The chosen record becomes a session-only user: its ID is -1, its roles are the
                // merged distinct set, and its name is the real Windows account name; nothing is
                // saved here.
                user.ID = -1;
                user.Roles = roles.Distinct().ToArray();
                user.Name = id.Name;
                SetCurrentUser(user);
                return true;
            }

            return false;
        }
    }
    /// <summary>
    /// Keeps tab providers in registration order; CreatePanels asks each one for a page for the
    /// given user and drops nulls, so only providers whose record type fits the user add a tab.
    /// </summary>
    public class AdditionalUserPanels : IAdditionalUserPanels
    {
        List<ITabProvider> providers;
        public AdditionalUserPanels()
        {
            providers = new List<ITabProvider>();
        }
        #region IAdditionalUserPanels Members

        public TabPage[] CreatePanels(IUser user)
        {
            List<TabPage> result = new List<TabPage>();
            foreach (var prov in providers)
            {
                var tp = prov.Create(user);
                if (tp != null) result.Add(tp);
            }
            return result.ToArray();
        }
        /// <summary>
        /// Each call adds a new provider, so registering the same control twice yields two tabs.
        /// </summary>
        public void Register<TControl, TRecord>(string name) where TControl : Dorvetec.GUI.BindableUserControl<TRecord>
            where TRecord: RecordBase, IUser
        {
            var prov = new TabProvider<TControl, TRecord>(name);
            providers.Add(prov);
        }

        #endregion
    }
    class TabProvider<TControl, TRecord> : ITabProvider
        where TControl : Dorvetec.GUI.BindableUserControl<TRecord>
        where TRecord: RecordBase, IUser
    {
        string name;
        public TabProvider(string name)
        {
            this.name = name;
        }
        /// <summary>
        /// Returns null when the user is not a TRecord, and CreatePanels filters that out;
        /// otherwise a new control, docked to fill, is bound to the record and placed in a page
        /// titled with the registered name.
        /// </summary>
        public TabPage Create(IUser record)
        {
            if (!(record is TRecord)) return null;
            var control = ServicesHelper.Create<TControl>();
            control.Dock = DockStyle.Fill;
            control.Record = (TRecord)record;
            var page = new TabPage(name);
            page.Controls.Add(control);
            return page;
        }

    }
}
