/*
 * Each TextFieldInstance is one printed copy of a TextField, which supplies the font, wrap,
 * stretch, alignment, colors and borders. Setting Content splits the text into cached lines that
 * fit the current Width, and when stretching is on it grows Width and Height to fit those lines.
 * Width must therefore be set before Content. Bind fills Content from the field's GetValue handler
 * or from its "Content" data binding, reading either the row or the parent row. Paint draws the
 * background, the cached lines placed by the alignment, and then the borders, through an
 * IPrintExporter.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System;
using System.Collections.Generic;

namespace Dorvetec.Print
{
  public class TextFieldInstance: AbstractFieldInstance, IPrintTextFieldInstance
  {
    #region Members

    private TextField pattern;
    private string text;
    private bool boundToHeader;
    /// <summary>
    /// Null when Content is null or empty; otherwise the lines from BuildLineCache. Paint draws
    /// only these, never Content directly.
    /// </summary>
    private string[] linecache;
    private Color foreColor;

    #endregion

    #region Properties

    public string Content
    {
      get { return text; }
      set
      {
        string oldval = text;
        text = value;
        // Line splitting runs only on a real change, so assigning the same string again does no
        // measuring. Setting null while text is still null leaves linecache null.
        if (oldval != value)
          OnContentChanged();
      }
    }
    internal bool BoundToHeader { get { return boundToHeader; } set { boundToHeader = value; } }
    public Color ForeColor { get => foreColor; set => foreColor = value; }
    #endregion

    #region Methods

    public TextFieldInstance(TextField pattern)
      : base(pattern)
    {
      this.pattern = pattern;
    }
    private void OnContentChanged()
    {
      // Lines are always split. The size is measured only when the field may stretch and is
      // visible both on screen and for printing.
      bool layout = (pattern.StretchHoriz || pattern.StretchVert)
        && pattern.Visible && pattern.VisibleForPrinting;
      // The shared LayoutGraphics of the pattern is used when present. Otherwise a temporary
      // Graphics is made from the pattern control and disposed once measuring is done.
      if (pattern.LayoutGraphics != null)
      {
        BuildLineCache(pattern.LayoutGraphics);
        // The line cache must be built first, because DoLayout measures the cached lines.
        if (layout) DoLayout(pattern.LayoutGraphics);
      }
      else
      {
        using (Graphics g = pattern.CreateGraphics())
        {
          BuildLineCache(g);
          if (layout) DoLayout(g);
        }
      }
    }
    /// <summary>
    /// The width is the widest cached line and the height is the sum of line heights, each measured
    /// with an int.MaxValue width so nothing wraps again. The size only grows. Example: lines of
    /// 40x13 and 55x13 in a 35x13 field with only StretchVert set give Height 26, while Width stays
    /// 35.
    /// </summary>
    private void DoLayout(Graphics g)
    {
      if (this.linecache == null) return;
      StringFormat f = MakeFormat();
      float height = 0;
      float width = 0;

      foreach (string line in linecache)
      {
        SizeF size = g.MeasureString(line, pattern.Font, int.MaxValue, f);
        if (width < size.Width) width = size.Width;
        height += size.Height;
      }
      if (pattern.StretchHoriz && Width < width)
        this.Width = (int)Math.Ceiling(width);
      if (pattern.StretchVert && Height < height)
        this.Height = (int)Math.Ceiling(height);
    }
    /// <summary>
    /// Maps each of the nine ContentAlignment values to a vertical LineAlignment and a horizontal
    /// Alignment. NoClip and FitBlackBox are always set, and NoWrap is added when wrapping is off.
    /// Only DoLayout uses this format.
    /// </summary>
    private StringFormat MakeFormat()
    {
      StringFormat format = new StringFormat();
      format.FormatFlags = StringFormatFlags.NoClip;
      format.FormatFlags |= StringFormatFlags.FitBlackBox;
      if (!pattern.AllowWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
      
      if (pattern.Alignment == System.Drawing.ContentAlignment.TopLeft
        || pattern.Alignment == System.Drawing.ContentAlignment.TopCenter
        || pattern.Alignment == System.Drawing.ContentAlignment.TopRight)
        format.LineAlignment = StringAlignment.Near;
      if (pattern.Alignment == System.Drawing.ContentAlignment.MiddleLeft
        || pattern.Alignment == System.Drawing.ContentAlignment.MiddleCenter
        || pattern.Alignment == System.Drawing.ContentAlignment.MiddleRight)
        format.LineAlignment = StringAlignment.Center;
      if (pattern.Alignment == System.Drawing.ContentAlignment.BottomLeft
        || pattern.Alignment == System.Drawing.ContentAlignment.BottomCenter
        || pattern.Alignment == System.Drawing.ContentAlignment.BottomRight)
        format.LineAlignment = StringAlignment.Far;

      if (pattern.Alignment == System.Drawing.ContentAlignment.TopLeft
        || pattern.Alignment == System.Drawing.ContentAlignment.MiddleLeft
        || pattern.Alignment == System.Drawing.ContentAlignment.BottomLeft)
        format.Alignment = StringAlignment.Near;
      if (pattern.Alignment == System.Drawing.ContentAlignment.TopCenter
        || pattern.Alignment == System.Drawing.ContentAlignment.MiddleCenter
        || pattern.Alignment == System.Drawing.ContentAlignment.BottomCenter)
        format.Alignment = StringAlignment.Center;
      if (pattern.Alignment == System.Drawing.ContentAlignment.TopRight
        || pattern.Alignment == System.Drawing.ContentAlignment.MiddleRight
        || pattern.Alignment == System.Drawing.ContentAlignment.BottomRight)
        format.Alignment = StringAlignment.Far;
      return format;
    }
    /// <summary>
    /// CRLF and lone CR become LF, and each paragraph is wrapped greedily on spaces. Empty
    /// paragraphs never enter the while loop and add no line, so blank lines are dropped. With
    /// wrapping off, the whole Content is one line, line breaks included.
    /// </summary>
    private void BuildLineCache(Graphics g)
    {
      if (String.IsNullOrEmpty(Content))
      {
        linecache = null;
      }
      else if (!pattern.AllowWrap)
      {
        linecache = new string[] { Content };
      }
      else
      {
        const int chunkSize = 30;

        List<string> lines = new List<string>();
        string text = Content;
        string[] paragraphs = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        foreach (string paragraph in paragraphs)
        {
          int start = 0;
          int lineStart = 0;
          string lastline = "";

          while (start < paragraph.Length)
          {
            int next = paragraph.IndexOf(' ', start);
            if (next == -1)
              next = paragraph.Length;
            // The candidate runs from the current line start to the next space, so it holds every
            // word since the line began. Example: if "ab cd" fits but "ab cd ef" does not, "ab cd"
            // is emitted and the next line starts at "ef".
            string sline = paragraph.Substring(lineStart, next - lineStart);
            SizeF size = g.MeasureString(sline, pattern.Font);
            next++;
            // Compared against the instance Width as it stands when Content is set.
            if (size.Width > this.Width)
            {
              // Nothing fitted yet, so a single word is wider than the field and is cut by summing
              // character widths.
              if (lastline == "")
              {
                // this one is longer than the entire line. Cut off at the longest possible place.
                StringFormat format = new StringFormat();
                double totalwidth = 0;
                int maxChar = 0;
                // Measurements deteriorate when line becomes too long
                for (int chunk = 0; chunk <= sline.Length / chunkSize; chunk++)
                {
                  int chunkStart = chunk * chunkSize;
                  List<CharacterRange> lst = new List<CharacterRange>();
                  int chunkLen = sline.Length - chunkStart;
                  if (chunkLen > chunkSize) chunkLen = chunkSize;
                  for (int i = 0; i < chunkLen; i++) lst.Add(new CharacterRange(chunkStart + i, 1));
                  if (lst.Count == 0)
                  {
                    break;
                  }
                  format.SetMeasurableCharacterRanges(lst.ToArray());
                  Region[] chars = g.MeasureCharacterRanges(sline, pattern.Font, new RectangleF(0, 0, this.Width, float.MaxValue), format);
                  for (int i = 0; i < chars.Length; i++)
                  {
                    RectangleF region = chars[i].GetBounds(g);
                    totalwidth += region.Width;
                    maxChar++;
                    if (totalwidth > this.Width)
                      break;
                  }
                  if (totalwidth > this.Width)
                    break;
                }
                // The decrement stops at one, so at least one counted character is consumed and
                // lineStart moves forward.
                if (maxChar > 1) maxChar--; // Always write one char less, safety
                lines.Add(sline.Substring(0, maxChar));
                lineStart += maxChar;
                // The rest of the cut word is measured again from the new line start on the next
                // pass.
                start = lineStart;
              }
              else
              {
                // The last candidate that fitted is emitted. start is left unchanged, so the word
                // that overflowed is measured again from the new lineStart.
                lines.Add(lastline.TrimEnd(' '));
                lastline = "";
                lineStart = start;
              }
            }
            else
            {
              lastline = sline;
              start = next;
            }
          }
          // Emits whatever fitted at the end of the paragraph.
          if (lastline != "") lines.Add(lastline);
        }
        linecache = lines.ToArray();
      }
    }
    /// <summary>
    /// Hidden instances draw nothing. The 0.5 offsets put one-unit strokes on pixel centers. Line
    /// heights are measured again through the exporter, not with the layout Graphics.
    /// </summary>
    public override void Paint(IPrintExporter g)
    {
      if (!Visible) return;
      Rectangle clientarea = new Rectangle(0, 0, Width, Height);
      g.FillRect(0.5, 0.5, Width - 1, Height - 1, pattern.BackColor);

      if (linecache != null)
      {
        // The color the designer chose while painting wins over the instance ForeColor whenever it
        // is set.
        Color textcolor = pattern.DesignTimeColor.IsEmpty ? ForeColor : pattern.DesignTimeColor;
        SizeF[] sizes = new SizeF[linecache.Length];
        float height = 0;
        for (int i = 0; i < linecache.Length; i++)
        {
          string line = linecache[i];
          SizeF size = g.MeasureString(line, pattern.Font);
          sizes[i] = size;
          height += size.Height;
        }

        // Adjust Y:

        float y = 0;
        // Example: Height 40 and two 13-high lines give y = 7 for Middle and 14 for Bottom. Text
        // taller than the field gives a negative y.
        if (pattern.Alignment == ContentAlignment.MiddleLeft ||
            pattern.Alignment == ContentAlignment.MiddleCenter ||
            pattern.Alignment == ContentAlignment.MiddleRight)
        {
          y = (Height - height) / 2;
        }
        if (pattern.Alignment == ContentAlignment.BottomLeft ||
            pattern.Alignment == ContentAlignment.BottomCenter ||
            pattern.Alignment == ContentAlignment.BottomRight)
        {
          y = Height - height;
        }

        // Print each line:

        for (int i = 0; i < linecache.Length; i++)
        {
          string line = linecache[i];
          SizeF size = sizes[i];
          float x = 0;
          // Each line is aligned on its own. Example: Width 35 and a 20-wide line give x = 7.5
          // centered and 15 right-aligned.
          if (pattern.Alignment == ContentAlignment.TopCenter ||
            pattern.Alignment == ContentAlignment.MiddleCenter ||
            pattern.Alignment == ContentAlignment.BottomCenter)
          {
            x = (Width - size.Width) / 2;
          }
          if (pattern.Alignment == ContentAlignment.TopRight ||
            pattern.Alignment == ContentAlignment.MiddleRight ||
            pattern.Alignment == ContentAlignment.BottomRight)
          {
            x = Width - size.Width;
          }
          g.DrawString(x, y, line, pattern.Font, textcolor);
          y += size.Height;
        }
      }
      // … and borders-lines
      if (pattern.BorderTopWidth != 0) g.DrawLine(0.5, 0.5, Width - 0.5, 0.5, pattern.BorderTopColor, pattern.BorderTopWidth, pattern.BorderTopStyle);
      // Borders are drawn after the text, so they lie on top of it. A zero width skips that side.
      if (pattern.BorderBottomWidth != 0) g.DrawLine(0.5, Height - 0.5, Width - 0.5, Height - 0.5, pattern.BorderBottomColor, pattern.BorderBottomWidth, pattern.BorderBottomStyle);
      if (pattern.BorderLeftWidth != 0) g.DrawLine(0.5, 0.5, 0.5, Height - 0.5, pattern.BorderLeftColor, pattern.BorderLeftWidth, pattern.BorderLeftStyle);
      if (pattern.BorderRightWidth != 0) g.DrawLine(Width - 0.5, 0.5, Width - 0.5, Height - 0.5, pattern.BorderRightColor, pattern.BorderRightWidth, pattern.BorderRightStyle);
    }
    protected string BoundMember
    {
      get
      {
        Binding b = pattern.DataBindings["Content"];
        if (b == null) return null;
        return b.BindingMemberInfo.BindingField;
      }
    }
    /// <summary>
    /// A non-null handler result, even "", sets Content and skips the binding. With no handler
    /// value and no binding, Content keeps what CreateInstance copied. The binding FormatString
    /// takes precedence over pattern.Format. IFormattable values are formatted with a null
    /// provider, so the current culture applies. A null value becomes "".
    /// </summary>
    public override void Bind(IPersistence p, IRow row, IRow parent)
    {
      ForeColor = pattern.ForeColor;
      string data = pattern.RunGetValue(this, row, parent);
      if (data != null)
      {
        Content = data;
        return;
      }
      Binding b = pattern.DataBindings["Content"];
      if (b != null)
      {
        string format = b.FormatString;
        if(String.IsNullOrEmpty(format)) format = pattern.Format; 
        object value;
        if(boundToHeader)
          value = parent[b.BindingMemberInfo.BindingField];
        else
          value = row[b.BindingMemberInfo.BindingField];
        if (value is string)
          Content = value as string;
        else if (value is IFormattable)
          Content = ((IFormattable)value).ToString(format, null);
        else if (value == null)
          Content = "";
        else
          Content = value.ToString();
      }
    }
    /// <summary>
    /// Later checks override earlier ones: the control name beats the bound member, the bound
    /// member beats the content, and "?" is used when none is set.
    /// </summary>
    public override string ToString()
    {
      string content = "?";
      if (!String.IsNullOrEmpty(Content)) content = Content;
      if (!String.IsNullOrEmpty(BoundMember)) content = "[" + BoundMember + "]";
      if (Pattern is Control && !String.IsNullOrEmpty((Pattern as Control).Name)) content = (Pattern as Control).Name;
      return content + " - " + base.ToString();
    }

    #endregion

  }
}
