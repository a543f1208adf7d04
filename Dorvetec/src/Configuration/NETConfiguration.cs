using System.Configuration;

namespace Dorvetec.Configuration
{
	/// <summary>
	/// Settings from the appSettings section of the program's .config file; changes stay in memory.
	/// </summary>
	public class NETConfiguration : ConfigurationBase
	{
		public NETConfiguration()
		{
			foreach (string key in ConfigurationManager.AppSettings.AllKeys)
				values[key] = ConfigurationManager.AppSettings[key];
		}
	}
}
