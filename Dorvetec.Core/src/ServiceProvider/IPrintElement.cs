/*
 * Two-level print model. IPrintElement is the design pattern with read-only geometry, print order,
 * visibility and anchoring. CreateInstance produces an IPrintElementInstance whose geometry and
 * visibility can be set. An instance is bound to a row and its parent through IPersistence,
 * painted on an IPrintExporter and split at a vertical offset. It is linked to its neighbours
 * through the Attach methods.
 */
using System.Windows.Forms;

namespace Dorvetec.ServiceProvider {
	public interface IPrintElement {
		int X { get; }
		int Y { get; }
		int Width { get; }
		int Height { get; }
		int PrintOrder { get; }
		bool Visible { get; }
		bool VisibleForPrinting { get; set; }
		bool ShrinkWhenHidden { get; }
		AnchorStyles Attach { get; }
		/// <summary>
		/// The pattern is handed back each instance it produced once printing ends.
		/// </summary>
		void RunPrintDone(IPrintElementInstance instance);
		IPrintElementInstance CreateInstance();
	}

	public interface IPrintElementInstance {
		/// <summary>
		/// Handlers receive the sender and a list of instances to lay out. SuppressLayoutChange and
		/// OnLayoutChanged sit beside the event.
		/// </summary>
		event LayoutChangedEvent LayoutChanged;
		int X { get; set; }
		int Y { get; set; }
		int Width { get; set; }
		int Height { get; set; }
		bool Visible { get; set; }
		bool SuppressLayoutChange { get; set; }
		void Bind(IPersistence p, IRow row, IRow parent);
		void Paint(IPrintExporter g);
		IPrintElement Pattern { get; }
		/// <summary>
		/// Returns the pieces as an array; the signature does not fix their count.
		/// </summary>
		IPrintElementInstance[] Split(int splitY);
		void AttachLeft(IPrintElementInstance instance);
		void AttachRight(IPrintElementInstance instance);
		void AttachTop(IPrintElementInstance instance);
		void AttachBottom(IPrintElementInstance instance);
		void OnLayoutChanged();
		bool AnchoredTop { get; }
		bool AnchoredLeft { get; }
	}
}
