/*
 * Holds an immutable ordered list of OrderText elements backed by an ObjectArray, with the same
 * operations as the SortOrder list. add, put and insert reject null elements, and each edit,
 * including remove and move, returns a new SortOrderText built around the array the ObjectArray
 * call produced. Lookups, equality and hashing go straight to the wrapped array.
 */
using System;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.odl.intf.types.query {
   public class SortOrderText : ImmObject {
      
      public static readonly SortOrderText EMPTY = new SortOrderText();


      
      private readonly ObjectArray arr;
      
      private SortOrderText(ObjectArray arr) {
         this.arr = arr;
      }
      
      public SortOrderText() : this(ObjectArray.ZERO) {
      }
      
      /// <summary>
      /// Dereferences its argument without a null check; Equals only calls it after a successful
      /// type test.
      /// </summary>
      public virtual bool eq(SortOrderText obj) {
         return arr.Equals(obj.arr);
      }
      
      public override bool Equals(Object obj) {
         return obj is SortOrderText && eq((SortOrderText)obj);
      }
      
      public virtual int size() {
         return arr.size();
      }
      
      public virtual SortOrderText add(OrderText elem) {
         SchemaException.ensure(elem != null);
         return new SortOrderText(arr.add(elem));
      }
      
      public virtual SortOrderText put(int i, OrderText elem) {
         SchemaException.ensure(elem != null);
         return new SortOrderText(arr.put(i, elem));
      }
      
      public virtual SortOrderText insert(int pos, OrderText elem) {
         SchemaException.ensure(elem != null);
         return new SortOrderText(arr.insert(pos, elem));
      }
      
      public virtual SortOrderText remove(int index) {
         return new SortOrderText(arr.remove(index));
      }
      
      public virtual SortOrderText move(int oldpos, int newpos) {
         return new SortOrderText(arr.move(oldpos, newpos));
      }
      
      public virtual SortOrderText concat(SortOrderText obj) {
         // Builds the result by repeated add, so every element of the argument passes the same
         // null check; concatenating EMPTY returns this instance unchanged.
         SortOrderText result = this;
         for (int i = 0; i < obj.size(); i++) {
            result = result.add(obj.get(i));
         }
         return result;
      }
      
      public virtual OrderText get(int ix) {
         // The cast holds because add, put and insert accept only OrderText values.
         return (OrderText)arr.get(ix);
      }
      
      public virtual int find(OrderText elem) {
         return arr.find(elem);
      }
      
      /// <summary>
      /// Elements are joined with ", " inside brackets, e.g. [p, q]; no separator follows the last
      /// element.
      /// </summary>
      public override String ToString() {
         StringBuffer builder = new StringBuffer();
         builder.append("[");
         for (int i = 0; i < size(); i++) {
            builder.append(get(i));
            if (i < size() - 1) {
               builder.append(", ");
            }
         }
         builder.append("]");
         return builder.ToString();
      }
      
      public override int GetHashCode() {
         return arr.GetHashCode();
      }
      
      public new virtual Object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
