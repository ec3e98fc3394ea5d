/*
 * Defines an immutable value that pairs an integer id with a non-null WorkerCmdKind. Instances
 * come only from create or from the copy-returning setters, and each of these checks kind before
 * building a new object. Equality compares the id by value and the kind through WorkerCmdKind.eq.
 * The hash is computed on first use and cached in a mutable field.
 */
namespace genrap.ui.host.@base.sqldriver.types {
  using System;
  using java.lang;
  using schema.runtime.err;
  
  
  ///<summary>Type definition for struct WorkerCmd</summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WorkerCmd : schema.runtime.datatypes.ImmObject {
    
    private const int TYPE_HASH = -1195033412;
    
    /// <summary>
    /// Cache for GetHashCode, where 0 means "not computed yet". GetHashCode never stores 0, so once
    /// the cache is filled it is not recomputed.
    /// </summary>
    private int hash = 0;
    
    // Declared fields and their types.
    private readonly int id;
    
    private readonly WorkerCmdKind kind;
    
    // Use factory to create.
    private WorkerCmd(int id, WorkerCmdKind kind) {
      this.id = id;
      this.kind = kind;
    }
    
    ///<summary>Factory that creates and validates constained values.</summary>
    public static WorkerCmd create(int id, WorkerCmdKind kind) {
      // The id has no constraint, so this check always passes.
      SchemaException.ensure(true);
      // A null kind is rejected here. GetHashCode calls kind.GetHashCode with no null test and
      // depends on this check.
      SchemaException.ensure(kind != null);
      
      return new WorkerCmd(id, kind);
    }
    
    // Accessors for declared fields.
    public virtual int getId() {
      return this.id;
    }
    
    public virtual WorkerCmdKind getKind() {
      return this.kind;
    }
    
    // Returns a copy with the field updated.
    public virtual WorkerCmd setId(int id) {
      // Neither setter changes this instance. Each builds a new one, which starts with an empty
      // hash cache.
      SchemaException.ensure(true);
      
      return new WorkerCmd(id, this.kind);
    }
    
    public virtual WorkerCmd setKind(WorkerCmdKind kind) {
      // Applies the same non-null rule as create, so a copy cannot break GetHashCode.
      SchemaException.ensure(kind != null);
      
      return new WorkerCmd(this.id, kind);
    }
    
    public override bool Equals(object obj) {
      return (obj is WorkerCmd) && this.eq(((WorkerCmd)(obj)));
    }
    
    public virtual bool eq(WorkerCmd obj) {
      if (obj == null) {
        return false;
      }
      // A reference match skips the field-by-field comparison.
      if (this == obj) {
        return true;
      }
      return eqId(this, obj) && eqKind(this, obj);
    }
    
    private static bool eqId(WorkerCmd o1, WorkerCmd o2) {
      int i1 = o1.getId();
      int i2 = o2.getId();
      return i1 == i2;
    }
    
    private static bool eqKind(WorkerCmd o1, WorkerCmd o2) {
      WorkerCmdKind i1 = o1.getKind();
      WorkerCmdKind i2 = o2.getKind();
      // This is null-tolerant, though the factories already forbid a null kind: two nulls are
      // equal, and one null is unequal.
      if (i1 == null ? i2 != null : !i1.eq(i2)) {
        return false;
      }
      return true;
    }
    
    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("id=");
      buf.append(this.getId());
      buf.append(", ");
      buf.append("kind=");
      buf.append(this.getKind());
      buf.append("}");
      return buf.ToString();
    }
    
    public override int GetHashCode() {
      if (this.hash == 0) {
        int __h = TYPE_HASH;
        // The id minus a constant and the kind hash minus another constant are folded in with XOR,
        // starting from the type's own seed.
        __h = __h ^ (id - 1345880469);
        __h = __h ^ (kind.GetHashCode() - 605906716);
        // If the result is 0, TYPE_HASH is stored in its place so that 0 keeps meaning an empty
        // cache.
        this.hash = __h == 0 ? TYPE_HASH : __h;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
      // The returned object is the shallow copy from base.MemberwiseClone, so the copy also
      // carries the cached hash and the same kind reference.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
