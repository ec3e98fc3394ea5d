/*
 * Wraps an optional column width as an immutable value. The width may be null: tryGetWidth then
 * returns null, ToString prints null and the hash uses the field constant alone. Equality treats
 * two null widths as equal and a null width as unequal to any set one. setWidth builds a new
 * instance rather than changing this one.
 */
using System;
using System.Text;
using com.ms.vjsharp;

namespace genrap.reportschema.document
{
public
class RSColWidth: schema.runtime.datatypes.ImmObject
{
    const int TYPE_HASH = 784288135;
    int hash = 0;
    readonly genrap.reportschema.@base.Length width_;
    RSColWidth(genrap.reportschema.@base.Length width_)
    {
        this.width_ = width_;
    }
    public static RSColWidth create(genrap.reportschema.@base.Length widthOrNull)
    {
        return new RSColWidth(widthOrNull);
    }
    public virtual genrap.reportschema.@base.Length tryGetWidth()
    {
        return width_;
    }
    public virtual RSColWidth setWidth(genrap.reportschema.@base.Length widthOrNull)
    {
        return new RSColWidth(widthOrNull);
    }
    public override bool Equals(Object obj)
    {
        return (obj is RSColWidth && eq((RSColWidth)obj));
    }
    public virtual bool eq(RSColWidth obj)
    {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        return eqWidth(this, obj);
    }
    static bool eqWidth(RSColWidth o1, RSColWidth o2)
    {
        genrap.reportschema.@base.Length v1 = o1.tryGetWidth(), v2 = o2.tryGetWidth();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    public override String ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("{");
        sb.Append("width");
        sb.Append("=");
        sb.Append(tryGetWidth() != null ? tryGetWidth().ToString() : "null");
        sb.Append("}");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int h = TYPE_HASH;
            // With a null width the term is just the constant, so an unset width still hashes
            // differently from the seed alone.
            h ^= (width_ != null ? width_.GetHashCode() + -1592165770 : -1592165770);
            // Zero is reserved as the not-computed marker for the hash field, so a zero result is
            // replaced by TYPE_HASH.
            hash = h == 0 ? TYPE_HASH : h;
        }
        return (int)hash;
    }
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}


}
