/*
 * Wraps one required LogicDoc as a value object. create and setLogic both check for null, and
 * setLogic returns a new instance rather than changing this one. Equals, eq and GetHashCode look
 * only at the wrapped document, and the hash is cached after its first computation.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers {
   public class UpdateCondSelCmd : ImmObject {
      static private int TYPE_HASH = 593994251;
      private volatile int hash;
      private LogicDoc logic; // not null
      
      /// <summary>
      /// Only create and setLogic call this, and each one checks logic first.
      /// </summary>
      private UpdateCondSelCmd(LogicDoc logic) {
         this.hash = 0;
         this.logic = logic;
      }
      
      static public UpdateCondSelCmd create(LogicDoc logic) {
         SchemaException.ensure(logic != null);
         return new UpdateCondSelCmd(logic);
      }
      
      virtual public LogicDoc getLogic() {
         return this.logic;
      }

      // not null
      virtual public UpdateCondSelCmd setLogic(LogicDoc logic) {
         SchemaException.ensure(logic != null);
         return new UpdateCondSelCmd(logic);
      }

      override public bool Equals(Object obj) {
         return obj is UpdateCondSelCmd && eq((UpdateCondSelCmd) obj);
      }

      /// <summary>
      /// A null argument gives false and the same reference gives true, both before LogicDoc.eq is
      /// reached.
      /// </summary>
      virtual public bool eq(UpdateCondSelCmd obj) {
         if (obj == null) return false;
         if (object.ReferenceEquals(this, obj)) return true;
         return eqLogic(this, obj);
      }
      
      static private bool eqLogic(UpdateCondSelCmd o1, UpdateCondSelCmd o2) {
         LogicDoc v1 = o1.getLogic();
         LogicDoc v2 = o2.getLogic();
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
         if (this.hash == 0) {
            int h = TYPE_HASH;
            // The sum can overflow int. In C#'s default unchecked context it wraps instead of
            // throwing. A result of 0 is swapped for TYPE_HASH so that the 0 in hash keeps meaning
            // "not computed".
            h = h ^ (this.logic.GetHashCode() + -1602143218);
            this.hash = h != 0 ? h : TYPE_HASH;
         }
         return this.hash;
      }

      virtual public object MemberwiseClone()//throws java.lang.CloneNotSupportedException
      {

         ObjectImpl.clone(this);
         // Returns the shallow copy from base.MemberwiseClone. The copy shares the same LogicDoc
         // reference and carries the cached hash value along.
         return base.MemberwiseClone() ;
      }
   }
}
