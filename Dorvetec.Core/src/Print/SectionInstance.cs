/*
 * Holds the element instances of one printed report section and lays them out relative to the
 * section's top edge. Bind runs the section's binding, applies each element's visibility and
 * passes the rows on to the element. Height can grow or shrink to fit the elements when the
 * pattern allows it. Split cuts the section at a y offset into a part before and a part after, and
 * shifts the later part's elements up to start at zero. Paint draws each element after moving the
 * exporter to that element's position.
 */
using System;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
    public class SectionInstance : IPrintSectionInstance
    {
        private List<IPrintElementInstance> instances;
        private Section pattern;
        private int width;
        private int height;
        /// <summary>
        /// Space given to this section; Bind passes it on to each subreport, minus that subreport's
        /// design offset.
        /// </summary>
        private int availableHeight;

        public IPrintSection Pattern
        {
            get { return pattern; }
        }
        public int Height
        {
            get
            {
                // With AutoShrink or AutoExpand, the content height is the largest element bottom
                // (Y + Height), cached in calcheight. For example, elements ending at 30 and 55
                // give 55; with a stored height of 40, AutoExpand returns 55, while AutoShrink
                // alone returns 40.
                if (pattern != null && (pattern.AutoShrink || pattern.AutoExpand))
                {
                    if (calcheight == -1)
                    {
                        calcheight = 0;

                        foreach (IPrintElementInstance instance in instances)
                        {
                            calcheight = Math.Max(calcheight, instance.Y + instance.Height);
                        }
                    }
                    if (pattern.AutoShrink && calcheight < height) return calcheight;
                    if (pattern.AutoExpand && calcheight > height) return calcheight;
                }
                return height;
            }
            set
            {
                height = value;
            }
        }
        /// <summary>
        /// A value of -1 marks the cached content height as stale; AddInstance and Bind reset it so
        /// the next Height read recomputes it.
        /// </summary>
        private int calcheight = -1;


        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }
        public int AvailableHeight
        {
            get { return availableHeight; }
            set { availableHeight = value; }
        }

        /// <summary>
        /// The pattern may be null, as for the pieces Split builds; height then starts at 0 and
        /// Height never auto-sizes.
        /// </summary>
        public SectionInstance(Section pattern)
        {
            this.pattern = pattern;
            if (pattern != null) {
                height = pattern.Height;
            }
            instances = new List<IPrintElementInstance>();
        }
        public void AddInstance(IPrintElementInstance instance)
        {
            instances.Add(instance);
            calcheight = -1;
        }

        public void Bind(IPersistence p, IRow current, IRow parent)
        {
            RunSectionBinding(current, parent);

            foreach (IPrintElementInstance el in instances)
            {
                // An element shows only if both flags on its pattern are set; with
                // ShrinkWhenHidden, a hidden element is also given zero size so it stops adding to
                // the content height.
                el.Visible = (el.Pattern.Visible && el.Pattern.VisibleForPrinting);
                if ((!el.Pattern.Visible || !el.Pattern.VisibleForPrinting) && el.Pattern.ShrinkWhenHidden) {
                    el.Width = 0;
                    el.Height = 0;
                }
                if (el is SubreportInstance) {
                    SubreportInstance sub = (SubreportInstance)el;
                    // The subreport gets only the part of the section's available height that lies
                    // below its design location.
                    sub.AvailableHeight = this.AvailableHeight - sub.Design.Location.Y;
                }

                el.Bind(p, current, parent);
            }
            // Binding may resize elements, so the cached height is cleared after the loop rather
            // than before it.
            calcheight = -1;
        }

        public IPrintSectionInstance[] Split(int splitY)
        {
            DorvetecTrace.Print.TraceVerbose((pattern == null ? "<Unknown>" : pattern.Name) + "Instance.Split(" + splitY + ")");

            // Returns the pair [before, after]. A section that fits above splitY goes wholly into
            // the first slot, and a split at or above zero puts it wholly into the second. Height
            // 100 split at 40 gives pre height 40 and post height 60.
            if (Height <= splitY) return new IPrintSectionInstance[] { this, null };
            if (splitY <= 0) return new IPrintSectionInstance[] { null, this };
            SectionInstance pre = new SectionInstance(null);
            SectionInstance post = new SectionInstance(null);
            pre.width = width;
            post.width = width;

            foreach (IPrintElementInstance instance in instances)
            {
                // Each element is split at splitY measured from its own top, and either half may
                // come back null.
                IPrintElementInstance[] elems = instance.Split(splitY - instance.Y);
                if (elems[0] != null) pre.instances.Add(elems[0]);
                if (elems[1] != null) post.instances.Add(elems[1]);
            }

            pre.Height = splitY;
            post.height = Height - splitY;
            // After the shift, post's height is raised if its content still reaches past it.
            post.MoveElementsToY0();

            DorvetecTrace.Print.TraceVerbose((pattern == null ? "<Unknown>" : pattern.Name) + "Instance.Split(" + splitY + ") pre=" + pre.instances.Count + ", post=" + post.instances.Count);

            return new IPrintSectionInstance[] { pre, post };
        }
        private void MoveElementsToY0()
        {
            // Stays at Int32.MaxValue when there are no elements, and then nothing is moved.
            int ypos = Int32.MaxValue;

            foreach (IPrintElementInstance instance in instances)
            {
                IPrintElementInstance i = (IPrintElementInstance)instance;
                if (i.Y < ypos) ypos = i.Y;
            }
            if (ypos == int.MaxValue) return;

            int max = 0;

            foreach (IPrintElementInstance instance in instances)
            {
                IPrintElementInstance i = (IPrintElementInstance)instance;
                i.SuppressLayoutChange = true;
                i.Y -= ypos;
                i.SuppressLayoutChange = false;

                if (i.Y + i.Height > max) {
                    max = i.Y + i.Height;
                }
            }

            if (Height < max) Height = max;
        }

        public void RunSectionBound(IRow current, IRow parent)
        {
            if (pattern != null) pattern.RunSectionBound(current, parent);
        }

        public void RunSectionBinding(IRow current, IRow parent)
        {
            if (pattern != null) pattern.RunSectionBinding(current, parent);
        }
        /// <summary>
        /// Lets each element's pattern run its print-done handling for that particular instance.
        /// </summary>
        public void RunPrintDone()
        {
            foreach (IPrintElementInstance instance in instances)
            {
                instance.Pattern.RunPrintDone(instance);
            }
        }

        public void Paint(IPrintExporter g)
        {
            foreach (IPrintElementInstance instance in instances)
            {
                // The translation is undone after each paint, so every element draws in its own
                // coordinates and the exporter ends where it started.
                g.Translate(instance.X, instance.Y);
                instance.Paint(g);
                g.Translate(-instance.X, -instance.Y);
            }
        }
    }
}
