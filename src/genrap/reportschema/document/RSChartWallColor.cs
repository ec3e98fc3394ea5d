/*
 * Holds an immutable pair of a required color and an alpha flag for a chart wall. Instances are
 * built through create, and each setter returns a new instance with one field replaced, so the
 * original is left as it was. Equality compares the color with its own eq and the flag by value.
 * The hash is computed once from both fields and then cached.
 */
using System;
using System.Text;
using com.ms.vjsharp;

namespace genrap.reportschema.document
{
public
class RSChartWallColor: schema.runtime.datatypes.ImmObject
{
    const int TYPE_HASH = 460705308;
    /// <summary>
    /// Cached hash, where zero means not yet computed, which is why GetHashCode never stores zero.
    /// </summary>
    int hash = 0;
    readonly genrap.reportschema.@base.Color color_;
    readonly bool isAlpha_;
    RSChartWallColor(genrap.reportschema.@base.Color color_, bool isAlpha_)
    {
        this.color_ = color_;
        this.isAlpha_ = isAlpha_;
    }
    public static RSChartWallColor create(genrap.reportschema.@base.Color color, bool isAlpha)
    {
        // A null color is rejected here and in setColor, and setIsAlpha copies the existing color,
        // so every instance has a color. This is why ToString and GetHashCode call into it without
        // a null check.
        schema.runtime.err.SchemaException.ensure(color != null);
        schema.runtime.err.SchemaException.ensure(true);
        return new RSChartWallColor(color, isAlpha);
    }
    public virtual genrap.reportschema.@base.Color getColor()
    {
        return color_;
    }
    public virtual bool getIsAlpha()
    {
        return isAlpha_;
    }
    public virtual RSChartWallColor setColor(genrap.reportschema.@base.Color color)
    {
        schema.runtime.err.SchemaException.ensure(color != null);
        return new RSChartWallColor(color, isAlpha_);
    }
    public virtual RSChartWallColor setIsAlpha(bool isAlpha)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new RSChartWallColor(color_, isAlpha);
    }
    public override bool Equals(Object obj)
    {
        return (obj is RSChartWallColor && eq((RSChartWallColor)obj));
    }
    public virtual bool eq(RSChartWallColor obj)
    {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        return eqColor(this, obj) && eqIsAlpha(this, obj);
    }
    static bool eqColor(RSChartWallColor o1, RSChartWallColor o2)
    {
        genrap.reportschema.@base.Color v1 = o1.getColor(), v2 = o2.getColor();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    static bool eqIsAlpha(RSChartWallColor o1, RSChartWallColor o2)
    {
        bool v1 = o1.getIsAlpha(), v2 = o2.getIsAlpha();
        return v1 == v2;
    }
    public override String ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("{");
        sb.Append("color");
        sb.Append("=");
        sb.Append(getColor().ToString());
        sb.Append(", ");
        sb.Append("isAlpha");
        sb.Append("=");
        sb.Append(getIsAlpha() ? "true" : "false");
        sb.Append("}");
        return sb.ToString();
    }
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int h = TYPE_HASH;
            h ^= (color_.GetHashCode() + -1610449901);
            // The two flag constants are bitwise complements of each other, so flipping isAlpha
            // flips every bit of this term.
            h ^= (isAlpha_ != true) ? 349356283 : -349356284;
            // If the mix comes out as zero, TYPE_HASH is stored instead. This keeps zero meaning
            // not computed, so the work is not repeated.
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
