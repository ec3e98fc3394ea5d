/*
 * Holds an immutable triple of Benford options, a user id string and an ER schema, and all three
 * are required. create and every setter test their argument for null through
 * SchemaException.ensure and then build a new instance, so no field is null and no instance is
 * modified after construction. Equality goes field by field, using eq for the objects and
 * StringImpl.equals for the user id, and GetHashCode caches a value mixed from all three fields.
 * The options type is genrap.manip.intf.types.BenfordOptions, not the BenfordOptions class of this
 * namespace.
 */
namespace genrap.logic.intf.types {

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BenfordAnalysis : schema.runtime.datatypes.ImmObject
{
    
    /// <summary>
    /// Reached only from create and the setters, which have already checked their arguments; a hash
    /// of 0 marks it as uncomputed.
    /// </summary>
    private BenfordAnalysis(genrap.manip.intf.types.BenfordOptions _benfordOptions, String _userId, genrap.odl.intf.types.erschema.ERSchema _erschema) {
        hash = 0;
        benfordOptions = _benfordOptions;
        userId = _userId;
        erschema = _erschema;
    }
    
    /// <summary>
    /// The three null checks run in the order benfordOptions, userId, erschema before the instance
    /// is built.
    /// </summary>
    public static BenfordAnalysis create(genrap.manip.intf.types.BenfordOptions benfordOptions, String userId, genrap.odl.intf.types.erschema.ERSchema erschema) {
        schema.runtime.err.SchemaException.ensure((benfordOptions != null ? 1 : 0) != 0);
        schema.runtime.err.SchemaException.ensure((userId != null ? 1 : 0) != 0);
        schema.runtime.err.SchemaException.ensure((erschema != null ? 1 : 0) != 0);
        return new BenfordAnalysis(benfordOptions, userId, erschema);
    }
    
    public virtual genrap.manip.intf.types.BenfordOptions getBenfordOptions() {
        return this.benfordOptions;
    }
    
    public virtual String getUserId() {
        return this.userId;
    }
    
    public virtual genrap.odl.intf.types.erschema.ERSchema getErschema() {
        return this.erschema;
    }
    
    /// <summary>
    /// Each setter repeats create's null check for its own field and returns a copy with only that
    /// field replaced, leaving the receiver as it was.
    /// </summary>
    public virtual BenfordAnalysis setBenfordOptions(genrap.manip.intf.types.BenfordOptions benfordOptions) {
        schema.runtime.err.SchemaException.ensure((benfordOptions != null ? 1 : 0) != 0);
        return new BenfordAnalysis(benfordOptions, userId, erschema);
    }
    
    public virtual BenfordAnalysis setUserId(String userId) {
        schema.runtime.err.SchemaException.ensure((userId != null ? 1 : 0) != 0);
        return new BenfordAnalysis(benfordOptions, userId, erschema);
    }
    
    public virtual BenfordAnalysis setErschema(genrap.odl.intf.types.erschema.ERSchema erschema) {
        schema.runtime.err.SchemaException.ensure((erschema != null ? 1 : 0) != 0);
        return new BenfordAnalysis(benfordOptions, userId, erschema);
    }
    
    public override bool Equals(Object obj) {
        return (obj is BenfordAnalysis && eq((BenfordAnalysis)obj) ? 1 : 0) != 0;
    }
    
    public virtual bool eq(BenfordAnalysis obj) {
        if (obj == null) {
            return false;
        }
        // Same reference is a shortcut; otherwise options, user id and schema must all match, and
        // the comparison stops at the first mismatch.
        if (this == obj) {
            return true;
        }
        return (eqBenfordOptions(this, obj) && eqUserId(this, obj) && eqErschema(this, obj) ? 1 : 0) != 0;
    }
    
    private static bool eqBenfordOptions(BenfordAnalysis o1, BenfordAnalysis o2) {
        genrap.manip.intf.types.BenfordOptions e1 = o1.getBenfordOptions();
        genrap.manip.intf.types.BenfordOptions e2 = o2.getBenfordOptions();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqUserId(BenfordAnalysis o1, BenfordAnalysis o2) {
        String e1 = o1.getUserId();
        String e2 = o2.getUserId();
        // userId is compared with StringImpl.equals rather than by reference, so two distinct
        // strings with the same characters match.
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && com.ms.vjsharp.lang.StringImpl.equals(e1, e2) ? 1 : 0)) != 0;
    }
    
    private static bool eqErschema(BenfordAnalysis o1, BenfordAnalysis o2) {
        genrap.odl.intf.types.erschema.ERSchema e1 = o1.getErschema();
        genrap.odl.intf.types.erschema.ERSchema e2 = o2.getErschema();
        return (e1 == null ? (e2 == null ? 1 : 0) : (e2 != null && e1.eq(e2) ? 1 : 0)) != 0;
    }
    
    /// <summary>
    /// Produces {benfordOptions=..., userId=..., erschema=...} from the getters' values.
    /// </summary>
    public override String ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("benfordOptions=");
        buf.append(getBenfordOptions());
        buf.append(", ");
        buf.append("userId=");
        buf.append(getUserId());
        buf.append(", ");
        buf.append("erschema=");
        buf.append(getErschema());
        buf.append("}");
        return buf.ToString();
    }
    
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            // There are no null tests because every field is non-null by construction. Each term
            // gets its own offset before the XOR, and the userId term uses StringImpl.hashCode so
            // that it agrees with the StringImpl.equals comparison.
            h ^= (int)((benfordOptions.GetHashCode() + 1831543112) ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598) ^ (erschema.GetHashCode() + -86015522));
            // A 0 result is swapped for TYPE_HASH, so the cached value is never the uncomputed
            // marker and later calls reuse it.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    
    /// <summary>
    /// Shallow copy: the clone shares the same options, string and schema objects, as well as the
    /// cached hash.
    /// </summary>
    public virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    private const int TYPE_HASH = -578128734;

    /// <summary>
    /// The only mutable field; GetHashCode fills it lazily.
    /// </summary>
    private int hash;

	private readonly genrap.manip.intf.types.BenfordOptions benfordOptions;

	private readonly String userId;

	private readonly genrap.odl.intf.types.erschema.ERSchema erschema;
    
} // end BenfordAnalysis

} // end of namespace genrap.logic.intf.types
