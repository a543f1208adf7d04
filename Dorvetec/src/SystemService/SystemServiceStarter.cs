using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;
using Dorvetec.ServiceProvider;

namespace Dorvetec.SystemService
{
	/// <summary>
	/// Runs the application's system services as the command line asks:
	/// "install" / "uninstall" register them with the service manager (started later with
	/// "service"), "service" runs them under the service manager, "console" (or "debug") runs them
	/// here until Enter is pressed. The verb may start with '-' or '/'.
	/// </summary>
	public class SystemServiceStarter
	{
		readonly SystemServiceBase[] services;

		public SystemServiceStarter(SystemServiceBase[] services)
		{
			this.services = services;
		}

		/// <summary>
		/// False for an unknown verb or when the application has no system services.
		/// </summary>
		public bool ProcessCommandLine(string[] args)
		{
			if (services.Length == 0 || args.Length == 0)
				return false;
			string verb = args[0].TrimStart('-', '/').ToLowerInvariant();
			switch (verb)
			{
				case "install":
				case "uninstall":
					using (TransactedInstaller installer = CreateInstaller())
					{
						if (verb == "install")
							installer.Install(new Hashtable());
						else
							installer.Uninstall(null);
					}
					return true;
				case "service":
					System.ServiceProcess.ServiceBase.Run(services);
					return true;
				case "console":
				case "debug":
					foreach (SystemServiceBase s in services)
					{
						DorvetecTrace.App.TraceInformation("SystemServices: starting " + s.ServiceName);
						s.StartConsole(args);
					}
					Console.WriteLine("Press Enter to stop.");
					Console.ReadLine();
					foreach (SystemServiceBase s in services)
					{
						DorvetecTrace.App.TraceInformation("SystemServices: stopping " + s.ServiceName);
						s.StopConsole();
					}
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Installers for the services (LocalSystem, automatic start), each starting this
		/// program with the "service" argument.
		/// </summary>
		TransactedInstaller CreateInstaller()
		{
			TransactedInstaller installer = new TransactedInstaller();
			ServiceProcessInstaller process = new ServiceProcessInstaller();
			process.Account = ServiceAccount.LocalSystem;
			installer.Installers.Add(process);
			foreach (SystemServiceBase s in services)
			{
				ServiceInstaller si = new ServiceInstaller();
				si.ServiceName = s.ServiceName;
				si.DisplayName = s.DisplayName;
				si.Description = s.Description;
				si.StartType = ServiceStartMode.Automatic;
				installer.Installers.Add(si);
			}
			installer.Context = new InstallContext(null, new string[] { "/assemblypath=\"" + Assembly.GetEntryAssembly().Location + "\" service" });
			return installer;
		}
	}
}
