/*
 * Extends the window frame of a RecEditNonGen form into its client area by the four sides of a
 * Padding, through the desktop window manager, and reports whether it did.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dorvetec.GUI.MacOS
{   
    internal class Aero
    {
        public struct MARGINS 
        {
            public int Left ;
            public int Right ;
            public int Top ; 
            public int Bottom ;
        }

        [DllImport("dwmapi.dll", PreserveSig = false)]
        public static extern void DwmExtendFrameIntoClientArea(IntPtr hwnd, ref MARGINS margins);

        [DllImport("dwmapi.dll", PreserveSig = false)]
        public static extern bool DwmIsCompositionEnabled();

        /// <summary>
        /// Ustaw returns false instead of throwing. PreserveSig = false turns a failing HRESULT
        /// from either dwmapi call into an exception, and a missing dwmapi.dll throws as well.
        /// </summary>
        public static bool Ustaw(RecEditNonGen form, Padding r)
        {
            try
            {
                return UstawInternal(form, r);
            }
            catch
            {
                return false;
            }
        }

        private static bool UstawInternal(RecEditNonGen form, Padding r)
        {
            // When composition is off, the frame is left unchanged and the result is false.
            if (Aero.DwmIsCompositionEnabled())
            {
                MARGINS mar;
                mar.Bottom = r.Bottom;
                mar.Left = r.Left;
                mar.Right = r.Right;
                mar.Top = r.Top;

                Aero.DwmExtendFrameIntoClientArea(form.Handle, ref mar);
                return true;
            }
            else
                return false;
        }
    }
}
