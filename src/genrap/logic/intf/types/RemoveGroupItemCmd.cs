/*
 * Holds an immutable pair of a user id string and an ERSchema, with value equality, a lazily
 * cached hash and a brace-delimited text form. Instances come only from create or the set methods,
 * each of which rejects a null argument through SchemaException.ensure. A set method never changes
 * the receiver; it returns a new instance with one field replaced.
 */
using System;
using System.Text;
using com.ms.vjsharp.util;
using schema.runtime.err;
using genrap.odl.intf.types.erschema;
using schema.runtime.datatypes;


namespace genrap.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RemoveGroupItemCmd: ImmObject  {
    
    private const int TYPE_HASH = 1946409068;
    
    /// <summary>
    /// Zero means not yet computed, which is why GetHashCode never stores zero here.
    /// </summary>
    private int hash;
    
    private readonly System.String userId;
    
    private readonly ERSchema erschema;
    
    private RemoveGroupItemCmd(System.String userId, ERSchema erschema)  {
      hash = 0;
      this.userId = userId;
      this.erschema = erschema;
    }
    
    public static RemoveGroupItemCmd create(System.String userId, ERSchema erschema)  {
      SchemaException.ensure(userId != null);
      SchemaException.ensure(erschema != null);
      return new RemoveGroupItemCmd(userId, erschema);
    }
    
    public virtual System.String getUserId() {
      return userId;
    }
    
    public virtual ERSchema getErschema() {
      return erschema;
    }
    
    public virtual RemoveGroupItemCmd setUserId(System.String userId) {
      SchemaException.ensure(userId != null);
      // The receiver and its cached hash stay untouched; the new instance shares this erschema
      // reference.
      return new RemoveGroupItemCmd(userId, this.erschema);
    }
    
    public virtual RemoveGroupItemCmd setErschema(ERSchema erschema) {
      SchemaException.ensure(erschema != null);
      return new RemoveGroupItemCmd(this.userId, erschema);
    }
    
    public  override System.Boolean Equals(Object obj) {
      return (obj is RemoveGroupItemCmd) && eq((RemoveGroupItemCmd) obj);
    }
    
    public virtual System.Boolean eq(RemoveGroupItemCmd obj) {
      if (obj == null) {
        return false;
      }
      if (((System.Object) this) == ((System.Object) obj)) {
        return true;
      }
      return  eqUserId(this, obj) &&  eqErschema(this, obj);
    }
    
    private static System.Boolean eqUserId(RemoveGroupItemCmd o1, RemoveGroupItemCmd o2) {
      // Two null ids count as equal; otherwise String.Equals compares ordinally and
      // case-sensitively.
      return (o1.getUserId() != null) ? ((o2.getUserId() != null) && String.Equals(o1.getUserId(), o2.getUserId())) : (o2.getUserId() == null);
    }
    
    private static System.Boolean eqErschema(RemoveGroupItemCmd o1, RemoveGroupItemCmd o2) {
      // Schemas compare by content through ERSchema.eq, not by reference.
      return (o1.getErschema() != null) ? ((o2.getErschema() != null) && o1.getErschema().eq(o2.getErschema())) : (o2.getErschema() == null);
    }
    
    public  override System.String ToString() {
      StringBuilder s = new StringBuilder();
      s.Append("{");
      s.Append("userId=").Append(getUserId());
      s.Append(", ");
      s.Append("erschema=").Append(this.getErschema());
      s.Append("}");
      return s.ToString();
    }
    
    public  override System.Int32 GetHashCode() {
      if (hash == 0) {
        int result = TYPE_HASH;
        result = result ^ (((userId != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(userId) : 0) + 2134472598);
        // The private constructor is reached only after the null checks, so erschema is non-null
        // here.
        result = result ^ ((((System.Object) erschema).GetHashCode()) + -86015522);
        // A zero XOR result is swapped for TYPE_HASH so the cache does not look empty and get
        // recomputed on every call.
        hash = (result != 0) ? result : TYPE_HASH;
      }
      return hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      System.Object obj2 = com.ms.vjsharp.lang.ObjectImpl.clone(this);
      // Yields a shallow copy that shares both field references and carries the cached hash.
      return base.MemberwiseClone();
    }
  }
}
