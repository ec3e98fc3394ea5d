/*
 * Describes a legend picture as an immutable value made of a rectangle, a fill color string and a
 * border line style. Instances come only from create, which rejects null for all three parts. Each
 * set method returns a copy with one part replaced and the hash cache back at 0. Equality compares
 * the three parts in order through their own eq methods, and the hash code is computed on first
 * request and then kept in the hash field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.@base;


namespace genrap.geom.chart.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VCLegendPict : ImmObject
  {
    private const int TYPE_HASH = -31433628;
    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;
    private readonly Rect rect;
    private readonly string fillColor;
    private readonly RSBorderLine lineStyle;
    private VCLegendPict(Rect rect, string fillColor, RSBorderLine lineStyle)
    {
      this.hash = 0;
      this.rect = rect;
      this.fillColor = fillColor;
      this.lineStyle = lineStyle;
    }

    /// <summary>
    /// The null checks run before construction, so no instance holds a null part.
    /// </summary>
    public static VCLegendPict create(
      Rect rect,
      string fillColor,
      RSBorderLine lineStyle
      )
    {
      SchemaException.ensure(rect != null);
      SchemaException.ensure(fillColor != null);
      SchemaException.ensure(lineStyle != null);
      return new VCLegendPict(rect, fillColor, lineStyle);
    }

    public virtual Rect getRect()
    {
      return this.rect;
    }

    public virtual string getFillColor()
    {
      return this.fillColor;
    }

    public virtual RSBorderLine getLineStyle()
    {
      return this.lineStyle;
    }

    /// <summary>
    /// Set methods leave this instance unchanged; the copy starts with hash 0 and computes its own
    /// code when first asked.
    /// </summary>
    public virtual VCLegendPict setRect(Rect rect)
    {
      SchemaException.ensure(rect != null);
      return new VCLegendPict(rect, this.fillColor, this.lineStyle);
    }

    public virtual VCLegendPict setFillColor(string fillColor)
    {
      SchemaException.ensure(fillColor != null);
      return new VCLegendPict(this.rect, fillColor, this.lineStyle);
    }

    public virtual VCLegendPict setLineStyle(RSBorderLine lineStyle)
    {
      SchemaException.ensure(lineStyle != null);
      return new VCLegendPict(this.rect, this.fillColor, lineStyle);
    }

    public override bool Equals(object obj)
    {
      return obj is VCLegendPict && this.eq((VCLegendPict) obj);
    }

    /// <summary>
    /// A reference match returns true at once. Otherwise the parts are compared rect, then fill
    /// color, then line style, and the &amp;&amp; chain stops at the first mismatch.
    /// </summary>
    public virtual bool eq(VCLegendPict obj)
    {
      if (obj == null)
        return false;
      else
        return (this == obj) || VCLegendPict.eqRect(this, obj) && VCLegendPict.eqFillColor(this, obj) && VCLegendPict.eqLineStyle(this, obj);
    }

    private static bool eqRect(VCLegendPict o1, VCLegendPict o2)
    {
      Rect rect    //Const nonNull 
          = o1.getRect();
      Rect rect_2    //Const nonNull 
          = o2.getRect();
      if (rect == null)
        return (rect_2 == null);
      else
        return (rect_2 != null) && rect.eq(rect_2);
    }

    /// <summary>
    /// Fill colors are compared through StringImpl.equals rather than by reference.
    /// </summary>
    private static bool eqFillColor(VCLegendPict o1, VCLegendPict o2)
    {
      string fillColor    //Const nonNull 
          = o1.getFillColor();
      string fillColor_2    //Const nonNull 
          = o2.getFillColor();
      if (fillColor == null)
        return (fillColor_2 == null);
      else
        return fillColor_2 != null && StringImpl.equals(fillColor, fillColor_2);
    }

    private static bool eqLineStyle(VCLegendPict o1, VCLegendPict o2)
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

    public override string ToString()
    {
      StringBuffer stringbuffer = new StringBuffer();
      stringbuffer.append("{");
      stringbuffer.append("rect=");
      stringbuffer.append((object) this.getRect());
      stringbuffer.append(", ");
      stringbuffer.append("fillColor=");
      stringbuffer.append(this.getFillColor());
      stringbuffer.append(", ");
      stringbuffer.append("lineStyle=");
      stringbuffer.append((object) this.getLineStyle());
      stringbuffer.append("}");
      return stringbuffer.ToString();
    }

    public override int GetHashCode()
    {
      // Each part's hash is shifted by its own fixed constant before it is XORed into TYPE_HASH.
      if ((this.hash == 0))
      {
        int ivar = TYPE_HASH;
        ivar ^= (this.rect.GetHashCode() + -605702348);
        ivar ^= (StringImpl.hashCode(this.fillColor) + -378161072);
        ivar ^= (this.lineStyle.GetHashCode() + -1043412275);
        // If the XOR comes out 0, TYPE_HASH (-31433628) is stored instead. The cache then still
        // reads as filled, and the next call skips the computation.
        this.hash = ((ivar != 0) ? ivar : TYPE_HASH);
      }

      return this.hash;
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
