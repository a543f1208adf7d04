namespace Dorvetec.Configuration
{
	/// <summary>
	/// Settings kept in memory only, starting empty.
	/// </summary>
	public class MemoryConfiguration : ConfigurationBase
	{
	}
}
