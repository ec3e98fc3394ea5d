/*
 * Holds immutable drawing settings: whether special signs are shown, whether fake borders are
 * shown, and a DisplayMode. Instances come from create, and each setter returns a new DrawParams
 * with one field replaced and the other two copied over. Equality compares the three fields one by
 * one, and the hash is built from them on the first request and then cached.
 */
using java.lang;
namespace genrap.geom.impltypes
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.util;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DrawParams : ImmObject
{
    private const int TYPE_HASH = 1801645066;

    /// <summary>
    /// Lazily filled hash cache; 0 means not computed.
    /// </summary>
    private int hash;
    private readonly bool showSpecialSigns;
    private readonly bool showFakeBorders;
    /// <summary>
    /// create and setMode check this for null; the two flag setters copy the existing value.
    /// </summary>
    private readonly DisplayMode mode;

    private DrawParams(bool showSpecialSigns, bool showFakeBorders, DisplayMode mode)
    {
        hash = 0;
        this.showSpecialSigns = showSpecialSigns;
        this.showFakeBorders = showFakeBorders;
        this.mode = mode;
    }

    /// <summary>
    /// The only public way to build an instance; mode must be non-null.
    /// </summary>
    public static DrawParams create(bool showSpecialSigns, bool showFakeBorders, DisplayMode mode)
    {
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(mode != null);
        return new DrawParams(showSpecialSigns, showFakeBorders, mode);
    }
    public virtual bool getShowSpecialSigns()
    {
        return showSpecialSigns;
    }

    public virtual bool getShowFakeBorders()
    {
        return showFakeBorders;
    }

    public virtual DisplayMode getMode()
    {
        return mode;
    }
    /// <summary>
    /// Returns a copy with only showSpecialSigns changed and leaves this instance as it is.
    /// </summary>
    public virtual DrawParams setShowSpecialSigns(bool showSpecialSigns)
    {
        SchemaException.ensure(true);
        return new DrawParams(showSpecialSigns, showFakeBorders, mode);
    }

    public virtual DrawParams setShowFakeBorders(bool showFakeBorders)
    {
        SchemaException.ensure(true);
        return new DrawParams(showSpecialSigns, showFakeBorders, mode);
    }

    public virtual DrawParams setMode(DisplayMode mode)
    {
        SchemaException.ensure(mode != null);
        return new DrawParams(showSpecialSigns, showFakeBorders, mode);
    }

    public override bool Equals(Object obj)
    {
        return (obj is DrawParams) && eq((DrawParams)obj);
    }

    public virtual bool eq(DrawParams obj)
    {
        if (obj == null) {
            return false;
        } else if (this == obj) {
            return true;
        } else {
            // Field-by-field equality; the mode comparison uses DisplayMode.eq, which compares
            // tags.
            return eqShowSpecialSigns(this, obj) && eqShowFakeBorders(this, obj) && eqMode(this, obj);
        }
    }

    private static bool eqShowSpecialSigns(DrawParams o1, DrawParams o2)
    {
        bool e1 = o1.getShowSpecialSigns();
        bool e2 = o2.getShowSpecialSigns();
        return e1 == e2;
    }

    private static bool eqShowFakeBorders(DrawParams o1, DrawParams o2)
    {
        bool e1 = o1.getShowFakeBorders();
        bool e2 = o2.getShowFakeBorders();
        return e1 == e2;
    }

    private static bool eqMode(DrawParams o1, DrawParams o2)
    {
        DisplayMode e1 = o1.getMode();
        DisplayMode e2 = o2.getMode();
        // Null-safe comparison in which two null modes count as equal.
        return e1 == null ? e2 == null : (e2 != null && e1.eq(e2));
    }

    /// <summary>
    /// Produces text like {showSpecialSigns=..., showFakeBorders=..., mode=document}, with the mode
    /// rendered by DisplayMode.ToString.
    /// </summary>
    public override String ToString()
    {
        StringBuffer result = new StringBuffer();
        result.append("{");
        result.append("showSpecialSigns=");
        result.append((System.Boolean)(getShowSpecialSigns()));
        result.append(", ");
        result.append("showFakeBorders=");
        result.append((System.Boolean)(getShowFakeBorders()));
        result.append(", ");
        result.append("mode=");
        result.append(getMode());
        result.append("}");
        return result.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0) {
            int result = TYPE_HASH;
            // Each flag XORs in one of two different constants depending on its value, so flipping
            // a flag always changes the hash.
            result ^= (showSpecialSigns ? 1467528714 : -1467528715);
            result ^= (showFakeBorders ? -1493301723 : 1493301722);
            result ^= (-605841677 + mode.GetHashCode());
            // Zero is swapped for TYPE_HASH, so a computed value is never mistaken for the empty
            // cache.
            hash = result == 0 ? TYPE_HASH : result;
        }
        return hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
}
