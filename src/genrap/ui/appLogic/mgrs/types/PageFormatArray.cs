/*
 * Immutable-style list of PageFormat elements built on an ObjectArray. Every edit wraps the result
 * of the matching ObjectArray call in a new PageFormatArray. add, put and insert refuse null
 * elements. EMPTY and the public constructor both start from ObjectArray.ZERO. Equality, hashing,
 * size and find defer to the backing array, and get casts each element back to PageFormat.
 */
#pragma warning disable 108

using System;

namespace genrap.ui.appLogic.mgrs.types {
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class PageFormatArray : schema.runtime.datatypes.ImmObject {
      /// <summary>
      /// Shared empty instance; no method here reassigns arr, so it can be handed out repeatedly.
      /// </summary>
      public static readonly genrap.ui.appLogic.mgrs.types.PageFormatArray EMPTY = new genrap.ui.appLogic.mgrs.types.PageFormatArray();
      private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

      private PageFormatArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
         this.arr=arr;
      }

      public PageFormatArray()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
      }

      virtual public bool eq(genrap.ui.appLogic.mgrs.types.PageFormatArray obj) {
         // Equality is whatever ObjectArray.Equals decides for the two backing arrays.
         return arr.Equals(obj.arr);
      }

      override public bool Equals(Object obj) {
         return  obj is genrap.ui.appLogic.mgrs.types.PageFormatArray && this.eq((genrap.ui.appLogic.mgrs.types.PageFormatArray)obj);
      }

      virtual public int size() {
         return arr.size();
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormatArray add(genrap.ui.appLogic.mgrs.types.PageFormat elem) {
         schema.runtime.err.SchemaException.ensure(elem != null);
         return  new genrap.ui.appLogic.mgrs.types.PageFormatArray(arr.add(elem));
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormatArray put(int i,genrap.ui.appLogic.mgrs.types.PageFormat elem) {
         schema.runtime.err.SchemaException.ensure(elem != null);
         return  new genrap.ui.appLogic.mgrs.types.PageFormatArray(arr.put(i,elem));
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormatArray insert(int pos,genrap.ui.appLogic.mgrs.types.PageFormat elem) {
         schema.runtime.err.SchemaException.ensure(elem != null);
         return  new genrap.ui.appLogic.mgrs.types.PageFormatArray(arr.insert(pos,elem));
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormatArray remove(int index) {
         return  new genrap.ui.appLogic.mgrs.types.PageFormatArray(arr.remove(index));
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormatArray move(int oldpos,int newpos) {
         return  new genrap.ui.appLogic.mgrs.types.PageFormatArray(arr.move(oldpos,newpos));
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormatArray concat(genrap.ui.appLogic.mgrs.types.PageFormatArray obj) {
         genrap.ui.appLogic.mgrs.types.PageFormatArray f1 = this;
         // Appends obj's elements one at a time in index order, so each element passes add's null
         // check and each step makes a new wrapper. For example, [A] concat [B, C] calls add twice
         // and gives [A, B, C]. With an empty obj, the receiver itself is returned.
         for (int i = 0;(i < obj.size());i++)             f1=f1.add(obj.get(i));
         return f1;
      }

      virtual public genrap.ui.appLogic.mgrs.types.PageFormat get(int ix) {
        // The backing array holds plain objects, so each element is cast back to PageFormat on the
        // way out.
        genrap.ui.appLogic.mgrs.types.PageFormat val = (genrap.ui.appLogic.mgrs.types.PageFormat)arr.get(ix);
         return val;
      }

      virtual public int find(genrap.ui.appLogic.mgrs.types.PageFormat elem) {
         return arr.find(elem);
      }

      override public String ToString() {
         java.lang.StringBuffer sb = new java.lang.StringBuffer();
         sb.append("[");
         for (int i = 0;(i < this.size());i++) {
             sb.append(this.get(i));
             // The separator is written only between elements, so two elements print as "[A, B]"
             // with no trailing comma and an empty array prints "[]".
             if (i < this.size() - 1)                sb.append(", ");
         }
         sb.append("]");
         return sb.ToString();
      }

      override public int GetHashCode() {
         // The hash comes from the backing array, which keeps it consistent with eq, since eq also
         // defers to that array.
         return arr.GetHashCode();
      }

      /// <exception cref="java.lang.CloneNotSupportedException"></exception>
      virtual public Object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
