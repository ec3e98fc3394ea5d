/*
 * Holds one required LogicDoc, named doc, as a value object. create checks it for null, and setDoc
 * builds a new command rather than changing this one. Equality is decided by LogicDoc.eq alone.
 * The hash is computed from doc on the first call and cached.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers {
   public class UpdateUFCompFromLogicCmd : ImmObject {
      static private int TYPE_HASH = 1454879951;
      private volatile int hash;
      private LogicDoc doc; // not null
      
      /// <summary>
      /// Only create and setDoc reach this constructor, and each one ensures doc is not null
      /// beforehand.
      /// </summary>
      private UpdateUFCompFromLogicCmd(LogicDoc doc) {
         this.hash = 0;
         this.doc = doc;
      }
      
      static public UpdateUFCompFromLogicCmd create(LogicDoc doc) {
         SchemaException.ensure(doc != null);
         return new UpdateUFCompFromLogicCmd(doc);
      }
      
      virtual public LogicDoc getDoc() {
         return this.doc;
      }

      // not null
      virtual public UpdateUFCompFromLogicCmd setDoc(LogicDoc doc) {
         SchemaException.ensure(doc != null);
         return new UpdateUFCompFromLogicCmd(doc);
      }

      override public bool Equals(Object obj) {
         return obj is UpdateUFCompFromLogicCmd && eq((UpdateUFCompFromLogicCmd) obj);
      }

      /// <summary>
      /// Returns false on null and true on the same reference. Otherwise the result comes from
      /// eqDoc.
      /// </summary>
      virtual public bool eq(UpdateUFCompFromLogicCmd obj) {
         if (obj == null) return false;
         if (object.ReferenceEquals(this, obj)) return true;
         return eqDoc(this, obj);
      }
      
      static private bool eqDoc(UpdateUFCompFromLogicCmd o1, UpdateUFCompFromLogicCmd o2) {
         LogicDoc v1 = o1.getDoc();
         LogicDoc v2 = o2.getDoc();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }

      override public String ToString() {
         java.lang.StringBuffer sb  = new java.lang.StringBuffer(); 
         sb.append("{");
         sb.append("doc="); 
         sb.append(getDoc());
         sb.append("}");
         return sb.ToString();
      }
      
      override public int GetHashCode() {
         if (this.hash == 0) {
            int h = TYPE_HASH;
            // Example: if doc hashes to -1227374056, the sum is 0 and h remains 1454879951. A
            // result of exactly 0 is stored as TYPE_HASH.
            h = h ^ (this.doc.GetHashCode() + 1227374056);
            this.hash = h != 0 ? h : TYPE_HASH;
         }
         return this.hash;
      }

      virtual public object MemberwiseClone()//throws java.lang.CloneNotSupportedException
      {

         ObjectImpl.clone(this);
         // Hands back the base shallow copy, which refers to the same doc and copies the cached
         // hash.
         return base.MemberwiseClone() ;
      }
   }
}
