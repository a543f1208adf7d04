/*
 * Shows a print instance page by page in a scrollable panel, with a toolbar for paging, zoom,
 * printing and export. The public constructor asks the instance for its pages at the preview
 * panel's size, and the paint handler draws the current page scaled by zoom and centred.
 * Navigation handlers change the shared page field and write it into the page text box, whose
 * TextChanged handler parses it back and repaints; zoom flows the same way through the scale combo
 * box text. AboutToHide disposes the control and the instance, so the panel is not used after
 * that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	internal partial class PreviewPanel : UserControl, IContentItem
	{
		private IPrintInstance instance;
		private IList<IPrintPageInstance> pages = null;
		/// <summary>
		/// Scale factor where 1.0 means 100%; always taken from the combo box text, so it holds
		/// whole percentages.
		/// </summary>
		private double zoom = 1.0;
		/// <summary>
		/// One-based page index; the paint handler draws nothing when it falls outside
		/// 1..pages.Count.
		/// </summary>
		private int page = 1;
		private bool landscape;

		public PreviewPanel() : this(false)
		{
		}

		/// <summary>
		/// The panel's width and height are swapped for landscape before the public constructor
		/// requests pages at that size.
		/// </summary>
		private PreviewPanel(bool landscape)
		{
			InitializeComponent();
			this.landscape = landscape;
			lblStrona.Text = DorvetecLocale.Current.Print_Preview_Page;
			lblSkala.Text = DorvetecLocale.Current.Print_Preview_Scale;
			btnPDF.Text = DorvetecLocale.Current.Print_Preview_SavePDF;
			btnXLS.Text = DorvetecLocale.Current.Print_Preview_SaveXLS;
			btnDrukuj.Text = DorvetecLocale.Current.Print_Preview_Print;
			if (landscape)
			{
				pnlPreview.Height = 745;
				pnlPreview.Width = 1169;
			}
			else
			{
				pnlPreview.Width = 745;
				pnlPreview.Height = 1169;
			}
			// Index 2 is "100%"; setting it raises TextChanged, which sets zoom and resizes the
			// panel.
			cbSkala.SelectedIndex = 2;
			PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewPanel_PreviewKeyDown);
			KeyDown += new KeyEventHandler(PreviewPanel_KeyDown);
		}

		void PreviewPanel_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.PageUp)
				btnPoprzednia_Click(btnPoprzednia, EventArgs.Empty);
			else if (e.KeyCode == Keys.PageDown)
				btnNastepna_Click(btnNastepna, EventArgs.Empty);
			else if (e.KeyCode == Keys.Home)
			{
				page = 1;
				txtStrona.Text = page.ToString();
			}
			else if (e.KeyCode == Keys.End)
			{
				// Relies on pages being set, which only the instance constructor does.
				page = pages.Count;
				txtStrona.Text = page.ToString();
			}
			else if (e.KeyValue == 187)
			{
				zoom *= 1.2;
				// Writing the text fires cbSkala_TextChanged, which parses the truncated percent
				// back, e.g. 1.2 * 1.2 = 1.44 gives "144%" and zoom 1.44.
				cbSkala.Text = ((int)(zoom * 100)).ToString() + "%";
			}
			else if (e.KeyValue == 189)
			{
				zoom /= 1.2;
				cbSkala.Text = ((int)(zoom * 100)).ToString() + "%";
			}
		}

		/// <summary>
		/// Marking these keys as input keys lets them reach KeyDown instead of being used for focus
		/// movement.
		/// </summary>
		void PreviewPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.PageUp
				|| e.KeyCode == Keys.PageDown
				|| e.KeyCode == Keys.Left
				|| e.KeyCode == Keys.Right
				|| e.KeyCode == Keys.Home
				|| e.KeyCode == Keys.End
				|| e.KeyValue == 187
				|| e.KeyValue == 189)
				e.IsInputKey = true;
		}

		public PreviewPanel(IPrintInstance instance) : this(instance.Design.Landscape)
		{
			this.instance = instance;
			// Pages are laid out once at the unscaled panel size; later zoom changes only scale
			// the drawing.
			pages = instance.GetPages(null, pnlPreview.Width, pnlPreview.Height);
			lblIloscStron.Text = DorvetecLocale.Current.Print_Preview_Pages.F(pages.Count);
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			if (pages != null && page >= 1 && page <= pages.Count)
			{
				IPrintPageInstance p = pages[page - 1];
				Rectangle r = new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
				e.Graphics.Clip = new Region(r);
				// Scaling is applied first and the translate is appended after it, so dx and dy are
				// in panel pixels and are not scaled.
				e.Graphics.ScaleTransform((float)zoom, (float)zoom);

				// Centres the scaled page, e.g. panel 745 wide, UsedWidth 700, zoom 1 gives dx =
				// 22.5.
				float dx = (float)(pnlPreview.Width - p.UsedWidth * zoom) / 2;
				float dy = (float)(pnlPreview.Height - p.Height * zoom) / 2;
				e.Graphics.TranslateTransform(dx, dy, System.Drawing.Drawing2D.MatrixOrder.Append);

				using (GraphicsExporter g = new GraphicsExporter(e.Graphics))
					p.Paint(g);

			}
		}


		public bool AboutToHide()
		{
			// Returning true lets the content area hide the panel.
			Dispose(true);
			pages = null;
			instance.Dispose();
			instance = null;
			return true;
		}

		public bool AboutToShow()
		{
			return true;
		}

		private void btnDrukuj_Click(object sender, EventArgs e)
		{
			// Printing starts from the page currently previewed.
			instance.CurrentPage = this.page;
			instance.Print(false);
		}

		private void cbSkala_TextChanged(object sender, EventArgs e)
		{
			string s = cbSkala.Text;
			s = s.Replace("%", "");
			int i = 100;
			if (int.TryParse(s, out i))
			{
				zoom = 1.0 * i / 100;
				if (landscape)
				{
					pnlPreview.Width = (int)(1269 * zoom);
					pnlPreview.Height = (int)(745 * zoom);
				}
				else
				{
					pnlPreview.Width = (int)(845 * zoom);
					pnlPreview.Height = (int)(1169 * zoom);
				}
				pnlPreview.Invalidate();
				pnlScrolls.Invalidate();
			}
		}

		private void txtStrona_TextChanged(object sender, EventArgs e)
		{
			// On failed parsing TryParse sets page to 0, so nothing is painted until a valid
			// number is entered.
			if (int.TryParse(txtStrona.Text, out page))
			{
				pnlPreview.Invalidate();
			}
		}

		private void txtStrona_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up)
			{
				if (page > 1)
				{
					page--;
					txtStrona.Text = page.ToString();
				}
			}
			else if (e.KeyCode == Keys.Down)
			{
				if (page < pages.Count)
				{
					page++;
					txtStrona.Text = page.ToString();
				}
			}
		}

		private void btnPoprzednia_Click(object sender, EventArgs e)
		{
			if (page > 1)
			{
				page--;
				txtStrona.Text = page.ToString();
			}
		}

		private void btnNastepna_Click(object sender, EventArgs e)
		{
			if (page < pages.Count)
			{
				page++;
				txtStrona.Text = page.ToString();
			}
		}

		private void btnPDF_Click(object sender, EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();
			fd.RestoreDirectory = true;
			fd.Filter = DorvetecLocale.Current.Print_Preview_PDF;
			// Export runs only when the user confirms a file name.
			if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				instance.ExportPDF(fd.FileName);
			}
		}

		private void btnXLS_Click(object sender, EventArgs e)
		{
			SaveFileDialog fd = new SaveFileDialog();
			fd.RestoreDirectory = true;
			fd.Filter = DorvetecLocale.Current.Print_Preview_XLS;
			if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				instance.ExportHTML(fd.FileName);
			}
		}
	}
}
