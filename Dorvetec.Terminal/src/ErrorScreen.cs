/*
 * Shows the type, message and stack trace of an exception in red, beneath a fixed title and error
 * notice. The constructor builds these labels empty, and only OnShown fills them from the
 * Exception property.
 */
using System;
using Dorvetec.Terminal.UI;
using System.Drawing;

namespace Dorvetec.Terminal
{
    class ErrorScreen : Screen
    {
        private LLabel lblType;
        private LLabel lblMessage;
        private LLabel lblStack;

        private Exception exc;

        public Exception Exception
        {
            get { return exc; }
            set { exc = value; }
        }


        public ErrorScreen()
        {
            lblType = new LLabel();
            lblStack = new LLabel();
            lblMessage = new LLabel();
            lblType.Color = new LColor(Color.Red);
            lblStack.Color = new LColor(Color.Red);
            lblMessage.Color = new LColor(Color.Red);
            
            layout = new TopBottomPanel(new LLabel(InternalLocale.Current.Error_Title, true, true),
                new LLabel(InternalLocale.Current.Error),
                lblType, lblMessage, lblStack);
        }

        public override void OnShown()
        {
 	        base.OnShown();
            // Exception must be set before the screen is shown, because a null value throws here.
            lblType.Text = exc.GetType().FullName;
            lblMessage.Text = exc.Message;
            lblStack.Text = exc.StackTrace;
        }
    }
}
