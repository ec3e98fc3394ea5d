/*
 * Holds an immutable pair of an RSContentLinks and an EVCurrentLink, and create and both setters
 * require each part to be non-null. Setters never change the receiver: each returns a fresh
 * instance with one field replaced, so callers must keep the returned value. Equality compares the
 * two parts in turn through their own eq methods. GetHashCode mixes the two part hashes once and
 * caches the result in the only field that is not readonly.
 */
using System;
using genrap;
using genrap.convertschema.rtf;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap {
namespace convertschema {
namespace rtf {


// (Def) EVLinkState
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EVLinkState : ImmObject
{
    /// <summary>
    /// Seed for the hash mix. It is also stored as the cached hash when the mix comes out as zero,
    /// because a zero in hash means "not yet computed".
    /// </summary>
    private const int TYPE_HASH = 1212702470;
    private int hash = 0;
    /// <summary>
    /// Set once in the constructor; every path that reaches the constructor has already checked it
    /// is non-null.
    /// </summary>
    private readonly RSContentLinks contentLinks;
    private readonly EVCurrentLink curLink;

    // (Ctr) EVLinkState
    private EVLinkState(RSContentLinks contentLinks, EVCurrentLink curLink)
    {
        this.contentLinks = contentLinks;
        this.curLink = curLink;
    }

    // (Ctr) EVLinkState
    public static EVLinkState create(RSContentLinks contentLinks, EVCurrentLink curLink)
    {
        // Construction goes through this factory so that both parts are checked first;
        // SchemaException.ensure rejects a false condition.
        SchemaException.ensure(contentLinks != null);
        SchemaException.ensure(curLink != null);
        return new EVLinkState(contentLinks, curLink);
    }

    // (Get) EVLinkState
    public virtual RSContentLinks getContentLinks()
    {
        return contentLinks;
    }

    // (Get) EVLinkState
    public virtual EVCurrentLink getCurLink()
    {
        return curLink;
    }

    // (Set) EVLinkState
    public virtual EVLinkState setContentLinks(RSContentLinks contentLinks)
    {
        SchemaException.ensure(contentLinks != null);
        // Only contentLinks is swapped and the current curLink is carried over, leaving this
        // instance as it was.
        return new EVLinkState(contentLinks, curLink);
    }

    // (Set) EVLinkState
    public virtual EVLinkState setCurLink(EVCurrentLink curLink)
    {
        SchemaException.ensure(curLink != null);
        return new EVLinkState(contentLinks, curLink);
    }

    // (Eq) Equals
    public override bool Equals(Object obj)
    {
        // Any object that is not an EVLinkState, including null, gives false before eq is reached.
        return (obj is EVLinkState) && eq((EVLinkState)obj);
    }

    // (Eq) eq
    public virtual bool eq(EVLinkState obj)
    {
        if (obj == null) return false;
        // Same reference means equal, and the field comparisons are skipped.
        if (this == (object)obj) return true; 
        return eqContentLinks(this, obj)
            && eqCurLink(this, obj);
    }

    // (Eq) eqContentLinks
    private static bool eqContentLinks(EVLinkState o1, EVLinkState o2)
    {
        RSContentLinks a = o1.getContentLinks();
        RSContentLinks b = o2.getContentLinks();
        // Null matches only null; otherwise RSContentLinks.eq decides.
        return (a == null) ?
            b == null :
            b != null && a.eq(b);
    }

    // (Eq) eqCurLink
    private static bool eqCurLink(EVLinkState o1, EVLinkState o2)
    {
        EVCurrentLink a = o1.getCurLink();
        EVCurrentLink b = o2.getCurLink();
        return (a == null) ?
            b == null :
            b != null && a.eq(b);
    }

    // (ToString) ToString
    public override String ToString()
    {
        // Produces text such as {contentLinks=..., curLink=...}, using each part's own string
        // form.
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("contentLinks=");
            buf.append(getContentLinks());
            buf.append(", ");
            buf.append("curLink=");
            buf.append(getCurLink());
            buf.append("}");
            return buf.ToString();
    }

    // (Hash) GetHashCode
    public override int GetHashCode()
    {
        // Computed on the first call only. Each part's hash gets its own offset before the XOR, so
        // two parts with the same hash h do not cancel the way h ^ h would.
        if (hash == 0)
        {
            int a = TYPE_HASH;
            a ^= (contentLinks.GetHashCode() + -1914037232);
            a ^= (curLink.GetHashCode() + -1277860086);
            // A zero result is replaced by TYPE_HASH so the cache check does not recompute on
            // every call.
            hash = a != 0 ? a : TYPE_HASH;
        }
        return hash;
    }

    // (Trv) MemberwiseClone
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone(); } 
}  // class EVLinkState

} // namespace rtf
} // namespace convertschema
} // namespace genrap
