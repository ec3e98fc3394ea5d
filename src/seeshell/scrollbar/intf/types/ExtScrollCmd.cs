/*
 * Represents a value with two cases: an offset that holds an int, or none that holds nothing. The
 * case is kept as a variant number, 0 for offset and 1 for none, and the offset is stored boxed in
 * the value field. Callers test with isOffset or isNone before calling asOffset, and every none is
 * the one shared instance.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace seeshell.scrollbar.intf.types {
    public class ExtScrollCmd: ImmObject {
        private const int  TYPE_HASH = unchecked(531976748);
        private int hash;

        /// <summary>
        /// 0 for offset and 1 for none; it drives every test, the string form and the hash.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// A boxed int for offset, and null for none.
        /// </summary>
        private readonly Object value;
        private ExtScrollCmd(int variant):
            base() {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Refuses a null value, so an offset always carries its number.
        /// </summary>
        private ExtScrollCmd(int variant, Object value): base() {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static ExtScrollCmd createOffset(int value) {
            return new ExtScrollCmd(0, new java.lang.Integer(value));
        }
        /// <summary>
        /// Shared single instance: since none has no payload, every createNone call returns this
        /// same object.
        /// </summary>
        private static readonly ExtScrollCmd CONST_NONE = new ExtScrollCmd(1);
        public static ExtScrollCmd createNone() {
            return CONST_NONE;
        }
        public virtual bool isOffset() {
            return variant == 0;
        }
        /// <summary>
        /// Fails through SchemaException.ensure when called on none, before the cast is reached.
        /// </summary>
        public virtual int asOffset() {
            SchemaException.ensure(isOffset());
            return ((java.lang.Integer) value).intValue();
        }
        public virtual bool isNone() {
            return variant == 1;
        }
        public virtual void match() {
            if (isOffset()) {
                
            } else if (isNone()) {
                
            } else {
                throw ocean.common.Err.errM(this);
            }
            
        }
        public virtual void matchUnpack() {
            if (isOffset()) {
                asOffset();
            } else if (isNone()) {
                
            } else {
                throw ocean.common.Err.errM(this);
            }
            
        }
        /// <summary>
        /// Gives offset(n), for example offset(-3) for createOffset(-3), or the word none.
        /// </summary>
        public override String ToString() {
            if (isOffset()) {
                return new StringBuilder().Append("offset(").Append(asOffset()).Append(")").ToString();
            } else if (isNone()) {
                return "none";
            } else {
                throw SchemaException.err();
            }
            
        }
        /// <summary>
        /// Different variants are never equal. Within a variant the boxed values are compared with
        /// Equals, and two nones, both holding null, are equal.
        /// </summary>
        public virtual bool eq(ExtScrollCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (variant != obj.variant) {
                return false;
            }
            return (value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value));
        }
        public override bool Equals(Object obj) {
            return (obj is ExtScrollCmd) && eq((ExtScrollCmd) obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed comes from the variant: offset gives 0*(0-79)+1601 = 1601, and none
                // gives 1*(1-79)+1601 = 1523.
                int theHash = variant * (variant - 79) + 1601;
                // An offset XORs in the hash of its boxed Integer; none has no value and XORs in
                // TYPE_HASH instead.
                theHash ^= (value != null)? ((value is String)? com.ms.vjsharp.lang.StringImpl.hashCode((String) value): com.ms.vjsharp.lang.ObjectImpl.hashCode(value)): TYPE_HASH;
                // A zero result is stored as TYPE_HASH so the cache test above still works.
                hash = (theHash != 0)? theHash: TYPE_HASH;
            }
            return hash;
        }

    }
}
