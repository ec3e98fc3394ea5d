/*
 * Wraps one non-null text string as an immutable value with a cached hash. setText returns a new
 * entry instead of changing this one, and equality is String.Equals on the text.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace seeshell.types {

//----------------------------------------------------------------------------
// ClipboardEntry
//----------------------------------------------------------------------------

public class ClipboardEntry : ImmObject
{
//////////
// basic
//////////

  private ClipboardEntry(String text)
  {
    this.text = text;
  }

//////////
// factory
//////////

  public static ClipboardEntry create(String text)
  {
    // Null text is rejected here and in setText, the only paths that call the private constructor.
    SchemaException.ensure(text != null);
    return new ClipboardEntry(text);
  }

///////////////
// accessors
///////////////

  public virtual String getText()  { return text; }

  public virtual ClipboardEntry setText(String text)
  {
    SchemaException.ensure(text != null);
    return new ClipboardEntry(text);
  }

  public override bool Equals(Object obj)
  {
    return (obj is ClipboardEntry) && eq((ClipboardEntry)obj);
  }

  public virtual bool eq(ClipboardEntry obj)
  {
    if (obj == null) return false;
    if (this == obj) return true;
    return
        eqText(this, obj);
  }

  static private bool eqText(ClipboardEntry o1, ClipboardEntry o2)
  {
    String v1 = o1.getText();
    String v2 = o2.getText();
    // String.Equals is an ordinal, case-sensitive comparison, so entries that differ only in
    // letter case are unequal.
    return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
  }

  public override String ToString()
  {
    StringBuilder res = new StringBuilder();
    res.Append('{');
    res.Append("text=");
    // The text is written without quotes or escaping, so braces or commas inside it appear as-is.
    res.Append(getText());
    res.Append('}');
    return res.ToString();
  }

  public override int GetHashCode()
  {
    if (hash == 0)
    {
      int h = TYPE_HASH;
      // The text hash comes from the StringImpl.hashCode helper rather than String.GetHashCode. It
      // is offset by a constant and XORed into TYPE_HASH, and a result of 0 is remapped so the
      // cache marker at hash == 0 stays valid.
      h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
      hash = h == 0 ? TYPE_HASH : h;
    }
    return hash;
  }

  public new virtual Object MemberwiseClone()
  {
    throw new java.lang.CloneNotSupportedException();
  }

  private const int TYPE_HASH = 1870927004;
  private int hash;

  private readonly String text;
}

//----------------------------------------------------------------------------
// end of ClipboardEntry
//----------------------------------------------------------------------------

}
