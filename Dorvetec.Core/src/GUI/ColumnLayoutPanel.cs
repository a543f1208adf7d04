/*
 * Lays out child controls as one column of caption-and-field rows in TabIndex order. On first
 * layout it creates a right-aligned caption label for each control and caches it in a per-control
 * dictionary. Captions carry a shared marker tag so they are not collected as rows themselves. The
 * caption text comes from the control's first data binding: a property description when the bound
 * root is a Type, the column description when it is a RecordBase, and otherwise the member name.
 * Without a binding, the caption is the control's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	[Designer("System.Windows.Forms.Design.ParentControlDesigner")]
	public class ColumnLayoutPanel : UserControl
	{
		private static readonly object TAG = new object();

		private Dictionary<Control, Label> labels = new Dictionary<Control, Label>();

		private System.ComponentModel.IContainer components = null;

		public ColumnLayoutPanel()
		{
			InitializeComponent();
			AutoSize = true;
		}

		public override System.Windows.Forms.Layout.LayoutEngine LayoutEngine
		{
			get
			{
				return base.LayoutEngine;
			}
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
		{
			var orderedControls = from control in Controls.Cast<Control>()
								  where control.Tag != TAG
								  orderby control.TabIndex
								  select control;

			int labelWidth = 0;
			foreach (Control ctl in orderedControls)
			{
				Control control = ctl;
				Label label;

				if (labels.ContainsKey(control))
					label = labels[control];
				else
				{
					label = new Label();
					label.Tag = TAG;
					label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
					label.Text = control.Name;
					labels[control] = label;
					Controls.Add(label);
				}

				bool found = false;

				if (control.DataBindings.Count > 0)
				{
					Binding binding = control.DataBindings[0];
					object source = binding.DataSource;

					// Walks through nested BindingSources to the root. For example, BindingSource
					// → BindingSource → typeof(T) stops at the Type.
					for (; source is BindingSource; source = (source as BindingSource).DataSource)
					{
					}

					if (source is Type)
					{
						// GetProperty returns null when the member is not a public property, so
						// found stays false and the control name is used.
						PropertyInfo pi = (source as Type).GetProperty(binding.BindingMemberInfo.BindingMember);

						if (pi != null)
						{
							label.Text = RecordBase.GetDescriptionFromProperty(pi);

							found = true;
						}
					}
					else if (source is RecordBase)
					{
						label.Text = (source as RecordBase).GetColumnDescription(binding.BindingMemberInfo.BindingMember);

						found = true;
					}
					else
					{
						label.Text = binding.BindingMemberInfo.BindingMember;
						found = true;
					}
				}

				if (!found)
				{
					label.Text = control.Name;
				}

				label.Font = Font;
				label.ForeColor = ForeColor;
				label.BackColor = BackColor;
				Size size = TextRenderer.MeasureText(label.Text, label.Font);
				// labelWidth ends as the widest caption plus left padding and label margins, and
				// every field starts at that x so all fields line up.
				int width = Padding.Left + size.Width + label.Margin.Left + label.Margin.Right;
				if (width > labelWidth)
					labelWidth = width;
				label.Width = size.Width;
			}

			int y = 0;

			foreach (var ctl in orderedControls)
			{
				Control control = ctl;
				Label label = labels[control];

				y += control.Margin.Top;
				control.Location = new Point(labelWidth + control.Margin.Left, y);
				// Each field takes the remaining width. For example, Width 300, labelWidth 80,
				// Padding.Right 0 and margins 3 and 3 give 300-80-0-3-3 = 214.
				control.Width = Width - labelWidth - Padding.Right - control.Margin.Right - control.Margin.Left;
				label.Location = new Point(Padding.Left + label.Margin.Left, y);
				// Matching the field's height lets MiddleRight alignment centre the caption
				// against its field.
				label.Height = control.Height;
				y += control.Height;
				y += control.Margin.Bottom;
			}

			base.OnLayout(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ColumnLayoutPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ColumnLayoutPanel";
			this.ResumeLayout(false);
		}
	}
}
