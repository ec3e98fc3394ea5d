/*
 * Represents a two-case value: either an int position (variant 0, "before") or a Selection
 * (variant 1). The case tag and a non-null payload are stored together, with the int boxed as a
 * java.lang.Integer. isBefore or isSelection reports the case, and asBefore or asSelection unwraps
 * the payload after checking the tag. Equality and hashing combine the tag with the payload.
 */
using System;
using com.ms.vjsharp.lang;

namespace seeshell.textbox.intf.types
{
    using schema.runtime.err;
  
    using ocean.common;

    public class InFdSel : schema.runtime.datatypes.ImmObject 
    {  
        private readonly int variant;
        private readonly Object value;

        /// <summary>
        /// Rejects a null payload, so createSelection(null) fails here.
        /// </summary>
        private InFdSel(int variant, Object value)
        {
            __ocean__hash = 0;
            SchemaException.ensure((!(value == null)));
            this.variant = variant;
            this.value = value;
        }

        public static InFdSel createBefore(int value)
        {
            return new InFdSel(0, new java.lang.Integer(value));
        }

        public static InFdSel createSelection(Selection value)
        {
            return new InFdSel(1, value);
        }

        /// <summary>
        /// Builds the Selection from first and last, then wraps it as variant 1.
        /// </summary>
        public static InFdSel mkSelection(int first, int last)
        {
            return createSelection(Selection.create(first, last));
        }

        public virtual Boolean isBefore()
        {
            return variant == 0;
        } 

        public virtual int asBefore()
        {
            SchemaException.ensure(isBefore());
            // The ensure above guarantees the payload is the boxed Integer stored by createBefore,
            // so the cast holds.
            return ((java.lang.Integer) value).intValue();
        } 

        public virtual Boolean isSelection()
        {
            return variant == 1;
        } 

        public virtual Selection asSelection()
        {
            SchemaException.ensure(isSelection());
            return (Selection) value;
        } 

        public virtual void match()
        {
            if (isBefore()) 
                return;
            else if (isSelection()) 
                return;
            else 
                throw Err.errM(this);
        } 

        /// <summary>
        /// Calls the matching accessor only for its tag check and cast; the returned values are
        /// discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isBefore()) { 
                asBefore();
            } else if (isSelection()) { 
                asSelection();
            } else { 
                throw Err.errM(this);
            }
        } 

        public override String ToString() {
            if (isBefore()) { 
                // For example, createBefore(3) prints as before(3).
                return "before("+asBefore()+")";
            } else if (isSelection()) { 
                return "selection("+asSelection()+")";
            } else { 
                throw SchemaException.err();
            }
        }

        /* Struct/enum equality means that the variant and value are same. */
        public virtual Boolean eq(InFdSel obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            // The tags must match and the payloads must compare equal through Equals; the boxed
            // Integer from createBefore compares by its int value.
            return 
                (variant == obj.variant) && 
                (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
    
        public override Boolean Equals(Object obj) {
            return obj is InFdSel && eq((InFdSel) obj);
        }
    
        public override int GetHashCode() {
            if (__ocean__hash == 0) {
                // Tag-dependent seed: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
                // 1*(1-79)+1601 = 1523, so the two cases start from different values.
                int sum = variant * (variant - 79) + 1601;
                if (value != null) 
                    sum ^= !(value is System.String)? ObjectImpl.hashCode(value) : StringImpl.hashCode((String) value);
                else 
                    sum ^= TYPE_HASH;
                // Zero marks the cache as empty, so a zero result is swapped for TYPE_HASH to keep
                // it from being recomputed on each call.
                __ocean__hash = sum != 0 ? sum : TYPE_HASH;
            }
            return __ocean__hash;
        }

        private int __ocean__hash;

        private const int TYPE_HASH = -714792841;
    } //InFdSel
} //seeshell.textbox.intf.types
