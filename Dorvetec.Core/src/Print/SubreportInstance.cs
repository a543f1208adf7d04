/*
 * Lays out a nested report page inside a parent report. Bind runs a separate, quiet Engine over
 * the Page design, using this instance's Width and AvailableHeight. It keeps the page instances
 * the engine produces and sets Height to their combined used height. Paint draws those pages
 * stacked one below another. Split cuts the stack at a vertical position into two new instances.
 * AvailableHeight has to be set before Bind because it sizes the engine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	public class SubreportInstance : AbstractFieldInstance, IPrintSubreportInstance
	{
        Page design;
        List<IPrintPageInstance> pages;
        /// <summary>
        /// Height limit given to the Engine in Bind. It is only stored here.
        /// </summary>
        int availableHeight;

        public int AvailableHeight
        {
            get { return availableHeight; }
            set { availableHeight = value; }
        }
        
        public Page Design
        {
            get { return design; }
        }

        public SubreportInstance(Page design) : base(design)
        {
            this.design = design;
            // Starts with no pages, so until Bind produces pages, Paint draws nothing and Split
            // returns two empty parts.
            pages = new List<IPrintPageInstance>();
        }
        
        public override void Bind(IPersistence p, IRow current, IRow parent)
        {
            DorvetecTrace.Print.TraceVerbose(Design.GetType().Name + "Instance.Bind(" + AvailableHeight + ")");
        
            // The design's report-bound event is raised before the engine runs.
            if (design != null) design.RunReportBound(current, parent);
            
            Engine engine = new Engine(Width, AvailableHeight);
            engine.Quiet = true;
            
            // Header-bound designs print against the parent row, and every other binding type
            // prints against the current row.
            if (design.BindingType == BindingType.Header)
                engine.Print(design, parent, p);
            else
                engine.Print(design, current, p);
            
            DorvetecTrace.Print.TraceVerbose(Design.GetType().Name + "Instance.Bind(" + AvailableHeight + ") pcount=" + engine.Pages.Count);
            
            // When the engine produces no pages, the earlier pages and Height are kept.
            if (engine.Pages.Count > 0)
            {
                pages.Clear();
                pages.AddRange(engine.Pages);
                
                // For example, pages with used heights 300 and 120 give a Height of 420.
                // OnLayoutChanged is called after Height is updated.
                int totalHeight = (from page in pages select page.UsedHeight).Sum();
                
                Height = totalHeight;
                
                DorvetecTrace.Print.TraceVerbose(Design.GetType().Name + "Instance.Bind(" + AvailableHeight + ") height=" + totalHeight);
                
                OnLayoutChanged();
            }
		}
        
		public override void Paint(IPrintExporter g)
		{
            if (pages != null)
            {
                // Each page is drawn at the current origin, and the origin then moves down by that
                // page's used height. The final Translate moves back by the total (300 + 120 = 420
                // in the example above), so the caller's origin is unchanged.
                int offset = 0;
                foreach (IPrintPageInstance page in pages)
                {
                    page.Paint(g);
                    
                    g.Translate(0, page.UsedHeight);
                    offset += page.UsedHeight;
                }
                
                g.Translate(0, -offset);
            }
        }

        // For report splitting -- this is so subreports can be
        // broken across pages.
		public override IPrintElementInstance[] Split(int splitY)
		{
            DorvetecTrace.Print.TraceVerbose(Design.GetType().Name + "Instance.Split(" + splitY + ")");
            
			// Both parts are new instances over the same design. They get pages only from the
			// split below and are not bound again.
			SubreportInstance pre = new SubreportInstance(design);
			SubreportInstance post = new SubreportInstance(design);
            
            int offset = 0;
            foreach (IPrintPageInstance page in pages)
            {
                // splitY is measured from the top of the whole subreport, so each page gets it
                // relative to its own top. With used heights 300 and 120 and a splitY of 350, the
                // first page is split at 350 and the second at 50. A half that comes back null is
                // left out.
                IPrintPageInstance[] spage = page.Split(splitY - offset);
                
                if (spage[0] != null) pre.pages.Add( spage[0] );
                if (spage[1] != null) post.pages.Add( spage[1] );
                
                offset += page.UsedHeight;
            }
            
            // The first part keeps this instance's X and Y, and the second part is given only X.
            pre.X = X;
            pre.Y = Y;
            post.X = X;
            post.Height = 0;
            pre.Height = 0;
            
            // The first part's height is the sum of the used heights of the page parts kept in it.
            foreach (IPrintPageInstance page in pre.pages)
            {
                pre.Height += page.UsedHeight;
            }
            
            // The second part's height is likewise the sum of the used heights of the page parts
            // it received.
            foreach (IPrintPageInstance page in post.pages)
            {
                post.Height += page.UsedHeight;
            }
            
            DorvetecTrace.Print.TraceVerbose(Design.GetType().Name + "Instance.Split(" + splitY + ") pre.Count=" + pre.pages.Count + ", post.Count=" + post.pages.Count);
            
			return new IPrintSubreportInstance[] {pre, post};
		}
    }
}
