/*
 * Represents an immutable optional sort order: either none or a sort case carrying a
 * SortOrderText. An integer tag chooses the case and one Object field holds the payload, which the
 * constructor refuses to leave null for the sort case. Callers check isSort before asSort, and
 * match or matchUnpack walk the same cases in order. Equality compares tag and payload, and the
 * hash is computed once and cached.
 */
using System;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.odl.intf.types.query {
   public class SortOrderOption : ImmObject {
      
      


      private const int TYPE_HASH = -2118835003;
      /// <summary>
      /// Lazily filled hash; zero marks it as not yet computed.
      /// </summary>
      private int hash;
      /// <summary>
      /// Single shared none value returned by every createNone call.
      /// </summary>
      private static readonly SortOrderOption CONST_NONE = new SortOrderOption(0);
      private readonly int variant;
      private readonly Object value;
      
      
      
      private SortOrderOption(int variant) {
         hash = 0;
         this.variant = variant;
         value = null;
      }
      
      private SortOrderOption(int variant, Object value) {
         hash = 0;
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }
      
      public static SortOrderOption createNone() {
         return CONST_NONE;
      }
      
      public static SortOrderOption createSort(SortOrderText value) {
         return new SortOrderOption(1, value);
      }
      
      public virtual bool isNone() {
         return variant == 0;
      }
      
      public virtual bool isSort() {
         return variant == 1;
      }
      
      public virtual SortOrderText asSort() {
         // Fails with a SchemaException for the none case instead of returning a null payload.
         SchemaException.ensure(isSort());
         return (SortOrderText)value;
      }
      
      public virtual void match() {
         if (isNone()) {
            
         } 
         else if (isSort()) {
            
         } 
         else {
            throw ocean.common.Err.errM(this);
         }
      }
      
      public virtual void matchUnpack() {
         if (isNone()) {
            
         } 
         else if (isSort()) {
            // Reads the payload only to run the accessor's case check; the result is discarded.
            asSort();
         } 
         else {
            throw ocean.common.Err.errM(this);
         }
      }
      
      public override String ToString() {
         if (isNone()) {
            return "none";
         }
         else if (isSort()) {
            return "sort(" + asSort() + ")";
         }
         else {
            throw SchemaException.err();
         }
      }
      
      public virtual bool eq(SortOrderOption obj) {
         if (obj == null) {
            return false;
         }
         if (this == obj) {
            return true;
         }
         // A sort value equals another when both tags match and the SortOrderText payloads are
         // Equal; for none both payloads are null, so the tag decides.
         if (variant == obj.variant && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))) {
            return true;
         }
         return false;
      }
      
      public override bool Equals(Object obj) {
         return obj is SortOrderOption && eq((SortOrderOption)obj);
      }
      
      public override int GetHashCode() {
         if (hash == 0) {
            // none hashes as 1601 ^ TYPE_HASH; sort hashes as 1523 ^ the payload hash, since
            // 1*(1-79)+1601 = 1523.
            int result = variant * (variant - 79) + 1601;
            if (value != null) {
               Object o = value;
               result ^= o is System.String ? (((System.String)o).GetHashCode()) : o.GetHashCode();
            }
            else {
               result ^= TYPE_HASH;
            }
            // A zero result is replaced by TYPE_HASH so that the cache check above does not treat
            // it as uncomputed and recompute it on every call.
            hash = ((result != 0) ? result : TYPE_HASH);
         }
         return hash;
      }
      
      public new virtual Object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
