/*
 * Groups the three parts of a content block (its modifiers, links and element list) into one
 * immutable record. create and each setter reject a null part, so every instance holds all three,
 * and each setter copies the other two fields into a new instance. Equality compares the parts in
 * order with their own eq methods and stops at the first mismatch. The hash XORs each part's hash,
 * plus a per-field offset, into TYPE_HASH and caches the result.
 */
using System;
using System.Text;
using com.ms.vjsharp;

namespace genrap.reportschema.document
{
public
class RSContent: schema.runtime.datatypes.ImmObject
{
    const int TYPE_HASH = -941824264;
    int hash = 0;
    readonly RSContentModifierArray contentModifiers_;
    readonly RSContentLinks links_;
    readonly RSContentElems elems_;
    RSContent(RSContentModifierArray contentModifiers_, RSContentLinks links_, RSContentElems elems_)
    {
        this.contentModifiers_ = contentModifiers_;
        this.links_ = links_;
        this.elems_ = elems_;
    }
    public static RSContent create(RSContentModifierArray contentModifiers, RSContentLinks links, RSContentElems elems)
    {
        // These checks let ToString and GetHashCode call each part directly with no null handling.
        schema.runtime.err.SchemaException.ensure(contentModifiers != null);
        schema.runtime.err.SchemaException.ensure(links != null);
        schema.runtime.err.SchemaException.ensure(elems != null);
        return new RSContent(contentModifiers, links, elems);
    }
    public virtual RSContentModifierArray getContentModifiers()
    {
        return contentModifiers_;
    }
    public virtual RSContentLinks getLinks()
    {
        return links_;
    }
    public virtual RSContentElems getElems()
    {
        return elems_;
    }
    public virtual RSContent setContentModifiers(RSContentModifierArray contentModifiers)
    {
        schema.runtime.err.SchemaException.ensure(contentModifiers != null);
        return new RSContent(contentModifiers, links_, elems_);
    }
    public virtual RSContent setLinks(RSContentLinks links)
    {
        schema.runtime.err.SchemaException.ensure(links != null);
        return new RSContent(contentModifiers_, links, elems_);
    }
    public virtual RSContent setElems(RSContentElems elems)
    {
        schema.runtime.err.SchemaException.ensure(elems != null);
        return new RSContent(contentModifiers_, links_, elems);
    }
    public override bool Equals(Object obj)
    {
        return (obj is RSContent && eq((RSContent)obj));
    }
    public virtual bool eq(RSContent obj)
    {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        return eqContentModifiers(this, obj) && eqLinks(this, obj) && eqElems(this, obj);
    }
    static bool eqContentModifiers(RSContent o1, RSContent o2)
    {
        RSContentModifierArray v1 = o1.getContentModifiers(), v2 = o2.getContentModifiers();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    static bool eqLinks(RSContent o1, RSContent o2)
    {
        RSContentLinks v1 = o1.getLinks(), v2 = o2.getLinks();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    static bool eqElems(RSContent o1, RSContent o2)
    {
        RSContentElems v1 = o1.getElems(), v2 = o2.getElems();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    public override String ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("{");
        sb.Append("contentModifiers");
        sb.Append("=");
        sb.Append(getContentModifiers().ToString());
        sb.Append(", ");
        sb.Append("links");
        sb.Append("=");
        sb.Append(getLinks().ToString());
        sb.Append(", ");
        sb.Append("elems");
        sb.Append("=");
        sb.Append(getElems().ToString());
        sb.Append("}");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int h = TYPE_HASH;
            // Each field gets its own added constant, so two parts with the same hash do not
            // cancel each other to zero in the XOR.
            h ^= (contentModifiers_.GetHashCode() + 50012499);
            h ^= (links_.GetHashCode() + -1602315159);
            h ^= (elems_.GetHashCode() + -1608699020);
            // A zero mix is replaced by TYPE_HASH because zero in hash marks the value as not
            // computed. Since the fields are readonly, the cached value stays valid for the
            // instance's lifetime.
            hash = h == 0 ? TYPE_HASH : h;
        }
        return (int)hash;
    }
    public virtual System.Object MemberwiseClone()
    {
        // Runs the com.ms.vjsharp clone helper on this instance, then returns the shallow CLR
        // copy, which shares the same parts and carries over the cached hash.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}


}
