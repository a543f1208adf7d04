/*
 * Defines the persistent user record and the Membership link table behind Authentication. A User
 * serves as its own principal and identity and hashes any assigned password under its
 * PasswordMode. It loads its roles lazily from Membership rows, adding its group's roles when it
 * has a group. Saving a user whose roles were loaded or assigned rewrites all of its Membership
 * rows, and Impersonate swaps the thread's current user until the returned context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorvetec.ServiceProvider;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Linq.Expressions;

namespace Dorvetec.Authentication
{
    [Table("Users", "USR")]
    [Index("usr_Name")]
    [Serializable]
    public abstract class User : ExtendedRecordBase<User>, IUser, IDefaultOrder
    {
        [Persistent, Length(250)]
        public abstract string Name { get; set; }
        /// <summary>
        /// Write-only; the hash uses the PasswordMode in effect at assignment, so set the mode
        /// first, because a later mode change leaves a hash that Match no longer accepts.
        /// </summary>
        public string Password { set { PasswordHash = Hash(value); } }
        [Persistent, Length(64)]
        public abstract string PasswordHash { get; set; }
        [Persistent]
        public abstract PasswordMode PasswordMode { get; set; }
        [Persistent, Lookup(LookupMethod.Dialog), FK(FKAction.None)]
        public abstract User Group { get; set; }
        [Subquery("SELECT G.usr_Name FROM Users G WHERE G.usr_ID={0}.usr_Group")]
        public abstract string Group_Name { get; set; }
        #region IPrincipal Members

        public IRecord Record { get { return this; } }
        public bool IsAuthenticated { get { return true; } }
        public string AuthenticationType { get { return "Dorvetec"; } }
        public IIdentity Identity { get { return this; } }
        #endregion

        IUser IUser.Group
        {
            get { return Group; }
            set { Group = (User)value; }
        }
        /// <summary>
        /// Sorts users under their group: a group Sales with a user clerk sorts as Sales/clerk, and
        /// a user without a group sorts by name alone.
        /// </summary>
        public IComparable OrderField
        {
            get
            {
                if (Group_Name == null) return Name;
                return Group_Name + "/" + Name;
            }
        }
        /// <summary>
        /// When set, LoadRolesIfNeeded ignores the group and loads only direct memberships.
        /// </summary>
        internal bool SkipGroupRoles { get; set; }

        /// <summary>
        /// Reads the passwordhash setting, default MD5; Enum.Parse here is case-sensitive and
        /// throws on a name that is not a PasswordMode member.
        /// </summary>
        public static PasswordMode GetDefaultMode()
        {
            string mode = Services.Get<IConfiguration>().GetString("passwordhash", "MD5");
            return (PasswordMode)Enum.Parse(typeof(PasswordMode), mode);   
        }
        /// <summary>
        /// Plain returns the input unchanged, the salted modes append a suffix derived from the
        /// password before hashing, and Domain, Group or any other mode gives an empty string.
        /// BitConverter renders the digest as uppercase hex pairs joined by hyphens: 16 MD5 bytes
        /// give 47 characters and 20 SHA-1 bytes give 59, both within PasswordHash's length of 64.
        /// </summary>
        private string Hash(string password)
        {
            if (PasswordMode == PasswordMode.Plain) return password;
            HashAlgorithm algo;
            if (PasswordMode == PasswordMode.MD5)
            {
                algo = MD5CryptoServiceProvider.Create();
            }
            else if (PasswordMode == PasswordMode.SHA)
            {
                algo = SHA1.Create();
            }
            else if (PasswordMode == PasswordMode.MD5Salt)
            {
                password = password + ";@S41T.~" + password.GetHashCode() + "][";
                algo = MD5CryptoServiceProvider.Create();
            }
            else if (PasswordMode == PasswordMode.SHASalt)
            {
                password = password + ";@S41T.~" + password.GetHashCode() + "][";
                algo = SHA1.Create();
            }
            else return "";
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(password);
            var hash = algo.ComputeHash(bytes);
            string hashString = BitConverter.ToString(hash);
            return hashString;


        }
        #region IDisposable Members
        public void Dispose()
        {
            //no refs
        }
        #endregion

        #region IPrincipal Members
        IRole[] roles;
        [SkipFill]
        public IRole[] Roles { get { LoadRolesIfNeeded(); return roles; } set { roles = value; } }

        /// <summary>
        /// Domain and group accounts never match; an empty password matches only when the stored
        /// hash is also empty; otherwise the input is hashed under the current mode and compared.
        /// </summary>
        public bool Match(string password)
        {
            if (PasswordMode == PasswordMode.Domain) return false;
            if (PasswordMode == PasswordMode.Group) return false;
            if (String.IsNullOrEmpty(password) && String.IsNullOrEmpty(PasswordHash)) return true;
            string hash = Hash(password);
            return hash == PasswordHash;
        }


        public bool IsInRole(IRole theRole)
        {
            return IsInRole(theRole == null ? null : theRole.Name);
        }
        /// <summary>
        /// A name in the form text(inner) is also compared by its inner part on both sides: a role
        /// Admin(Administrators) matches a request for Administrators, and a request for
        /// X(Administrators) matches a role named Administrators or Y(Administrators).
        /// </summary>
        public bool IsInRole(string theRole)
        {
            LoadRolesIfNeeded();
            foreach (var role in roles)
            {
                var roleName = role.Name;
                if (roleName == theRole) return true;
                int par = roleName.IndexOf('(');
                int par2 = roleName.IndexOf(')');
                if (par >= 0 && par < par2) roleName = roleName.Substring(par + 1, par2 - par - 1);
                if (roleName == theRole) return true;
            }
            if (theRole == null) return false;
            int p = theRole.IndexOf('(');
            int p2 = theRole.IndexOf(')');
            if (p >= 0 && p < p2)
            {
                theRole = theRole.Substring(p + 1, p2 - p - 1);
                foreach (var role in roles)
                {
                    var roleName = role.Name;
                    if (roleName == theRole) return true;
                    int par = roleName.IndexOf('(');
                    int par2 = roleName.IndexOf(')');
                    if (par >= 0 && par < par2) roleName = roleName.Substring(par + 1, par2 - par - 1);
                    if (roleName == theRole) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads once per instance while roles is null, inside the record's transaction or a new
        /// one. With a group, the group is reloaded by ID and its Roles getter loads its own roles
        /// the same way, so roles inherited up a chain of groups are merged with the direct ones,
        /// without duplicates.
        /// </summary>
        private void LoadRolesIfNeeded()
        {
            if (roles == null)
            {
                using (var tr = Services.BeginOrWrapTransaction(Transaction))
                {
                    var per = tr.Get<IPersistence>();
                    if (Group == null || Group.ID == 0 || SkipGroupRoles)
                    {
                        var mems = per.GetBy<Membership>("MEM_User", ID);
                        roles = new IRole[mems.Length];
                        for (int roli = 0; roli < mems.Length; roli++)
                            roles[roli] = mems[roli].Role;
                    }
                    else
                    {
                        IUser group = per.GetById<User>(Group.ID);
                        var mems = per.GetBy<Membership>("MEM_User", ID);
                        List<IRole> all = new List<IRole>();
                        all.AddRange(group.Roles);
                        all.AddRange(mems.Select<Membership, IRole>(m => m.Role));
                        roles = all.Distinct().ToArray();
                    }
                }
            }
        }
        #endregion

        public override bool OnCreate(IPersistence p)
        {
            this.PasswordMode = GetDefaultMode();
            return base.OnCreate(p);
        }
        /// <summary>
        /// Sets an empty array so that OnSave runs its Membership rewrite for a new user even when
        /// no roles were given.
        /// </summary>
        public override void OnCreated(IPersistence p)
        {
            if (roles == null) roles = new IRole[0];
            this.OnSave(p);
            base.OnCreated(p);
        }
        /// <summary>
        /// Only when roles is non-null, every Membership row for this ID is deleted and one row is
        /// inserted per role, so the array replaces the stored memberships; each entry must be a
        /// Role, because the foreach casts it.
        /// </summary>
        public override bool OnSave(IPersistence p)
        {
            if (roles != null)
            {
                p.DeleteBy<Membership>("MEM_User", ID);
                foreach (Role role in roles)
                {
                    var mem = p.New<Membership>();
                    mem.Role = role;
                    mem.User = this;
                    p.Insert(mem);
                }
            }
            return base.OnSave(p);
        }

        /// <summary>
        /// Captures the current user before installing this one; disposing the returned context
        /// puts the captured user back.
        /// </summary>
        public IImpersonationContext Impersonate()
        {
            var ic = new ImpersonationContext((Services.Get<IAuthentication>() as Authentication).CurrentUser);
            (Services.Get<IAuthentication>() as Authentication).SetCurrentUser(this);
            return ic;
        }
        public override string ToString()
        {
            return Name;
        }
    }
    /// <summary>
    /// Link rows between users and roles, indexed by user, with both references marked
    /// FKAction.Cascade.
    /// </summary>
    [Table("Membership", "MEM")]
    [Index("mem_User")]
    [Serializable]
    public abstract class Membership : ExtendedRecordBase<Membership>
    {
        [Persistent, Lookup(LookupMethod.AutoComplete), FK(true, FKAction.Cascade)]
        public abstract User User { get; set; }
        [Persistent, Lookup(LookupMethod.List), FK(true, FKAction.Cascade)]
        public abstract Role Role { get; set; }
    }
}
