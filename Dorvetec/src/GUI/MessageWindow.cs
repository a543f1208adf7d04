/*
 * Topmost message dialog with icon, label and button row; on load it activates itself, comes to
 * front and focuses the first button.
 */
using System;
using System.Windows.Forms;

using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI {
    public partial class MessageWindow : BrandedForm {

        public MessageWindow() {
            InitializeComponent();
        }

        private void MessageWindow_Load(object sender, EventArgs e) {
            Activate();
            BringToFront();
            if (flpButtons.Controls.Count > 0) flpButtons.Controls[0].Focus();

        }

    }
}
