namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// Parameters whose defaults are not written back when nothing (or nothing readable) is stored.
	/// </summary>
	public interface IParametersAllowNull
	{
	}

	/// <summary>
	/// Parameters whose unreadable store is an error instead of a reset to defaults.
	/// </summary>
	public interface IParametersThrowOnFailedLoad
	{
	}
}
