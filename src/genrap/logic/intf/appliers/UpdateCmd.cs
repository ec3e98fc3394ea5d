/*
 * Holds one required ELState as a value object. create checks that the state is not null and then
 * calls the private constructor. setLogic builds a new command and leaves this one unchanged.
 * Equality and the hash depend only on the wrapped state. The hash is computed on the first
 * GetHashCode call and kept in a field.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers {
   public class UpdateCmd : ImmObject {
      static private int TYPE_HASH = 54742929;
      /// <summary>
      /// Cached hash, where 0 means not computed yet. For that reason GetHashCode never stores 0.
      /// </summary>
      private volatile int hash;
      private ELState logic; // not null
      
      /// <summary>
      /// Does no null check of its own. create and setLogic pass logic through
      /// SchemaException.ensure before calling it.
      /// </summary>
      private UpdateCmd(ELState logic) {
         this.hash = 0;
         this.logic = logic;
      }
      
      static public UpdateCmd create(ELState logic) {
         SchemaException.ensure(logic != null);
         return new UpdateCmd(logic);
      }
      
      virtual public ELState getLogic() {
         return this.logic;
      }

      // not null
      virtual public UpdateCmd setLogic(ELState logic) {
         SchemaException.ensure(logic != null);
         return new UpdateCmd(logic);
      }

      override public bool Equals(Object obj) {
         return obj is UpdateCmd && eq((UpdateCmd) obj);
      }

      virtual public bool eq(UpdateCmd obj) {
         if (obj == null) return false;
         if (object.ReferenceEquals(this, obj)) return true;
         return eqLogic(this, obj);
      }
      
      static private bool eqLogic(UpdateCmd o1, UpdateCmd o2) {
         ELState v1 = o1.getLogic();
         ELState v2 = o2.getLogic();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }

      override public String ToString() {
         java.lang.StringBuffer sb  = new java.lang.StringBuffer(); 
         sb.append("{");
         sb.append("logic="); 
         sb.append(getLogic());
         sb.append("}");
         return sb.ToString();
      }
      
      override public int GetHashCode() {
         // Example: if logic hashes to 1602143218, the sum is 0 and h stays 54742929. If h ever
         // comes out 0, TYPE_HASH is stored so the cache test still works.
         if (this.hash == 0) {
            int h = TYPE_HASH;
            h = h ^ (this.logic.GetHashCode() + -1602143218);
            this.hash = h != 0 ? h : TYPE_HASH;
         }
         return this.hash;
      }

      virtual public object MemberwiseClone()//throws java.lang.CloneNotSupportedException
      {

         ObjectImpl.clone(this);
         return base.MemberwiseClone() ;
      }
   }
}
