/*
 * Stacks a bold, centred title label above a single content control in a two-row table layout that
 * fills the panel. The content is whatever sits in column 0, row 1, and the Content setter swaps
 * it in that cell. Show and hide notifications for IContentItem are forwarded to the content.
 * Before showing, a content that carries its own title pushes it into the label.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System.Drawing;

namespace Dorvetec.GUI
{
    public class PanelWithTitle : Control, IContentItem
    {
        TableLayoutPanel tlp;
        Label lbl;

        public Control Content
        {
            // Returns null when nothing occupies the content cell.
            get { return tlp.GetControlFromPosition(0, 1); }
            set
            {
                Control old = Content;
                // The previous content is only removed, not disposed.
                if (old != null) tlp.Controls.Remove(old);
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    tlp.Controls.Add(value, 0, 1);
                }
            }
        }

        public Font LabelFont
        {
            get { return lbl.Font; }
            set { lbl.Font = value; }
        }

        public string Title { get { return lbl.Text; } set { lbl.Text = value; } }

        public PanelWithTitle()
        {
            tlp = new TableLayoutPanel();
            tlp.RowCount = 2;
            tlp.ColumnCount = 1;
            // Row 0 sizes to the label and row 1 takes all remaining height.
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlp.Width = Width;
            tlp.Height = Height;
            tlp.Dock = DockStyle.Fill;
            Controls.Add(tlp);
            lbl = new Label();
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.AutoSize = true;
            lbl.Dock = DockStyle.Fill;
            // Uses the panel's font family at 14 points, bold.
            lbl.Font = new Font( Font.FontFamily, 14, FontStyle.Bold);
            lbl.Padding = new Padding(5);
            tlp.Controls.Add(lbl, 0, 0);
        }

        public PanelWithTitle(Control ctl) : this()
        {
            Content = ctl;
        }

        public PanelWithTitle(string title, Control ctl) : this(ctl)
        {
            Title = title;
        }


        public bool AboutToHide()
        {
            // Content that is not an IContentItem never blocks hiding.
            if (Content is IContentItem) return ((IContentItem)Content).AboutToHide();
            else return true;
        }


        public bool AboutToShow()
        {
            // The title is refreshed from the content each time the panel is about to show, before
            // the content's own AboutToShow runs.
            if (Content is IContentItemWithTitle)
            {
                Title = ((IContentItemWithTitle)Content).Title;
            }
            if (Content is IContentItem) return ((IContentItem)Content).AboutToShow();
            else return true;
        }
    }


}
