/*
 * Immutable settings value holding a boolean flag and a required server. The constructor is
 * private, so instances come from create, from the setters or from cloning. Each setter checks its
 * argument and returns a new object with one field replaced, leaving the receiver as it was. eq
 * compares the flag directly and the server through its own eq. GetHashCode mixes both fields and
 * caches the result in hash after the first call.
 */
#pragma warning disable 108

using System;

namespace genrap.ui.appLogic.mgrs.types {
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class OuterSettings : schema.runtime.datatypes.ImmObject {
      private const int TYPE_HASH = 1460716958;
      /// <summary>
      /// Cached hash code, where zero means not yet computed; this is why GetHashCode never stores
      /// zero here.
      /// </summary>
      private int hash;
      private readonly bool emptyODDL;
      private readonly genrap.odl.intf.types.server.Server server;

      private OuterSettings(bool emptyODDL,genrap.odl.intf.types.server.Server server) {
         this.hash = 0;
         this.emptyODDL = emptyODDL;
         this.server = server;
      }

      public static  genrap.ui.appLogic.mgrs.types.OuterSettings create(bool emptyODDL,genrap.odl.intf.types.server.Server server) {
         schema.runtime.err.SchemaException.ensure(true);
         // A null server is rejected here and in setServer, so every instance has a non-null
         // server, which GetHashCode relies on when it calls server.GetHashCode without a check.
         schema.runtime.err.SchemaException.ensure(server != null);
         return  new genrap.ui.appLogic.mgrs.types.OuterSettings(emptyODDL,server);
      }

      virtual public bool getEmptyODDL() {
         return this.emptyODDL;
      }

      virtual public genrap.odl.intf.types.server.Server getServer() {
         return this.server;
      }

      virtual public genrap.ui.appLogic.mgrs.types.OuterSettings setEmptyODDL(bool emptyODDL) {
         schema.runtime.err.SchemaException.ensure(true);
         // Only the flag changes and the server is carried over; callers must use the returned
         // object, since the receiver keeps its old value.
         return  new genrap.ui.appLogic.mgrs.types.OuterSettings(emptyODDL,this.server);
      }

      virtual public genrap.ui.appLogic.mgrs.types.OuterSettings setServer(genrap.odl.intf.types.server.Server server) {
         schema.runtime.err.SchemaException.ensure(server != null);
         return  new genrap.ui.appLogic.mgrs.types.OuterSettings(this.emptyODDL,server);
      }

      override public bool Equals(Object obj) {
         return  obj is genrap.ui.appLogic.mgrs.types.OuterSettings && this.eq((genrap.ui.appLogic.mgrs.types.OuterSettings)obj);
      }

      virtual public bool eq(genrap.ui.appLogic.mgrs.types.OuterSettings obj) {
         // Reference identity short-circuits the field checks, and a null argument yields false
         // rather than an exception.
         return obj != null && (this == obj || eqEmptyODDL(this,obj) && eqServer(this,obj));
      }

      private static bool eqEmptyODDL(genrap.ui.appLogic.mgrs.types.OuterSettings o1,genrap.ui.appLogic.mgrs.types.OuterSettings o2) {
         bool f1 = o1.getEmptyODDL();
         bool f2 = o2.getEmptyODDL();
         return f1 == f2;
      }

      private static bool eqServer(genrap.ui.appLogic.mgrs.types.OuterSettings o1,genrap.ui.appLogic.mgrs.types.OuterSettings o2) {
         genrap.odl.intf.types.server.Server f1 = o1.getServer();
         genrap.odl.intf.types.server.Server f2 = o2.getServer();
         // Null-aware comparison: two null servers count as equal and one null does not; otherwise
         // the server's eq decides.
         return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
      }

      override public String ToString() {
         java.lang.StringBuffer sb = new java.lang.StringBuffer();
         sb.append("{");
         sb.append("emptyODDL=");
         sb.append(this.getEmptyODDL());
         sb.append(", ");
         sb.append("server=");
         sb.append(this.getServer());
         sb.append("}");
         return sb.ToString();
      }

      override public int GetHashCode() {
         // Lazy computation: the first call fills hash and later calls return it, which stays
         // valid because every field it reads is readonly.
         if (this.hash == 0) {
            int tmp = TYPE_HASH;
            tmp = tmp ^ (this.emptyODDL ? -656442214 : 656442213);
            tmp = tmp ^ (this.server.GetHashCode() + 2064677011);
            // If the XOR result happens to be zero, TYPE_HASH is stored instead, so the cache
            // never looks uncomputed after it has been filled.
            this.hash = tmp != 0 ? tmp : TYPE_HASH;
         }
         return this.hash;
      }

      /// <exception cref="java.lang.CloneNotSupportedException"></exception>
      virtual public Object MemberwiseClone() {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
