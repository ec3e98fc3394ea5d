/*
 * Bundles the inputs of a gap-selection detection command into one immutable value: a gap
 * detection description, a style modifier, a title, a caret, a user id, a new-element style, an ER
 * schema and a UFNames value. Objects are built only through create or one of the eight set
 * methods. Each of these runs a non-null SchemaException.ensure check on what it receives before
 * calling the private constructor, so every stored field is non-null. A set method copies the
 * seven untouched fields into a fresh instance. eq walks the eight fields in declaration order,
 * and GetHashCode computes its value once and caches it.
 */
namespace genrap.logic.intf.types
{

using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

/// <summary>
/// &lt;generated/>
/// </summary>
public class DetectGapSelectCmd : ImmObject
{

    /// <summary>
    /// Starting value for the hash mix, also used as the stored hash whenever the mix itself yields
    /// 0.
    /// </summary>
    private const int TYPE_HASH = -1647698229;

    /// <summary>
    /// Lazily filled hash; 0 means GetHashCode has not yet run on this instance.
    /// </summary>
    private int hash = new int();

    private readonly genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc;

    private readonly genrap.reportschema.document.RSStyleModifier modifier;

    private readonly String title;

    private readonly genrap.reportschema.selAndPtrs.RSCaret caret;

    private readonly String userId;

    private readonly genrap.manip.intf.types.NewElemStyle style;

    private readonly genrap.odl.intf.types.erschema.ERSchema schema;

    private readonly genrap.ufn.intf.types.UFNames ufn;

    private DetectGapSelectCmd(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.document.RSStyleModifier modifier, String title, genrap.reportschema.selAndPtrs.RSCaret caret, String userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn)
    {
        this.gapDetectionDesc = gapDetectionDesc;
        this.modifier = modifier;
        this.title = title;
        this.caret = caret;
        this.userId = userId;
        this.style = style;
        this.schema = schema;
        this.ufn = ufn;
    }

