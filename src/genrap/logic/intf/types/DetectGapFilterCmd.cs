/*
 * Holds the inputs of a gap-filter detection command (a gap detection description, a caret, a user
 * id, a new-element style and an ER schema) as one immutable value. Instances come only from
 * create or from the set methods. Each of these checks its arguments for null through
 * SchemaException.ensure before calling the private constructor, so none of the five fields is
 * ever null. A set method returns a new object with one field swapped and leaves the receiver as
 * it was. Equality compares the five fields in order, and the hash code is computed on first
 * request and then cached.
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
public class DetectGapFilterCmd : ImmObject
{

    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the mixed result comes out as 0,
    /// because 0 in the cache field means "not yet computed".
    /// </summary>
    private const int TYPE_HASH = -813095217;

    /// <summary>
    /// Cached hash code, 0 until GetHashCode first runs; it is the only field written after
    /// construction.
    /// </summary>
    private int hash = new int();

    private readonly genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc;

    private readonly genrap.reportschema.selAndPtrs.RSCaret caret;

    private readonly String userId;

    private readonly genrap.manip.intf.types.NewElemStyle style;

    private readonly genrap.odl.intf.types.erschema.ERSchema schema;

    private DetectGapFilterCmd(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.selAndPtrs.RSCaret caret, String userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema)
    {
        this.gapDetectionDesc = gapDetectionDesc;
        this.caret = caret;
        this.userId = userId;
        this.style = style;
        this.schema = schema;
    }

    /// <summary>
    /// Checks every argument against null with SchemaException.ensure before constructing. That
    /// check is what lets GetHashCode call into each field without testing for null.
    /// </summary>
    public static DetectGapFilterCmd create(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc, genrap.reportschema.selAndPtrs.RSCaret caret, String userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema)
    {
        // invariant
        SchemaException.ensure(gapDetectionDesc != null);
        SchemaException.ensure(caret != null);
        SchemaException.ensure(userId != null);
        SchemaException.ensure(style != null);
        SchemaException.ensure(schema != null);
        return new DetectGapFilterCmd(gapDetectionDesc, caret, userId, style, schema);
    }

    public virtual genrap.manip.intf.types.GapDetectionDescExt getGapDetectionDesc()
    {
        return gapDetectionDesc;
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

    /// <summary>
    /// Like every set method here, this builds a fresh command that copies the other four fields.
    /// The receiver and its cached hash stay untouched, and the new instance starts with hash 0.
    /// </summary>
    public virtual DetectGapFilterCmd setGapDetectionDesc(genrap.manip.intf.types.GapDetectionDescExt gapDetectionDesc)
    {
        SchemaException.ensure(gapDetectionDesc != null);
        return new DetectGapFilterCmd(gapDetectionDesc, caret, userId, style, schema);
    }

    public virtual DetectGapFilterCmd setCaret(genrap.reportschema.selAndPtrs.RSCaret caret)
    {
        SchemaException.ensure(caret != null);
        return new DetectGapFilterCmd(gapDetectionDesc, caret, userId, style, schema);
    }

    public virtual DetectGapFilterCmd setUserId(String userId)
    {
        SchemaException.ensure(userId != null);
        return new DetectGapFilterCmd(gapDetectionDesc, caret, userId, style, schema);
    }

    public virtual DetectGapFilterCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
    {
        SchemaException.ensure(style != null);
        return new DetectGapFilterCmd(gapDetectionDesc, caret, userId, style, schema);
    }

    public virtual DetectGapFilterCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
    {
        SchemaException.ensure(schema != null);
        return new DetectGapFilterCmd(gapDetectionDesc, caret, userId, style, schema);
    }

    /// <summary>
    /// The is test also admits subclass instances, since the class is not sealed; the field
    /// comparison is left to eq.
    /// </summary>
    public override bool Equals(Object obj)
    {
        return obj is DetectGapFilterCmd && eq((DetectGapFilterCmd)obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference without reading any field. Otherwise
    /// it compares fields in declaration order and stops at the first difference.
    /// </summary>
    public virtual bool eq(DetectGapFilterCmd obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }

        return eqGapDetectionDesc(this, obj) && eqCaret(this, obj) && eqUserId(this, obj) && eqStyle(this, obj) && eqSchema(this, obj);
    }

    private static bool eqGapDetectionDesc(DetectGapFilterCmd o1, DetectGapFilterCmd o2)
    {
        genrap.manip.intf.types.GapDetectionDescExt a = o1.getGapDetectionDesc();
        genrap.manip.intf.types.GapDetectionDescExt b = o2.getGapDetectionDesc();
        // Two nulls count as equal and a single null as unequal; otherwise the field type's own eq
        // decides. The helpers below follow the same pattern.
        return a == null ? b == null : b != null && a.eq(b);
    }

    private static bool eqCaret(DetectGapFilterCmd o1, DetectGapFilterCmd o2)
    {
        genrap.reportschema.selAndPtrs.RSCaret a = o1.getCaret();
        genrap.reportschema.selAndPtrs.RSCaret b = o2.getCaret();
        return a == null ? b == null : b != null && a.eq(b);
    }

    private static bool eqUserId(DetectGapFilterCmd o1, DetectGapFilterCmd o2)
    {
        String a = o1.getUserId();
        String b = o2.getUserId();
        // Strings are compared with String.Equals, which is ordinal and case-sensitive, so "A" and
        // "a" differ.
        return a == null ? b == null : b != null && (a.Equals(b));
    }

    private static bool eqStyle(DetectGapFilterCmd o1, DetectGapFilterCmd o2)
    {
        genrap.manip.intf.types.NewElemStyle a = o1.getStyle();
        genrap.manip.intf.types.NewElemStyle b = o2.getStyle();
        return a == null ? b == null : b != null && a.eq(b);
    }

    private static bool eqSchema(DetectGapFilterCmd o1, DetectGapFilterCmd o2)
    {
        genrap.odl.intf.types.erschema.ERSchema a = o1.getSchema();
        genrap.odl.intf.types.erschema.ERSchema b = o2.getSchema();
        return a == null ? b == null : b != null && a.eq(b);
    }

    /// <summary>
    /// Produces text of the form {gapDetectionDesc=..., caret=..., userId=..., style=...,
    /// schema=...}, with each value rendered by its own ToString.
    /// </summary>
    public override String ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("{");
        sb.Append("gapDetectionDesc=");
        sb.Append(getGapDetectionDesc());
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
        sb.Append("}");
        return sb.ToString();
    }

    public override int GetHashCode()
    {
        // Zero means not yet computed: the first call stores the result, and later calls return
        // the stored value directly.
        if (hash == 0)
        {
            // This local shadows the field, which is why the final store writes this.hash
            // explicitly.
            int hash = TYPE_HASH;
            // Each field hash is offset by its own constant and XORed in. Because XOR is
            // commutative, the result depends on every field but not on the order of these steps.
            hash ^= gapDetectionDesc.GetHashCode() + -1344322352;
            hash ^= caret.GetHashCode() + -1610861517;
            hash ^= (userId.GetHashCode()) + 2134472598;
            hash ^= style.GetHashCode() + -1595512223;
            hash ^= schema.GetHashCode() + 2062515953;
            // A mixed result of exactly 0 is swapped for TYPE_HASH so the cache is not read as
            // empty and recomputed on every call.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }
        return this.hash;
    }
}
}
