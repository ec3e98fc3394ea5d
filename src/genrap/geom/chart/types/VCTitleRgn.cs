/*
 * Describes a chart title region as an immutable value: a position and size as four longs, a
 * background, a border line style and a label. create checks that the three object parts are not
 * null and stores the numbers as given. Each set method returns a new instance with one part
 * replaced and the rest copied. Equality compares the numbers first and then the object parts
 * through their own eq methods, and ToString prints all seven parts in declaration order.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.chart.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCTitleRgn : ImmObject
  {
    private const int TYPE_HASH = 1928941870;
    private int hash;
    /// <summary>
    /// Position and size accept any long value with no bounds enforced; for example, w = -5 is
    /// stored and compared as it is.
    /// </summary>
    private readonly long x;
    private readonly long y;
    private readonly long w;
    private readonly long h;
    private readonly RSChartBackground background;
    private readonly RSBorderLine lineStyle;
    private readonly VCLabel label;
    /// <summary>
    /// Unchecked constructor. Every caller in this class either validates its new part first or
    /// copies parts that are already non-null, so every instance keeps background, lineStyle and
    /// label non-null.
    /// </summary>
    private VCTitleRgn(long x, long y, long w, long h, RSChartBackground background, RSBorderLine lineStyle, VCLabel label)
    {
      this.hash = 0;
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
      this.background = background;
      this.lineStyle = lineStyle;
      this.label = label;
    }

    /// <summary>
    /// Fails through SchemaException.ensure when background, lineStyle or label is null; the
    /// numbers are not checked.
    /// </summary>
    public static VCTitleRgn create(
      long x,
      long y,
      long w,
      long h,
      RSChartBackground background,
      RSBorderLine lineStyle,
      VCLabel label
      )
    {
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(background != null);
      SchemaException.ensure(lineStyle != null);
      SchemaException.ensure(label != null);
      return new VCTitleRgn(x, y, w, h, background, lineStyle, label);
    }

    public virtual long getX()
    {
      return this.x;
    }

    public virtual long getY()
    {
      return this.y;
    }

    public virtual long getW()
    {
      return this.w;
    }

    public virtual long getH()
    {
      return this.h;
    }

    public virtual RSChartBackground getBackground()
    {
      return this.background;
    }

    public virtual RSBorderLine getLineStyle()
    {
      return this.lineStyle;
    }

    public virtual VCLabel getLabel()
    {
      return this.label;
    }

    /// <summary>
    /// setX, setY, setW and setH copy all other parts unchanged. Moving a region by (dx, dy) means
    /// r.setX(r.getX() + dx).setY(r.getY() + dy), which creates two instances.
    /// </summary>
    public virtual VCTitleRgn setX(long x)
    {
      SchemaException.ensure(true);
      return new VCTitleRgn(x, this.y, this.w, this.h, this.background, this.lineStyle, this.label);
    }

    public virtual VCTitleRgn setY(long y)
    {
      SchemaException.ensure(true);
      return new VCTitleRgn(this.x, y, this.w, this.h, this.background, this.lineStyle, this.label);
    }

    public virtual VCTitleRgn setW(long w)
    {
      SchemaException.ensure(true);
      return new VCTitleRgn(this.x, this.y, w, this.h, this.background, this.lineStyle, this.label);
    }

    public virtual VCTitleRgn setH(long h)
    {
      SchemaException.ensure(true);
      return new VCTitleRgn(this.x, this.y, this.w, h, this.background, this.lineStyle, this.label);
    }

    public virtual VCTitleRgn setBackground(RSChartBackground background)
    {
      SchemaException.ensure(background != null);
      return new VCTitleRgn(this.x, this.y, this.w, this.h, background, this.lineStyle, this.label);
    }

    public virtual VCTitleRgn setLineStyle(RSBorderLine lineStyle)
    {
      SchemaException.ensure(lineStyle != null);
      return new VCTitleRgn(this.x, this.y, this.w, this.h, this.background, lineStyle, this.label);
    }

    /// <summary>
    /// A null label is rejected here as it is in create, so getLabel never returns null.
    /// </summary>
    public virtual VCTitleRgn setLabel(VCLabel label)
    {
      SchemaException.ensure(label != null);
      return new VCTitleRgn(this.x, this.y, this.w, this.h, this.background, this.lineStyle, label);
    }

    public override bool Equals(object obj)
    {
      return obj is VCTitleRgn && this.eq((VCTitleRgn) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares the seven
    /// parts in the order x, y, w, h, background, line style, label, and the &amp;&amp; chain stops
    /// at the first mismatch; two regions that differ only in x return after one comparison.
    /// </summary>
    public virtual bool eq(VCTitleRgn obj)
    {
      if (obj == null)
        return false;
      else
        return (this == obj) || VCTitleRgn.eqX(this, obj) && VCTitleRgn.eqY(this, obj) && VCTitleRgn.eqW(this, obj) && VCTitleRgn.eqH(this, obj) && VCTitleRgn.eqBackground(this, obj) && VCTitleRgn.eqLineStyle(this, obj) && VCTitleRgn.eqLabel(this, obj);
    }

    private static bool eqX(VCTitleRgn o1, VCTitleRgn o2)
    {
      long ivar = o1.getX();
      long ivar_2 = o2.getX();
      return ivar == ivar_2;
    }

    private static bool eqY(VCTitleRgn o1, VCTitleRgn o2)
    {
      long ivar = o1.getY();
      long ivar_2 = o2.getY();
      return ivar == ivar_2;
    }

    private static bool eqW(VCTitleRgn o1, VCTitleRgn o2)
    {
      long ivar = o1.getW();
      long ivar_2 = o2.getW();
      return ivar == ivar_2;
    }

    private static bool eqH(VCTitleRgn o1, VCTitleRgn o2)
    {
      long ivar = o1.getH();
      long ivar_2 = o2.getH();
      return ivar == ivar_2;
    }

    /// <summary>
    /// Backgrounds are compared through RSChartBackground.eq rather than by reference.
    /// </summary>
    private static bool eqBackground(VCTitleRgn o1, VCTitleRgn o2)
    {
      RSChartBackground background    //Const nonNull 
          = o1.getBackground();
      RSChartBackground background_2   //Const nonNull 
          = o2.getBackground();
      if (background == null)
        return (background_2 == null);
      else
        return (background_2 != null) && background.eq(background_2);
    }

    private static bool eqLineStyle(VCTitleRgn o1, VCTitleRgn o2)
    {
      RSBorderLine line       //Const nonNull 
          = o1.getLineStyle();
      RSBorderLine lineStyle_2   //Const nonNull 
          = o2.getLineStyle();
      if (line == null)
        return (lineStyle_2 == null);
      else
        return (lineStyle_2 != null) && line.eq(lineStyle_2);
    }

    /// <summary>
    /// Labels are compared with VCLabel.eq after the same null-pairing rule used for the other
    /// parts.
    /// </summary>
    private static bool eqLabel(VCTitleRgn o1, VCTitleRgn o2)
    {
      VCLabel label    //Const nonNull 
          = o1.getLabel();
      VCLabel label_2    //Const nonNull 
          = o2.getLabel();
      if (label == null)
        return (label_2 == null);
      else
        return (label_2 != null) && label.eq(label_2);
    }

    /// <summary>
    /// Numbers are appended as longs and object parts through their own string form, giving text
    /// like {x=0, y=0, w=100, h=20, background=..., lineStyle=..., label=...}.
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringbuffer = new StringBuffer();
      stringbuffer.append("{");
      stringbuffer.append("x=");
      stringbuffer.append(this.getX());
      stringbuffer.append(", ");
      stringbuffer.append("y=");
      stringbuffer.append(this.getY());
      stringbuffer.append(", ");
      stringbuffer.append("w=");
      stringbuffer.append(this.getW());
      stringbuffer.append(", ");
      stringbuffer.append("h=");
      stringbuffer.append(this.getH());
      stringbuffer.append(", ");
      stringbuffer.append("background=");
      stringbuffer.append((object) this.getBackground());
      stringbuffer.append(", ");
      stringbuffer.append("lineStyle=");
      stringbuffer.append((object) this.getLineStyle());
      stringbuffer.append(", ");
      stringbuffer.append("label=");
      stringbuffer.append((object) this.getLabel());
      stringbuffer.append("}");
      return stringbuffer.ToString();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(0x408005)]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
