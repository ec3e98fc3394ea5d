/*
 * Bundles an RSParElems with the EVImportState that goes with it into one immutable result, and
 * both parts are required to be non-null. Replacing either part through a setter builds a new
 * object and keeps the other part. Two results are equal when both parts are equal by their own
 * eq. The hash is built from both part hashes on first use and then cached.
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


// (Def) EVParElemsRes
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EVParElemsRes : ImmObject
{
    /// <summary>
    /// Starting value for the hash, and the fallback stored when the mix would be zero.
    /// </summary>
    private const int TYPE_HASH = 2395532;
    private int hash = 0;
    /// <summary>
    /// Never null: create and setRsParElems both check it.
    /// </summary>
    private readonly RSParElems rsParElems;
    private readonly EVImportState state;

    // (Ctr) EVParElemsRes
    private EVParElemsRes(RSParElems rsParElems, EVImportState state)
    {
        this.rsParElems = rsParElems;
        this.state = state;
    }

    // (Ctr) EVParElemsRes
    public static EVParElemsRes create(RSParElems rsParElems, EVImportState state)
    {
        // Both parts are checked here because the constructor itself does no checks.
        SchemaException.ensure(rsParElems != null);
        SchemaException.ensure(state != null);
        return new EVParElemsRes(rsParElems, state);
    }

    // (Get) EVParElemsRes
    public virtual RSParElems getRsParElems()
    {
        return rsParElems;
    }

    // (Get) EVParElemsRes
    public virtual EVImportState getState()
    {
        return state;
    }

    // (Set) EVParElemsRes
    public virtual EVParElemsRes setRsParElems(RSParElems rsParElems)
    {
        SchemaException.ensure(rsParElems != null);
        // The new instance shares the existing state; this instance is not modified.
        return new EVParElemsRes(rsParElems, state);
    }

    // (Set) EVParElemsRes
    public virtual EVParElemsRes setState(EVImportState state)
    {
        SchemaException.ensure(state != null);
        // The state is replaced and the element list is carried over unchanged.
        return new EVParElemsRes(rsParElems, state);
    }

    // (Eq) Equals
    public override bool Equals(Object obj)
    {
        // Rejects null and other types before delegating to the typed eq.
        return (obj is EVParElemsRes) && eq((EVParElemsRes)obj);
    }

    // (Eq) eq
    public virtual bool eq(EVParElemsRes obj)
    {
        if (obj == null) return false;
        // Identity shortcut before the two part comparisons.
        if (this == (object)obj) return true; 
        // The element lists are compared first, and the state comparison runs only if they match.
        return eqRsParElems(this, obj)
            && eqState(this, obj);
    }

    // (Eq) eqRsParElems
    private static bool eqRsParElems(EVParElemsRes o1, EVParElemsRes o2)
    {
        RSParElems a = o1.getRsParElems();
        RSParElems b = o2.getRsParElems();
        // Null matches only null; otherwise RSParElems.eq decides.
        return (a == null) ?
            b == null :
            b != null && a.eq(b);
    }

    // (Eq) eqState
    private static bool eqState(EVParElemsRes o1, EVParElemsRes o2)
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
        // Renders as {rsParElems=..., state=...} using each part's own string form.
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("rsParElems=");
            buf.append(getRsParElems());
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
            // The parts get different offsets (784155988 and -1595535039), so equal part hashes do
            // not cancel out in the XOR.
            a ^= (rsParElems.GetHashCode() + 784155988);
            a ^= (state.GetHashCode() + -1595535039);
            // Zero marks "not yet computed", so a zero mix falls back to TYPE_HASH.
            hash = a != 0 ? a : TYPE_HASH;
        }
        return hash;
    }

    // (Trv) MemberwiseClone
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone(); } 
}  // class EVParElemsRes

} // namespace rtf
} // namespace convertschema
} // namespace genrap
