/*
 * Wraps one required LogicDoc, named doc, as a value object. create and setDoc check for null, and
 * setDoc returns a new command. Equals, eq and GetHashCode depend only on doc. The hash is worked
 * out once and cached in a field.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers {
   public class UpdateOutlineCompFromLogicCmd : ImmObject {
      static private int TYPE_HASH = 1693667502;
      private volatile int hash;
      private LogicDoc doc; // not null
      
      /// <summary>
      /// Has no checks of its own. Both create and setDoc verify doc before calling it.
      /// </summary>
      private UpdateOutlineCompFromLogicCmd(LogicDoc doc) {
         this.hash = 0;
         this.doc = doc;
      }
      
      static public UpdateOutlineCompFromLogicCmd create(LogicDoc doc) {
         SchemaException.ensure(doc != null);
         return new UpdateOutlineCompFromLogicCmd(doc);
      }
      
      virtual public LogicDoc getDoc() {
         return this.doc;
      }

      // not null
      virtual public UpdateOutlineCompFromLogicCmd setDoc(LogicDoc doc) {
         SchemaException.ensure(doc != null);
         return new UpdateOutlineCompFromLogicCmd(doc);
      }

      override public bool Equals(Object obj) {
         // A null obj or an object of another class fails the is test, so Equals returns false
         // without calling eq.
         return obj is UpdateOutlineCompFromLogicCmd && eq((UpdateOutlineCompFromLogicCmd) obj);
      }

      virtual public bool eq(UpdateOutlineCompFromLogicCmd obj) {
         if (obj == null) return false;
         if (object.ReferenceEquals(this, obj)) return true;
         return eqDoc(this, obj);
      }
      
      static private bool eqDoc(UpdateOutlineCompFromLogicCmd o1, UpdateOutlineCompFromLogicCmd o2) {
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
            // Uses the same doc constant as UpdateUFCompFromLogicCmd. Because the TYPE_HASH seeds
            // differ, the two classes still give different hashes for the same doc.
            h = h ^ (this.doc.GetHashCode() + 1227374056);
            this.hash = h != 0 ? h : TYPE_HASH;
         }
         return this.hash;
      }

      virtual public object MemberwiseClone()//throws java.lang.CloneNotSupportedException
      {

         ObjectImpl.clone(this);
         // The copy shares doc with this object and carries over whatever value hash held at that
         // moment.
         return base.MemberwiseClone() ;
      }
   }
}
