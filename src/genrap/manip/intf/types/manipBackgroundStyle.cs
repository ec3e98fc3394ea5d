/*
 * Wraps an optional BackgroundStyle as an immutable value, where null means no style. create and
 * setStyle both build a new instance. Equality uses BackgroundStyle.eq when both sides are set and
 * treats two nulls as equal. The hash is cached after the first call.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;
using com.ms.vjsharp.cor;
using ocean.common;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.manip.intf.types
{
public class ManipBackgroundStyle : ImmObject
{
    private const int TYPE_HASH = -409507070;
    private int hash;
    private readonly BackgroundStyle style;
    private ManipBackgroundStyle(BackgroundStyle style)
    {
        hash = 0;
        this.style = style;
    }
    public static ManipBackgroundStyle create(BackgroundStyle styleOrNull)
    {
        return new ManipBackgroundStyle(styleOrNull);
    }
    public virtual BackgroundStyle tryGetStyle()
    {
        return style;
    }
    public virtual ManipBackgroundStyle setStyle(BackgroundStyle styleOrNull)
    {
        // Does not read the current style, so the result is the same as calling create with the
        // same argument.
        return new ManipBackgroundStyle(styleOrNull);
    }
    public override bool Equals(Object obj)
    {
        return obj is ManipBackgroundStyle && eq((ManipBackgroundStyle)obj);
    }
    public virtual bool eq(ManipBackgroundStyle obj)
    {
        if (obj == null)
            return false;
        if ((Object)this == obj)
            return true;
        return eqStyle(this, obj);
    }
    private static bool eqStyle(ManipBackgroundStyle o1, ManipBackgroundStyle o2)
    {
        BackgroundStyle v1 = o1.tryGetStyle();
        BackgroundStyle v2 = o2.tryGetStyle();
        // One null side and one set side never compare equal, while two nulls do.
        return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    }
    public override String ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("style="); sb.append((Object)tryGetStyle());
        sb.append("}");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int temp = TYPE_HASH;
            // A present style adds its own hash to the constant, and a null style uses the
            // constant alone; either way the result is XORed into TYPE_HASH.
            temp ^= (style != null ? ((Object)style).GetHashCode() + -1595512223 :
                    -1595512223);
            hash = temp == 0 ? TYPE_HASH : temp;
        }
        return hash;
    }
    public new virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
