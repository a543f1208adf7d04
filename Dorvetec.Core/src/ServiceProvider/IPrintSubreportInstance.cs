namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// A placed subreport: an element instance that lays out its own pages in the height left for it.
	/// </summary>
	public interface IPrintSubreportInstance : IPrintElementInstance {
		int AvailableHeight { get; set; }
	}
}
