using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Dorvetec.GUI
{
	/// <summary>
	/// MyToolStrip - owner is toolstripcontainer in form.
	/// </summary>
	[Designer("System.Windows.Forms.Design.ControlDesigner")]
	public class _ToolStrip : ToolStrip
	{
        /// <summary>
        /// Exists only as a separate type for the designer attribute on the class.
        /// </summary>
        public _ToolStrip()
            : base()
        {
        }
	}
}
