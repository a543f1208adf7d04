using System;
using System.Collections.Generic;
using System.Reflection;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// Registers the roles named by [RequiredRole] on methods and properties of the loaded
    /// application assemblies, so that they can be granted before anyone calls them.
    /// </summary>
    public static class DynamicAuthentication
    {
        static readonly object sync = new object();
        static readonly List<Assembly> visited = new List<Assembly>();

        /// <summary>
        /// Visits the assemblies loaded since the last call (once each) and requires their roles.
        /// </summary>
        public static void WaitForVisiting()
        {
            lock (sync)
            {
                IAuthentication auth = Services.Get<IAuthentication>();
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    string name = asm.FullName;
                    if (visited.Contains(asm) || name.StartsWith("System") || name.StartsWith("Microsoft") || name.StartsWith("mscorlib") || name.StartsWith("Mono"))
                        continue;
                    visited.Add(asm);
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException exc) { types = exc.Types; }
                    foreach (Type type in types)
                    {
                        if (type == null) continue;
                        List<string> roles = new List<string>();
                        try
                        {
                            foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                                if (member.MemberType == MemberTypes.Method || member.MemberType == MemberTypes.Property)
                                    foreach (RequiredRoleAttribute required in member.GetCustomAttributes(typeof(RequiredRoleAttribute), false))
                                        if (!string.IsNullOrEmpty(required.Role) && !roles.Contains(required.Role))
                                            roles.Add(required.Role);
                        }
                        catch (Exception exc)
                        {
                            DorvetecTrace.App.TraceWarning("Authentication: " + type.FullName + " not visited: " + exc.Message);
                        }
                        foreach (string role in roles)
                        {
                            try { auth.RequireRole(role); }
                            catch (Exception exc) { DorvetecTrace.App.TraceWarning("Authentication: role " + role + ": " + exc.Message); }
                        }
                    }
                }
            }
        }
    }
}
