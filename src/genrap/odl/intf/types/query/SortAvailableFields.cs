/*
 * Represents an immutable two-case value: either none, with no payload, or an entity reference
 * wrapping an EntityRef. A private integer tag selects the case and one Object field holds the
 * payload. Instances come only from the factories, so callers test the case with an is method
 * before calling the as accessor, which fails otherwise. Equality compares tag and payload, and
 * the hash is computed lazily and cached in a mutable field.
 */
using System;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.odl.intf.types.query {
   public class SortAvailableFields : ImmObject {
      
      


      /// <summary>
      /// Mixed into the hash of the none case, and also substituted whenever a computed hash comes
      /// out as zero.
      /// </summary>
      private const int TYPE_HASH = -781200060;
      /// <summary>
      /// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
      /// </summary>
      private int hash;
      /// <summary>
      /// Shared instance for the none case, so createNone hands out the same object every time.
      /// </summary>
      private static readonly SortAvailableFields CONST_NONE = new SortAvailableFields(0);
      private readonly int variant;
      private readonly Object value;
      
      
      
      private SortAvailableFields(int variant) {
         hash = 0;
         this.variant = variant;
         value = null;
      }
      
      private SortAvailableFields(int variant, Object value) {
         hash = 0;
         // Ensures a payload-carrying case never holds null, so asEntityRef can cast without a
         // null check.
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }
      
      public static SortAvailableFields createNone() {
         return CONST_NONE;
      }
      
      public static SortAvailableFields createEntityRef(genrap.odl.intf.types.expr.EntityRef value) {
         return new SortAvailableFields(1, value);
      }
      
      public virtual bool isNone() {
         return variant == 0;
      }
      
      public virtual bool isEntityRef() {
         return variant == 1;
      }
      
      public virtual genrap.odl.intf.types.expr.EntityRef asEntityRef() {
         // Throws a SchemaException when this is the none case.
         SchemaException.ensure(isEntityRef());
         return (genrap.odl.intf.types.expr.EntityRef)value;
      }
      
      public virtual void match() {
         if (isNone()) {
            
         } 
         else if (isEntityRef()) {
            
         } 
         else {
            // Only the two tags produced by the factories are handled; any other tag raises the
            // error built from this value.
            throw ocean.common.Err.errM(this);
         }
      }
      
      public virtual void matchUnpack() {
         if (isNone()) {
            
         } 
         else if (isEntityRef()) {
            asEntityRef();
         } 
         else {
            throw ocean.common.Err.errM(this);
         }
      }
      
      public override String ToString() {
         if (isNone()) {
            return "none";
         }
         else if (isEntityRef()) {
            return "entityRef(" + asEntityRef() + ")";
         }
         else {
            throw SchemaException.err();
         }
      }
      
      public virtual bool eq(SortAvailableFields obj) {
         if (obj == null) {
            return false;
         }
         if (this == obj) {
            return true;
         }
         // Compares by value: two entityRef values built separately are equal when their payloads
         // are Equal, and two none values are equal through the tag alone because both payloads
         // are null.
         if (variant == obj.variant && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))) {
            return true;
         }
         return false;
      }
      
      public override bool Equals(Object obj) {
         return obj is SortAvailableFields && eq((SortAvailableFields)obj);
      }
      
      public override int GetHashCode() {
         if (hash == 0) {
            // Example: none gives 0*(0-79)+1601 = 1601, XORed with TYPE_HASH; entityRef gives
            // 1*(1-79)+1601 = 1523, XORed with the payload's hash.
            int result = variant * (variant - 79) + 1601;
            if (value != null) {
               Object o = value;
               result ^= o is System.String ? (((System.String)o).GetHashCode()) : o.GetHashCode();
            }
            else {
               result ^= TYPE_HASH;
            }
            hash = ((result != 0) ? result : TYPE_HASH);
         }
         return hash;
      }
      
      /// <summary>
      /// Exposes the inherited shallow copy publicly; the clone shares the payload and carries over
      /// the cached hash.
      /// </summary>
      public new virtual Object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
