namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// References to record types that carry this marker load only the ID by default.
	/// </summary>
	public interface IDefaultIDOnlyLookup {
	}
}
