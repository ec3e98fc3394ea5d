/*
 * Defines an immutable record of a Server address, a connection id, a resource id and a query
 * string, used as the payload of WorkerCmdKind's metadata variant. It has the same fields, checks,
 * equality and hash offsets as WorkerProcCmd. Only the class and TYPE_HASH differ, and Equals
 * refuses instances of the other class. create and the setters require a non-null address and
 * query, while the ids are unconstrained. The hash is computed on first use and cached.
 */
namespace genrap.ui.host.@base.sqldriver.types {
  using System;
  using java.lang;
  using schema.runtime.err;
  
  
  ///<summary>Type definition for struct WorkerMetadataCmd</summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WorkerMetadataCmd : schema.runtime.datatypes.ImmObject {
    
    private const int TYPE_HASH = 894182669;
    
    /// <summary>
    /// Cache for GetHashCode, where 0 means "not computed". A computed 0 is replaced before
    /// storing.
    /// </summary>
    private int hash = 0;
    
    // Declared fields and their types.
    private readonly genrap.odl.intf.types.server.Server address;
    
    private readonly int connectionId;
    
    private readonly int resourceId;
    
    private readonly string query;
    
    // Use factory to create.
    private WorkerMetadataCmd(genrap.odl.intf.types.server.Server address, int connectionId, int resourceId, string query) {
      this.address = address;
      this.connectionId = connectionId;
      this.resourceId = resourceId;
      this.query = query;
    }
    
    ///<summary>Factory that creates and validates constained values.</summary>
    public static WorkerMetadataCmd create(genrap.odl.intf.types.server.Server address, int connectionId, int resourceId, string query) {
      // A non-null address and query are required, because GetHashCode dereferences both. An empty
      // query string still passes.
      SchemaException.ensure(address != null);
      // The two ids have no constraint, so these checks always pass.
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(query != null);
      
      return new WorkerMetadataCmd(address, connectionId, resourceId, query);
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
    public virtual WorkerMetadataCmd setAddress(genrap.odl.intf.types.server.Server address) {
      SchemaException.ensure(address != null);
      
      return new WorkerMetadataCmd(address, this.connectionId, this.resourceId, this.query);
    }
    
    public virtual WorkerMetadataCmd setConnectionId(int connectionId) {
      SchemaException.ensure(true);
      
      return new WorkerMetadataCmd(this.address, connectionId, this.resourceId, this.query);
    }
    
    /// <summary>
    /// Any resource id is accepted, and only this field differs in the copy.
    /// </summary>
    public virtual WorkerMetadataCmd setResourceId(int resourceId) {
      SchemaException.ensure(true);
      
      return new WorkerMetadataCmd(this.address, this.connectionId, resourceId, this.query);
    }
    
    /// <summary>
    /// Rejects a null query for the same hashing reason as create.
    /// </summary>
    public virtual WorkerMetadataCmd setQuery(string query) {
      SchemaException.ensure(query != null);
      
      return new WorkerMetadataCmd(this.address, this.connectionId, this.resourceId, query);
    }
    
    public override bool Equals(object obj) {
      return (obj is WorkerMetadataCmd) && this.eq(((WorkerMetadataCmd)(obj)));
    }
    
    public virtual bool eq(WorkerMetadataCmd obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // The fields are compared in declaration order, and the first mismatch ends the check.
      return eqAddress(this, obj) && eqConnectionId(this, obj) && eqResourceId(this, obj) && eqQuery(this, obj);
    }
    
    private static bool eqAddress(WorkerMetadataCmd o1, WorkerMetadataCmd o2) {
      genrap.odl.intf.types.server.Server i1 = o1.getAddress();
      genrap.odl.intf.types.server.Server i2 = o2.getAddress();
      // Two null addresses count as equal, though create and setAddress never allow null.
      if (i1 == null ? i2 != null : !i1.eq(i2)) {
        return false;
      }
      return true;
    }
    
    private static bool eqConnectionId(WorkerMetadataCmd o1, WorkerMetadataCmd o2) {
      int i1 = o1.getConnectionId();
      int i2 = o2.getConnectionId();
      return i1 == i2;
    }
    
    private static bool eqResourceId(WorkerMetadataCmd o1, WorkerMetadataCmd o2) {
      int i1 = o1.getResourceId();
      int i2 = o2.getResourceId();
      return i1 == i2;
    }
    
    private static bool eqQuery(WorkerMetadataCmd o1, WorkerMetadataCmd o2) {
      string i1 = o1.getQuery();
      string i2 = o2.getQuery();
      // Queries are compared by content with StringImpl.equals, with no trimming or case folding.
      if (i1 == null ? i2 != null : !com.ms.vjsharp.lang.StringImpl.equals(i1, i2)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// The result looks like {address=..., connectionId=3, resourceId=9, query=...}, with the query
    /// printed as is.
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
        // Each field is offset by the same constant WorkerProcCmd uses. A metadata and a proc
        // command with equal fields therefore get hashes that differ only through TYPE_HASH.
        __h = __h ^ (address.GetHashCode() + 743603364);
        __h = __h ^ (connectionId - 804891159);
        __h = __h ^ (resourceId + 854860569);
        // The query is hashed by content with StringImpl.hashCode, which matches the content-based
        // eqQuery.
        __h = __h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(query) - 1597348488);
        // A zero result is stored as TYPE_HASH, so the cache is filled at most once.
        this.hash = __h == 0 ? TYPE_HASH : __h;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
      // The copy comes from base.MemberwiseClone, a shallow copy that shares the address, the
      // query string and the cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
