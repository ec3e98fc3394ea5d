/*
 * Describes a chart legend's region as an immutable value: a position and size as four longs, the
 * list of element regions, a background, a border line style and an optional shadow. create and
 * the set methods check the object parts for null, except the shadow, which may be null in both
 * create and setShadow. Each set method returns a new instance that copies every other part.
 * Equality walks all eight parts in a fixed order and treats two missing shadows as equal, and
 * ToString lists the same parts in the same order.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using schema.runtime.err;

namespace genrap.geom.chart.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCLegendRgn : ImmObject
  {
    private const int TYPE_HASH = -278106785;
    private int hash;
    /// <summary>
    /// Position and size are plain longs with no range checks, so negative or zero sizes are stored
    /// as given.
    /// </summary>
    private readonly long x;
    private readonly long y;
    private readonly long w;
    private readonly long h;
    private readonly VCLegendElemRgns elemRgns;
    private readonly RSChartBackground background;
    private readonly RSBorderLine lineStyle;
    /// <summary>
    /// May be null; read it with tryGetShadow and expect that a region can have no shadow.
    /// </summary>
    private readonly VCShadow shadow;
    /// <summary>
    /// Takes its arguments without checks; create and the set methods do the validation before
    /// calling it.
    /// </summary>
    private VCLegendRgn(long x, long y, long w, long h, VCLegendElemRgns elemRgns, RSChartBackground background, RSBorderLine lineStyle, VCShadow shadow)
    {
      this.hash = 0;
      this.x = x;
      this.y = y;
      this.w = w;
      this.h = h;
      this.elemRgns = elemRgns;
      this.background = background;
      this.lineStyle = lineStyle;
      this.shadow = shadow;
    }

    /// <summary>
    /// Only elemRgns, background and lineStyle must be non-null. The four numbers take any long,
    /// and shadowOrNull may be null.
    /// </summary>
    public static VCLegendRgn create(
      long x,
      long y,
      long w,
      long h,
      VCLegendElemRgns elemRgns,
      RSChartBackground background,
      RSBorderLine lineStyle,
      VCShadow shadowOrNull
      )
    {
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(elemRgns != null);
      SchemaException.ensure(background != null);
      SchemaException.ensure(lineStyle != null);
      return new VCLegendRgn(x, y, w, h, elemRgns, background, lineStyle, shadowOrNull);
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

    public virtual VCLegendElemRgns getElemRgns()
    {
      return this.elemRgns;
    }

    public virtual RSChartBackground getBackground()
    {
      return this.background;
    }

    public virtual RSBorderLine getLineStyle()
    {
      return this.lineStyle;
    }

    /// <summary>
    /// Returns null when the region has no shadow, whereas the other object getters return parts
    /// that were checked for null.
    /// </summary>
    public virtual VCShadow tryGetShadow()
    {
      return this.shadow;
    }

    /// <summary>
    /// Each set method builds a whole new region, so changing several parts means chaining calls.
    /// For example, r.setX(10).setW(200) creates two instances and leaves r with its old values.
    /// </summary>
    public virtual VCLegendRgn setX(long x)
    {
      SchemaException.ensure(true);
      return new VCLegendRgn(x, this.y, this.w, this.h, this.elemRgns, this.background, this.lineStyle, this.shadow);
    }

    public virtual VCLegendRgn setY(long y)
    {
      SchemaException.ensure(true);
      return new VCLegendRgn(this.x, y, this.w, this.h, this.elemRgns, this.background, this.lineStyle, this.shadow);
    }

    public virtual VCLegendRgn setW(long w)
    {
      SchemaException.ensure(true);
      return new VCLegendRgn(this.x, this.y, w, this.h, this.elemRgns, this.background, this.lineStyle, this.shadow);
    }

    public virtual VCLegendRgn setH(long h)
    {
      SchemaException.ensure(true);
      return new VCLegendRgn(this.x, this.y, this.w, h, this.elemRgns, this.background, this.lineStyle, this.shadow);
    }

    public virtual VCLegendRgn setElemRgns(VCLegendElemRgns elemRgns)
    {
      SchemaException.ensure(elemRgns != null);
      return new VCLegendRgn(this.x, this.y, this.w, this.h, elemRgns, this.background, this.lineStyle, this.shadow);
    }

    public virtual VCLegendRgn setBackground(RSChartBackground background)
    {
      SchemaException.ensure(background != null);
      return new VCLegendRgn(this.x, this.y, this.w, this.h, this.elemRgns, background, this.lineStyle, this.shadow);
    }

    public virtual VCLegendRgn setLineStyle(RSBorderLine lineStyle)
    {
      SchemaException.ensure(lineStyle != null);
      return new VCLegendRgn(this.x, this.y, this.w, this.h, this.elemRgns, this.background, lineStyle, this.shadow);
    }

    /// <summary>
    /// Passing null here removes the shadow; this setter has no null check.
    /// </summary>
    public virtual VCLegendRgn setShadow(VCShadow shadowOrNull)
    {
      return new VCLegendRgn(this.x, this.y, this.w, this.h, this.elemRgns, this.background, this.lineStyle, shadowOrNull);
    }

    public override bool Equals(object obj)
    {
      return obj is VCLegendRgn && this.eq((VCLegendRgn) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares x, y, w, h,
    /// element regions, background, line style and shadow, stopping at the first difference, with
    /// the four numbers checked before the object parts.
    /// </summary>
    public virtual bool eq(VCLegendRgn obj)
    {
      if (obj == null)
        return false;
      else
        return (this == obj) || VCLegendRgn.eqX(this, obj) && VCLegendRgn.eqY(this, obj) && VCLegendRgn.eqW(this, obj) && VCLegendRgn.eqH(this, obj) && VCLegendRgn.eqElemRgns(this, obj) && VCLegendRgn.eqBackground(this, obj) && VCLegendRgn.eqLineStyle(this, obj) && VCLegendRgn.eqShadow(this, obj);
    }

    private static bool eqX(VCLegendRgn o1, VCLegendRgn o2)
    {
      long ivar = o1.getX();
      long ivar_2 = o2.getX();
      return ivar == ivar_2;
    }

    private static bool eqY(VCLegendRgn o1, VCLegendRgn o2)
    {
      long ivar = o1.getY();
      long ivar_2 = o2.getY();
      return ivar == ivar_2;
    }

    private static bool eqW(VCLegendRgn o1, VCLegendRgn o2)
    {
      long ivar = o1.getW();
      long ivar_2 = o2.getW();
      return ivar == ivar_2;
    }

    private static bool eqH(VCLegendRgn o1, VCLegendRgn o2)
    {
      long ivar = o1.getH();
      long ivar_2 = o2.getH();
      return ivar == ivar_2;
    }

    /// <summary>
    /// Element lists are compared through VCLegendElemRgns.eq, which compares their underlying
    /// arrays.
    /// </summary>
    private static bool eqElemRgns(VCLegendRgn o1, VCLegendRgn o2)
    {
      VCLegendElemRgns elemRgns   //Const nonNull 
          = o1.getElemRgns();
      VCLegendElemRgns elemRgns_2   //Const nonNull 
          = o2.getElemRgns();
      if (elemRgns == null)
        return (elemRgns_2 == null);
      else
        return (elemRgns_2 != null) && elemRgns.eq(elemRgns_2);
    }

    private static bool eqBackground(VCLegendRgn o1, VCLegendRgn o2)
    {
      RSChartBackground background    //Const nonNull 
          = o1.getBackground();
      RSChartBackground background_2    //Const nonNull 
          = o2.getBackground();
      if (background == null)
        return (background_2 == null);
      else
        return (background_2 != null) && background.eq(background_2);
    }

    private static bool eqLineStyle(VCLegendRgn o1, VCLegendRgn o2)
    {
      RSBorderLine line       //Const nonNull 
          = o1.getLineStyle();
      RSBorderLine lineStyle_2    //Const nonNull 
          = o2.getLineStyle();
      if (line == null)
        return (lineStyle_2 == null);
      else
        return (lineStyle_2 != null) && line.eq(lineStyle_2);
    }

    /// <summary>
    /// Shadow is the one part that can be null. No shadow on either side counts as equal, a shadow
    /// on only one side counts as different, and two shadows are compared with VCShadow.eq.
    /// </summary>
    private static bool eqShadow(VCLegendRgn o1, VCLegendRgn o2)
    {
      VCShadow shadow
          = o1.tryGetShadow();
      VCShadow shadow_2
          = o2.tryGetShadow();
      if (shadow == null)
        return (shadow_2 == null);
      else
        return (shadow_2 != null) && shadow.eq(shadow_2);
    }

    /// <summary>
    /// A missing shadow goes through StringBuffer.append as a null object and appears as the text
    /// null, for example ending in shadow=null}.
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
      stringbuffer.append("elemRgns=");
      stringbuffer.append((object) this.getElemRgns());
      stringbuffer.append(", ");
      stringbuffer.append("background=");
      stringbuffer.append((object) this.getBackground());
      stringbuffer.append(", ");
      stringbuffer.append("lineStyle=");
      stringbuffer.append((object) this.getLineStyle());
      stringbuffer.append(", ");
      stringbuffer.append("shadow=");
      stringbuffer.append((object) this.tryGetShadow());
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
