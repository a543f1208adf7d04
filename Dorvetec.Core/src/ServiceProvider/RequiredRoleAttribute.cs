/*
 * Attribute that tags methods or properties with a role name; Check passes only when DorvetecEnv
 * supplies a current IUser that is in that role.
 */
using System;
using System.Reflection;
using System.Security.Permissions;

namespace Dorvetec.ServiceProvider {
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, Inherited=true, AllowMultiple=true)]
  public sealed class RequiredRoleAttribute : Attribute, ISupportsPermissionCheck {
    string role;

    public RequiredRoleAttribute() {
    }

    public RequiredRoleAttribute(string role) {
      this.role = role;
    }

    public RequiredRoleAttribute(SecurityAction action) {
    }

    public string Role {
      get { return role; }
      set { role = value; }
    }

    /// <summary>
    /// Each instance tests a single role, and AllowMultiple lets one member carry several of these
    /// attributes.
    /// </summary>
    public bool Check(MemberInfo target) {
      IUser user = (IUser)DorvetecEnv.IUser;
      return user != null && user.IsInRole(role);

    }
  }
}
