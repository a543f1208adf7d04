using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// Logon types of advapi32 LogonUser.
    /// </summary>
    public enum LogonType
    {
        LOGON32_LOGON_INTERACTIVE = 2,
        LOGON32_LOGON_NETWORK = 3,
        LOGON32_LOGON_BATCH = 4,
        LOGON32_LOGON_SERVICE = 5,
        LOGON32_LOGON_UNLOCK = 7,
        LOGON32_LOGON_NETWORK_CLEARTEXT = 8,
        LOGON32_LOGON_NEW_CREDENTIALS = 9
    }

    /// <summary>
    /// Windows logon and local groups (advapi32, kernel32, netapi32).
    /// </summary>
    internal static class Native
    {
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool LogonUser(string user, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr handle);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct LOCALGROUP_INFO_0
        {
            public string name;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct LOCALGROUP_INFO_1
        {
            public string name;
            public string comment;
        }

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        static extern int NetLocalGroupEnum(string server, int level, out IntPtr buffer, int maxLength, out int read, out int total, ref IntPtr resume);

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        static extern int NetLocalGroupAdd(string server, int level, ref LOCALGROUP_INFO_1 info, out int parameterError);

        [DllImport("netapi32.dll")]
        static extern int NetApiBufferFree(IntPtr buffer);

        public static string[] GetAllLocalGroups()
        {
            IntPtr buffer, resume = IntPtr.Zero;
            int read, total;
            int status = NetLocalGroupEnum(null, 0, out buffer, -1, out read, out total, ref resume);
            if (status != 0)
                throw new System.ComponentModel.Win32Exception(status);
            try
            {
                List<string> groups = new List<string>();
                int size = Marshal.SizeOf(typeof(LOCALGROUP_INFO_0));
                for (int i = 0; i < read; i++)
                    groups.Add(((LOCALGROUP_INFO_0)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(LOCALGROUP_INFO_0))).name);
                return groups.ToArray();
            }
            finally
            {
                NetApiBufferFree(buffer);
            }
        }

        public static void AddLocalGroup(string name)
        {
            LOCALGROUP_INFO_1 info = new LOCALGROUP_INFO_1();
            info.name = name;
            info.comment = "";
            int error;
            int status = NetLocalGroupAdd(null, 1, ref info, out error);
            if (status != 0)
                throw new System.ComponentModel.Win32Exception(status);
        }
    }
}
