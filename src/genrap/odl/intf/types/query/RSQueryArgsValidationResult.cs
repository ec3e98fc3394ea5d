/*
 * Reports the outcome of checking query arguments as a two-variant tagged union. The correct
 * variant (0) carries the accepted RSQueryArgs, and the incorrect variant (1) carries a
 * CorrectedQueryArgs. Both variants require a non-null payload. Callers branch on isCorrect or
 * isIncorrect and unpack with asCorrect or asIncorrect, each of which refuses the other variant.
 * Equality and the cached hash use the tag together with the payload.
 */
namespace genrap.odl.intf.types.query {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgsValidationResult : ImmObject {
        
        private const int TYPE_HASH = 82346650;
        
        private int hash;
        
        private readonly int variant;
        
        /// <summary>
        /// Holds an RSQueryArgs or a CorrectedQueryArgs, depending on variant, and the accessors
        /// cast it back.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// A single constructor serves both variants, so no result can be built without a payload.
        /// </summary>
        private RSQueryArgsValidationResult(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static RSQueryArgsValidationResult createCorrect(RSQueryArgs value) {
            return new RSQueryArgsValidationResult(0, value);
        }
        
        public static RSQueryArgsValidationResult createIncorrect(CorrectedQueryArgs value) {
            return new RSQueryArgsValidationResult(1, value);
        }
        
        /// <summary>
        /// Shortcut that wraps the two lists in CorrectedQueryArgs.create, passing correctArgs
        /// first and incorrectArgs second, then tags the result as incorrect.
        /// </summary>
        public static RSQueryArgsValidationResult mkIncorrect(RSQueryArgs correctArgs, RSQueryArgs incorrectArgs) {
            return RSQueryArgsValidationResult.createIncorrect(CorrectedQueryArgs.create(correctArgs, incorrectArgs));
        }
        
        public virtual bool isCorrect() {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// Checks the tag before the cast, so the cast never meets a CorrectedQueryArgs.
        /// </summary>
        public virtual RSQueryArgs asCorrect() {
            SchemaException.ensure(this.isCorrect());
            return ((RSQueryArgs)(this.value));
        }
        
        public virtual bool isIncorrect() {
            return (this.variant == 1);
        }
        
        public virtual CorrectedQueryArgs asIncorrect() {
            SchemaException.ensure(this.isIncorrect());
            return ((CorrectedQueryArgs)(this.value));
        }
        
        /// <summary>
        /// Throws whatever Err.errM returns if the tag is neither 0 nor 1.
        /// </summary>
        public virtual void match() {
            if ((this.isCorrect() == false)) {
                if ((this.isIncorrect() == false)) {
                    throw Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Makes the same check as match and also unpacks the payload of whichever variant is
        /// present.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isCorrect()) {
                this.asCorrect();
            }
            else {
                if (this.isIncorrect()) {
                    this.asIncorrect();
                }
                else {
                    throw Err.errM(this);
                }
            }
        }
        
        public override string ToString() {
            if (this.isCorrect()) {
                // Prints as correct(...) or incorrect(...) around the payload's own string form.
                return new StringBuffer().append("correct(").append(((object)(this.asCorrect()))).append(")").ToString();
            }
            else {
                if (this.isIncorrect()) {
                    return new StringBuffer().append("incorrect(").append(((object)(this.asIncorrect()))).append(")").ToString();
                }
                else {
                    throw SchemaException.err();
                }
            }
        }
        
        public virtual bool eq(RSQueryArgsValidationResult obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // A correct result and an incorrect result are never equal, even when their payloads
            // look alike.
            if ((this.variant != obj.variant)) {
                return false;
            }
            if ((this.value == null)) {
                return (obj.value == null);
            }
            return ((obj.value != null) && this.value.Equals(obj.value));
        }
        
        public override bool Equals(object obj) {
            return ((obj is RSQueryArgsValidationResult) 
                        && this.eq(((RSQueryArgsValidationResult)(obj))));
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The tag gives the base: correct gives 0*(0-79)+1601 = 1601, and incorrect gives
                // 1*(1-79)+1601 = 1523. The payload's hash is then XORed in.
                int h = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    object o = this.value;
                    h = (h ^ ((o is string)? StringImpl.hashCode(((string)(o))) : ObjectImpl.hashCode(o)));
                }
                else {
                    h = (h ^ TYPE_HASH);
                }
                // A zero is swapped for TYPE_HASH because 0 marks the cache as empty.
                this.hash = ((h != 0)? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
