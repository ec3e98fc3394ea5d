/*
 * Defines an immutable record of a Server address, a connection id, a resource id and a query
 * string, used as the payload of WorkerCmdKind's proc variant. The private constructor does no
 * checks. create and each setter require a non-null address and query, while the ids may be any
 * int. Equality compares all four fields: the address with Server.eq, the query by string content
 * and the ids by value. The hash mixes all four fields and is cached after the first call.
 */
namespace genrap.ui.host.@base.sqldriver.types {
  using System;
  using java.lang;
  using schema.runtime.err;
  
  
  ///<summary>Type definition for struct WorkerProcCmd</summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WorkerProcCmd : schema.runtime.datatypes.ImmObject {
    
    private const int TYPE_HASH = -551368570;
    
    /// <summary>
    /// Cache for GetHashCode, where 0 marks "not computed". GetHashCode never stores 0.
    /// </summary>
    private int hash = 0;
    
    // Declared fields and their types.
    private readonly genrap.odl.intf.types.server.Server address;
    
    private readonly int connectionId;
    
    private readonly int resourceId;
    
    private readonly string query;
    
    // Use factory to create.
    private WorkerProcCmd(genrap.odl.intf.types.server.Server address, int connectionId, int resourceId, string query) {
      this.address = address;
      this.connectionId = connectionId;
      this.resourceId = resourceId;
      this.query = query;
    }
    
    ///<summary>Factory that creates and validates constained values.</summary>
    public static WorkerProcCmd create(genrap.odl.intf.types.server.Server address, int connectionId, int resourceId, string query) {
      // Both references must be non-null, because GetHashCode calls address.GetHashCode and hashes
      // the query. An empty query is allowed.
      SchemaException.ensure(address != null);
      // Neither id has a constraint, so these checks always pass.
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(query != null);
      
      return new WorkerProcCmd(address, connectionId, resourceId, query);
    }
    
    // Accessors for declared fields.
    public virtual genrap.odl.intf.types.server.Server getAddress() {
      return this.address;
    }
    
    public virtual int getConnectionId() {
      return this.connectionId;
    }
    
    public virtual int getResourceId() {
      return this.resourceId;
    }
    
    public virtual string getQuery() {
      return this.query;
    }
    
    // Returns a copy with the field updated.
    public virtual WorkerProcCmd setAddress(genrap.odl.intf.types.server.Server address) {
      SchemaException.ensure(address != null);
      
      return new WorkerProcCmd(address, this.connectionId, this.resourceId, this.query);
    }
    
    public virtual WorkerProcCmd setConnectionId(int connectionId) {
      SchemaException.ensure(true);
      
      return new WorkerProcCmd(this.address, connectionId, this.resourceId, this.query);
    }
    
    /// <summary>
    /// Any resource id is accepted, and only this field differs in the copy.
    /// </summary>
    public virtual WorkerProcCmd setResourceId(int resourceId) {
      SchemaException.ensure(true);
      
      return new WorkerProcCmd(this.address, this.connectionId, resourceId, this.query);
    }
    
    /// <summary>
    /// Rejects a null query, following the same rule as create.
    /// </summary>
    public virtual WorkerProcCmd setQuery(string query) {
      SchemaException.ensure(query != null);
      
      return new WorkerProcCmd(this.address, this.connectionId, this.resourceId, query);
    }
    
    public override bool Equals(object obj) {
      return (obj is WorkerProcCmd) && this.eq(((WorkerProcCmd)(obj)));
    }
    
    public virtual bool eq(WorkerProcCmd obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // The comparison runs in field order and short-circuits at the first mismatch.
      return eqAddress(this, obj) && eqConnectionId(this, obj) && eqResourceId(this, obj) && eqQuery(this, obj);
    }
    
    private static bool eqAddress(WorkerProcCmd o1, WorkerProcCmd o2) {
      genrap.odl.intf.types.server.Server i1 = o1.getAddress();
      genrap.odl.intf.types.server.Server i2 = o2.getAddress();
      // This is null-tolerant for both sides, though construction never lets the address be null.
      if (i1 == null ? i2 != null : !i1.eq(i2)) {
        return false;
      }
      return true;
    }
    
    private static bool eqConnectionId(WorkerProcCmd o1, WorkerProcCmd o2) {
      int i1 = o1.getConnectionId();
      int i2 = o2.getConnectionId();
      return i1 == i2;
    }
    
    private static bool eqResourceId(WorkerProcCmd o1, WorkerProcCmd o2) {
      int i1 = o1.getResourceId();
      int i2 = o2.getResourceId();
      return i1 == i2;
    }
    
    private static bool eqQuery(WorkerProcCmd o1, WorkerProcCmd o2) {
      string i1 = o1.getQuery();
      string i2 = o2.getQuery();
      // The comparison is by content via StringImpl.equals, so two distinct string objects with
      // equal text match.
      if (i1 == null ? i2 != null : !com.ms.vjsharp.lang.StringImpl.equals(i1, i2)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// The result looks like {address=..., connectionId=3, resourceId=9, query=...}.
    /// </summary>
    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("address=");
      buf.append(this.getAddress());
      buf.append(", ");
      buf.append("connectionId=");
      buf.append(this.getConnectionId());
      buf.append(", ");
      buf.append("resourceId=");
      buf.append(this.getResourceId());
      buf.append(", ");
      buf.append("query=");
      buf.append(this.getQuery());
      buf.append("}");
      return buf.ToString();
    }
    
    public override int GetHashCode() {
      if (this.hash == 0) {
        int __h = TYPE_HASH;
        // These offsets are the same as WorkerMetadataCmd's, so TYPE_HASH is the only per-class
        // part of the hash.
        __h = __h ^ (address.GetHashCode() + 743603364);
        __h = __h ^ (connectionId - 804891159);
        __h = __h ^ (resourceId + 854860569);
        __h = __h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(query) - 1597348488);
        // Zero is replaced by TYPE_HASH so the cached value is never mistaken for an empty cache.
        this.hash = __h == 0 ? TYPE_HASH : __h;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
      // The caller gets base.MemberwiseClone's shallow copy, which shares the address and query
      // references and the cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
