/*
 * Groups seven values into one immutable record: a ReportSchema, a CaretResult, a ManipShape, two
 * ExprDict values, and an RSClipboard and an RSPlace that may each be null. create and the setters
 * enforce that the five required values are non-null. The clipboard and place accept null and are
 * read through tryGet methods that can return it. Each setter builds a new instance with one value
 * replaced. Equality compares all seven values with null-tolerant eq calls, and the hash code is
 * computed once and then cached.
 */
namespace genrap.manip.impl.types;

/// <summary>
/// Only create and the setters call the private constructor, and their checks are what keep the
/// five required fields non-null for the getters and for GetHashCode.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CutResult : schema.runtime.datatypes.ImmObject
{

    private const int TYPE_HASH = -774365985;

    /// <summary>
    /// Cached hash code; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly genrap.reportschema.document.ReportSchema report;

    private readonly genrap.manip.intf.types.CaretResult caret;

    private readonly ManipShape shape;

    /// <summary>
    /// May be null; tryGetClipboard hands that null straight to callers.
    /// </summary>
    private readonly genrap.reportschema.clipboard.RSClipboard clipboard;

    /// <summary>
    /// May be null in the same way as the clipboard and is read through tryGetPlace.
    /// </summary>
    private readonly genrap.reportschema.selAndPtrs.RSPlace place;

    private readonly genrap.odl.intf.types.query.ExprDict innerExprs;

    private readonly genrap.odl.intf.types.query.ExprDict outerExprs;

    private CutResult(genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.CaretResult caret, ManipShape shape, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.query.ExprDict innerExprs, genrap.odl.intf.types.query.ExprDict outerExprs)
    {
        hash = 0;
        this.report = report;
        this.caret = caret;
        this.shape = shape;
        this.clipboard = clipboard;
        this.place = place;
        this.innerExprs = innerExprs;
        this.outerExprs = outerExprs;
    }

    /// <summary>
    /// clipboardOrNull and placeOrNull are stored as given, null included; a null in any other
    /// argument fails its check before an instance is built.
    /// </summary>
    public static CutResult create(genrap.reportschema.document.ReportSchema report, genrap.manip.intf.types.CaretResult caret, ManipShape shape, genrap.reportschema.clipboard.RSClipboard clipboardOrNull, genrap.reportschema.selAndPtrs.RSPlace placeOrNull, genrap.odl.intf.types.query.ExprDict innerExprs, genrap.odl.intf.types.query.ExprDict outerExprs)
    {
        schema.runtime.err.SchemaException.ensure(report != null);
        schema.runtime.err.SchemaException.ensure(caret != null);
        schema.runtime.err.SchemaException.ensure(shape != null);
        schema.runtime.err.SchemaException.ensure(innerExprs != null);
        schema.runtime.err.SchemaException.ensure(outerExprs != null);
        return new CutResult(report, caret, shape, clipboardOrNull, placeOrNull, innerExprs, outerExprs);
    }

    public virtual genrap.reportschema.document.ReportSchema getReport()
    {
        return report;
    }

    public virtual genrap.manip.intf.types.CaretResult getCaret()
    {
        return caret;
    }

    public virtual ManipShape getShape()
    {
        return shape;
    }

    public virtual genrap.reportschema.clipboard.RSClipboard tryGetClipboard()
    {
        return clipboard;
    }

    public virtual genrap.reportschema.selAndPtrs.RSPlace tryGetPlace()
    {
        return place;
    }

    public virtual genrap.odl.intf.types.query.ExprDict getInnerExprs()
    {
        return innerExprs;
    }

    public virtual genrap.odl.intf.types.query.ExprDict getOuterExprs()
    {
        return outerExprs;
    }

    public virtual CutResult setReport(genrap.reportschema.document.ReportSchema report)
    {
        schema.runtime.err.SchemaException.ensure(report != null);
        return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    public virtual CutResult setCaret(genrap.manip.intf.types.CaretResult caret)
    {
        schema.runtime.err.SchemaException.ensure(caret != null);
        return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    public virtual CutResult setShape(ManipShape shape)
    {
        schema.runtime.err.SchemaException.ensure(shape != null);
        return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    /// <summary>
    /// There is no null check here, so this setter can clear the clipboard as well as replace it;
    /// setPlace works the same way for the place.
    /// </summary>
    public virtual CutResult setClipboard(genrap.reportschema.clipboard.RSClipboard clipboardOrNull)
    {
        return new CutResult(report, caret, shape, clipboardOrNull, place, innerExprs, outerExprs);
    }

    public virtual CutResult setPlace(genrap.reportschema.selAndPtrs.RSPlace placeOrNull)
    {
        return new CutResult(report, caret, shape, clipboard, placeOrNull, innerExprs, outerExprs);
    }

    public virtual CutResult setInnerExprs(genrap.odl.intf.types.query.ExprDict innerExprs)
    {
        schema.runtime.err.SchemaException.ensure(innerExprs != null);
        return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    public virtual CutResult setOuterExprs(genrap.odl.intf.types.query.ExprDict outerExprs)
    {
        schema.runtime.err.SchemaException.ensure(outerExprs != null);
        return new CutResult(report, caret, shape, clipboard, place, innerExprs, outerExprs);
    }

    public override bool Equals(object obj)
    {
        return obj is CutResult && eq((CutResult) obj);
    }

    public virtual bool eq(CutResult obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Identical references match at once; otherwise the seven comparisons run in field order
        // and stop at the first mismatch.
        return (object) this == (object) obj
            || eqReport(this, obj) && eqCaret(this, obj) && eqShape(this, obj) && eqClipboard(this, obj) && eqPlace(this, obj) && eqInnerExprs(this, obj) && eqOuterExprs(this, obj);
    }

    private static bool eqReport(CutResult o1, CutResult o2)
    {
        genrap.reportschema.document.ReportSchema foo = o1.getReport();
        genrap.reportschema.document.ReportSchema bar = o2.getReport();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqCaret(CutResult o1, CutResult o2)
    {
        genrap.manip.intf.types.CaretResult foo = o1.getCaret();
        genrap.manip.intf.types.CaretResult bar = o2.getCaret();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqShape(CutResult o1, CutResult o2)
    {
        ManipShape foo = o1.getShape();
        ManipShape bar = o2.getShape();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqClipboard(CutResult o1, CutResult o2)
    {
        genrap.reportschema.clipboard.RSClipboard foo = o1.tryGetClipboard();
        genrap.reportschema.clipboard.RSClipboard bar = o2.tryGetClipboard();
        // For the clipboard, and for the place below, the null branches matter: two nulls are
        // equal, a null and a non-null are unequal, and only two non-null values reach
        // RSClipboard.eq.
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqPlace(CutResult o1, CutResult o2)
    {
        genrap.reportschema.selAndPtrs.RSPlace foo = o1.tryGetPlace();
        genrap.reportschema.selAndPtrs.RSPlace bar = o2.tryGetPlace();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqInnerExprs(CutResult o1, CutResult o2)
    {
        genrap.odl.intf.types.query.ExprDict foo = o1.getInnerExprs();
        genrap.odl.intf.types.query.ExprDict bar = o2.getInnerExprs();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    private static bool eqOuterExprs(CutResult o1, CutResult o2)
    {
        genrap.odl.intf.types.query.ExprDict foo = o1.getOuterExprs();
        genrap.odl.intf.types.query.ExprDict bar = o2.getOuterExprs();
        return foo != null
            ? (bar != null && foo.eq(bar))
            : (bar == null);
    }

    public override string ToString()
    {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("report=");
        buf.append((object) getReport());
        buf.append(", ");
        buf.append("caret=");
        buf.append((object) getCaret());
        buf.append(", ");
        buf.append("shape=");
        buf.append((object) getShape());
        buf.append(", ");
        buf.append("clipboard=");
        buf.append((object) tryGetClipboard());
        buf.append(", ");
        buf.append("place=");
        buf.append((object) tryGetPlace());
        buf.append(", ");
        buf.append("innerExprs=");
        buf.append((object) getInnerExprs());
        buf.append(", ");
        buf.append("outerExprs=");
        buf.append((object) getOuterExprs());
        buf.append("}");
        return buf.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int foo = -774365985;
            // Required fields are hashed without a null test, relying on the checks in create and
            // the setters; each hash plus its constant wraps on overflow in the default unchecked
            // context.
            foo ^= report.GetHashCode() + 2035981956;
            foo ^= caret.GetHashCode() + -1610861517;
            foo ^= shape.GetHashCode() + -1595892655;
            // A null clipboard contributes its constant alone, while a present one adds its own
            // hash first. A clipboard whose hash is 0 therefore mixes in the same value as null,
            // and eq still tells the two apart. The place is handled the same way on the next
            // line.
            foo ^= clipboard == null ? -836677050 : clipboard.GetHashCode() + -836677050;
            foo ^= place == null ? -1598544457 : place.GetHashCode() + -1598544457;
            foo ^= innerExprs.GetHashCode() + -1294733896;
            foo ^= outerExprs.GetHashCode() + -374166861;
            // A result of 0 is swapped for the seed, so the cache check does not treat a computed
            // hash as missing.
            hash = foo != 0 ? foo : -774365985;
        }
        return hash;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

}
