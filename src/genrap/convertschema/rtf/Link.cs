/*
 * Wraps a single required LinkDest in an immutable value. setDest returns a new Link and leaves
 * the old one intact. Equality delegates to LinkDest.eq, and the hash is the destination hash plus
 * an offset, mixed into a seed and cached after the first call.
 */
using System;
using genrap;
using genrap.convertschema.rtf;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap {
namespace convertschema {
namespace rtf {


// (Def) Link
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Link : ImmObject
{
    private const int TYPE_HASH = 2368538;
    private int hash = 0;
    /// <summary>
    /// Never null; create and setDest both check it.
    /// </summary>
    private readonly LinkDest dest;

    // (Ctr) Link
    private Link(LinkDest dest)
    {
        this.dest = dest;
    }

    // (CtrG) Link
    public static Link create(LinkDest dest)
    {
        // The only public way in, so a Link cannot exist without a destination.
        SchemaException.ensure(dest != null);
        return new Link(dest);
    }

    // (Get) Link
    public virtual LinkDest getDest()
    {
        return dest;
    }

    // (Set) Link
    public virtual Link setDest(LinkDest dest)
    {
        SchemaException.ensure(dest != null);
        // Builds a separate Link; callers must use the returned value.
        return new Link(dest);
    }

    // (Eq) Equals
    public override bool Equals(Object obj)
    {
        // Non-Link arguments, null included, are unequal.
        return (obj is Link) && eq((Link)obj);
    }

    // (Eq) eq
    public virtual bool eq(Link obj)
    {
        if (obj == null) return false;
        // Identity shortcut before comparing destinations.
        if (this == (object)obj) return true; 
        return eqDest(this, obj);
    }

    // (Eq) eqDest
    private static bool eqDest(Link o1, Link o2)
    {
        LinkDest a = o1.getDest();
        LinkDest b = o2.getDest();
        // Null matches only null; otherwise LinkDest.eq decides.
        return (a == null) ?
            b == null :
            b != null && a.eq(b);
    }

    // (ToString) ToString
    public override String ToString()
    {
        // Renders as {dest=...}.
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("dest=");
            buf.append(getDest());
            buf.append("}");
            return buf.ToString();
    }

    // (Hash) GetHashCode
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int a = TYPE_HASH;
            // The destination hash, offset by -606118926, is XORed into TYPE_HASH.
            a ^= (dest.GetHashCode() + -606118926);
            // A zero result is stored as TYPE_HASH so that the cache check stays meaningful.
            hash = a != 0 ? a : TYPE_HASH;
        }
        return hash;
    }

    // (Trv) MemberwiseClone
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone(); } 
}  // class Link

} // namespace rtf
} // namespace convertschema
} // namespace genrap
