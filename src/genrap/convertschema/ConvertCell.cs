/*
 * Pairs a required cell content with an optional style as an immutable value. Setters return new
 * cells rather than changing the receiver. Equality compares content and style field by field
 * through their own eq methods. The hash is computed once and cached in a non-readonly field.
 */
namespace genrap.convertschema
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCell : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 583381397;
    /// <summary>
    /// Filled lazily by GetHashCode; 0 means not yet computed.
    /// </summary>
    private int hash;
    private readonly ConvertCellContent content;
    private readonly ConvertCellStyle style;

    private ConvertCell(ConvertCellContent content, ConvertCellStyle style)
    {
      hash = 0;
      this.content = content;
      this.style = style;
    }

    /// <summary>
    /// Throws through SchemaException.ensure when content is null; a null style is allowed and
    /// means the cell has no style.
    /// </summary>
    public static ConvertCell create(ConvertCellContent content, ConvertCellStyle styleOrNull)
    {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ConvertCell(content, styleOrNull);
    }

    public virtual ConvertCellContent getContent()
    {
      return content;
    }

    public virtual ConvertCellStyle tryGetStyle()
    {
      return style;
    }

    /// <summary>
    /// Returns a new cell that keeps the current style; the receiver is left unchanged.
    /// </summary>
    public virtual ConvertCell setContent(ConvertCellContent content)
    {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new ConvertCell(content, style);
    }

    public virtual ConvertCell setStyle(ConvertCellStyle styleOrNull)
    {
      return new ConvertCell(content, styleOrNull);
    }

    public override bool Equals(object obj)
    {
      return obj is ConvertCell && this.eq((ConvertCell) obj);
    }

    public virtual bool eq(ConvertCell obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      return ConvertCell.eqContent(this, obj) && ConvertCell.eqStyle(this, obj);
    }

    /// <summary>
    /// Two null contents count as equal and null against non-null as unequal; otherwise
    /// ConvertCellContent.eq decides.
    /// </summary>
    private static bool eqContent(ConvertCell o1, ConvertCell o2)
    {
      ConvertCellContent content1 = o1.getContent();
      ConvertCellContent content2 = o2.getContent();
      if (content1 == null)
      {
        if (content2 != null)
          return false;
      }
      else if (content2 == null || !content1.eq(content2))
        return false;
      return true;
    }

    private static bool eqStyle(ConvertCell o1, ConvertCell o2)
    {
      ConvertCellStyle convertCellStyle1 = o1.tryGetStyle();
      ConvertCellStyle convertCellStyle2 = o2.tryGetStyle();
      if (convertCellStyle1 == null)
      {
        if (convertCellStyle2 != null)
          return false;
      }
      else if (convertCellStyle2 == null || !convertCellStyle1.eq(convertCellStyle2))
        return false;
      return true;
    }

    public override string ToString()
    {
      // Gives text such as {content=..., style=null} when no style is set, with each part taken
      // from the component's own ToString.
      java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("content=");
      stringBuffer.append((object) this.getContent());
      stringBuffer.append(", ");
      stringBuffer.append("style=");
      stringBuffer.append((object) this.tryGetStyle());
      stringBuffer.append("}");
      return ((object) stringBuffer).ToString();
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int num1 = 583381397;
        // Content is not null-checked here because create and setContent both reject null content;
        // style can be null, so in that case only the bare offset is XORed in.
        int num2 = num1 ^ (((object) content).GetHashCode() + -1452141271);
        int num3 = num2 ^ (style != null ? ((object) style).GetHashCode() + -1595512223 : -1595512223);
        // A computed hash of 0 is replaced by TYPE_HASH, so the cache test above does not treat it
        // as missing and recompute on every call.
        hash = num3 != 0 ? num3 : 583381397;
      }
      return hash;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
      return base.MemberwiseClone();
    }
  }
}
