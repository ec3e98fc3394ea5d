/*
 * Holds an input field value string together with a PromptingDefValConst defaults object as an
 * immutable value whose fields are never null. create and the two setters check their argument and
 * return a fresh instance, and each setter copies the other field across. eq compares the string
 * with string Equals and the defaults with that type's eq. GetHashCode mixes both fields into
 * TYPE_HASH once and caches the result in hash.
 */
using System;
using com.ms.vjsharp.cor;
namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingLangConst : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int) (-1993072681));
        /// <summary>
        /// 0 marks the cache as empty; GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly String inputFieldValue;
        private readonly PromptingDefValConst defaults;

        /// Primary constructor. 
        private PromptingLangConst(String inputFieldValue, PromptingDefValConst defaults) {
            hash = 0;
            this.inputFieldValue = inputFieldValue;
            this.defaults = defaults;
        }

        public static PromptingLangConst create(String inputFieldValue, PromptingDefValConst defaults) {
            // Both checks run before construction, so if either check fails, no instance is
            // created.
            schema.runtime.err.SchemaException.ensure(inputFieldValue != null);
            schema.runtime.err.SchemaException.ensure(defaults != null);
            return new PromptingLangConst(inputFieldValue, defaults);
        }

        public virtual String getInputFieldValue() {
            return this.inputFieldValue;
        }

        public virtual PromptingDefValConst getDefaults() {
            return this.defaults;
        }

        /// <summary>
        /// Each setter checks only the field it replaces; the other field is already non-null
        /// because every instance passes through these checks.
        /// </summary>
        public virtual PromptingLangConst setInputFieldValue(String inputFieldValue) {
            schema.runtime.err.SchemaException.ensure(inputFieldValue != null);
            return new PromptingLangConst(inputFieldValue, this.defaults);
        }

        public virtual PromptingLangConst setDefaults(PromptingDefValConst defaults) {
            schema.runtime.err.SchemaException.ensure(defaults != null);
            return new PromptingLangConst(this.inputFieldValue, defaults);
        }

        /// Alternative 'Equals' function which uses specialized 'eq' function. 
        public override bool Equals(Object obj) {
            bool r;
            if ((((obj == null) || !(obj is PromptingLangConst))) || !this.eq(((PromptingLangConst) obj))) {
                r = false;
            }
            else {
                r = true;
            }
            return r;
        }

        /// Primary flavor for toplevel. 
        public virtual bool eq(PromptingLangConst obj) {
            if (obj == null) {
                return false;
            }
            else if (((Object)this == (Object)obj)) {
                return true;
            }
            // Input field values are compared first, and eqDefaults runs only when they are equal.
            return eqInputFieldValue(this, obj) && eqDefaults(this, obj);
        }

        private static bool eqInputFieldValue(PromptingLangConst o1, PromptingLangConst o2) {
            String v1;
            String v2;
            v1 = o1.getInputFieldValue();
            v2 = o2.getInputFieldValue();
            return
                  (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.Equals(v2))));
        }

        private static bool eqDefaults(PromptingLangConst o1, PromptingLangConst o2) {
            PromptingDefValConst v1;
            PromptingDefValConst v2;
            v1 = o1.getDefaults();
            v2 = o2.getDefaults();
            // Delegates to PromptingDefValConst.eq, so two defaults objects are matched by that
            // type's own comparison.
            return
                  (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
        }

        /// Used for debugging etc. 
        public override string ToString() {
            // The string is appended directly and the defaults through its own ToString, giving
            // "{inputFieldValue=..., defaults=...}".
            java.lang.StringBuffer sb;
            sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("inputFieldValue=");
            sb.append(this.getInputFieldValue());
            sb.append(", ");
            sb.append("defaults=");
            sb.append((Object) this.getDefaults());
            sb.append("}");
            return sb.ToString();
        }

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
                // Starts from TYPE_HASH, XORs in the string's hash plus -1123861327, then XORs in
                // the defaults' hash plus -855103582; both fields are dereferenced without checks,
                // which relies on the non-null rule.
                r ^= ((com.ms.vjsharp.lang.StringImpl.hashCode(this.inputFieldValue) + unchecked((int) (-1123861327))));
                r ^= ((this.defaults.GetHashCode() + unchecked((int) (-855103582))));
                // Storing TYPE_HASH instead of 0 keeps a zero result from looking like an empty
                // cache and being recomputed on each call.
                this.hash = ((r != 0) ? r : TYPE_HASH);
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
// Calls ObjectImpl.clone on this instance, then returns the shallow copy from
// base.MemberwiseClone, which shares both field references with the original.
com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
