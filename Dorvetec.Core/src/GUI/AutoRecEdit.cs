using System;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Record form laid out automatically: one tab per AddTab, each an AutoLayout bound to the form's record.
	/// </summary>
	public class AutoRecEdit<T> : RecEdit<T> where T : IRecord
	{
		protected TabControl tabs;

		public AutoRecEdit()
		{
			tabs = new TabControl();
			tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabs.Location = new Point(8, 8);
			Controls.Add(tabs);
			if (!DorvetecEnv.Design)
				OnCreateTabs();
		}

		/// <summary>
		/// Creates the tabs; by default one tab with every property of the record.
		/// </summary>
		protected virtual void OnCreateTabs()
		{
			AddTab(typeof(T).Name).AddProperties();
		}

		/// <summary>
		/// Adds a tab holding an AutoLayout that shares the form's binding source.
		/// </summary>
		public AutoLayout<T> AddTab(string title)
		{
			AutoLayout<T> layout = new AutoLayout<T>(source, rhelper, bhelper);
			layout.Dock = DockStyle.Fill;
			TabPage page = new TabPage(title);
			page.Padding = new Padding(6);
			page.Controls.Add(layout);
			tabs.TabPages.Add(page);
			return layout;
		}

		/// <summary>
		/// The form is sized to the largest tab, with the buttons below it.
		/// </summary>
		protected override void RecEdit_Load(Object sender, EventArgs e)
		{
			base.RecEdit_Load(sender, e);
			Size pref = new Size(200, 50);
			foreach (TabPage page in tabs.TabPages)
			{
				Size s = page.Controls[0].GetPreferredSize(Size.Empty);
				pref = new Size(Math.Max(pref.Width, s.Width), Math.Max(pref.Height, s.Height));
			}
			ClientSize = new Size(pref.Width + 36, pref.Height + 48 + btnOk.Height + 16);
			tabs.Size = new Size(ClientSize.Width - 16, btnOk.Top - 16);
		}
	}
}
