/*
 * Pairs an EntityAttrRef with a new name string, and both values are required. create checks both
 * for null. Each setter checks only its own argument and copies the other field into a new
 * instance. Equality needs both fields to match. The hash mixes both fields into TYPE_HASH and is
 * cached on first use.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers {
   public class UpdateFolderForUFExprCmd : ImmObject {
      static private int TYPE_HASH = 126460130;
      private volatile int hash;
      /// <summary>
      /// Set only through the constructor. Changing it means calling setExprRef, which returns a
      /// new object.
      /// </summary>
      private EntityAttrRef exprRef; // not null
      private String newName; // not null
      
      /// <summary>
      /// Has no null checks. create and both setters run SchemaException.ensure on their arguments
      /// before calling it.
      /// </summary>
      private UpdateFolderForUFExprCmd(EntityAttrRef exprRef, String newName) {
         this.hash = 0;
         this.exprRef = exprRef;
         this.newName = newName;
      }
      
      static public UpdateFolderForUFExprCmd create(EntityAttrRef exprRef, String newName) {
         SchemaException.ensure(exprRef != null);
         SchemaException.ensure(newName != null);
         return new UpdateFolderForUFExprCmd(exprRef, newName);
      }
      
      virtual public EntityAttrRef getExprRef() {
         return this.exprRef;
      }

      // not null
      virtual public UpdateFolderForUFExprCmd setExprRef(EntityAttrRef exprRef) {
         SchemaException.ensure(exprRef != null);
         // Keeps this instance's newName, so only exprRef changes in the returned copy.
         return new UpdateFolderForUFExprCmd(exprRef, this.newName);
      }
      
      virtual public String getNewName() {
         return this.newName;
      }

      // not null
      virtual public UpdateFolderForUFExprCmd setNewName(String newName) {
         SchemaException.ensure(newName != null);
         return new UpdateFolderForUFExprCmd(this.exprRef, newName);
      }

      override public bool Equals(Object obj) {
         return obj is UpdateFolderForUFExprCmd && eq((UpdateFolderForUFExprCmd) obj);
      }

      virtual public bool eq(UpdateFolderForUFExprCmd obj) {
         if (obj == null) return false;
         if (object.ReferenceEquals(this, obj)) return true;
         // Compares exprRef first and stops there if it differs. The names are compared only after
         // that.
         return eqExprRef(this, obj) && eqNewName(this, obj);
      }
      
      static private bool eqExprRef(UpdateFolderForUFExprCmd o1, UpdateFolderForUFExprCmd o2) {
         EntityAttrRef v1 = o1.getExprRef();
         EntityAttrRef v2 = o2.getExprRef();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }
      
      static private bool eqNewName(UpdateFolderForUFExprCmd o1, UpdateFolderForUFExprCmd o2) {
         String v1 = o1.getNewName();
         String v2 = o2.getNewName();
         // Names are compared through StringImpl.equals, not with the == operator.
         return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, v2);
      }

      override public String ToString() {
         java.lang.StringBuffer sb  = new java.lang.StringBuffer(); 
         sb.append("{");
         sb.append("exprRef="); 
         sb.append(getExprRef());
         sb.append(", ");
         sb.append("newName="); 
         sb.append(getNewName());
         sb.append("}");
         // Produces "{exprRef=..., newName=...}" with each value in the form its own append gives.
         return sb.ToString();
      }
      
      override public int GetHashCode() {
         if (this.hash == 0) {
            int h = TYPE_HASH;
            h = h ^ (this.exprRef.GetHashCode() + 582297358);
            // Each field adds its own constant before being XORed into h. If the final h is 0,
            // TYPE_HASH is stored instead so the cache check keeps working.
            h = h ^ (StringImpl.hashCode(this.newName) + -558651141);
            this.hash = h != 0 ? h : TYPE_HASH;
         }
         return this.hash;
      }

      virtual public object MemberwiseClone()//throws java.lang.CloneNotSupportedException
      {

         ObjectImpl.clone(this);
         // The clone shares exprRef and newName with this object and copies the cached hash.
         return base.MemberwiseClone() ;
      }
   }
}
