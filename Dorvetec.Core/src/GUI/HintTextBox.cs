/*
 * Shows placeholder text while the box is empty. On the native Windows path the HintText setter
 * sends the hint straight to the edit control through SendMessage and the control draws it. Under
 * Mono the setter stores the text and repaints, and WndProc draws the hint after each WM_PAINT
 * while Text is empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dorvetec.GUI
{
    public class HintTextBox : TextBox
    {
        private string hintText = "";

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lParam);

        /// <summary>
        /// Set once per process, so every instance takes the same path.
        /// </summary>
        private static bool NATIVE = !ServiceProvider.DorvetecEnv.Mono;

        public string HintText
        {
            get { return hintText; }
            set { if (NATIVE) SendMessage(this.Handle, 0x1501, 1, value);
                else
                {
                    hintText = value;
                    this.Invalidate();
                }
            }
        }

        private void PaintHint()
        {
            // The hint is drawn lighter while focused. It goes on top of what base.WndProc already
            // painted, at a fixed offset of 1 pixel down.
            using (Graphics g = this.CreateGraphics()) if (Focused) g.DrawString(hintText, this.Font, Brushes.LightGray, 0f, 1f);
                else g.DrawString(hintText, this.Font, Brushes.Gray, 0f, 1f);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (!NATIVE && m.Msg == 15 && Text == "") //WM_PAINT
            {
                PaintHint();
                
            }
        }
    }


}
