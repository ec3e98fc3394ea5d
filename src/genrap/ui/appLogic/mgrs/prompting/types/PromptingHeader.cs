using System;
using com.ms.vjsharp.cor;
namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingHeader : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int) (1814832139));
        private int hash;
        /// Constants. 
        private static readonly PromptingHeader CONST_DISPLOK = new PromptingHeader(0);
        private static readonly PromptingHeader CONST_DISPLINITMSG = new PromptingHeader(1);
        private readonly int variant;
        private readonly Object value;

        /// Variant constructor. 
        private PromptingHeader(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// Variant constructor. 
        private PromptingHeader(int variant, Object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static PromptingHeader createDisplOk() {
            return CONST_DISPLOK;
        }

        public static PromptingHeader createDisplInitMsg() {
            return CONST_DISPLINITMSG;
        }

        /// <summary>
        /// Each call builds a new instance; compare headers with Equals or eq, never by reference.
        /// </summary>
        public static PromptingHeader createDisplError(PromptErrorMsg value) {
            return new PromptingHeader(2, value);
        }

        public static PromptingHeader mkDisplError(String label, PromptingValidationProblem problem) {
            return createDisplError(PromptErrorMsg.create(label, problem));
        }

        /// Is Variant displOk constructed? 
        public virtual bool isDisplOk() {
            return this.variant == 0;
        }

        /// Is Variant displInitMsg constructed? 
        public virtual bool isDisplInitMsg() {
            return this.variant == 1;
        }

        /// Is Variant displError constructed? 
        public virtual bool isDisplError() {
            return this.variant == 2;
        }

        /// Obtain value for Variant displError. 
        public virtual PromptErrorMsg asDisplError() {
            // Fails unless the variant is displError, so check isDisplError first.
            schema.runtime.err.SchemaException.ensure(isDisplError());
            return ((PromptErrorMsg) this.value);
        }

        /// Branching construct according to Variant; unit/void version, without null variant body. 
        public virtual void match() {
            if ((this.isDisplOk())) {
            }
            else {
                if ((this.isDisplInitMsg())) {
                }
                else {
                    if ((this.isDisplError())) {
                    }
                    else {
                        // Reached only if variant holds a number outside 0..2, which the private
                        // constructors never produce.
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }

        /// Branching construct according to Variant; unit/void version, without null variant body. 
        public virtual void matchUnpack() {
            if ((this.isDisplOk())) {
            }
            else {
                if ((this.isDisplInitMsg())) {
                }
                else {
                    if ((this.isDisplError())) {
                        PromptErrorMsg value;
                        value = this.asDisplError();
                    }
                    else {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }

        /// Used for debugging etc. 
        public override string ToString() {
            String r;
            if (this.isDisplOk()) {
                r = "displOk";
            }
            else {
                if (this.isDisplInitMsg()) {
                    r = "displInitMsg";
                }
                else {
                    if (this.isDisplError()) {
                        r = new java.lang.StringBuffer().append("displError(").append((Object) this.asDisplError()).append(")").ToString();
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            return r;
        }

        /// Primary flavor for toplevel. 
        public virtual bool eq(PromptingHeader obj) {
            if (obj == null) {
                return false;
            }
            else if (((Object)this == (Object)obj)) {
                return true;
            }
            // A variant match alone is not enough; the payloads must also be equal, with null
            // equal only to null.
            if ((this.variant == obj.variant)) {
                if (((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)))) {
                    return true;
                }
            }
            return false;
        }

        /// Alternative 'Equals' function which uses specialized 'eq' function. 
        public override bool Equals(Object obj) {
            bool r;
            if ((((obj == null) || !(obj is PromptingHeader))) || !this.eq(((PromptingHeader) obj))) {
                r = false;
            }
            else {
                r = true;
            }
            return r;
        }

        /// Default hashCode flavor. 
        public override int GetHashCode() {
            int r;
            // First get copy of 'hash' variable, which is meant as an
            // "approximation" if the value, in a multiprocessor environment,
            // is concurrently written by another thread. We intentionally do not
            // use locking here since the worst thing that can happen is a race
            // condition resulting in several computations of the same,
            // not-yet-cached, hash code.
            if ((r = this.hash) == 0) {
                int extend;
                // Per-variant seed: variant 0 gives 1601, 1 gives 1523 and 2 gives 1447, so each
                // variant starts from a different value.
                r = (((this.variant * (this.variant - 79)) + 1601));
                if (this.value != null) {
                    extend = r;
                    // Strings go through the Java string hash so hashing agrees with Java
                    // semantics; any other value uses its object hash.
                    r = (((((this.value is String)) ? (com.ms.vjsharp.lang.StringImpl.hashCode((String) this.value)) : (com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value))) ^ extend));
                }
                else {
                    r ^= TYPE_HASH;
                }
                // A result of 0 would read as "not cached" and be computed again, so it is swapped
                // for TYPE_HASH.
                this.hash = ((r != 0) ? r : TYPE_HASH);
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
