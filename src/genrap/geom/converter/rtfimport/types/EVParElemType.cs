/*
 * Represents a two-case tagged value. Variant 0, other, carries nothing and is always the one
 * shared instance. Variant 1, text, carries an int boxed as java.lang.Integer. Callers build
 * values with createOther and createText, test the case with isOther or isText, and read the
 * number with asText, which fails on the wrong case. Equality compares the tag first and then the
 * boxed value, and the hash is cached after it is first computed.
 */
using System;

namespace genrap.geom.converter.rtfimport.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVParElemType : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1509817;
        private int hash;
        /// <summary>
        /// Shared object for the other case; createOther returns this same instance on every call.
        /// </summary>
        private static readonly EVParElemType CONST_OTHER = new EVParElemType(0);
        private readonly int variant;
        private readonly System.Object value;
        private EVParElemType(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        private EVParElemType(int variant, System.Object value) {
            this.hash = 0;
            // Only this constructor carries a value, so every text value holds a non-null boxed
            // int.
            schema.runtime.err.SchemaException.ensure((value != null ? 1 : 0) != 0);
            this.variant = variant;
            this.value = value;
        }
        public static EVParElemType createOther() {
            return CONST_OTHER;
        }
        public static EVParElemType createText(int value) {
            return new EVParElemType(1, new java.lang.Integer(value));
        }
        public virtual bool isOther() {
            return this.variant == 0;
        }
        public virtual bool isText() {
            return this.variant == 1;
        }
        public virtual int asText() {
            // Throws for the other case instead of returning a default; for example,
            // createOther().asText() fails.
            schema.runtime.err.SchemaException.ensure(this.isText());
            return ((java.lang.Integer)this.value).intValue();
        }
        /// <summary>
        /// Succeeds for both variants the factories build and throws through Err.errM for any other
        /// variant.
        /// </summary>
        public virtual void match() {
            if (isOther()) {
                return;
            }
            if (isText()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        public virtual void matchUnpack() {
            if (isOther()) {
                return;
            }
            if (isText()) {
                // Unboxes only to check the case and the cast, and the result is discarded.
                asText();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        public override string ToString() {
            if (isOther()) {
                return "other";
            }
            if (isText()) {
                // For example, createText(12) prints as text(12).
                return new java.lang.StringBuffer().append("text(").append(this.asText()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(EVParElemType obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (this.variant != obj.variant) {
                return false;
            }
            if (this.value == null) {
                return obj.value == null;
            }
            // Two separate createText(5) objects are different references but still compare equal
            // here, because Integer.Equals compares the boxed values.
            return (obj.value != null) && this.value.Equals(obj.value);
        }
        public override bool Equals(System.Object obj) {
            return (obj is EVParElemType) && eq((EVParElemType)obj);
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                // The seed depends on the tag. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
                // gives 1*(1-79)+1601 = 1523.
                int h = ((this.variant * (this.variant-79)) + 1601);
                if (this.value != null) {
                    {
                        System.Object _jvalue = this.value;
                        h ^= ((_jvalue is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)_jvalue) : com.ms.vjsharp.lang.ObjectImpl.hashCode(_jvalue));
                    }
                }
                else {
                    // Only the other case has a null value, so it always hashes to 1601 XOR
                    // TYPE_HASH.
                    h ^= TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH, so the zero marker still means not
                // computed.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
