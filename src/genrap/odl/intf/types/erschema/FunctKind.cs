/*
 * Represents one of three kinds, func, proc or query, each as a shared instance that carries only
 * an integer variant (0, 1 or 2). The create methods return those shared instances. The is-checks,
 * matching, text form, equality and hashing all work from that integer alone, so two kinds are
 * equal exactly when their variants match.
 */
namespace genrap.odl.intf.types.erschema;

using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

public class FunctKind : ImmObject {
    private const int TYPE_HASH = 1862495684;
    
    /// <summary>
    /// The private constructor is called only for these three fields, so createFunc, createProc and
    /// createQuery return the same object on every call.
    /// </summary>
    private static readonly FunctKind CONST_FUNC = new FunctKind(0);
    
    private static readonly FunctKind CONST_PROC = new FunctKind(1);

    private static readonly FunctKind CONST_QUERY = new FunctKind(2);

    private readonly int variant;

    private FunctKind(int variant) {
        this.variant = variant;
    }

    public static FunctKind createFunc() {
        return CONST_FUNC;
    }

    public static FunctKind createProc() {
        return CONST_PROC;
    }

    public static FunctKind createQuery() {
        return CONST_QUERY;
    }

    /// <summary>
    /// matcher for this union
    /// </summary>
    public virtual void match() {
        // The branches are empty, so a call only checks that the variant is one of the three known
        // ones and throws through Err.errM otherwise.
        if (this.isFunc()) {
        }
        else {
            if (this.isProc()) {
            }
            else {
                if (this.isQuery()) {
                }
                else {
                    throw Err.errM(this);
                }
            }
        }
    }
    
    /// <summary>
    /// checks if the resource union has variant func
    /// </summary>
    public virtual bool isFunc() {
        // Comparing the variant against the fixed code is the only test used; ToString and match
        // both rely on these three checks.
        return ((this.variant == 0) 
                    == true);
    }
    
    /// <summary>
    /// checks if the resource union has variant proc
    /// </summary>
    public virtual bool isProc() {
        return ((this.variant == 1) 
                    == true);
    }
    
    /// <summary>
    /// checks if the resource union has variant query
    /// </summary>
    public virtual bool isQuery() {
        return ((this.variant == 2) 
                    == true);
    }
    
    public override string ToString() {
        if (this.isFunc()) {
            return "func";
        }
        if (this.isProc()) {
            return "proc";
        }
        if (this.isQuery()) {
            return "query";
        }
        throw SchemaException.err();
    }
    
    /// <summary>
    /// Only the variant is compared, and null gives false; Equals uses this after an is-check, so
    /// Equals also gives false for null and for other types.
    /// </summary>
    public virtual bool eq(FunctKind obj) {
        if ((obj == null)) {
            return false;
        }
        return ((this.variant == obj.variant) == true);
    }
    
    public override bool Equals(object obj) {
        if ((!(obj is FunctKind) 
                    || !this.eq(((FunctKind)(obj))))) {
            return false;
        }
        return true;
    }
    
    public override int GetHashCode() {
        // The variant enters through v*(v-79)+1601 before the XOR: func gives 1601, proc gives
        // 1*(-78)+1601 = 1523, and query gives 2*(-77)+1601 = 1447.
        return (((this.variant * (this.variant - 79)) 
                    + 1601) 
                    ^ TYPE_HASH);
    }
}
