/*
 * Declares a parameterless void delegate, used by IGroup's SidebarStateChanged event.
 */
namespace Dorvetec.ServiceProvider
{
    public delegate void EmptyDelegate();
}
