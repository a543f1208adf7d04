/*
 * Handler type for a sidebar click; it receives the clicked IItem.
 */
namespace Dorvetec.ServiceProvider {
	public delegate void SidebarItemClickedEvent(IItem element);
}
