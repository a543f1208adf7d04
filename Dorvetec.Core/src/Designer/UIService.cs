using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Okna dialogowe i komunikaty projektanta etykiet, z oknem nadrzędnym projektanta
	/// </summary>
	public class UIService : IUIService
	{
		private readonly Control owner;
		private readonly Hashtable styles = new Hashtable();

		public UIService(Control owner)
		{
			this.owner = owner;
			styles["DialogFont"] = owner.Font;
		}

		public IDictionary Styles { get { return styles; } }

		public IWin32Window GetDialogOwnerWindow() { return owner.FindForm() ?? (IWin32Window)owner; }

		public bool CanShowComponentEditor(object component) { return false; }

		public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }

		public DialogResult ShowDialog(Form form) { return form.ShowDialog(GetDialogOwnerWindow()); }

		public void ShowError(string message) { MessageBox.Show(GetDialogOwnerWindow(), message, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }

		public void ShowError(Exception ex) { ShowError(ex.Message); }

		public void ShowError(Exception ex, string message) { ShowError(message + Environment.NewLine + ex.Message); }

		public void ShowMessage(string message) { ShowMessage(message, owner.Text); }

		public void ShowMessage(string message, string caption) { MessageBox.Show(GetDialogOwnerWindow(), message, caption); }

		public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return MessageBox.Show(GetDialogOwnerWindow(), message, caption, buttons); }

		public bool ShowToolWindow(Guid toolWindow) { return false; }

		public void SetUIDirty() { owner.Invalidate(true); }
	}
}
