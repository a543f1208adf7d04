/*
 * Provides the main-window GUI service for a given form type. The form is created the first time
 * Form, Sidebar, Content or Title needs it. Release disposes it, and the next access creates a new
 * one. Content switching lets the old and the new item refuse the change. A loader window is
 * updated by window message and released through a named event. Progress indicators are either
 * ProgressHandle or NativeProgressWindow, chosen by configuration. Message, select and prompt
 * dialogs are built from the program's own windows.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Microsoft.Win32.SafeHandles;

namespace Dorvetec.GUI
{
	public abstract class AbstractGUIService<TForm> : ServiceBase, IGUI where TForm : MainFormBase, new()
	{
		public ISidebar Sidebar
		{
			get
			{
				CreateFormIfNeeded();
				return form.Sidebar;
			}
			set
			{
				CreateFormIfNeeded();
				form.Sidebar = value;
			}
		}

		/// <summary>
		/// Holds either the control given to Content or a PanelWithTitle wrapping it, so the getter
		/// may return the wrapper.
		/// </summary>
		private Control content;
		private TForm form;

		public Form Form
		{
			get { CreateFormIfNeeded(); return form; }
		}

		public Control Content
		{
			get
			{
				return content;
			}
			set
			{
				// The current item may refuse to hide and the new one may refuse to show; either
				// refusal returns early and keeps the old content, even if AboutToHide has already
				// run.
				if (content is IContentItem)
				{
					var v = content as IContentItem;
					if (!v.AboutToHide()) return;
				}

				if (value is IContentItem)
				{
					var i = value as IContentItem;
					if (!i.AboutToShow()) return;
				}

				if (value is IContentItemWithTitle)
				{
					var t = (IContentItemWithTitle)value;
					content = new PanelWithTitle() { Title = t.Title, Content = value };
				}
				else
				{
					content = value;
				}
				// The form is created only after both checks pass.
				CreateFormIfNeeded();
				form.SetContent(content);
			}
		}

		/// <summary>
		/// Looks for a window with class DORVETEC_LOADER and sends it the text synchronously; if
		/// there is no such window, nothing happens.
		/// </summary>
		private void SetInfo(uint id, string msg)
		{
			var hWnd = PInvoke.FindWindow("DORVETEC_LOADER", null);
			if (hWnd != IntPtr.Zero)
				PInvoke.SendMessage(hWnd, id, IntPtr.Zero, msg);
		}

		private void ReleaseLoader()
		{
			// Creates or opens the named manual-reset event in the Global namespace and signals
			// it. The handle is wrapped in a SafeWaitHandle that owns it, so it is closed when the
			// using block ends.
			var evt = PInvoke.CreateEvent(IntPtr.Zero, true, false, "Global\\DorvetecLoaded");
			using (var safe = new SafeWaitHandle(evt, true))
			{
				var xwaiter = new ManualResetEvent(false) {SafeWaitHandle = safe};
				try
				{
					// An IOException from signalling is swallowed, so Run goes on to show the
					// form.
					xwaiter.Set ();
				}
				catch (IOException)
				{
				}
			}
		}

		public string LoaderTitle
		{
			set
			{
				// Skipped under Mono, where the Win32 calls are not made.
				if (!DorvetecEnv.Mono)
					SetInfo(0x401, value);
			}
		}

		public string LoaderMessage
		{
			set
			{
				// Sends the same message id as LoaderTitle.
				if (!DorvetecEnv.Mono)
					SetInfo(0x401, value);
			}
		}

		public string Title
		{
			get
			{
				return Form.Text;
			}
			set
			{
				Form.Text = value;
			}
		}

		public bool UIAvailable
		{
			get
			{
				return true;
			}
		}

		public override void InitializeService(Transaction tr, IConfiguration configuration)
		{
			base.InitializeService(tr, configuration);
		}

		protected virtual void CreateFormIfNeeded()
		{
			if (form == null) form = ServicesHelper.Create<TForm>();
		}

		public override void PreLoad(IConfiguration config)
		{
			base.PreLoad(config);
			// Runs during preload, before any form exists, so visual styles apply to every window.
			Application.EnableVisualStyles();
		}

		public override void Release()
		{
			var form = (this.form != null);
			if (form) this.form.Dispose();
			// Clearing the field makes the next access to Form, Sidebar, Content or Title create a
			// new form.
			this.form = null;
			this.content = null;
		}

		public void Show()
		{
			Form.Show();
		}

		public void Hide()
		{
			Form.Hide();
		}

		public void Run()
		{
			// The loader is released just before the message loop starts; Application.Run blocks
			// until the form closes.
			if (!DorvetecEnv.Mono) ReleaseLoader();
			Application.Run(Form);
		}

		private bool CustomUI
		{
			get
			{
				// Read again on each call from the CustomProgressUI setting. It defaults to true
				// on Windows with major version 5 or below and on Mono; for example, major version
				// 6 defaults to false, giving NativeProgressWindow.
				bool oldsys = (System.Environment.OSVersion.Version.Major <= 5) || DorvetecEnv.Mono;
				return Services.Get<IConfiguration>().GetBool("CustomProgressUI", oldsys);
			}
		}

		public IProgressBar StartProgressBar(string message, int maxvalue)
		{
			if (CustomUI)
			{
				var progress = new ProgressHandle(Form);

				progress.Style = ProgressBarStyle.Continuous;
				progress.Message = message;
				progress.MaxValue = maxvalue;
				progress.Start();

				return progress;
			}
			else
			{
				var progress = new NativeProgressWindow(Form);
				
				progress.Message = message;
				progress.MaxValue = maxvalue;
				progress.Value = 0;

				progress.Start();
				return progress;
			}
		}

		public IProgressCounter StartCounter(string message)
		{
			if (CustomUI)
			{
				var progress = new ProgressHandle(Form);

				progress.Style = ProgressBarStyle.Marquee;
				progress.Message = message;
				progress.Value = 0;
				progress.Start();
				return progress;
			}
			else
			{
				var progress = new NativeProgressWindow(Form);

				progress.Message = message;
				// The native window gets MaxValue -1 and Value 0 for a counter.
				progress.MaxValue = -1;
				progress.Value = 0;

				progress.Start();
				return progress;
			}
		}

		public IProgressMessage StartMessage(string message)
		{
			if (CustomUI)
			{
				var progress = new ProgressHandle(Form);

				progress.Style = ProgressBarStyle.Marquee;
				progress.Message = message;
				// Value -1 marks a bare message, set in both paths; a counter starts with Value 0
				// instead.
				progress.Value = -1;
				progress.Start();
				return progress;
			}
			else
			{
				var progress = new NativeProgressWindow(Form);

				progress.Message = message;
				progress.MaxValue = -1;
				progress.Value = -1;

				progress.Start();
				return progress;
			}
		}

		public bool Confirm(string message)
		{
			// Yes is button 0, so this is true only when Yes is chosen; No gives 1 and closing the
			// window gives -1.
			return MessageBox(message, MessageBoxIcon.Question, DorvetecLocale.Current.Common_Yes, DorvetecLocale.Current.Common_No) == 0;
		}

		public void MessageBox(string message, MessageBoxIcon icon)
		{
			MessageBox(message, icon, DorvetecLocale.Current.Common_Ok);
		}

		/// <summary>
		/// Returns the index of the clicked button, or -1 if the window is closed without a click.
		/// Each button closes the dialog with DialogResult.OK.
		/// </summary>
		public int MessageBox(string message, MessageBoxIcon icon, params string[] buttons)
		{
			int result = -1;
			using (var win = new MessageWindow())
			{
				win.lblMessage.Text = message;

				win.flpButtons.Controls.Clear();

				for (int i = 0; i < buttons.Length; i++)
				{
					var btn = new Button();
					var text = buttons[i];
					// An ampersand is added in front unless the text already has one, which makes
					// the first letter the access key.
					if (!text.Contains("&")) text = "&" + text;
					btn.AutoSize = true;
					btn.Text = text;
					btn.Tag = i;
					btn.DialogResult = DialogResult.OK;
					btn.TabIndex = i;
					btn.Name = "Option" + i;
					btn.Click += (sender, e) => result = (int)((sender as Button).Tag);
					win.flpButtons.Controls.Add(btn);
					// The first button answers Enter and the second answers Escape; with one
					// button, Escape has no button.
					if (i == 0)
					{
						win.AcceptButton = btn;
						btn.Focus();
					}
					if (i == 1)
					{
						win.CancelButton = btn;
					}
				}

				if (icon == MessageBoxIcon.Information || icon == MessageBoxIcon.Asterisk)
				{
					MessageBeepSafe(MessageBeepType.Information);
					win.pbIcon.Image = SystemIcons.Information.ToBitmap();
				}
				else if (icon == MessageBoxIcon.Error || icon == MessageBoxIcon.Hand)
				{
					MessageBeepSafe(MessageBeepType.Error);
					win.pbIcon.Image = SystemIcons.Error.ToBitmap();
				}
				else if (icon == MessageBoxIcon.Warning || icon == MessageBoxIcon.Exclamation)
				{
					MessageBeepSafe(MessageBeepType.Warning);
					win.pbIcon.Image = SystemIcons.Warning.ToBitmap();
				}
				else if (icon == MessageBoxIcon.Question)
				{
					MessageBeepSafe(MessageBeepType.Question);
					win.pbIcon.Image = SystemIcons.Question.ToBitmap();
				}
				else
				{
					// Any other icon value gives a default beep and hides the picture box.
					MessageBeepSafe(MessageBeepType.Default);
					win.pbIcon.Visible = false;
				}

				win.ShowDialog();
			}

			return result;
		}

		public int SelectBox(string message, params string[] options)
		{
			int result = -1;
			using (var win = new SelectWindow())
			{
				win.lblMessage.Text = message;

				win.flpButtons.Controls.Clear();
				win.flpButtons.FlowDirection = FlowDirection.TopDown;

				for (int i = 0; i < options.Length; i++)
				{
					var btn = new RadioButton();
					btn.AutoSize = true;
					btn.Text = options[i];
					btn.Tag = i;
					btn.TabIndex = i;
					btn.Name = "Option" + i;
					// result follows the last radio button checked; if nothing was checked it
					// stays -1 even after OK.
					btn.CheckedChanged += (sender, e) => { var s = sender as RadioButton; if (s.Checked) result = (int)(s.Tag); };
					win.flpButtons.Controls.Add(btn);
					if (i == 0) btn.Focus();
				}

				MessageBeepSafe(MessageBeepType.Question);


				// Any close other than OK discards the choice.
				if (win.ShowDialog() != DialogResult.OK) result = -1;
			}

			return result;
		}

		public string Prompt(string message, string title, string defvalue, bool password)
		{
			using (var win = new PromptWindow())
			{
				win.Message = message;
				win.Title = title;
				// The caption falls back to the brand name when title is null, while Title keeps
				// the raw value.
				win.Text = title ?? Services.Get<IBrand>().PrimaryName;
				win.Result = defvalue;
				win.IsPassword = password;
				win.Icon = password ? SystemIcons.Shield.ToBitmap() : SystemIcons.Question.ToBitmap();
				MessageBeepSafe(MessageBeepType.Question);

				// null means cancelled, unlike an empty string, which is a confirmed empty answer.
				if (win.ShowDialog() != DialogResult.OK) return null;
				return win.Result;
			}
		}

		public virtual void InstallStyles(Control root)
		{
			// Children are styled first. A child marked ISkipStyling is skipped together with its
			// whole subtree, though a root passed in directly is still processed.
			foreach (Control i in root.Controls)
			{
				if (i is ISkipStyling) continue;
				InstallStyles(i);
			}

			if (root is System.Windows.Forms.ComboBox)
			{
				ComboBox cbo = (ComboBox)root;
				// Only editable combo boxes get the handler; DropDownList boxes have no text to
				// select.
				if (cbo.DropDownStyle == ComboBoxStyle.DropDown)
					cbo.Resize += FixComboBoxSelection;
			}
		}

		private static void FixComboBoxSelection(object sender, EventArgs e)
		{
			var cbo = (ComboBox)sender;
			// Clears the text selection left after a resize, unless the user is typing in the box.
			if (!cbo.Focused) cbo.Select(0, 0);
		}

		private static void MessageBeepSafe(MessageBeepType type)
		{
			if (!DorvetecEnv.Mono) PInvoke.MessageBeep(type);
		}
	}

	class PInvoke
	{
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		/// <summary>
		/// The string is marshalled as UTF-16 and passed as lParam.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lParam);

		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "MessageBeep", SetLastError = true)]
		public static extern bool MessageBeep(MessageBeepType type);
	}
}
