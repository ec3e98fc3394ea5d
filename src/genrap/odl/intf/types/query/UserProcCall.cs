/*
 * Represents an immutable call to a user procedure, pairing a name string with a ProcAgrs argument
 * list. create and the two setters reject null before reaching the private constructor, which does
 * no checks itself, so both fields are set on every instance built here. Setters return a new
 * instance that keeps the other field. Equality compares both fields, and the hash is computed
 * once and cached.
 */
using System;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.odl.intf.types.query {
   public class UserProcCall : ImmObject {
      
      


      private const int TYPE_HASH = -1609785377;
      /// <summary>
      /// Zero until GetHashCode first runs.
      /// </summary>
      private int hash;
      private readonly String name;
      private readonly ProcAgrs args;
      
      
      private UserProcCall(String name, ProcAgrs args) {
         hash = 0;
         this.name = name;
         this.args = args;
      }
      
      public static UserProcCall create(String name, ProcAgrs args) {
         SchemaException.ensure(name != null);
         SchemaException.ensure(args != null);
         return new UserProcCall(name, args);
      }
      
      public virtual String getName() {
         return name;
      }
      
      public virtual ProcAgrs getArgs() {
         return args;
      }
      
      public virtual UserProcCall setName(String name) {
         SchemaException.ensure(name != null);
         return new UserProcCall(name, args);
      }
      
      public virtual UserProcCall setArgs(ProcAgrs args) {
         SchemaException.ensure(args != null);
         return new UserProcCall(name, args);
      }
      
      public override bool Equals(Object obj) {
         return obj is UserProcCall && eq((UserProcCall)obj);
      }
      
      public virtual bool eq(UserProcCall obj) {
         if (obj == null) {
            return false;
         }
         if (this == obj) {
            return true;
         }
         // Both fields must match: the name is compared with Equals and the arguments with
         // ProcAgrs.eq.
         if (eqName(this, obj) && eqArgs(this, obj)) {
            return true;
         }
         return false;
      }
      
      private static bool eqName(UserProcCall o1, UserProcCall o2) {
         String a = o1.getName();
         String b = o2.getName();
         if (a == null ? (b == null) : (b != null && a.Equals(b))) {
            return true;
         }
         return false;
      }
      
      private static bool eqArgs(UserProcCall o1, UserProcCall o2) {
         ProcAgrs a = o1.getArgs();
         ProcAgrs b = o2.getArgs();
         if (a == null ? (b == null) : (b != null && a.eq(b))) {
            return true;
         }
         return false;
      }
      
      /// <summary>
      /// Renders as {name=..., args=...} using each field's string form.
      /// </summary>
      public override String ToString() {
         StringBuffer sb = new StringBuffer();
         sb.append("{");
         sb.append("name=");
         sb.append(getName());
         sb.append(", ");
         sb.append("args=");
         sb.append(getArgs());
         sb.append("}");
         return sb.ToString();
      }
      
      public override int GetHashCode() {
         if (hash == 0) {
            int result = TYPE_HASH;
            // Each field's hash gets its own fixed offset before the XOR, so the two fields are
            // not mixed in symmetrically; no null guard is needed because both fields are
            // required.
            result ^= name.GetHashCode() + -605825061;
            result ^= args.GetHashCode() + -606196179;
            // Zero is swapped for TYPE_HASH so a cached value is never mistaken for not computed.
            hash = ((result != 0) ? result : TYPE_HASH);
         }
         return hash;
      }
      
      /// <summary>
      /// Shallow copy: the clone shares name and args and keeps any cached hash.
      /// </summary>
      public new virtual Object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
