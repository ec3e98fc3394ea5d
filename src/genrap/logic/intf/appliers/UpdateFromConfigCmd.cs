/*
 * Carries one required FullConfig as a value object. create checks the config and builds the
 * instance. setConfig returns a fresh command instead of editing this one. Equality goes through
 * FullConfig.eq, and the hash is derived from the config's hash and cached.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.config;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers {
   public class UpdateFromConfigCmd : ImmObject {
      static private int TYPE_HASH = -1764836443;
      /// <summary>
      /// Holds 0 until GetHashCode runs. After that it holds a nonzero cached value.
      /// </summary>
      private volatile int hash;
      private FullConfig config; // not null
      
      /// <summary>
      /// Performs no checks itself. Its callers, create and setConfig, pass config through
      /// SchemaException.ensure first.
      /// </summary>
      private UpdateFromConfigCmd(FullConfig config) {
         this.hash = 0;
         this.config = config;
      }
      
      static public UpdateFromConfigCmd create(FullConfig config) {
         SchemaException.ensure(config != null);
         return new UpdateFromConfigCmd(config);
      }
      
      virtual public FullConfig getConfig() {
         return this.config;
      }

      // not null
      virtual public UpdateFromConfigCmd setConfig(FullConfig config) {
         SchemaException.ensure(config != null);
         // The current command keeps its config and its cached hash. Only the returned object
         // carries the new config.
         return new UpdateFromConfigCmd(config);
      }

      override public bool Equals(Object obj) {
         return obj is UpdateFromConfigCmd && eq((UpdateFromConfigCmd) obj);
      }

      virtual public bool eq(UpdateFromConfigCmd obj) {
         if (obj == null) return false;
         if (object.ReferenceEquals(this, obj)) return true;
         // After the null and same-reference shortcuts, only the two configs decide equality.
         return eqConfig(this, obj);
      }
      
      static private bool eqConfig(UpdateFromConfigCmd o1, UpdateFromConfigCmd o2) {
         FullConfig v1 = o1.getConfig();
         FullConfig v2 = o2.getConfig();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }

      override public String ToString() {
         java.lang.StringBuffer sb  = new java.lang.StringBuffer(); 
         sb.append("{");
         sb.append("config="); 
         sb.append(getConfig());
         sb.append("}");
         return sb.ToString();
      }
      
      override public int GetHashCode() {
         if (this.hash == 0) {
            int h = TYPE_HASH;
            // Example: a config hash of -1615711378 makes the sum 0, so h equals TYPE_HASH. A zero
            // h is replaced by TYPE_HASH before storing.
            h = h ^ (this.config.GetHashCode() + 1615711378);
            this.hash = h != 0 ? h : TYPE_HASH;
         }
         return this.hash;
      }

      virtual public object MemberwiseClone()//throws java.lang.CloneNotSupportedException
      {

         ObjectImpl.clone(this);
         // Returns a shallow copy that refers to the same FullConfig and keeps the cached hash.
         return base.MemberwiseClone() ;
      }
   }
}
