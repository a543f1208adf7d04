/*
 * Per-print text instance that adds settable Content to the common element instance.
 */
using System.Drawing.Drawing2D;

namespace Dorvetec.ServiceProvider {
	public interface IPrintTextFieldInstance : IPrintElementInstance {
		string Content { get; set; }
	}
}
