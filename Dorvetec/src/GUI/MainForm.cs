/*
 * Main window with a fixed-width sidebar panel on the left and a content panel on the right of a
 * split container. The Sidebar property forwards to the sidebar control's model. SetContent swaps
 * the right panel's control, disposing the old one unless it implements ISuppressDispose.
 * Ctrl+digit keys select sidebar entries. The sidebar's collapse event toggles the splitter
 * between the sidebar's minimum width and the width saved before collapsing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	public class MainForm : MainFormBase
	{
		#region Fields

		protected System.Windows.Forms.SplitContainer splitContainer1;
		protected VerticalEtch verticalEtch1;
		protected SideBarComponent sideBar;

		/// <summary>
		/// 0 means not collapsed; otherwise it holds the splitter distance to restore when
		/// expanding again.
		/// </summary>
		private int splitterPos = 0;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Properties

		public override Dorvetec.ServiceProvider.ISidebar Sidebar
		{
			get { return sideBar.Model; }
			set { sideBar.Model = value; }
		}

		#endregion

		#region Constructor

		public MainForm()
		{
			InitializeComponent();

			// Setting BackColor runs OnBackColorChanged, which copies the colour to sideBar, so
			// this has to come after InitializeComponent creates sideBar.
			this.BackColor = Style.BackColor;
		}

		#endregion

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);

			sideBar.BackColor = this.BackColor;
		}

		#region Overrided methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// move focus to sidebar
			sideBar.Focus();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Ctrl+1 to Ctrl+9 select indexes 0–8, Ctrl+0 sets −1, and Ctrl+F12 opens a new
			// RuntimeDebugger window each time. The base handler still runs afterwards.
			if (e.KeyCode == Keys.D1 && e.Control) sideBar.SelectedIndex = 0;
			if (e.KeyCode == Keys.D2 && e.Control) sideBar.SelectedIndex = 1;
			if (e.KeyCode == Keys.D3 && e.Control) sideBar.SelectedIndex = 2;
			if (e.KeyCode == Keys.D4 && e.Control) sideBar.SelectedIndex = 3;
			if (e.KeyCode == Keys.D5 && e.Control) sideBar.SelectedIndex = 4;
			if (e.KeyCode == Keys.D6 && e.Control) sideBar.SelectedIndex = 5;
			if (e.KeyCode == Keys.D7 && e.Control) sideBar.SelectedIndex = 6;
			if (e.KeyCode == Keys.D8 && e.Control) sideBar.SelectedIndex = 7;
			if (e.KeyCode == Keys.D9 && e.Control) sideBar.SelectedIndex = 8;
			if (e.KeyCode == Keys.D0 && e.Control) sideBar.SelectedIndex = -1;
			if (e.KeyCode == Keys.F12 && e.Control) new RuntimeDebugger().Show();

			base.OnKeyDown(e);
		}

		#endregion

		#region Implemented members

		/// <summary>
		/// Only the first existing control is considered for disposal, but Clear removes every
		/// control in the panel. The new control is docked to fill and then focused.
		/// </summary>
		public override void SetContent(Control control)
		{
			control.Dock = DockStyle.Fill;

			if (this.splitContainer1.Panel2.Controls.Count > 0)
			{
				Control c = this.splitContainer1.Panel2.Controls[0];
				if (!(c is ISuppressDispose))
				{
					c.Dispose();
				}
				this.splitContainer1.Panel2.Controls.Clear();
			}

			this.splitContainer1.Panel2.Controls.Add(control);

			control.Focus();
		}

		#endregion

		#region Handlers

		private void sideBar_SidebarCollapsed(object sender, EventArgs e)
		{
			// Toggles the sidebar: the first event saves the current width and shrinks to the
			// sidebar's minimum width; the next restores the saved width and resets splitterPos to
			// 0.
			if (splitterPos == 0)
			{
				splitterPos = this.splitContainer1.SplitterDistance;
				this.splitContainer1.SplitterDistance = sideBar.MinimumSize.Width;
			}
			else
			{
				this.splitContainer1.SplitterDistance = splitterPos;
				splitterPos = 0;
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.verticalEtch1 = new VerticalEtch();
			this.sideBar = new SideBarComponent();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.verticalEtch1);
			this.splitContainer1.Panel1.Controls.Add(this.sideBar);
			this.splitContainer1.Size = new System.Drawing.Size(632, 453);
			this.splitContainer1.SplitterDistance = 205;
			this.splitContainer1.TabIndex = 0;
			// 
			// verticalEtch1
			// 
			this.verticalEtch1.Dock = DockStyle.Right;
			this.verticalEtch1.Location = new System.Drawing.Point(203, 0);
			this.verticalEtch1.MaximumSize = new System.Drawing.Size(2, 60000);
			this.verticalEtch1.Name = "verticalEtch1";
			this.verticalEtch1.Size = new System.Drawing.Size(2, 453);
			this.verticalEtch1.TabIndex = 1;
			// 
			// sideBar
			// 
			this.sideBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			this.sideBar.AutoSize = false;
			this.sideBar.Location = new System.Drawing.Point(0, 0);
			this.sideBar.Model = null;
			this.sideBar.Name = "sideBar";
			this.sideBar.SelectedIndex = 0;
			this.sideBar.Size = new System.Drawing.Size(202, 453);
			this.sideBar.TabIndex = 0;
			this.sideBar.SidebarCollapsed += new System.EventHandler(this.sideBar_SidebarCollapsed);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(632, 453);
			this.Controls.Add(this.splitContainer1);
			this.Name = "MainForm";
			this.Text = "MainForm";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
