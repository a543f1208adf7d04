/*
 * One laid-out page with a number, a size and the used extent. Section instances are added with
 * AddSection. The page paints to an exporter and splits at a vertical offset into further pages.
 */
namespace Dorvetec.ServiceProvider {
	public interface IPrintPageInstance {
		int Number { get; }
		int Width { get; }
		int Height { get; }
		int UsedWidth { get; }
		int UsedHeight { get; }
		void AddSection(IPrintSectionInstance section);
		void Paint(IPrintExporter g);
		void RunPrintDone();
		IPrintPageInstance[] Split(int splitY);
	}
}
