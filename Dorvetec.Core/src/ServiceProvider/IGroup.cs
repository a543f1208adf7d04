/*
 * Named sidebar group holding items and raising SidebarStateChanged.
 */
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider
{
    public interface IGroup
    {
        string Name { get; set; }
        IList<IItem> Items { get; }

        event EmptyDelegate SidebarStateChanged;
    }
}
