/*
 * Sidebar with a list of IGroup entries, a settable selected group and a state-change event.
 */
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider {
	public interface ISidebar {
		IList<IGroup> Groups { get; }
		IGroup SelectedGroup { get; set; }
		event EmptyDelegate SidebarStateChanged;
	}
}
