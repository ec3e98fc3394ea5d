/*
 * Represents a value that is exactly one of four kinds: a Date from this namespace, a big number
 * kept as a string, a plain string, or a double boxed in java.lang.Double. The variant int records
 * the kind and value holds the payload; each createX factory fixes both, each isX tests the
 * variant, and each asX checks it before casting. ToString, eq and GetHashCode all branch on or
 * mix in the variant, so payloads that look the same under different kinds stay distinct.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.exprformatter.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValueKind : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1237991557;

        private int hash;

        /*final*/
        private readonly int variant;

        /*final*/
        private readonly Object value;

        /// <summary>
        /// Requires a non-null payload, so createDate, createBigNum and createString fail on null,
        /// while createDouble always passes a boxed value.
        /// </summary>
        private ValueKind(int variant, Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ValueKind createDate(Date value) {
            return new ValueKind(0, value);
        }

        public static ValueKind createBigNum(String value) {
            return new ValueKind(1, value);
        }

        public static ValueKind createString(String value) {
            return new ValueKind(2, value);
        }

        public static ValueKind createDouble(double value) {
            return new ValueKind(3, new java.lang.Double(value));
        }

        /// <summary>
        /// Builds the Date through Date.create and wraps it, so the argument order matches that
        /// factory: msec first, year last.
        /// </summary>
        public static ValueKind mkDate(int msec, int sec, int min, int hour, int day, int month, int year) {
            return ValueKind.createDate(Date.create(msec, sec, min, hour, day, month, year));
        }

        public virtual bool isDate() {
            return (variant == 0);
        }

        public virtual Date asDate() {
            schema.runtime.err.SchemaException.ensure(isDate());
            return (Date)value;
        }

        public virtual bool isBigNum() {
            return (variant == 1);
        }

        /// <summary>
        /// Fails unless the variant is 1, so a string-kind value with the same text cannot be read
        /// here.
        /// </summary>
        public virtual String asBigNum() {
            schema.runtime.err.SchemaException.ensure(isBigNum());
            return VerifierFix.genCastToString(value);
        }

        public virtual bool isString() {
            return (variant == 2);
        }

        public virtual String asString() {
            schema.runtime.err.SchemaException.ensure(isString());
            return VerifierFix.genCastToString(value);
        }

        public virtual bool isDouble() {
            return (variant == 3);
        }

        public virtual double asDouble() {
            schema.runtime.err.SchemaException.ensure(isDouble());
            return ((java.lang.Double)value).doubleValue();
        }

        public virtual void match() {
            if (isDate()) {
            } else if (isBigNum()) {
            } else if (isString()) {
            } else if (isDouble()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack() {
            if (isDate()) {
                asDate();
            } else if (isBigNum()) {
                asBigNum();
            } else if (isString()) {
                asString();
            } else if (isDouble()) {
                asDouble();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Tags the payload with its kind, e.g. string(abc) or bigNum(12), and renders a date as
        /// date({msec=0, ...}).
        /// </summary>
        public override String ToString() {
            if (isDate()) {
                return new java.lang.StringBuffer().append("date(").append(asDate().ToString()).append(")").ToString();
            } else if (isBigNum()) {
                return new java.lang.StringBuffer().append("bigNum(").append(asBigNum()).append(")").ToString();
            } else if (isString()) {
                return new java.lang.StringBuffer().append("string(").append(asString()).append(")").ToString();
            } else if (isDouble()) {
                return new java.lang.StringBuffer().append("double(").append(asDouble()).append(")").ToString();
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        
		public virtual bool eq(ValueKind obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Kinds must match before payloads are compared, so bigNum(5) and string(5) are
            // unequal even though both hold the text 5; payloads are compared with their own
            // Equals.
            if (variant == obj.variant) {
                if (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))) {
                    return true;
                }
            }
            return false;
        }

        public override bool Equals(Object obj) {
            return (obj is ValueKind && eq((ValueKind)obj));
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds the hash from the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2
                // gives 1447 and 3 gives 1373, so each kind starts from a different value.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    // Strings hash by content through StringImpl.hashCode; other payloads go
                    // through ObjectImpl.hashCode.
                    h = h ^ (value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value));
                } else {
                    h = h ^ TYPE_HASH;
                }
                // A 0 result becomes TYPE_HASH so the lazy cache is not mistaken for unset.
                hash = (h == 0 ? TYPE_HASH : h);
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
