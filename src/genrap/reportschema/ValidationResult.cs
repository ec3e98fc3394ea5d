/*
 * Models a validation outcome as a two-case tagged value. The correct case carries no payload and
 * is a single shared instance, and the bad case wraps a non-null ValidationErrors. The integer
 * variant picks the case and value holds the payload or null. Callers test the case with isCorrect
 * or isBad before asBad, which throws on the wrong case. Equality compares the variant and then
 * the payload, and the hash code is computed on first use and cached.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema {
    public class ValidationResult : ImmObject {
        private const System.Int32 TYPE_HASH = 890913302;
        private const int VAR_createCorrect = 0;
        private const int VAR_createBad = 1;
        /// <summary>
        /// A value of 0 means the hash is not yet computed. GetHashCode never stores 0, so once the
        /// hash is set it is not recomputed.
        /// </summary>
        private int hash;
        /// <summary>
        /// A single shared correct instance, so every createCorrect call returns the same
        /// reference.
        /// </summary>
        private static readonly genrap.reportschema.ValidationResult CONST_CORRECT = new genrap.reportschema.ValidationResult(VAR_createCorrect);
        private readonly int variant;
        private readonly object value;
        private ValidationResult(int variant) {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Payload constructor; createBad(null) fails here, so a bad result always has a non-null
        /// value.
        /// </summary>
        private ValidationResult(int variant, object value) {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static genrap.reportschema.ValidationResult createCorrect() {
            return CONST_CORRECT;
        }
        public static genrap.reportschema.ValidationResult createBad(genrap.reportschema.ValidationErrors value) {
            return new genrap.reportschema.ValidationResult(VAR_createBad, value);
        }
        public virtual bool isCorrect() {
            return variant == VAR_createCorrect;
        }
        public virtual bool isBad() {
            return variant == VAR_createBad;
        }
        /// <summary>
        /// Throws through ensure when called on a correct result, so check isBad first.
        /// </summary>
        public virtual genrap.reportschema.ValidationErrors asBad() {
            SchemaException.ensure(this.isBad());
            return (genrap.reportschema.ValidationErrors)value;
        }
        /// <summary>
        /// Only checks that the variant is a known case. The case bodies are empty, and any other
        /// variant throws.
        /// </summary>
        public virtual void match() {
            switch (variant) {
                case VAR_createCorrect:

                    break;
                case VAR_createBad:

                    break;
                default:
                    throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Unlike match, this also reads the bad payload through asBad, which re-checks the
        /// variant.
        /// </summary>
        public virtual void matchUnpack() {
            switch (variant) {
                case VAR_createCorrect:

                    break;
                case VAR_createBad:
                    asBad();
                    break;
                default:
                    throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Prints "correct", or "bad(" followed by the errors list's text and ")", for example
        /// "bad([e1, e2])".
        /// </summary>
        public override string ToString() {
            switch (variant) {
                case VAR_createCorrect:
                    return "correct";
                case VAR_createBad:
                    return "bad(" + asBad() + ")";
                default:
                    throw SchemaException.err();
            }
        }
        public virtual bool eq(genrap.reportschema.ValidationResult obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Both payloads are null for correct. For bad, the comparison goes to
            // ValidationErrors.Equals, which compares the backing arrays.
            return variant == obj.variant
                && (value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }
        public override bool Equals(object obj) {
            return (obj is genrap.reportschema.ValidationResult) && eq((genrap.reportschema.ValidationResult)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Variant seed: 0 gives 0*(0-79)+1601 = 1601, and 1 gives 1*(1-79)+1601 = 1523.
                // The seed is then XORed with the payload's hash, or with TYPE_HASH when there is
                // no payload.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    result ^= (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : value.GetHashCode());
                } else {
                    result ^= TYPE_HASH;
                }
                // A zero result is replaced with TYPE_HASH so that 0 keeps meaning "not computed".
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
    }
}
