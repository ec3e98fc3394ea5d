/*
 * Bundles the inputs of an update into one value object. These are an optional ReportSchema plus
 * six required values: server state, ODDL schema, query args, the arg names to update, a data
 * limit and privileges. create checks the six required values with SchemaException.ensure and lets
 * the report schema be null. Each setter returns a new instance that copies the other six fields.
 * Equality compares all seven fields in turn, and GetHashCode mixes all seven into a cached value.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers {
   public class UpdaterData : ImmObject {
      static private int TYPE_HASH = 1110532083;
      /// <summary>
      /// 0 means the hash is not computed yet. GetHashCode fills it in and never stores 0.
      /// </summary>
      private volatile int hash;
      private ReportSchema rs; // in null
      private ServerState serverState; // not null
      private AppODDLSchema oddl; // not null
      private RSQueryArgs args; // not null
      private ArgNamesDict argsToUpdate; // not null
      private DataLimit dataLimit; // not null
      private SchemaPrivileges privileges; // not null
      
      /// <summary>
      /// Takes the fields in declaration order and checks nothing. create and the setters are where
      /// the null rules are enforced.
      /// </summary>
      private UpdaterData(ReportSchema rs, ServerState serverState, AppODDLSchema oddl, RSQueryArgs args, ArgNamesDict argsToUpdate, DataLimit dataLimit, SchemaPrivileges privileges) {
         this.hash = 0;
         this.rs = rs;
         this.serverState = serverState;
         this.oddl = oddl;
         this.args = args;
         this.argsToUpdate = argsToUpdate;
         this.dataLimit = dataLimit;
         this.privileges = privileges;
      }
      
      /// <summary>
      /// rsOrNull is the one argument not passed to ensure. A missing report schema is allowed and
      /// can be read back through tryGetRs.
      /// </summary>
      static public UpdaterData create(ReportSchema rsOrNull, ServerState serverState, AppODDLSchema oddl, RSQueryArgs args, ArgNamesDict argsToUpdate, DataLimit dataLimit, SchemaPrivileges privileges) {
         SchemaException.ensure(serverState != null);
         SchemaException.ensure(oddl != null);
         SchemaException.ensure(args != null);
         SchemaException.ensure(argsToUpdate != null);
         SchemaException.ensure(dataLimit != null);
         SchemaException.ensure(privileges != null);
         return new UpdaterData(rsOrNull, serverState, oddl, args, argsToUpdate, dataLimit, privileges);
      }
      
      /// <summary>
      /// Unlike the other getters, this one can return null, so callers must check the result
      /// before using it.
      /// </summary>
      virtual public ReportSchema tryGetRs() {
         return this.rs;
      }

      // not null
      virtual public ServerState getServerState() {
         return this.serverState;
      }

      // not null
      virtual public AppODDLSchema getOddl() {
         return this.oddl;
      }

      // not null
      virtual public RSQueryArgs getArgs() {
         return this.args;
      }

      // not null
      virtual public ArgNamesDict getArgsToUpdate() {
         return this.argsToUpdate;
      }

      // not null
      virtual public DataLimit getDataLimit() {
         return this.dataLimit;
      }

      // not null
      virtual public SchemaPrivileges getPrivileges() {
         return this.privileges;
      }

      // in null
      virtual public UpdaterData setRs(ReportSchema rsOrNull) {
         // The only setter without a check. It can therefore clear the report schema by passing
         // null.
         return new UpdaterData(rsOrNull, this.serverState, this.oddl, this.args, this.argsToUpdate, this.dataLimit, this.privileges);
      }

      // not null
      virtual public UpdaterData setServerState(ServerState serverState) {
         SchemaException.ensure(serverState != null);
         // Every setter rebuilds the whole object with all seven values. Only its own argument
         // changes, and the new object starts with hash 0.
         return new UpdaterData(this.rs, serverState, this.oddl, this.args, this.argsToUpdate, this.dataLimit, this.privileges);
      }

      // not null
      virtual public UpdaterData setOddl(AppODDLSchema oddl) {
         SchemaException.ensure(oddl != null);
         return new UpdaterData(this.rs, this.serverState, oddl, this.args, this.argsToUpdate, this.dataLimit, this.privileges);
      }

      // not null
      virtual public UpdaterData setArgs(RSQueryArgs args) {
         SchemaException.ensure(args != null);
         return new UpdaterData(this.rs, this.serverState, this.oddl, args, this.argsToUpdate, this.dataLimit, this.privileges);
      }

      // not null
      virtual public UpdaterData setArgsToUpdate(ArgNamesDict argsToUpdate) {
         SchemaException.ensure(argsToUpdate != null);
         return new UpdaterData(this.rs, this.serverState, this.oddl, this.args, argsToUpdate, this.dataLimit, this.privileges);
      }

      // not null
      virtual public UpdaterData setDataLimit(DataLimit dataLimit) {
         SchemaException.ensure(dataLimit != null);
         return new UpdaterData(this.rs, this.serverState, this.oddl, this.args, this.argsToUpdate, dataLimit, this.privileges);
      }

      // not null
      virtual public UpdaterData setPrivileges(SchemaPrivileges privileges) {
         SchemaException.ensure(privileges != null);
         return new UpdaterData(this.rs, this.serverState, this.oddl, this.args, this.argsToUpdate, this.dataLimit, privileges);
      }

      override public bool Equals(Object obj) {
         return obj is UpdaterData && eq((UpdaterData) obj);
      }

      virtual public bool eq(UpdaterData obj) {
         if (obj == null) return false;
         if (object.ReferenceEquals(this, obj)) return true;
         // Fields are compared in declaration order, and the check stops at the first mismatch.
         // For example, two instances whose servers differ never reach the comparison of args.
         return eqRs(this, obj) && eqServerState(this, obj) && eqOddl(this, obj) && eqArgs(this, obj) && eqArgsToUpdate(this, obj) && eqDataLimit(this, obj) && eqPrivileges(this, obj);
      }
      
      static private bool eqRs(UpdaterData o1, UpdaterData o2) {
         ReportSchema v1 = o1.tryGetRs();
         ReportSchema v2 = o2.tryGetRs();
         // Here the null branch matters. Two null report schemas count as equal, while a null one
         // against a set one does not.
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }
      
      static private bool eqServerState(UpdaterData o1, UpdaterData o2) {
         ServerState v1 = o1.getServerState();
         ServerState v2 = o2.getServerState();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }
      
      static private bool eqOddl(UpdaterData o1, UpdaterData o2) {
         AppODDLSchema v1 = o1.getOddl();
         AppODDLSchema v2 = o2.getOddl();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }
      
      static private bool eqArgs(UpdaterData o1, UpdaterData o2) {
         RSQueryArgs v1 = o1.getArgs();
         RSQueryArgs v2 = o2.getArgs();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }
      
      static private bool eqArgsToUpdate(UpdaterData o1, UpdaterData o2) {
         ArgNamesDict v1 = o1.getArgsToUpdate();
         ArgNamesDict v2 = o2.getArgsToUpdate();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }
      
      static private bool eqDataLimit(UpdaterData o1, UpdaterData o2) {
         DataLimit v1 = o1.getDataLimit();
         DataLimit v2 = o2.getDataLimit();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }
      
      static private bool eqPrivileges(UpdaterData o1, UpdaterData o2) {
         SchemaPrivileges v1 = o1.getPrivileges();
         SchemaPrivileges v2 = o2.getPrivileges();
         return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
      }

      override public String ToString() {
         java.lang.StringBuffer sb  = new java.lang.StringBuffer(); 
         sb.append("{");
         sb.append("rs="); 
         // Output has the form "{rs=..., serverState=..., oddl=..., args=..., argsToUpdate=...,
         // dataLimit=..., privileges=...}" in field order.
         sb.append(tryGetRs());
         sb.append(", ");
         sb.append("serverState="); 
         sb.append(getServerState());
         sb.append(", ");
         sb.append("oddl="); 
         sb.append(getOddl());
         sb.append(", ");
         sb.append("args="); 
         sb.append(getArgs());
         sb.append(", ");
         sb.append("argsToUpdate="); 
         sb.append(getArgsToUpdate());
         sb.append(", ");
         sb.append("dataLimit="); 
         sb.append(getDataLimit());
         sb.append(", ");
         sb.append("privileges="); 
         sb.append(getPrivileges());
         sb.append("}");
         return sb.ToString();
      }
      
      override public int GetHashCode() {
         if (this.hash == 0) {
            int h = TYPE_HASH;
            // A null rs contributes the bare constant rather than calling GetHashCode on null.
            // Every instance without a report schema therefore hashes alike on this step.
            h = h ^ (this.rs != null ? this.rs.GetHashCode() + -1345880175 : -1345880175);
            // The six required fields are dereferenced without null checks. create and the setters
            // keep them non-null.
            h = h ^ (this.serverState.GetHashCode() + -1273315394);
            h = h ^ (this.oddl.GetHashCode() + -605792659);
            h = h ^ (this.args.GetHashCode() + -606196179);
            h = h ^ (this.argsToUpdate.GetHashCode() + 385040497);
            h = h ^ (this.dataLimit.GetHashCode() + 382474977);
            h = h ^ (this.privileges.GetHashCode() + 546111794);
            // After all seven XOR steps, a result of 0 is replaced by TYPE_HASH. This keeps 0
            // reserved for "not computed".
            this.hash = h != 0 ? h : TYPE_HASH;
         }
         return this.hash;
      }

      virtual public object MemberwiseClone()//throws java.lang.CloneNotSupportedException
      {

         ObjectImpl.clone(this);
         // The shallow copy shares all seven field references with this object and copies the
         // cached hash.
         return base.MemberwiseClone() ;
      }
   }
}
