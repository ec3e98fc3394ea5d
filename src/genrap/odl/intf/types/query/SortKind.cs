/*
 * Represents an immutable choice among three sort kinds, lexical, numbers and datetime, each held
 * as one preallocated constant selected by an integer tag. The create methods return those shared
 * instances, while the is methods, match and ToString dispatch on the tag in the same order.
 * Equality and hashing depend only on the tag.
 */
using System;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.odl.intf.types.query {
   public class SortKind : ImmObject {
      
      


      private const int TYPE_HASH = 1726220914;
      /// <summary>
      /// Tags 0, 1 and 2 map to lexical, numbers and datetime; the is methods and ToString test
      /// these same numbers.
      /// </summary>
      private static readonly SortKind CONST_LEXICAL = new SortKind(0);
      private static readonly SortKind CONST_NUMBERS = new SortKind(1);
      private static readonly SortKind CONST_DATETIME = new SortKind(2);
      private readonly int variant;
      
      private SortKind(int variant) {
         this.variant = variant;
      }
      
      public static SortKind createLexical() {
         return CONST_LEXICAL;
      }
      
      public static SortKind createNumbers() {
         return CONST_NUMBERS;
      }
      
      public static SortKind createDatetime() {
         return CONST_DATETIME;
      }
      
      public virtual void match() {
         if (isLexical()) {
            
         } 
         else if (isNumbers()) {
            
         } 
         else if (isDatetime()) {
            
         } 
         else {
            throw ocean.common.Err.errM(this);
         }
      }
      
      public virtual bool isLexical() {
         return variant == 0;
      }
      
      public virtual bool isNumbers() {
         return variant == 1;
      }
      
      public virtual bool isDatetime() {
         return variant == 2;
      }
      
      public override String ToString() {
         if (isLexical()) {
            return "lexical";
         }
         else if (isNumbers()) {
            return "numbers";
         }
         else if (isDatetime()) {
            return "datetime";
         }
         else {
            throw SchemaException.err();
         }
      }
      
      public virtual bool eq(SortKind obj) {
         if (obj == null) {
            return false;
         }
         // Compares tags only, so equality also holds for a cloned instance that is not one of the
         // shared constants.
         return variant == obj.variant;
      }
      
      public override bool Equals(Object obj) {
         return obj is SortKind && eq((SortKind)obj);
      }
      
      public override int GetHashCode() {
         // Addition binds tighter than XOR, so this is (tag*(tag-79)+1601) ^ TYPE_HASH; for
         // numbers the left part is 1*(1-79)+1601 = 1523, and for datetime 2*(2-79)+1601 = 1447.
         return variant * (variant - 79) + 1601 ^ TYPE_HASH;
      }
      
      public new virtual Object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
