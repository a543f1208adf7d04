/*
 * Shared colour values taken from system control colours; the sidebar paints its group headers
 * with ButtonLightColor.
 */
using System.Drawing;

namespace Dorvetec.GUI {
    public class Style {

        public static Color BackColor = Color.FromKnownColor(KnownColor.Control);
        public static Color ButtonColor = Color.FromKnownColor(KnownColor.ControlLight); 
        
        public static Color ButtonHoverColor = Color.FromKnownColor(KnownColor.ControlLightLight);

        public static Color ButtonLightColor = Color.FromKnownColor(KnownColor.Control);
    }
}
