using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.IO;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Declaring this attribute lets the compiler accept extension methods while targeting .NET
    /// Framework 2.0, which lacks it.
    /// </summary>
    public sealed class ExtensionAttribute : Attribute
    {
        public ExtensionAttribute()
        { }
    }
}

namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// Provides information about the Dorvetec execution environment.
	/// </summary>
	public class DorvetecEnv
	{
		private static bool? localData;

		/// <summary>
		/// Not readonly: reading AppDir in a web host switches this to "App_Data", so data paths
		/// depend on AppDir having been read first.
		/// </summary>
		private static string DATA_DIR = "Dane";

		private static string dataSubDir;
		public static string DataSubdir
		{
			get
			{
				if (dataSubDir == null)
				{
					var appDir = AppDir.TrimEnd(Path.DirectorySeparatorChar);
					string subdir = "";
					try
					{
						// Any failure to reach configuration is swallowed, so the folder-name
						// fallback below still runs.
						subdir = Services.Get<IConfiguration>().GetString("GlobalData", "");
					}
					catch
					{ }
					// Falls back to the last folder of the application path; for example,
					// "C:\Apps\Shop\" gives "Shop".
					if (subdir == "" && appDir.Contains(Path.DirectorySeparatorChar.ToString()))
						subdir = appDir.Substring(appDir.LastIndexOf(Path.DirectorySeparatorChar) + 1);
					// The value is computed once and cached, so later configuration changes are
					// not seen unless the setter is used.
					dataSubDir = subdir;
				}
				return dataSubDir;
			}
			set
			{
				dataSubDir = value;
			}
		}

		/// <summary>
		/// Returns application startup path.
		/// </summary>
		public static string AppDir
		{
			get
			{
				var entry = System.Reflection.Assembly.GetEntryAssembly();
				// There is no entry assembly under ASP.NET, so the web application root is used
				// instead.
				if (entry == null)
					return GetWebAppDir;
				return Path.GetDirectoryName(entry.Location) + Path.DirectorySeparatorChar;
			}
		}

        private static string GetWebAppDir
        {
            get 
            {
                var ret = System.Web.HttpRuntime.AppDomainAppPath;
                // Reading this property changes DATA_DIR for every later call in the process.
                DATA_DIR = "App_Data";
                return ret; 
            }
        }

		/// <summary>
		/// Returns the Dorvetec directory in the common application data folder,
		/// creating it if it does not exist yet.
		/// </summary>
		public static string UserDir
		{
			get
			{
				String appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				string startupPath = AppDir.TrimEnd(Path.DirectorySeparatorChar);

				appData = Path.Combine(appData, "Dorvetec");
				if (!Directory.Exists(appData))
					Directory.CreateDirectory(appData);

				// An empty DataSubdir leaves the path at the Dorvetec folder itself.
				appData = Path.Combine(appData, DataSubdir);
				if (!Directory.Exists(appData))
					Directory.CreateDirectory(appData);
				return appData + Path.DirectorySeparatorChar;
			}
			
		}

		/// <summary>
		/// Returns Dorvetec-specific directory for writable data. Depending on configuration from *.ini 
		/// this can be either directory in system appdata or {AppDir} folder.
		/// </summary>
		public static string WritableDataDir
		{
			get
			{
				if (localData == null)
				{
					try
					{
						localData = Services.Get<IConfiguration>().GetBool("LocalData", false);
					}
					catch
					{
						localData = false;
					}
				}
				// With LocalData set, writable data shares the folder under AppDir with read-only
				// data.
				if (localData.Value)
					return ReadOnlyDataDir;
				return Path.Combine(UserDir, DATA_DIR) + Path.DirectorySeparatorChar;
			}
		}
        /// <summary>
        /// Returns Dorvetec-specific directory for read-only data. 
        /// </summary>
        public static string ReadOnlyDataDir
        {
            get
            {
                return Path.Combine(AppDir, DATA_DIR) + Path.DirectorySeparatorChar; 
            }
        }

		/// <summary>
		/// Returns directory where application can store its temporary file(s).
		/// </summary>
		public static string TempDir
		{
			// GetTempPath already ends with a separator, so the result ends with two.
			get { return Path.GetTempPath() +Path.DirectorySeparatorChar; }
		}

		/// <summary>
		/// Returns true if Dorvetec runs in design mode, i.e. the services runtime is not available.
		/// </summary>
		public static bool Design
		{
			get { return !Services.Available; }
		}

		/// <summary>
		/// Returns the current user, or null if user is not authenticated.
		/// </summary>
		public static IUser IUser
		{
			get
			{
				if (!Services.IsRegistered<IAuthentication>())
					return null;
				try
				{
					// NotImplementedException from the service means "no user"; any other
					// exception propagates.
					var those = Services.Get<IAuthentication>();					
					return those.CurrentUser;					
				}
				catch (NotImplementedException)
				{					
				}
				return null;
			}
		}

		/// <summary>
		/// ThreadStatic, so each thread sees only the name it set; other threads fall back to the
		/// system user name.
		/// </summary>
		[ThreadStatic]
		private static string user;

		/// <summary>
		/// Returns the name of the authenticated user; otherwise the name set for this thread,
		/// or the system user name.
		/// </summary>
		public static string User
		{
			get
			{
				// An authenticated user always takes precedence over the name set for this thread.
				if (Services.IsRegistered<IAuthentication>())
				{
					try
					{
						var auth = Services.Get<IAuthentication>();
						if( auth.CurrentUser != null )
							return auth.CurrentUser.Name;
					}
					catch (NotImplementedException)
					{
					}
				}
				if (user == null)
				{
					return Environment.UserName;
				}
				return user;
			}
			set
			{
				user = value;
			}
		}


		/// <summary>
		/// Stops program execution and raises IDE break event if a debugger is attached.
		/// </summary>
		/// <remarks>
		/// This function is designed for debugging only.
		/// </remarks>
		public static void Break()
		{
			if (System.Diagnostics.Debugger.IsAttached)
				System.Diagnostics.Debugger.Break();
		}
        
		/// <summary>
		/// Returns true if the IGUI service is registered and reports the UI as available; false otherwise.
		/// </summary>
		public static bool UIAvailable
		{
			get
			{
				if (!Services.IsRegistered<IGUI>())
					return false;
				try
				{
					return Services.Get<IGUI>().UIAvailable;
				}
				catch (NotImplementedException)
				{
					return false;
				}
			}
		}

		private static bool? multithread;

		public static bool MultiThread
		{
			get
			{
				if (multithread == null)
				{
					// Unlike the other settings, a configuration failure here is not caught.
					MultiThread = Services.Get<IConfiguration>().GetBool("multithread", false);
				}
				
				return multithread.Value;
			}
			set { multithread = value;  }
		}

		public static bool Mono
		{
			get
			{
				// Only the operating system platform is checked, not the runtime itself.
				return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
			}
		}
	}
}
