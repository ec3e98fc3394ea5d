/*
 * Describes how a cell looks (alignment, background colour, an optional font and a border) as one
 * immutable value. Alignment, background colour and border are required by the factory and by
 * their setters, while the font may be null. Each setter returns a new style that carries over the
 * other three fields. Equality compares the four fields in turn through their eq methods, and the
 * hash is computed once and cached.
 */
namespace genrap.convertschema
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCellStyle : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -584371940;
    /// <summary>
    /// Cached result of GetHashCode, with 0 meaning not yet computed.
    /// </summary>
    private int hash;
    private readonly ConvertAlignment alignment;
    private readonly ConvertColor bgColor;
    private readonly ConvertFont font;
    private readonly ConvertCellBorder border;

    private ConvertCellStyle(ConvertAlignment alignment, ConvertColor bgColor, ConvertFont font, ConvertCellBorder border)
    {
      hash = 0;
      this.alignment = alignment;
      this.bgColor = bgColor;
      this.font = font;
      this.border = border;
    }

    /// <summary>
    /// Throws through SchemaException.ensure when alignment, background colour or border is null;
    /// the font alone may be passed as null.
    /// </summary>
    public static ConvertCellStyle create(ConvertAlignment alignment, ConvertColor bgColor, ConvertFont fontOrNull, ConvertCellBorder border)
    {
      schema.runtime.err.SchemaException.ensure(alignment != null);
      schema.runtime.err.SchemaException.ensure(bgColor != null);
      schema.runtime.err.SchemaException.ensure(border != null);
      return new ConvertCellStyle(alignment, bgColor, fontOrNull, border);
    }

    public virtual ConvertAlignment getAlignment()
    {
      return alignment;
    }

    public virtual ConvertColor getBgColor()
    {
      return bgColor;
    }

    public virtual ConvertFont tryGetFont()
    {
      return font;
    }

    public virtual ConvertCellBorder getBorder()
    {
      return border;
    }

    public virtual ConvertCellStyle setAlignment(ConvertAlignment alignment)
    {
      schema.runtime.err.SchemaException.ensure(alignment != null);
      return new ConvertCellStyle(alignment, bgColor, font, border);
    }

    public virtual ConvertCellStyle setBgColor(ConvertColor bgColor)
    {
      schema.runtime.err.SchemaException.ensure(bgColor != null);
      return new ConvertCellStyle(alignment, bgColor, font, border);
    }

    /// <summary>
    /// The only setter with no null check, because the font is the one optional field; passing null
    /// removes the font.
    /// </summary>
    public virtual ConvertCellStyle setFont(ConvertFont fontOrNull)
    {
      return new ConvertCellStyle(alignment, bgColor, fontOrNull, border);
    }

    public virtual ConvertCellStyle setBorder(ConvertCellBorder border)
    {
      schema.runtime.err.SchemaException.ensure(border != null);
      return new ConvertCellStyle(alignment, bgColor, font, border);
    }

    public override bool Equals(object obj)
    {
      return obj is ConvertCellStyle && this.eq((ConvertCellStyle) obj);
    }

    public virtual bool eq(ConvertCellStyle obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // Stops at the first differing field, checking in the order alignment, background colour,
      // font, border.
      return ConvertCellStyle.eqAlignment(this, obj) && ConvertCellStyle.eqBgColor(this, obj) && (ConvertCellStyle.eqFont(this, obj) && ConvertCellStyle.eqBorder(this, obj));
    }

    private static bool eqAlignment(ConvertCellStyle o1, ConvertCellStyle o2)
    {
      ConvertAlignment alignment1 = o1.getAlignment();
      ConvertAlignment alignment2 = o2.getAlignment();
      if (alignment1 == null)
      {
        if (alignment2 != null)
          return false;
      }
      else if (alignment2 == null || !alignment1.eq(alignment2))
        return false;
      return true;
    }

    private static bool eqBgColor(ConvertCellStyle o1, ConvertCellStyle o2)
    {
      ConvertColor bgColor1 = o1.getBgColor();
      ConvertColor bgColor2 = o2.getBgColor();
      if (bgColor1 == null)
      {
        if (bgColor2 != null)
          return false;
      }
      else if (bgColor2 == null || !bgColor1.eq(bgColor2))
        return false;
      return true;
    }

    /// <summary>
    /// Unlike the other helpers, both fonts can really be null here. Two missing fonts compare
    /// equal, one missing and one present compare unequal, and otherwise ConvertFont.eq decides.
    /// </summary>
    private static bool eqFont(ConvertCellStyle o1, ConvertCellStyle o2)
    {
      ConvertFont convertFont1 = o1.tryGetFont();
      ConvertFont convertFont2 = o2.tryGetFont();
      if (convertFont1 == null)
      {
        if (convertFont2 != null)
          return false;
      }
      else if (convertFont2 == null || !convertFont1.eq(convertFont2))
        return false;
      return true;
    }

    private static bool eqBorder(ConvertCellStyle o1, ConvertCellStyle o2)
    {
      ConvertCellBorder border1 = o1.getBorder();
      ConvertCellBorder border2 = o2.getBorder();
      if (border1 == null)
      {
        if (border2 != null)
          return false;
      }
      else if (border2 == null || !border1.eq(border2))
        return false;
      return true;
    }

    public override string ToString()
    {
      // Yields text such as {alignment=..., bgColor=..., font=null, border=...} when no font is
      // set.
      java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("alignment=");
      stringBuffer.append((object) this.getAlignment());
      stringBuffer.append(", ");
      stringBuffer.append("bgColor=");
      stringBuffer.append((object) this.getBgColor());
      stringBuffer.append(", ");
      stringBuffer.append("font=");
      stringBuffer.append((object) this.tryGetFont());
      stringBuffer.append(", ");
      stringBuffer.append("border=");
      stringBuffer.append((object) this.getBorder());
      stringBuffer.append("}");
      return ((object) stringBuffer).ToString();
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int num1 = -584371940;
        // Alignment, bgColor and border are used without null checks because create and the
        // setters reject null for them.
        int num2 = num1 ^ (((object) alignment).GetHashCode() + -1763371373);
        int num3 = num2 ^ (((object) bgColor).GetHashCode() + 1686435534);
        // With no font, the constant alone is XORed in, the same contribution as a font whose hash
        // is 0.
        int num4 = num3 ^ (font != null ? ((object) font).GetHashCode() + -606049889 : -606049889);
        int num5 = num4 ^ (((object) border).GetHashCode() + 1587199356);
        // A zero result is swapped for TYPE_HASH so the cache check does not recompute on every
        // call.
        hash = num5 != 0 ? num5 : -584371940;
      }
      return hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // Returns a shallow copy from the base MemberwiseClone, so the copy shares the same
      // alignment, colour, font and border objects.
      com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
      return base.MemberwiseClone();
    }
  }
}
