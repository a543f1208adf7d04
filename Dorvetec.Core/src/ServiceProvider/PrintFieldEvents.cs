/*
 * Callbacks that return an image or string for a print field instance from its row and parent row.
 */
using System.Drawing;

namespace Dorvetec.ServiceProvider
{
    public delegate Image GetImageEvent(IPrintImageField pattern, IPrintImageFieldInstance instance, IRow row, IRow parent);
    public delegate string GetValueEvent(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent);
}
