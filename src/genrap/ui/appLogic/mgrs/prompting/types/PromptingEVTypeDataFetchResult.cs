using System;
using com.ms.vjsharp.cor;
namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingEVTypeDataFetchResult : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int) (1452177732));
        private int hash;
        private readonly EVDataFetchResult comboValues;

        /// Primary constructor. 
        private PromptingEVTypeDataFetchResult(EVDataFetchResult comboValues) {
            hash = 0;
            this.comboValues = comboValues;
        }

        public static PromptingEVTypeDataFetchResult create(EVDataFetchResult comboValuesOrNull) {
            return new PromptingEVTypeDataFetchResult(comboValuesOrNull);
        }

        public virtual EVDataFetchResult tryGetComboValues() {
            return this.comboValues;
        }

        /// <summary>
        /// Ignores the current value and builds a fresh instance; with a single field, create()
        /// gives the same result.
        /// </summary>
        public virtual PromptingEVTypeDataFetchResult setComboValues(EVDataFetchResult comboValuesOrNull) {
            return new PromptingEVTypeDataFetchResult(comboValuesOrNull);
        }

        /// Alternative 'Equals' function which uses specialized 'eq' function. 
        public override bool Equals(Object obj) {
            bool r;
            if ((((obj == null) || !(obj is PromptingEVTypeDataFetchResult))) || !this.eq(((PromptingEVTypeDataFetchResult) obj))) {
                r = false;
            }
            else {
                r = true;
            }
            return r;
        }

        /// Primary flavor for toplevel. 
        public virtual bool eq(PromptingEVTypeDataFetchResult obj) {
            if (obj == null) {
                return false;
            }
            else if (((Object)this == (Object)obj)) {
                return true;
            }
            return eqComboValues(this, obj);
        }

        private static bool eqComboValues(PromptingEVTypeDataFetchResult o1, PromptingEVTypeDataFetchResult o2) {
            EVDataFetchResult v1;
            EVDataFetchResult v2;
            v1 = o1.tryGetComboValues();
            v2 = o2.tryGetComboValues();
            // Two nulls are equal, and null never equals a present value; only when both are
            // present does the comparison go to EVDataFetchResult.eq.
            return
                  (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
        }

        /// Used for debugging etc. 
        public override string ToString() {
            java.lang.StringBuffer sb;
            sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("comboValues=");
            sb.append((Object) this.tryGetComboValues());
            sb.append("}");
            return sb.ToString();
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
                r = TYPE_HASH;
                // The null case still mixes in the constant, so a null field and a present field
                // rarely hash the same.
                r ^= ((this.comboValues == null) ? unchecked((int) (-809967360)) : (this.comboValues.GetHashCode() + unchecked((int) (-809967360))));
                // Zero is kept as the "not computed yet" marker, so a result of 0 is replaced by
                // TYPE_HASH; otherwise it would be computed again on every call.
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
