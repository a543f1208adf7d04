using System;
using System.Runtime.InteropServices;
using System.Text;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// The Windows credentials prompt (credui), asked again until the login succeeds or the user
    /// cancels.
    /// </summary>
    internal static class NativeUI
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct CREDUI_INFO
        {
            public int cbSize;
            public IntPtr hwndParent;
            public string pszMessageText;
            public string pszCaptionText;
            public IntPtr hbmBanner;
        }

        const int CREDUI_FLAGS_GENERIC_CREDENTIALS = 0x40000;
        const int CREDUI_FLAGS_ALWAYS_SHOW_UI = 0x80;
        const int CREDUI_FLAGS_DO_NOT_PERSIST = 0x2;
        const int CREDUI_FLAGS_INCORRECT_PASSWORD = 0x1;
        const int ERROR_CANCELLED = 1223;

        [DllImport("credui.dll", CharSet = CharSet.Unicode)]
        static extern int CredUIPromptForCredentials(ref CREDUI_INFO info, string targetName, IntPtr reserved, int authError,
            StringBuilder userName, int maxUserName, StringBuilder password, int maxPassword, ref bool save, int flags);

        public static bool Login()
        {
            CREDUI_INFO info = new CREDUI_INFO();
            info.cbSize = Marshal.SizeOf(info);
            info.pszCaptionText = Services.Get<IBrand>().PrimaryName;
            info.pszMessageText = DorvetecLocale.Current.Authentication_Native_Description;
            int flags = CREDUI_FLAGS_GENERIC_CREDENTIALS | CREDUI_FLAGS_ALWAYS_SHOW_UI | CREDUI_FLAGS_DO_NOT_PERSIST;
            StringBuilder user = new StringBuilder(256);
            while (true)
            {
                StringBuilder password = new StringBuilder(256);
                bool save = false;
                int result = CredUIPromptForCredentials(ref info, info.pszCaptionText, IntPtr.Zero, 0, user, user.Capacity, password, password.Capacity, ref save, flags);
                if (result == ERROR_CANCELLED)
                    return false;
                if (result != 0)
                    throw new System.ComponentModel.Win32Exception(result);
                try
                {
                    Services.Get<IAuthentication>().Login(user.ToString(), password.ToString());
                    return true;
                }
                catch (LoginException exc)
                {
                    info.pszMessageText = exc.Message;
                    flags |= CREDUI_FLAGS_INCORRECT_PASSWORD;
                }
            }
        }
    }
}
