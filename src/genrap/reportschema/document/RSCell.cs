/*
 * Holds one immutable table cell made of a vertical alignment, an optional margin, content and a
 * background style. Instances come from create, which rejects null for every part except the
 * margin. Each set method returns a new cell with one part replaced, so a cell that is already
 * shared never changes. Equality compares the four parts pairwise through their eq methods. The
 * hash code is computed on first request and cached in a field.
 */
using schema.runtime.datatypes;

namespace genrap.reportschema.document
{
  //BEGIN INPUT
  //
  // Komórka tabeli.
  //
  public class RSCell : ImmObject
  //END
  {
    /// <summary>
    /// Seed for the cached hash, and also the value stored when the mixed result comes out as zero,
    /// because zero marks the cache as empty.
    /// </summary>
    private const int TYPE_HASH = unchecked((int)0x909EFF43);
    /// <summary>
    /// Zero means not yet computed; since every part is read-only, a value once computed stays
    /// valid for the life of the cell.
    /// </summary>
    private int hash = 0;
    private readonly RSVAlign vAlign;
    private readonly RSMargin margin;
    private readonly RSContent content;
    private readonly BackgroundStyle backgroundStyle;

    /// <summary>
    /// Private, so cells are built only through create and the set methods, which hold the null
    /// checks.
    /// </summary>
    private RSCell(RSVAlign vAlign, RSMargin margin, RSContent content, BackgroundStyle backgroundStyle)
    {
      this.vAlign = vAlign;
      this.margin = margin;
      this.content = content;
      this.backgroundStyle = backgroundStyle;
    }

    public static RSCell create(RSVAlign vAlign, RSMargin marginOrNull, RSContent content, BackgroundStyle backgroundStyle)
    {
      schema.runtime.err.SchemaException.ensure(vAlign != null);
      schema.runtime.err.SchemaException.ensure(content != null);
      schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
      return new RSCell(vAlign, marginOrNull, content, backgroundStyle);
    }

    public virtual RSVAlign getVAlign()
    {
      return vAlign;
    }

    public virtual RSMargin tryGetMargin()
    {
      return margin;
    }

    public virtual RSContent getContent()
    {
      return content;
    }

    public virtual BackgroundStyle getBackgroundStyle()
    {
      return backgroundStyle;
    }

    public virtual RSCell setVAlign(RSVAlign vAlign)
    {
      schema.runtime.err.SchemaException.ensure(vAlign != null);
      return new RSCell(vAlign, margin, content, backgroundStyle);
    }

    /// <summary>
    /// The only setter without a null check: passing null clears the margin, and tryGetMargin then
    /// returns null.
    /// </summary>
    public virtual RSCell setMargin(RSMargin marginOrNull)
    {
      return new RSCell(vAlign, marginOrNull, content, backgroundStyle);
    }

    public virtual RSCell setContent(RSContent content)
    {
      schema.runtime.err.SchemaException.ensure(content != null);
      return new RSCell(vAlign, margin, content, backgroundStyle);
    }

    public virtual RSCell setBackgroundStyle(BackgroundStyle backgroundStyle)
    {
      schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
      return new RSCell(vAlign, margin, content, backgroundStyle);
    }

    public override bool Equals(object obj)
    {
      return obj is RSCell && eq((RSCell)obj);
    }

    public virtual bool eq(RSCell obj)
    {
      if (obj == null) return false;
      // Same reference means equal without comparing the four parts.
      if ((object)this == (object)obj) return true;
      return eqVAlign(this, obj) && eqMargin(this, obj) && eqContent(this, obj) && eqBackgroundStyle(this, obj);
    }

    private static bool eqVAlign(RSCell o1, RSCell o2)
    {
      RSVAlign v1 = o1.getVAlign();
      RSVAlign v2 = o2.getVAlign();
      // Two nulls count as equal and a single null as unequal; only the margin can actually be
      // null here, since create and the setters check the other parts.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqMargin(RSCell o1, RSCell o2)
    {
      RSMargin v1 = o1.tryGetMargin();
      RSMargin v2 = o2.tryGetMargin();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqContent(RSCell o1, RSCell o2)
    {
      RSContent v1 = o1.getContent();
      RSContent v2 = o2.getContent();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqBackgroundStyle(RSCell o1, RSCell o2)
    {
      BackgroundStyle v1 = o1.getBackgroundStyle();
      BackgroundStyle v2 = o2.getBackgroundStyle();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    public override string ToString()
    {
      java.lang.StringBuffer b = new java.lang.StringBuffer();
      b.append("{");
      b.append("vAlign=");
      b.append((object)getVAlign());
      b.append(", ");
      b.append("margin=");
      b.append((object)tryGetMargin());
      b.append(", ");
      b.append("content=");
      b.append((object)getContent());
      b.append(", ");
      b.append("backgroundStyle=");
      b.append((object)getBackgroundStyle());
      b.append("}");
      return b.ToString();
    }

    public override int GetHashCode()
    {
      // Each part is added to its own constant before the XOR, and a null margin contributes its
      // constant alone, so two cells with null margins and equal other parts hash alike, in line
      // with eq.
      if (hash == 0)
      {
        int x = TYPE_HASH;
        x ^= vAlign.GetHashCode() + 0x7E30C97F;
        x ^= margin == null ? 0x709ACEFE : margin.GetHashCode() + 0x709ACEFE;
        x ^= content.GetHashCode() + unchecked((int)0xA9721529);
        x ^= backgroundStyle.GetHashCode() + 0x348315D3;
        hash = x == 0 ? TYPE_HASH : x;
      }
      return hash;
    }

    /**
     * This method is redefined just to get rid off "Has Problems" bullets.
     * Immuntable values should not be cloned.
     */
    public new virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
