/*
 * Immutable pairing of a string id with an RtfFontSpec, both required non-null by create and the
 * setters. FontTable uses getId as the key it stores the element under. Ids are compared by string
 * content, and specs are compared through RtfFontSpec.eq. The hash combines the id's string hash
 * and the spec's hash, is computed once and then cached.
 */
using System;
using genrap;
using genrap.convertschema.rtf;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap {
namespace convertschema {
namespace rtf {


// (Def) FontTableElem
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FontTableElem : ImmObject
{
    private const int TYPE_HASH = 978014414;
    private int hash = 0;
    /// <summary>
    /// Non-null. FontTable uses it as the element's key.
    /// </summary>
    private readonly String id;
    private readonly RtfFontSpec value;

    // (Ctr) FontTableElem
    private FontTableElem(String id, RtfFontSpec value)
    {
        this.id = id;
        this.value = value;
    }

    // (CtrG) FontTableElem
    public static FontTableElem create(String id, RtfFontSpec value)
    {
        // Both fields are checked here, since the constructor stores its arguments without checks.
        SchemaException.ensure(id != null);
        SchemaException.ensure(value != null);
        return new FontTableElem(id, value);
    }

    // (Get) FontTableElem
    public virtual String getId()
    {
        return id;
    }

    // (Get) FontTableElem
    public virtual RtfFontSpec getValue()
    {
        return value;
    }

    // (Set) FontTableElem
    public virtual FontTableElem setId(String id)
    {
        SchemaException.ensure(id != null);
        // Returns a copy under a new id that keeps the same spec; the receiver keeps its id.
        return new FontTableElem(id, value);
    }

    // (Set) FontTableElem
    public virtual FontTableElem setValue(RtfFontSpec value)
    {
        SchemaException.ensure(value != null);
        // Replaces only the spec; the id, and so the FontTable key, stays the same.
        return new FontTableElem(id, value);
    }

    // (Eq) Equals
    public override bool Equals(Object obj)
    {
        // Null or another type gives false before eq runs.
        return (obj is FontTableElem) && eq((FontTableElem)obj);
    }

    // (Eq) eq
    public virtual bool eq(FontTableElem obj)
    {
        if (obj == null) return false;
        // Identity shortcut before comparing id and spec.
        if (this == (object)obj) return true; 
        return eqId(this, obj)
            && eqValue(this, obj);
    }

    // (Eq) eqId
    private static bool eqId(FontTableElem o1, FontTableElem o2)
    {
        String a = o1.getId();
        String b = o2.getId();
        // Null matches only null; otherwise ids are compared by content through StringImpl.equals,
        // not by reference.
        return (a == null) ?
            b == null :
            b != null && com.ms.vjsharp.lang.StringImpl.equals(a, b);
    }

    // (Eq) eqValue
    private static bool eqValue(FontTableElem o1, FontTableElem o2)
    {
        RtfFontSpec a = o1.getValue();
        RtfFontSpec b = o2.getValue();
        // Null matches only null; otherwise RtfFontSpec.eq decides.
        return (a == null) ?
            b == null :
            b != null && a.eq(b);
    }

    // (ToString) ToString
    public override String ToString()
    {
        // Renders as {id=..., value=...}.
        StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("id=");
            buf.append(getId());
            buf.append(", ");
            buf.append("value=");
            buf.append(getValue());
            buf.append("}");
            return buf.ToString();
    }

    // (Hash) GetHashCode
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int a = TYPE_HASH;
            // The id's string hash is used so that ids that are equal by content hash alike,
            // matching eqId.
            a ^= (com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469);
            a ^= (value.GetHashCode() + -1593319903);
            // A zero mix is stored as TYPE_HASH because zero means "not cached".
            hash = a != 0 ? a : TYPE_HASH;
        }
        return hash;
    }

    // (Trv) MemberwiseClone
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone(); } 
}  // class FontTableElem

} // namespace rtf
} // namespace convertschema
} // namespace genrap
