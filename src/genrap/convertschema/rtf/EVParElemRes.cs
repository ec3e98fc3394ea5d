/*
 * Pairs an optional RSParElem with a required EVImportState as an immutable result value. Only the
 * state is checked non-null, so a result with no element is legal. Setters return new instances
 * and leave the receiver unchanged. eq treats two missing elements as equal. GetHashCode folds a
 * missing element in as if its hash were zero, which keeps hashing consistent with that equality.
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


// (Def) EVParElemRes
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EVParElemRes : ImmObject
{
    private const int TYPE_HASH = -554143167;
    private int hash = 0;
    /// <summary>
    /// May be null. tryGetRsParElem returns it as stored, so callers must check for null before
    /// using it.
    /// </summary>
    private readonly RSParElem rsParElem;
    private readonly EVImportState state;

    // (Ctr) EVParElemRes
    private EVParElemRes(RSParElem rsParElem, EVImportState state)
    {
        this.rsParElem = rsParElem;
        this.state = state;
    }

    // (Ctr) EVParElemRes
    public static EVParElemRes create(RSParElem rsParElemOrNull, EVImportState state)
    {
        // Only the state is checked; the element is stored exactly as given, null included.
        SchemaException.ensure(state != null);
        return new EVParElemRes(rsParElemOrNull, state);
    }

    // (Get) EVParElemRes
    public virtual RSParElem tryGetRsParElem()
    {
        return rsParElem;
    }

    // (Get) EVParElemRes
    public virtual EVImportState getState()
    {
        return state;
    }

    // (Set) EVParElemRes
    public virtual EVParElemRes setRsParElem(RSParElem rsParElemOrNull)
    {
        // There is no null check here either, so a result can be switched to having no element.
        return new EVParElemRes(rsParElemOrNull, state);
    }

    // (Set) EVParElemRes
    public virtual EVParElemRes setState(EVImportState state)
    {
        // The state stays required on every path that builds an instance.
        SchemaException.ensure(state != null);
        return new EVParElemRes(rsParElem, state);
    }

    // (Eq) Equals
    public override bool Equals(Object obj)
    {
        return (obj is EVParElemRes) && eq((EVParElemRes)obj);
    }

    // (Eq) eq
    public virtual bool eq(EVParElemRes obj)
    {
        if (obj == null) return false;
        // Identity shortcut before the field-by-field comparison.
        if (this == (object)obj) return true; 
        return eqRsParElem(this, obj)
            && eqState(this, obj);
    }

    // (Eq) eqRsParElem
    private static bool eqRsParElem(EVParElemRes o1, EVParElemRes o2)
    {
        RSParElem a = o1.tryGetRsParElem();
        RSParElem b = o2.tryGetRsParElem();
        // A null element equals only another null element; otherwise RSParElem.eq decides.
        return (a == null) ?
            b == null :
            b != null && a.eq(b);
    }

    // (Eq) eqState
    private static bool eqState(EVParElemRes o1, EVParElemRes o2)
    {
        EVImportState a = o1.getState();
        EVImportState b = o2.getState();
        return (a == null) ?
            b == null :
            b != null && a.eq(b);
    }

    // (ToString) ToString
    public override String ToString()
    {
        // A missing element appears as null in the text, for example {rsParElem=null, state=...}.
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("rsParElem=");
            buf.append(tryGetRsParElem());
            buf.append(", ");
            buf.append("state=");
            buf.append(getState());
            buf.append("}");
            return buf.ToString();
    }

    // (Hash) GetHashCode
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int a = TYPE_HASH;
            // A null element contributes the bare offset 302390015, which is the same value an
            // element with hash 0 would give.
            a ^= rsParElem == null ? 302390015
                : (rsParElem.GetHashCode() + 302390015);
            a ^= (state.GetHashCode() + -1595535039);
            // Zero is reserved to mean "not cached", so a zero mix is stored as TYPE_HASH.
            hash = a != 0 ? a : TYPE_HASH;
        }
        return hash;
    }

    // (Trv) MemberwiseClone
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone(); } 
}  // class EVParElemRes

} // namespace rtf
} // namespace convertschema
} // namespace genrap
