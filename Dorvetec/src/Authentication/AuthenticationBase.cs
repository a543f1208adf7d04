/*
 * Defines the IAuthentication contract on top of ServiceBase for concrete services to fill in.
 * Only the permission check, the registered-role list and the extra user panels have default
 * bodies, and the last two default to an empty array and null.
 */
using System;
using Dorvetec.ServiceProvider;
using System.Reflection;

namespace Dorvetec.Authentication
{
    public abstract class AuthenticationBase : ServiceBase, IAuthentication
    {
        public abstract bool CheckLogin(string login, string password);
        public abstract IUser Login(string login, string password);
        public abstract void Logout();
        public abstract IUser CurrentUser { get; }
        public abstract IUser AddUser(string login, string password, params IRole[] roles);
        public abstract void RemoveUser(IUser user);
        public abstract void UpdateUser(IUser user);
        public abstract IUser GetUser(string name);
        public abstract IUser GetUser(long id);
        public abstract IUser[] GetUsers();
        public abstract IUser[] GetGroups();
        public abstract IUser[] GetUsersInRole(IRole role);
        public abstract void RequireRole(string role);
        public abstract void RemoveRole(IRole role);
        public abstract void UpdateRole(IRole role);
        public abstract IRole GetRole(string name);
        public abstract IRole[] GetRoles();
        public abstract void ShowAdminPanel();
        public abstract void ShowChangePasswordForm();
        public abstract bool Login();
        public virtual string[] RegisteredRoles { get { return new string[0]; } }
        public virtual IAdditionalUserPanels AdditionalPanels { get { return null; } }
        /// <summary>
        /// Only attributes implementing ISupportsPermissionCheck count, and any one that passes
        /// grants access. A member with none of them is allowed, and a member with two where only
        /// the second passes is also allowed; false comes only when at least one exists and all of
        /// them fail.
        /// </summary>
        public virtual bool CheckPermission(MemberInfo target)
        {
            var attribs = Attribute.GetCustomAttributes(target);
            bool found = false;
            foreach (var attrib in attribs)
            {
                ISupportsPermissionCheck check = attrib as ISupportsPermissionCheck;
                if (check != null)
                {
                    found = true;
                    if (check.Check(target)) return true;
                }
            }
            return !found;
        }
    }
}
