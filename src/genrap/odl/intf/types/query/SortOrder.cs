/*
 * Holds an immutable ordered list of OrderExpr elements on top of an ObjectArray. Each editing
 * method checks its argument where needed and returns a new SortOrder around the array produced by
 * the matching ObjectArray operation. Equality, hashing and index lookups all delegate to the
 * wrapped array.
 */
using System;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.odl.intf.types.query {
   public class SortOrder : ImmObject {
      
      /// <summary>
      /// Shared empty list; the public constructor builds an equal one from the same
      /// ObjectArray.ZERO.
      /// </summary>
      public static readonly SortOrder EMPTY = new SortOrder();


      
      private readonly ObjectArray arr;
      
      private SortOrder(ObjectArray arr) {
         this.arr = arr;
      }
      
      public SortOrder() : this(ObjectArray.ZERO) {
      }
      
      /// <summary>
      /// Has no null check, so it must be given a non-null SortOrder; Equals filters out null
      /// through its type test before calling it.
      /// </summary>
      public virtual bool eq(SortOrder obj) {
         return arr.Equals(obj.arr);
      }
      
      public override bool Equals(Object obj) {
         return obj is SortOrder && eq((SortOrder)obj);
      }
      
      public virtual int size() {
         return arr.size();
      }
      
      public virtual SortOrder add(OrderExpr elem) {
         // Null elements are rejected here and in put and insert, so get can cast what it reads
         // back to OrderExpr.
         SchemaException.ensure(elem != null);
         return new SortOrder(arr.add(elem));
      }
      
      public virtual SortOrder put(int i, OrderExpr elem) {
         SchemaException.ensure(elem != null);
         return new SortOrder(arr.put(i, elem));
      }
      
      public virtual SortOrder insert(int pos, OrderExpr elem) {
         SchemaException.ensure(elem != null);
         return new SortOrder(arr.insert(pos, elem));
      }
      
      public virtual SortOrder remove(int index) {
         return new SortOrder(arr.remove(index));
      }
      
      public virtual SortOrder move(int oldpos, int newpos) {
         return new SortOrder(arr.move(oldpos, newpos));
      }
      
      public virtual SortOrder concat(SortOrder obj) {
         // Appends the other list one element at a time: [a].concat([b, c]) adds b, then c, giving
         // [a, b, c]. An empty argument returns this same instance.
         SortOrder result = this;
         for (int i = 0; i < obj.size(); i++) {
            result = result.add(obj.get(i));
         }
         return result;
      }
      
      public virtual OrderExpr get(int ix) {
         return (OrderExpr)arr.get(ix);
      }
      
      public virtual int find(OrderExpr elem) {
         return arr.find(elem);
      }
      
      /// <summary>
      /// Produces a bracketed, comma-separated list such as [x, y]; an empty list prints as [].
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
