/*
 * Immutable holder for an RSPar together with an EVImportState. Both are required and checked in
 * create and the setters, and each setter yields a new instance. eq compares the paragraph first
 * and the state second. GetHashCode caches a mix of both part hashes after the first call.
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


// (Def) EVParRes
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EVParRes : ImmObject
{
    /// <summary>
    /// Hash seed, and the value stored in place of a zero mix.
    /// </summary>
    private const int TYPE_HASH = 1394125904;
    private int hash = 0;
    /// <summary>
    /// Never null; every path into the constructor checks it first.
    /// </summary>
    private readonly RSPar rsPar;
    private readonly EVImportState state;

    // (Ctr) EVParRes
    private EVParRes(RSPar rsPar, EVImportState state)
    {
        this.rsPar = rsPar;
        this.state = state;
    }

    // (Ctr) EVParRes
    public static EVParRes create(RSPar rsPar, EVImportState state)
    {
        // The private constructor stores its arguments unchecked, so the checks live here and in
        // the setters.
        SchemaException.ensure(rsPar != null);
        SchemaException.ensure(state != null);
        return new EVParRes(rsPar, state);
    }

    // (Get) EVParRes
    public virtual RSPar getRsPar()
    {
        return rsPar;
    }

    // (Get) EVParRes
    public virtual EVImportState getState()
    {
        return state;
    }

    // (Set) EVParRes
    public virtual EVParRes setRsPar(RSPar rsPar)
    {
        SchemaException.ensure(rsPar != null);
        // Keeps the current state; only the paragraph changes, and this instance is untouched.
        return new EVParRes(rsPar, state);
    }

    // (Set) EVParRes
    public virtual EVParRes setState(EVImportState state)
    {
        SchemaException.ensure(state != null);
        // Keeps the current paragraph; only the state changes.
        return new EVParRes(rsPar, state);
    }

    // (Eq) Equals
    public override bool Equals(Object obj)
    {
        // Non-EVParRes arguments, including null, are unequal without calling eq.
        return (obj is EVParRes) && eq((EVParRes)obj);
    }

    // (Eq) eq
    public virtual bool eq(EVParRes obj)
    {
        if (obj == null) return false;
        // The same reference is equal without comparing fields.
        if (this == (object)obj) return true; 
        return eqRsPar(this, obj)
            && eqState(this, obj);
    }

    // (Eq) eqRsPar
    private static bool eqRsPar(EVParRes o1, EVParRes o2)
    {
        RSPar a = o1.getRsPar();
        RSPar b = o2.getRsPar();
        // Null matches only null; otherwise RSPar.eq decides.
        return (a == null) ?
            b == null :
            b != null && a.eq(b);
    }

    // (Eq) eqState
    private static bool eqState(EVParRes o1, EVParRes o2)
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
        // Output looks like {rsPar=..., state=...}.
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("rsPar=");
            buf.append(getRsPar());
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
            // The offsets differ per field, so the two parts cannot cancel each other when their
            // hashes are equal.
            a ^= (rsPar.GetHashCode() + -1596505264);
            a ^= (state.GetHashCode() + -1595535039);
            // A zero mix is stored as TYPE_HASH so the cache does not look empty.
            hash = a != 0 ? a : TYPE_HASH;
        }
        return hash;
    }

    // (Trv) MemberwiseClone
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone(); } 
}  // class EVParRes

} // namespace rtf
} // namespace convertschema
} // namespace genrap
