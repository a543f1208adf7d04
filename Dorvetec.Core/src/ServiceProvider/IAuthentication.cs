/*
 * Defines the authentication service contract: credential checks and login, the current user,
 * user, group and role management, role and member permission checks, and admin and password
 * forms. IAdditionalUserPanels lets extra user-editing tab pages be registered by name and then
 * built for a given user.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Dorvetec.ServiceProvider
{
    public delegate void DisposeEvent(IService service);

    public interface IAdditionalUserPanels
    {
        /// <summary>
        /// TControl must be a bindable user control over TRecord, and TRecord must be a record that
        /// also implements IUser.
        /// </summary>
        void Register<TControl, TRecord>(string name) where TControl : GUI.BindableUserControl<TRecord> where TRecord : RecordBase, IUser;
        TabPage[] CreatePanels(IUser user);
    }

    [Instantiation(InstantiationModel.Singleton)]
    [Transaction(TransactionModel.AutoReadOnly)]
    public interface IAuthentication : IService, IDisposable
    {
        string[] RegisteredRoles { get; }
        IAdditionalUserPanels AdditionalPanels { get; }

        bool CheckLogin(string login, string password);
        /// <summary>
        /// Returns the logged-in user, whereas the parameterless Login at the end returns only a
        /// bool.
        /// </summary>
        IUser Login(string login, string password);
        void Logout();
        IUser CurrentUser { get; }

        IUser AddUser(string login, string password, params IRole[] roles);
        void RemoveUser(IUser user);
        void UpdateUser(IUser user);
        IUser GetUser(string name);
        IUser GetUser(long id);
        IUser[] GetUsers();
        IUser[] GetUsersInRole(IRole role);
        /// <summary>
        /// Groups are returned as IUser values, so groups share the user type.
        /// </summary>
        IUser[] GetGroups();

        void RequireRole(string role);

        void RemoveRole(IRole role);
        void UpdateRole(IRole role);
        IRole GetRole(string name);
        IRole[] GetRoles();

        void ShowAdminPanel();
        void ShowChangePasswordForm();
        bool Login();
        bool CheckPermission(MemberInfo target);
    }
}
