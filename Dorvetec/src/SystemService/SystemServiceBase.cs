namespace Dorvetec.SystemService
{
	/// <summary>
	/// A Windows service of the application; it can also run in a console (see
	/// SystemServiceStarter).
	/// </summary>
	public abstract class SystemServiceBase : System.ServiceProcess.ServiceBase
	{
		string displayName;
		string description = "";

		/// <summary>
		/// The name shown in the services list; ServiceName unless set.
		/// </summary>
		public string DisplayName
		{
			get { return displayName ?? ServiceName; }
			set { displayName = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		internal void StartConsole(string[] args)
		{
			OnStart(args);
		}

		internal void StopConsole()
		{
			OnStop();
		}
	}
}
