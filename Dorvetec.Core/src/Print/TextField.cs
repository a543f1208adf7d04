/*
 * TextField is a print-layout text field that lives on a design surface and acts as a template. It
 * holds content, format, wrap, stretch and alignment settings. CreateInstance copies them into a
 * TextFieldInstance, which does the line splitting, sizing and drawing. OnPaint builds a throwaway
 * instance and paints it through GraphicsExporter, so the designer shows what printing would draw.
 * RunGetValue and RunPrintDone let instances call the GetValue and PrintDone handlers while
 * binding and after printing. TextFieldDesigner cuts the property grid down to a fixed list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
  [Designer(typeof(TextFieldDesigner))]
	[Designer("System.Windows.Forms.Design.UserControlDocumentDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(IRootDesigner))]
  [DefaultEvent("GetValue")]
  [DefaultBindingProperty("Content")]
  public class TextField: AbstractField, IPrintTextField
  {
    /* Private members */
    private string text;
    private string format;
    private bool allowWrap;
    private bool stretchHoriz;
    private bool stretchVert;
    private ContentAlignment align;
    /// <summary>
    /// Set only by OnPaint. TextFieldInstance.Paint draws in this color instead of its own
    /// ForeColor whenever it is not Color.Empty.
    /// </summary>
    private Color designTimeColor;
    /// <summary>
    /// When set, instances split and measure text with this Graphics instead of creating one from
    /// the control.
    /// </summary>
    private Graphics layoutGraphics;
    internal Color DesignTimeColor { get { return designTimeColor; } }

    private System.ComponentModel.IContainer components = null;

    public event GetValueEvent GetValue;
    public event PrintDoneEvent PrintDone;

    /* Public methods */
    public TextField()
    {
      InitializeComponent();
      Padding = new Padding(0);
      Margin = new Padding(0);
      // These values match the DefaultValue attributes below, so unchanged settings are not
      // serialized by the designer.
      Alignment = ContentAlignment.TopLeft;
      BackColor = Color.Transparent;
      AllowWrap = true;
      StretchHoriz = false;
      StretchVert = true;

      Width = 35;
      Height = 13;

      BorderTopColor = Color.Black;
      BorderLeftColor = Color.Black;
      BorderRightColor = Color.Black;
      BorderBottomColor = Color.Black;
      Attach = AnchorStyles.Top | AnchorStyles.Left;
    }
    
    internal Graphics LayoutGraphics { get { return layoutGraphics; } set { layoutGraphics = value; } }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      string displayText;
      // Order of precedence: a binding shows its field name in blue, a GetValue handler shows the
      // text in green, empty text shows the control Name in gray, and anything else shows the text
      // in ForeColor. Example: a field bound to "Amount" shows "Amount" even when Content is set.
      if (DataBindings["Content"] != null)
      {
        displayText = DataBindings["Content"].BindingMemberInfo.BindingField;
        designTimeColor = Color.Blue;
      }
      else if (GetValue != null)
      {
        displayText = text;
        designTimeColor = Color.Green;
      }
      else if (text == null || text == "")
      {
        displayText = Name;
        designTimeColor = Color.Gray;
      }
      else
      {
        displayText = text;
        designTimeColor = this.ForeColor;
      }

      TextFieldInstance p = new TextFieldInstance(this);
      p.Width = this.Width;
      p.Height = this.Height;
      // Content is assigned after the size because setting it splits lines against the instance
      // Width right away.
      p.Content = displayText;

      using (GraphicsExporter g = new GraphicsExporter(e.Graphics))
        p.Paint(g);
    }
    [Bindable(BindableSupport.Yes), Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor)), RefreshProperties(RefreshProperties.Repaint)]
    [Category("Appearance")]
    public string Content
    {
      get { return text; }
      set { text = value; Invalidate(); }
    }
    [Category("Appearance"), DefaultValue(""), RefreshProperties(RefreshProperties.Repaint)]
    public string Format
    {
      get { return format; }
      // Used by TextFieldInstance.Bind only when the binding has no FormatString of its own.
      set { format = value; }
    }
    [Category("Layout"), DefaultValue(true), RefreshProperties(RefreshProperties.Repaint)]
    public bool AllowWrap
    {
      get { return allowWrap; }
      set { allowWrap = value; Invalidate(); }
    }
    [Category("Layout"), DefaultValue(false), RefreshProperties(RefreshProperties.Repaint)]
    public bool StretchHoriz
    {
      get { return stretchHoriz; }
      set { stretchHoriz = value; }
    }
    [Category("Layout"), DefaultValue(true), RefreshProperties(RefreshProperties.Repaint)]
    public bool StretchVert
    {
      get { return stretchVert; }
      set { stretchVert = value; }
    }
    [Category("Appearance"), DefaultValue(ContentAlignment.TopLeft), RefreshProperties(RefreshProperties.Repaint)]
    public ContentAlignment Alignment
    {
      get { return align; }
      set { align = value; Invalidate(); }
    }
    
    /* Internal methods */
    internal string RunGetValue(IPrintTextFieldInstance instance, IRow row, IRow parent)
    {
      // Null here, or from the handler, tells Bind to fall back to the "Content" data binding.
      if (GetValue != null) return GetValue(this, instance, row, parent);
      else return null;
    }
    public override void RunPrintDone(IPrintElementInstance instance)
    {
      base.RunPrintDone(instance);
      if (PrintDone != null) PrintDone(this, (IPrintTextFieldInstance)instance);
    }
    /// <summary>
    /// BoundToHeader is true when the binding's data source is the same object as the page's
    /// sourceHeader, and Bind then reads the parent row. When bound, the field is expected to sit
    /// in a Section inside a Page.
    /// </summary>
    public override IPrintElementInstance CreateInstance()
    {
      TextFieldInstance i = new TextFieldInstance(this);
      Binding b = DataBindings["Content"];
      if (b != null)
      {
        Section section = Parent as Section;
        Page page = section.Parent as Page;
        i.BoundToHeader = page.sourceHeader == b.DataSource;
      }
      i.Width = this.Width;
      i.Height = this.Height;
      // The size is set before Content, so the line cache is built at the final width.
      i.Content = Content;
      i.ForeColor = ForeColor;
      return i;
    }
    protected override void OnHandleCreated(EventArgs e)
    {
      DorvetecEnv.Break();
      base.OnHandleCreated(e);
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
      this.components = new System.ComponentModel.Container();
    }
  }
  #region Designer

  public class TextFieldDesigner: System.Windows.Forms.Design.ControlDesigner
  {
    public TextFieldDesigner()
    {
    }

    /// <summary>
    /// Picks a fixed set of descriptors, clears the dictionary and re-adds them under their own
    /// names, so the grid shows only these. The one property whose key starts with "Name_" is kept
    /// as well; if several match, the last one found wins.
    /// </summary>
    protected override void PreFilterProperties(System.Collections.IDictionary properties)
    {
      base.PreFilterProperties(properties);

      string propName_ = "";
      string props = "";
      foreach (string pName in properties.Keys)
      {
        if (pName.StartsWith("Name_")) propName_ = pName;
        props += pName + " ";
      }

      System.Collections.ArrayList p = new System.Collections.ArrayList();

      p.Add(properties["Attach"]);

      p.Add(properties["BorderLeftStyle"]);
      p.Add(properties["BorderRightStyle"]);
      p.Add(properties["BorderTopStyle"]);
      p.Add(properties["BorderBottomStyle"]);

      p.Add(properties["BorderLeftWidth"]);
      p.Add(properties["BorderRightWidth"]);
      p.Add(properties["BorderTopWidth"]);
      p.Add(properties["BorderBottomWidth"]);

      p.Add(properties["BorderLeftColor"]);
      p.Add(properties["BorderRightColor"]);
      p.Add(properties["BorderTopColor"]);
      p.Add(properties["BorderBottomColor"]);

      p.Add(properties["Content"]);
      p.Add(properties["Format"]);
      p.Add(properties["AllowWrap"]);
      p.Add(properties["StretchHoriz"]);
      p.Add(properties["StretchVert"]);
      p.Add(properties["Alignment"]);

      p.Add(properties["Location"]);
      p.Add(properties["Size"]);
      p.Add(properties["Name"]);
      p.Add(properties["Margin"]);
      p.Add(properties[propName_]);

      p.Add(properties["BackColor"]);
      p.Add(properties["ForeColor"]);
      p.Add(properties["Font"]);
      p.Add(properties["Visible"]);
      p.Add(properties["DataBindings"]);
      p.Add(properties["TabIndex"]);
      p.Add(properties["Width"]);
      p.Add(properties["Height"]);
      p.Add(properties["ShrinkWhenHidden"]);

      // The dictionary is cleared only after every wanted descriptor has been copied into the
      // list.
      properties.Clear();

      foreach (System.ComponentModel.PropertyDescriptor prop in p)
      {
        properties[prop.Name] = prop;
      }
    }
  }

  #endregion
}
