using System.IO;
using System.Xml;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Configuration
{
	/// <summary>
	/// Settings read from config.xml in the read-only data folder, as flat pairs:
	/// &lt;configuration&gt;&lt;add key="db" value="..."/&gt;&lt;/configuration&gt;
	/// (any element with key and value attributes counts); changes stay in memory.
	/// </summary>
	public class XMLConfiguration : ConfigurationBase
	{
		public XMLConfiguration()
		{
			string file = Path.Combine(DorvetecEnv.ReadOnlyDataDir, "config.xml");
			if (!File.Exists(file))
				return;
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			foreach (XmlElement e in doc.SelectNodes("//*[@key and @value]"))
				values[e.GetAttribute("key")] = e.GetAttribute("value");
		}
	}
}
