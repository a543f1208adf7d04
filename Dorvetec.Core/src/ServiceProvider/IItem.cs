/*
 * Sidebar entry with a name, an image, enabled and visible flags, a click action and a
 * state-change event.
 */
using System.Drawing;

namespace Dorvetec.ServiceProvider {
	public interface IItem {
		string Name { get; set; }
		Image Image { get; set; }
		void PerformClick();
		bool Enabled { get; set; }
		bool Visible { get; set; }
		event EmptyDelegate SidebarStateChanged;
	}
}
