/*
 * Defines a report section that is edited as a panel in the designer, and the designer that cuts
 * its property list down. At print time MakeInstance builds a SectionInstance and creates one
 * instance per direct child that implements IPrintElement. It then links those instances to one
 * another by comparing their design positions and Attach flags. Other code raises the binding
 * events through RunSectionBound and RunSectionBinding, and passes a layout Graphics down through
 * LayoutGraphics. OnPaint draws how the section looks at design time.
 */
namespace Dorvetec.Print
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Linq.Expressions;
	using Dorvetec.ServiceProvider;
	using System.Drawing;
	using System.Collections.Generic;
	
    [Designer(typeof(SectionDesigner))]
    [DefaultEvent("SectionBound")]
    public class Section : System.Windows.Forms.Panel, IPrintSection
	{
		/// <summary>
		/// Write-only. Hands the given Graphics to each direct child that is a TextField or a Page.
		/// Controls nested deeper are not visited by this loop.
		/// </summary>
		internal Graphics LayoutGraphics
		{
			set
			{
				foreach (Control control in Controls)
				{
					if (control is Dorvetec.Print.TextField)
					{
						TextField textfield = control as TextField;
						textfield.LayoutGraphics = value;
					}
					if (control is Dorvetec.Print.Page)
					{
						Page page = control as Page;
						page.LayoutGraphics = value;
					}
				}
			}
		}
		
		bool printwhennodata;
		public bool PrintWhenNoData
		{
			get {return printwhennodata;}
			set {printwhennodata = value;}
		}

		bool autoshrink;
		public bool AutoShrink
		{
			get {return autoshrink;}
			set {autoshrink = value;}
		}
		
		bool autoexpand;
		public bool AutoExpand
		{
			get {return autoexpand;}
			set {autoexpand = value;}
		}
		
		bool allowsplit;
		public bool AllowSplit
		{
			get {return allowsplit;}
			set {allowsplit = value;}
		}
		
		bool floating;
		public bool Floating
		{
			get {return floating;}
			set {floating = value;}
		}
		
        #region Section Instancing Events
		public event EmptyDelegate SectionInstancing;
		public event SingleArgFunc<IPrintSectionInstance> SectionInstanced;
		#endregion
		
		#region Section Binding Events
		public event SectionBoundEvent SectionBound;
		public event SectionBoundEvent SectionBinding;
		#endregion
		
		private System.ComponentModel.IContainer components = null;
        
		/// <summary>
		/// InitializeComponent runs first so the components container exists. Margin, padding,
		/// border and minimum size are then set to zero or none, replacing the Panel defaults.
		/// </summary>
		public Section()
		{
			InitializeComponent();
            Margin = new System.Windows.Forms.Padding(0);
            Padding = new System.Windows.Forms.Padding(0);
            BorderStyle = BorderStyle.None;
            MinimumSize = new Size(0, 0);
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			// paints section in layout mode.
            e.Graphics.FillRectangle(Brushes.White, 0, 0, Width, Height);
            // Centres the section name: with Width 200 and a measured text width of 60, the text
            // starts at x = 70. The vertical position is worked out the same way from Height.
            SizeF size = e.Graphics.MeasureString(Name, Font);
            e.Graphics.DrawString(Name, Font, Brushes.LightGray, (Width - size.Width)/2, (Height-size.Height)/2);
            // Width-1 and Height-1 are used because DrawRectangle draws the right and bottom edges
            // on those pixel coordinates, so the outline stays inside the control.
            e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, Width-1, Height-1);
            
			base.OnPaint(e);
		}
		
		// Instances sections with the elements inside them.
		public IPrintSectionInstance MakeInstance()
		{
			// Raised before any other step, and also for invisible sections.
			if (SectionInstancing != null) SectionInstancing();
		
			SectionInstance section = new SectionInstance(this);
			section.Width = Width;
			
			// A hidden section returns a zero-height instance with no element instances, and
			// SectionInstanced is not raised for it.
			if (Visible == false)
			{
                section.Height = 0; // invisible section
                
                return section;
			}
            
			// Make list of instances.
			List<IPrintElementInstance> instances = new List<IPrintElementInstance>();
			// Only direct children that implement IPrintElement get an instance, and other
			// controls are skipped. Each instance is added to the section and also to the local
			// list used for attaching.
			foreach (Control control in Controls)
			{
				if (control is IPrintElement)
				{
					IPrintElement element = control as IPrintElement;
					IPrintElementInstance instance = element.CreateInstance();
					section.AddInstance(instance);
					instances.Add(instance);
				}
			}
			
			// The following performs some magical attachments of
			// elements to make resizing look good.
            instances.Sort(delegate(IPrintElementInstance i1, IPrintElementInstance i2){return i1.Pattern.PrintOrder.CompareTo(i2.Pattern.PrintOrder);});

			// Attach it up
			foreach (IPrintElementInstance i in instances)
			{
				// The list is sorted by the pattern's PrintOrder, so attachments are made in that
				// order. List.Sort is not stable, so elements with equal PrintOrder may be visited
				// in any order.
				IPrintElementInstance instance1 = (IPrintElementInstance)i;
				IPrintElement element1 = instance1.Pattern;
				
				foreach (IPrintElementInstance ii in instances)
				{
					IPrintElementInstance instance2 = (IPrintElementInstance)ii;
					if (instance1 == instance2) continue;
					
					IPrintElement element2 = instance2.Pattern;

					// Left attachment needs touching edges. If element2 is at X=40 with Width 60,
					// it ends at 100, so an element at X=100 whose Attach includes Left is
					// attached to it. Top works the same way with Y and Height. Every other
					// instance is checked, so one element can be attached to several.
					if ((element1.Attach & AnchorStyles.Left) == AnchorStyles.Left)
						if (element1.X == element2.X + element2.Width)
							instance1.AttachLeft(instance2);
					if ((element1.Attach & AnchorStyles.Top) == AnchorStyles.Top)
						if (element1.Y == element2.Y + element2.Height)
							instance1.AttachTop(instance2);
				}
				
				// This designates that an element will not be connected to the top or left of another element.
				if (instance1.AnchoredTop == false) instance1.Y = instance1.Pattern.Y;
				// When AnchoredTop or AnchoredLeft is still false after the inner loop, that
				// coordinate is copied straight from the design. Anchored coordinates are not
				// assigned here.
				if (instance1.AnchoredLeft == false) instance1.X = instance1.Pattern.X;
			}
			// Attach down and right as necessary
			foreach (IPrintElementInstance i in instances)
			{
				// This second pass starts only after every left and top attachment and direct
				// position has been set in the first pass.
				IPrintElementInstance instance1 = (IPrintElementInstance)i;
				IPrintElement element1 = instance1.Pattern;
				
				foreach (IPrintElementInstance ii in instances)
				{
					IPrintElementInstance instance2 = (IPrintElementInstance)ii;
					if (instance1 == instance2) continue;
					
					IPrintElement element2 = instance2.Pattern;

					// Right and bottom need aligned edges, not touching ones. An element at X=20
					// with Width 80 and one at X=50 with Width 50 both end at 100, so the first is
					// attached right to the second if its Attach includes Right.
					if ((element1.Attach & AnchorStyles.Right) == AnchorStyles.Right)
						if (element1.X + element1.Width == element2.X + element2.Width)
							instance1.AttachRight(instance2);
					if ((element1.Attach & AnchorStyles.Bottom) == AnchorStyles.Bottom)
						if (element1.Y + element1.Height == element2.Y + element2.Height)
							instance1.AttachBottom(instance2);
				}
			}
			
			// Raised only for visible sections, after all attachments, and passes the finished
			// instance.
			if (SectionInstanced != null) SectionInstanced(section);
			
			return section;
        }
		
        /// <summary>
        /// RunSectionBound and RunSectionBinding let other code raise the matching event with the
        /// current and parent rows. Nothing happens when no handler is subscribed.
        /// </summary>
        internal void RunSectionBound(IRow row, IRow parent)
        {
            if (SectionBound != null) SectionBound(row, parent);
        }
        internal void RunSectionBinding(IRow row, IRow parent)
        {
            if (SectionBinding != null) SectionBinding(row, parent);
        }
		
		/// <summary>
		/// The container made in InitializeComponent is disposed only on explicit disposal. After
		/// that, Panel releases its own resources.
		/// </summary>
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
			this.components = new System.ComponentModel.Container();
		}
	}
	
	
    #region SectionDesigner
	/// <summary>
	/// Design-time designer for Section that limits the property grid to the section's layout flags
	/// and basic geometry.
	/// </summary>
	public class SectionDesigner : System.Windows.Forms.Design.ScrollableControlDesigner 
	{
		public SectionDesigner()
		{
		}
		
		/// <summary>
		/// Copies the wanted descriptors into a list, clears the dictionary, then stores each one
		/// back under its own name. Every other property is hidden from the designer.
		/// </summary>
		protected override void PreFilterProperties(IDictionary prop)
		{
			base.PreFilterProperties (prop);
			
			ArrayList temp = new ArrayList();  
			temp.Add(prop["AutoExpand"]);
			temp.Add(prop["AutoShrink"]);
			temp.Add(prop["AllowSplit"]);
			temp.Add(prop["Floating"]);
			temp.Add(prop["PrintWhenNoData"]);
			temp.Add(prop["Location"]);
			temp.Add(prop["Location"]);
			temp.Add(prop["Size"]);
			temp.Add(prop["Name"]);
			temp.Add(prop["Controls"]);
			temp.Add(prop["Width"]);
			temp.Add(prop["Height"]);
			
			prop.Clear();  
            
			foreach (PropertyDescriptor p in temp)
			{
			    prop[p.Name] = p;
			}
		}
	}
	#endregion

}
