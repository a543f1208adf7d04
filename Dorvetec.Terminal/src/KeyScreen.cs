/*
 * Logs every key event that reaches a text box into a list, showing the key data and numeric code
 * that each key sends. Each of the three handlers formats its event, appends it through Add with a
 * rising id, and marks the event handled.
 */
using Dorvetec.Terminal.UI;
using System.Windows.Forms;

namespace Dorvetec.Terminal
{
    class KeyScreen: Dorvetec.Terminal.UI.Screen
    {
        private LTextBox txt;
        private LListBox<LListItem> lst;
        private int id;

        public KeyScreen()
        {
            layout = new TopBottomPanel(new LControl[]
            {
                new LLabel("KeyCapture", true, true),
                txt = new LTextBox(),
                lst = new LListBox<LListItem>(),
                new LButton("Clear", new Handler(Clear))
            });
            // The handlers are attached to the underlying Windows Forms TextBox, which the
            // wrapper's Control is cast to.
            TextBox nt = (TextBox)txt.Control;
            nt.KeyPress += new KeyPressEventHandler(nt_KeyPress);
            nt.KeyDown += new KeyEventHandler(nt_KeyDown);
            nt.KeyUp += new KeyEventHandler(nt_KeyUp);
        }

        void nt_KeyUp(object sender, KeyEventArgs e)
        {
            Add("KeyUp: " + e.KeyData + " (" + e.KeyValue + ")");
            // Marking the event handled stops the text box from acting on the key itself.
            e.Handled = true;
        }

        void nt_KeyDown(object sender, KeyEventArgs e)
        {
            Add("KeyDown: " + e.KeyData + " (" + e.KeyValue +")");
            e.Handled = true;
        }

        void nt_KeyPress(object sender, KeyPressEventArgs e)
        {
            Add("KeyPress: " + e.KeyChar + " (" + (int)e.KeyChar + ")");
            e.Handled = true;
        }

        private void Add(string info)
        {
            // Ids keep rising after Clear, so entries stay unique. The new item is selected so
            // that the latest entry is the highlighted one.
            LListItem li = new LListItem(id++, info);
            lst.AddItem(li);
            lst.SelectedItem = li;
        }

        private void Clear()
        {
            lst.RemoveAll();
        }
    }
}
