/*
 * Laid-out copy of a section with settable height, width and available height. It is bound to a
 * current and a parent row, painted to an exporter and split at a vertical offset. RunSectionBound
 * takes the same two rows as Bind.
 */
namespace Dorvetec.ServiceProvider {
	public interface IPrintSectionInstance {
		IPrintSection Pattern { get; }
		int Height { get; set; }
		int Width { get; set; }
		int AvailableHeight { get; set; }
		void Paint(IPrintExporter g);
		void Bind(IPersistence p, IRow current, IRow parent);
		void RunSectionBound(IRow current, IRow parent);
		void RunPrintDone();
		IPrintSectionInstance[] Split(int splitY);
	}
}
