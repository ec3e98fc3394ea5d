/*
 * Pairs a required text string with a required DensityOption in an immutable value. create and
 * both setters reject null through SchemaException.ensure. Each setter returns a fresh instance
 * with one field replaced and leaves the receiver unchanged. eq compares text by string Equals and
 * value by DensityOption.eq. GetHashCode hashes the same two fields, so equal instances hash
 * alike, and it caches the result in the hash field.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DensityInput : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1038616606;
        /// <summary>
        /// Cached hash where 0 means not yet computed. For that reason GetHashCode never stores 0.
        /// </summary>
        private int hash;

        private readonly String text;
        private readonly genrap.ui.appLogic.mgrs.types.DensityOption value;

        private DensityInput(String text, genrap.ui.appLogic.mgrs.types.DensityOption value) {
            this.text=text;
            this.value=value;
        }

        /// <summary>
        /// Outside entry point for building an instance. A null argument fails an ensure before any
        /// object is constructed.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.DensityInput create(String text,
                                                                        genrap.ui.appLogic.mgrs.types.DensityOption value) {
            schema.runtime.err.SchemaException.ensure(text != null);
            schema.runtime.err.SchemaException.ensure(value != null);
            return new genrap.ui.appLogic.mgrs.types.DensityInput(text, value);
        }

        public virtual String getText() {
            return text;
        }

        public virtual genrap.ui.appLogic.mgrs.types.DensityOption getValue() {
            return value;
        }

        /// <summary>
        /// Returns a copy with the new text and the old value. The copy starts with hash 0 and
        /// computes its own on first use.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.DensityInput setText(String text) {
            schema.runtime.err.SchemaException.ensure(text != null);
            return new genrap.ui.appLogic.mgrs.types.DensityInput(text, value);
        }

        public virtual genrap.ui.appLogic.mgrs.types.DensityInput setValue(genrap.ui.appLogic.mgrs.types.DensityOption value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            return new genrap.ui.appLogic.mgrs.types.DensityInput(text, value);
        }

        public override bool Equals(Object obj) {
            return obj is DensityInput && eq((DensityInput)obj);
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.DensityInput obj) {
            if(obj==null) {
                return false;
            }

            // Same-reference shortcut that skips the field comparisons.
            if(this==obj) {
                return true;
            }

            return eqText(this, obj) && eqValue(this, obj);
        }        

        /// <summary>
        /// Null-tolerant comparison: two nulls are equal, exactly one null is unequal, and
        /// otherwise string Equals decides.
        /// </summary>
        private static bool eqText(genrap.ui.appLogic.mgrs.types.DensityInput o1, genrap.ui.appLogic.mgrs.types.DensityInput o2) {
            String t1 = o1.getText();
            String t2 = o2.getText();
            return t1 == null ? t2 == null : t2 != null && t1.Equals(t2);
        }

        private static bool eqValue(genrap.ui.appLogic.mgrs.types.DensityInput o1, genrap.ui.appLogic.mgrs.types.DensityInput o2) {
            genrap.ui.appLogic.mgrs.types.DensityOption t1 = o1.getValue();
            genrap.ui.appLogic.mgrs.types.DensityOption t2 = o2.getValue();
            return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
        }        

        /// <summary>
        /// For example, text "abc" with DensityOption.createNone() renders as {text=abc,
        /// value=none}.
        /// </summary>
        public override String ToString() {
            return "{" +
                "text=" + getText() + ", " +
                "value=" + getValue() +
                "}";
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash shifted by its own constant. value
        /// cannot be null here, because every construction path passes an ensure on it. A result of
        /// 0 is replaced by TYPE_HASH so that it is not mistaken for the uncomputed marker.
        /// </summary>
        public override int GetHashCode() {
            if ( hash == 0 ) {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
                h ^= value.GetHashCode() + -1593319903;
                hash = h == 0 ? TYPE_HASH : h;
            }            
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            // Shallow copy: the J# clone helper runs first and its result is dropped. The copy
            // then comes from base.MemberwiseClone, sharing the same text and value references and
            // any cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
