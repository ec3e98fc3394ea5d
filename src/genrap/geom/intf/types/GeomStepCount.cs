/*
 * Tagged value that is either unknown (variant 0, no payload) or known (variant 1, with a boxed
 * int). The unknown case is one shared instance, while each createKnown call builds a new object.
 * Callers test the case with isUnknown or isKnown before reading the number through asKnown.
 * Equality and the cached hash both depend on the tag and the payload.
 */
using System;
using ocean.common;
using schema.runtime.err;
using vjo = com.ms.vjsharp.lang;
using java.lang;
using java.util;

namespace genrap.geom.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomStepCount : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Payload-free constructor, used only for the shared unknown instance.
        /// </summary>
        private GeomStepCount(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        
        /// <summary>
        /// Payload cases must carry a non-null value, so value is null exactly when the variant is
        /// unknown.
        /// </summary>
        private GeomStepCount(int variant, System.Object value) {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        
        /// <summary>
        /// Returns the same instance on every call; eq still compares by tag and payload rather
        /// than relying on identity.
        /// </summary>
        public static GeomStepCount createUnknown() {
            return CONST_UNKNOWN;
        }

        public static GeomStepCount createKnown(int value) {
            return new GeomStepCount(1, new Integer(value));
        }

        
        public virtual bool isUnknown() {
            return variant == 0;
        }

        public virtual bool isKnown() {
            return variant == 1;
        }

        /// <summary>
        /// Fails the ensure check when called on the unknown case; for createKnown(12) it unboxes
        /// and returns 12.
        /// </summary>
        public virtual int asKnown() {
            SchemaException.ensure(isKnown());
            return (int)((Integer)value).intValue();
        }


        /// <summary>
        /// Any variant other than 0 or 1 falls through to Err.errM and throws.
        /// </summary>
        public virtual void match() {
            if (isUnknown()) {
            }
            else if (isKnown()) {
            }
            else throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but also unpacks the known payload through asKnown.
        /// </summary>
        public virtual void matchUnpack() {
            if (isUnknown()) {
            }
            else if (isKnown()) {
                asKnown();
            }
            else throw Err.errM(this);
        }


        public override String ToString() {
            if (isUnknown()) return "unknown";
            if (isKnown()) return new java.lang.StringBuffer().append("known(").append(asKnown()).append(")").ToString();
            throw SchemaException.err();
        }

        /// <summary>
        /// Equal when the tags match and the payloads are both null or equal by Equals, so two
        /// separate createKnown(5) objects compare equal.
        /// </summary>
        public virtual bool eq(GeomStepCount obj) {
            if (obj == null) return false;
            if ((System.Object)this == (System.Object)obj) return true;
            return (variant == obj.variant) && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(System.Object obj) {
            if (obj is GeomStepCount) return eq((GeomStepCount)obj);
            return false;
        }


        private int hash;
        private readonly int variant;
        private readonly System.Object value;

        private static readonly GeomStepCount CONST_UNKNOWN = new GeomStepCount(0);

        private const int TYPE_HASH = -2014539353;

        /// <summary>
        /// The tag term variant*(variant-79)+1601 gives 1601 for unknown and 1523 for known. The
        /// payload hash is XORed in, or TYPE_HASH when there is no payload. A zero result is
        /// replaced by TYPE_HASH so the cache's 0 still means not computed.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    h = h ^ (value is System.String ? vjo.StringImpl.hashCode((System.String)value) : vjo.ObjectImpl.hashCode(value));
                }
                else h = h ^ TYPE_HASH;
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            vjo.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
