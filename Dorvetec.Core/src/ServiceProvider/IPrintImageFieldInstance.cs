/*
 * Per-print image instance that adds a settable Image to the common element instance.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Dorvetec.ServiceProvider {
	public interface IPrintImageFieldInstance : IPrintElementInstance {
		Image Image { get; set; }
	}
}