    /// <summary>
    /// All eight arguments must be non-null. The empty string still passes for title and userId,
    /// since only null is tested.
    /// </summary>
    public static DetectGapSelectCmd create(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.document.RSStyleModifier modifier, String title, genrap.reportschema.selAndPtrs.RSCaret caret, String userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn)
    {
        // invariant
        SchemaException.ensure(gapDetectionDesc != null);
        SchemaException.ensure(modifier != null);
        SchemaException.ensure(title != null);
        SchemaException.ensure(caret != null);
        SchemaException.ensure(userId != null);
        SchemaException.ensure(style != null);
        SchemaException.ensure(schema != null);
        SchemaException.ensure(ufn != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    public virtual genrap.manip.intf.types.GapDetectionDescExt getGapDetectionDesc()
    {
        return gapDetectionDesc;
    }

    public virtual genrap.reportschema.document.RSStyleModifier getModifier()
    {
        return modifier;
    }

    public virtual String getTitle()
    {
        return title;
    }

    public virtual genrap.reportschema.selAndPtrs.RSCaret getCaret()
    {
        return caret;
    }

    public virtual String getUserId()
    {
        return userId;
    }

    public virtual genrap.manip.intf.types.NewElemStyle getStyle()
    {
        return style;
    }

    public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
    {
        return schema;
    }

    public virtual genrap.ufn.intf.types.UFNames getUfn()
    {
        return ufn;
    }

    /// <summary>
    /// Returns a new command with only the description replaced. The original keeps its fields and
    /// cached hash, and the copy recomputes its own hash on demand.
    /// </summary>
    public virtual DetectGapSelectCmd setGapDetectionDesc(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc)
    {
        SchemaException.ensure(gapDetectionDesc != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    public virtual DetectGapSelectCmd setModifier(genrap.reportschema.document.RSStyleModifier modifier)
    {
        SchemaException.ensure(modifier != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    public virtual DetectGapSelectCmd setTitle(String title)
    {
        SchemaException.ensure(title != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    public virtual DetectGapSelectCmd setCaret(genrap.reportschema.selAndPtrs.RSCaret caret)
    {
        SchemaException.ensure(caret != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    public virtual DetectGapSelectCmd setUserId(String userId)
    {
        SchemaException.ensure(userId != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    public virtual DetectGapSelectCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
    {
        SchemaException.ensure(style != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    public virtual DetectGapSelectCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
    {
        SchemaException.ensure(schema != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    public virtual DetectGapSelectCmd setUfn(genrap.ufn.intf.types.UFNames ufn)
    {
        SchemaException.ensure(ufn != null);
        return new DetectGapSelectCmd(gapDetectionDesc, modifier, title, caret, userId, style, schema, ufn);
    }

    /// <summary>
    /// Accepts any object that passes the is test, subclasses included, and hands the field
    /// comparison to eq.
    /// </summary>
    public override bool Equals(Object obj)
    {
        return obj is DetectGapSelectCmd && eq((DetectGapSelectCmd)obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true at once. Otherwise all eight
    /// field comparisons must hold, and evaluation stops at the first that fails.
    /// </summary>
    public virtual bool eq(DetectGapSelectCmd obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }

        return eqGapDetectionDesc(this, obj) && eqModifier(this, obj) && eqTitle(this, obj) && eqCaret(this, obj) && eqUserId(this, obj) && eqStyle(this, obj) && eqSchema(this, obj) && eqUfn(this, obj);
    }

    private static bool eqGapDetectionDesc(DetectGapSelectCmd o1, DetectGapSelectCmd o2)
    {
        genrap.manip.intf.types.GapDetectionDescExt a = o1.getGapDetectionDesc();
        genrap.manip.intf.types.GapDetectionDescExt b = o2.getGapDetectionDesc();
        // Null-tolerant comparison: two nulls are equal and one null is not; otherwise the field's
        // eq method decides. The other object-valued helpers repeat this shape.
        return a == null ? b == null : b != null && a.eq(b);
    }

    private static bool eqModifier(DetectGapSelectCmd o1, DetectGapSelectCmd o2)
    {
        genrap.reportschema.document.RSStyleModifier a = o1.getModifier();
        genrap.reportschema.document.RSStyleModifier b = o2.getModifier();
        return a == null ? b == null : b != null && a.eq(b);
    }

    private static bool eqTitle(DetectGapSelectCmd o1, DetectGapSelectCmd o2)
    {
        String a = o1.getTitle();
        String b = o2.getTitle();
        // The title is compared with String.Equals, which is ordinal, so case and exact characters
        // matter.
        return a == null ? b == null : b != null && (a.Equals(b));
    }

    private static bool eqCaret(DetectGapSelectCmd o1, DetectGapSelectCmd o2)
    {
        genrap.reportschema.selAndPtrs.RSCaret a = o1.getCaret();
        genrap.reportschema.selAndPtrs.RSCaret b = o2.getCaret();
        return a == null ? b == null : b != null && a.eq(b);
    }

    private static bool eqUserId(DetectGapSelectCmd o1, DetectGapSelectCmd o2)
    {
        String a = o1.getUserId();
        String b = o2.getUserId();
        // The user id uses the same ordinal string comparison as the title.
        return a == null ? b == null : b != null && (a.Equals(b));
    }

    private static bool eqStyle(DetectGapSelectCmd o1, DetectGapSelectCmd o2)
    {
        genrap.manip.intf.types.NewElemStyle a = o1.getStyle();
        genrap.manip.intf.types.NewElemStyle b = o2.getStyle();
        return a == null ? b == null : b != null && a.eq(b);
    }

    private static bool eqSchema(DetectGapSelectCmd o1, DetectGapSelectCmd o2)
    {
        genrap.odl.intf.types.erschema.ERSchema a = o1.getSchema();
        genrap.odl.intf.types.erschema.ERSchema b = o2.getSchema();
        return a == null ? b == null : b != null && a.eq(b);
    }

    private static bool eqUfn(DetectGapSelectCmd o1, DetectGapSelectCmd o2)
    {
        genrap.ufn.intf.types.UFNames a = o1.getUfn();
        genrap.ufn.intf.types.UFNames b = o2.getUfn();
        return a == null ? b == null : b != null && a.eq(b);
    }

    /// <summary>
    /// Renders {gapDetectionDesc=..., modifier=..., title=..., caret=..., userId=..., style=...,
    /// schema=..., ufn=...}, with fields joined by ", " and each value shown through its ToString.
    /// </summary>
    public override String ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("{");
        sb.Append("gapDetectionDesc=");
        sb.Append(getGapDetectionDesc());
        sb.Append(", ");
        sb.Append("modifier=");
        sb.Append(getModifier());
        sb.Append(", ");
        sb.Append("title=");
        sb.Append(getTitle());
        sb.Append(", ");
        sb.Append("caret=");
        sb.Append(getCaret());
        sb.Append(", ");
        sb.Append("userId=");
        sb.Append(getUserId());
        sb.Append(", ");
        sb.Append("style=");
        sb.Append(getStyle());
        sb.Append(", ");
        sb.Append("schema=");
        sb.Append(getSchema());
        sb.Append(", ");
        sb.Append("ufn=");
        sb.Append(getUfn());
        sb.Append("}");
        return sb.ToString();
    }

    public override int GetHashCode()
    {
        // The first call computes and stores the hash; every later call skips straight to the
        // return.
        if (hash == 0)
        {
            // Local variable shadowing the field; the result reaches the cache only through the
            // this.hash store below.
            int hash = TYPE_HASH;
            // The offsets for the description, caret, userId, style and schema equal those used
            // for the same-named fields in DetectGapFilterCmd. The two commands therefore share
            // those per-field terms but start from different TYPE_HASH seeds.
            hash ^= gapDetectionDesc.GetHashCode() + -1344322352;
            hash ^= modifier.GetHashCode() + -2114897881;
            hash ^= (title.GetHashCode()) + -1594921208;
            hash ^= caret.GetHashCode() + -1610861517;
            hash ^= (userId.GetHashCode()) + 2134472598;
            hash ^= style.GetHashCode() + -1595512223;
            hash ^= schema.GetHashCode() + 2062515953;
            hash ^= ufn.GetHashCode() + 1227390125;
            // A computed 0 is replaced by TYPE_HASH, so a cached value is always non-zero and is
            // never recomputed.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }
        return this.hash;
    }
}
}
