/*
 * Holds an immutable set of server connection settings: address, database, user and password, all
 * as strings. create and each setter require non-null values, and every setter returns a new
 * CommonServer that copies the other three fields unchanged. Equality checks the four fields in
 * turn through small static helpers, ToString lists them in declaration order, and the hash mixes
 * all four and is cached after the first call.
 */
using System;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace genrap.odl.intf.types.server {
   public class CommonServer : ImmObject {
      
      


      private const int TYPE_HASH = 268909870;
      /// <summary>
      /// Cached result of GetHashCode; zero means it has not been computed yet.
      /// </summary>
      private int hash;
      private readonly String address;
      private readonly String database;
      private readonly String user;
      private readonly String password;
      
      
      /// <summary>
      /// Performs no checks; the callers inside the class validate each argument first.
      /// </summary>
      private CommonServer(String address, String database, String user, String password) {
         hash = 0;
         this.address = address;
         this.database = database;
         this.user = user;
         this.password = password;
      }
      
      public static CommonServer create(String address, String database, String user, String password) {
         SchemaException.ensure(address != null);
         SchemaException.ensure(database != null);
         SchemaException.ensure(user != null);
         SchemaException.ensure(password != null);
         // Any null argument makes SchemaException.ensure throw, so no instance is created.
         return new CommonServer(address, database, user, password);
      }
      
      public virtual String getAddress() {
         return address;
      }
      
      public virtual String getDatabase() {
         return database;
      }
      
      public virtual String getUser() {
         return user;
      }
      
      public virtual String getPassword() {
         return password;
      }
      
      public virtual CommonServer setAddress(String address) {
         SchemaException.ensure(address != null);
         // Builds a fresh instance rather than changing this one, because the fields are readonly;
         // only the address differs from the receiver.
         return new CommonServer(address, database, user, password);
      }
      
      public virtual CommonServer setDatabase(String database) {
         SchemaException.ensure(database != null);
         return new CommonServer(address, database, user, password);
      }
      
      public virtual CommonServer setUser(String user) {
         SchemaException.ensure(user != null);
         return new CommonServer(address, database, user, password);
      }
      
      public virtual CommonServer setPassword(String password) {
         SchemaException.ensure(password != null);
         return new CommonServer(address, database, user, password);
      }
      
      public override bool Equals(Object obj) {
         return obj is CommonServer && eq((CommonServer)obj);
      }
      
      public virtual bool eq(CommonServer obj) {
         if (obj == null) {
            return false;
         }
         if (this == obj) {
            return true;
         }
         // Short-circuits in field order, so the first differing field ends the comparison; all
         // four must be equal for true.
         if (eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj) && eqPassword(this, obj)) {
            return true;
         }
         return false;
      }
      
      private static bool eqAddress(CommonServer o1, CommonServer o2) {
         String a = o1.getAddress();
         String b = o2.getAddress();
         // Null-aware comparison: two nulls count as equal, and a null against a value does not.
         if (a == null ? (b == null) : (b != null && a.Equals(b))) {
            return true;
         }
         return false;
      }
      
      private static bool eqDatabase(CommonServer o1, CommonServer o2) {
         String a = o1.getDatabase();
         String b = o2.getDatabase();
         if (a == null ? (b == null) : (b != null && a.Equals(b))) {
            return true;
         }
         return false;
      }
      
      private static bool eqUser(CommonServer o1, CommonServer o2) {
         String a = o1.getUser();
         String b = o2.getUser();
         if (a == null ? (b == null) : (b != null && a.Equals(b))) {
            return true;
         }
         return false;
      }
      
      private static bool eqPassword(CommonServer o1, CommonServer o2) {
         String a = o1.getPassword();
         String b = o2.getPassword();
         if (a == null ? (b == null) : (b != null && a.Equals(b))) {
            return true;
         }
         return false;
      }
      
      /// <summary>
      /// Lists all four fields inside braces as name=value pairs separated by commas.
      /// </summary>
      public override String ToString() {
         StringBuffer sb = new StringBuffer();
         sb.append("{");
         sb.append("address=");
         sb.append(getAddress());
         sb.append(", ");
         sb.append("database=");
         sb.append(getDatabase());
         sb.append(", ");
         sb.append("user=");
         sb.append(getUser());
         sb.append(", ");
         sb.append("password=");
         sb.append(getPassword());
         sb.append("}");
         return sb.ToString();
      }
      
      public override int GetHashCode() {
         if (hash == 0) {
            int result = TYPE_HASH;
            // Each field's hash is shifted by its own constant before being XORed into the running
            // value, so the same string in two different fields gives two different terms that do
            // not cancel out.
            result ^= address.GetHashCode() + 743603364;
            result ^= database.GetHashCode() + 290080459;
            result ^= user.GetHashCode() + -605599461;
            result ^= password.GetHashCode() + -282398741;
            // Zero would be indistinguishable from the uncomputed state, so it is replaced with
            // TYPE_HASH.
            hash = ((result != 0) ? result : TYPE_HASH);
         }
         return hash;
      }
      
      /// <summary>
      /// Shallow copy that keeps the same strings and the cached hash.
      /// </summary>
      public new virtual Object MemberwiseClone() {
         return base.MemberwiseClone();
      }
   }
}
