/*
 * Defines an immutable record that pairs a connection id with a non-null Server address, used as
 * the payload of WorkerCmdKind's connect variant. The private constructor does no checks, so
 * create and the two setters enforce the non-null address before every construction. Equality
 * compares the id by value and the address with Server.eq. The hash is built on first use from
 * both fields and cached.
 */
namespace genrap.ui.host.@base.sqldriver.types {
  using System;
  using java.lang;
  using schema.runtime.err;
  
  
  ///<summary>Type definition for struct WorkerConnectCmd</summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WorkerConnectCmd : schema.runtime.datatypes.ImmObject {
    
    private const int TYPE_HASH = -2084528594;
    
    /// <summary>
    /// Cache for GetHashCode, where 0 means "not computed". A computed 0 is never stored.
    /// </summary>
    private int hash = 0;
    
    // Declared fields and their types.
    private readonly int connectionId;
    
    private readonly genrap.odl.intf.types.server.Server address;
    
    // Use factory to create.
    private WorkerConnectCmd(int connectionId, genrap.odl.intf.types.server.Server address) {
      this.connectionId = connectionId;
      this.address = address;
    }
    
    ///<summary>Factory that creates and validates constained values.</summary>
    public static WorkerConnectCmd create(int connectionId, genrap.odl.intf.types.server.Server address) {
      // The connection id has no constraint, so this check always passes.
      SchemaException.ensure(true);
      // A null address is rejected. GetHashCode calls address.GetHashCode directly and depends on
      // this check.
      SchemaException.ensure(address != null);
      
      return new WorkerConnectCmd(connectionId, address);
    }
    
    // Accessors for declared fields.
    public virtual int getConnectionId() {
      return this.connectionId;
    }
    
    public virtual genrap.odl.intf.types.server.Server getAddress() {
      return this.address;
    }
    
    // Returns a copy with the field updated.
    public virtual WorkerConnectCmd setConnectionId(int connectionId) {
      // A new instance is returned with an empty hash cache, and the original is unchanged.
      SchemaException.ensure(true);
      
      return new WorkerConnectCmd(connectionId, this.address);
    }
    
    public virtual WorkerConnectCmd setAddress(genrap.odl.intf.types.server.Server address) {
      // Applies the same non-null rule as create, so the copy stays hashable.
      SchemaException.ensure(address != null);
      
      return new WorkerConnectCmd(this.connectionId, address);
    }
    
    public override bool Equals(object obj) {
      return (obj is WorkerConnectCmd) && this.eq(((WorkerConnectCmd)(obj)));
    }
    
    public virtual bool eq(WorkerConnectCmd obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      // The integer id is compared first, and && skips the Server comparison when the ids differ.
      return eqConnectionId(this, obj) && eqAddress(this, obj);
    }
    
    private static bool eqConnectionId(WorkerConnectCmd o1, WorkerConnectCmd o2) {
      int i1 = o1.getConnectionId();
      int i2 = o2.getConnectionId();
      return i1 == i2;
    }
    
    private static bool eqAddress(WorkerConnectCmd o1, WorkerConnectCmd o2) {
      genrap.odl.intf.types.server.Server i1 = o1.getAddress();
      genrap.odl.intf.types.server.Server i2 = o2.getAddress();
      // This treats two null addresses as equal and a single null as unequal, though the factories
      // never produce a null address.
      if (i1 == null ? i2 != null : !i1.eq(i2)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// The result looks like {connectionId=7, address=...}, where the address part is whatever
    /// Server's text is.
    /// </summary>
    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("connectionId=");
      buf.append(this.getConnectionId());
      buf.append(", ");
      buf.append("address=");
      buf.append(this.getAddress());
      buf.append("}");
      return buf.ToString();
    }
    
    public override int GetHashCode() {
      if (this.hash == 0) {
        int __h = TYPE_HASH;
        // The seed is XORed with the id minus a constant, then with the address hash plus another
        // constant. The same two offsets are used for these fields in WorkerProcCmd and
        // WorkerMetadataCmd.
        __h = __h ^ (connectionId - 804891159);
        __h = __h ^ (address.GetHashCode() + 743603364);
        // A zero result falls back to TYPE_HASH to keep the cache marker distinct.
        this.hash = __h == 0 ? TYPE_HASH : __h;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
      // The copy comes from base.MemberwiseClone, a shallow copy that shares the address reference
      // and the cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
