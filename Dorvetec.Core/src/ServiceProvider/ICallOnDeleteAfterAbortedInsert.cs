namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// After a cancelled insert such a record is deleted as an object, so that its OnDelete runs.
	/// </summary>
	public interface ICallOnDeleteAfterAbortedInsert {
	}
}
