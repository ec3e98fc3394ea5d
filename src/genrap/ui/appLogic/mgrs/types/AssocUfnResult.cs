/*
 * Holds a UfnWithPath and an AssocResult together as one immutable value;
 * AssocUfnOption.createResult takes this type as its result payload. Outside code builds it only
 * through create or the setters, which check for null and then call the private constructor. eq
 * compares the two fields in order through their own eq methods. GetHashCode xors the fields'
 * hashes and caches the result in the only field that is not readonly.
 */
using StringBuffer = java.lang.StringBuffer;
#pragma warning disable 109
#pragma warning disable 108

namespace genrap.ui.appLogic.mgrs.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    /// <summary>
    /// Immutable pair of a data source with its path and how it was linked (AssocResult). Setters
    /// return new instances.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AssocUfnResult : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Serves as the starting value of the hash mix and as the stored hash whenever the mix
        /// comes out zero.
        /// </summary>
        private const int TYPE_HASH = - 442855931;
        
        /// <summary>
        /// Cached hash, zero until GetHashCode first runs; each setter builds a new instance whose
        /// cache starts at zero, so a copy never carries the hash of the instance it came from.
        /// </summary>
        private int hash;
        
        private readonly genrap.ui.appLogic.mgrs.types.UfnWithPath ufn;
        
        private readonly genrap.ui.appLogic.mgrs.types.AssocResult associated;
        
        /// <summary>
        /// Does no checks, so every path that calls it must ensure both arguments are non-null
        /// first.
        /// </summary>
        private AssocUfnResult(genrap.ui.appLogic.mgrs.types.UfnWithPath ufn, genrap.ui.appLogic.mgrs.types.AssocResult associated) {
            hash = 0;
            this.ufn = ufn;
            this.associated = associated;
        }
        
        /// <summary>
        /// Both fields are required; GetHashCode dereferences them without null checks.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.AssocUfnResult create(genrap.ui.appLogic.mgrs.types.UfnWithPath ufn, genrap.ui.appLogic.mgrs.types.AssocResult associated) {
            // ufn is checked before associated, so when both are null the failure reports ufn.
            schema.runtime.err.SchemaException.ensure(!(ufn == null));
            schema.runtime.err.SchemaException.ensure(!(associated == null));
            return new genrap.ui.appLogic.mgrs.types.AssocUfnResult(ufn, associated);
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.UfnWithPath getUfn() {
            return this.ufn;
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.AssocResult getAssociated() {
            return this.associated;
        }
        
        /// <summary>
        /// Returns a copy with ufn replaced; the AssocResult is kept as it is.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.AssocUfnResult setUfn(genrap.ui.appLogic.mgrs.types.UfnWithPath ufn) {
            schema.runtime.err.SchemaException.ensure(!(ufn == null));
            return new genrap.ui.appLogic.mgrs.types.AssocUfnResult(ufn, this.associated);
        }
        
        /// <summary>
        /// Mirrors setUfn: keeps the current ufn and requires a non-null AssocResult.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.AssocUfnResult setAssociated(genrap.ui.appLogic.mgrs.types.AssocResult associated) {
            schema.runtime.err.SchemaException.ensure(!(associated == null));
            return new genrap.ui.appLogic.mgrs.types.AssocUfnResult(this.ufn, associated);
        }
        
        /// <summary>
        /// A null argument fails the is test and gives false without reaching eq.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is genrap.ui.appLogic.mgrs.types.AssocUfnResult) 
                        && eq(((genrap.ui.appLogic.mgrs.types.AssocUfnResult)(obj)));
        }
        
        /// <summary>
        /// The field comparisons short-circuit: associated is compared only when the two ufn values
        /// are eq.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.AssocUfnResult obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return genrap.ui.appLogic.mgrs.types.AssocUfnResult.eqUfn(this, obj)
                        && genrap.ui.appLogic.mgrs.types.AssocUfnResult.eqAssociated(this, obj);
        }
        
        /// <summary>
        /// The null branches are defensive; the factory and setters never let either field be null.
        /// </summary>
        private static bool eqUfn(genrap.ui.appLogic.mgrs.types.AssocUfnResult o1, genrap.ui.appLogic.mgrs.types.AssocUfnResult o2) {
            genrap.ui.appLogic.mgrs.types.UfnWithPath tempX = o1.getUfn();
            genrap.ui.appLogic.mgrs.types.UfnWithPath tempY = o2.getUfn();
            if (tempX == null) {
                return tempY == null;
            }
            return (tempY != null) && tempX.eq(tempY);
        }
        
        private static bool eqAssociated(genrap.ui.appLogic.mgrs.types.AssocUfnResult o1, genrap.ui.appLogic.mgrs.types.AssocUfnResult o2) {
            genrap.ui.appLogic.mgrs.types.AssocResult tempX = o1.getAssociated();
            genrap.ui.appLogic.mgrs.types.AssocResult tempY = o2.getAssociated();
            if (tempX == null) {
                return tempY == null;
            }
            return (tempY != null) && tempX.eq(tempY);
        }
        
        /// <summary>
        /// Output has the form {ufn=..., associated=...}, where each part is the field's own string
        /// form.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("ufn=");
            sb.append(((object)(this.getUfn())));
            sb.append(", ");
            sb.append("associated=");
            sb.append(((object)(this.getAssociated())));
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Each field gets its own offset before the xor, so swapping values between fields changes
        /// the hash. Zero is reserved for "not computed" and is swapped for TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = genrap.ui.appLogic.mgrs.types.AssocUfnResult.TYPE_HASH;
                h ^= (this.ufn.GetHashCode() + 1227390125);
                h ^= (this.associated.GetHashCode() + - 157616554);
                hash = ((h == 0) ? genrap.ui.appLogic.mgrs.types.AssocUfnResult.TYPE_HASH : h);
            }
            return hash;
        }

        /// <summary>
        /// The base call makes a shallow copy, so the clone shares both field objects and the
        /// cached hash, which stays correct because the fields are readonly.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
