/*
 * Wraps one non-null user id string in an immutable value with content equality, a lazily cached
 * hash and a text form such as {userId=abc}. Both create and setUserId reject null through
 * SchemaException.ensure and return a fresh instance, so apart from the hash cache an instance
 * never changes after construction.
 */
using System;
using System.Text;
using com.ms.vjsharp.util;
using schema.runtime.err;
using schema.runtime.datatypes;


namespace genrap.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RemoveHeaderCmd: ImmObject  {
    
    private const int TYPE_HASH = 901264169;
    
    /// <summary>
    /// Filled on the first GetHashCode call; zero until then.
    /// </summary>
    private int hash;
    
    private readonly System.String userId;
    
    private RemoveHeaderCmd(System.String userId)  {
      hash = 0;
      this.userId = userId;
    }
    
    public static RemoveHeaderCmd create(System.String userId)  {
      SchemaException.ensure(userId != null);
      return new RemoveHeaderCmd(userId);
    }
    
    public virtual System.String getUserId() {
      return userId;
    }
    
    public virtual RemoveHeaderCmd setUserId(System.String userId) {
      SchemaException.ensure(userId != null);
      // The id is the only field, so the result does not depend on the receiver at all.
      return new RemoveHeaderCmd(userId);
    }
    
    public  override System.Boolean Equals(Object obj) {
      return (obj is RemoveHeaderCmd) && eq((RemoveHeaderCmd) obj);
    }
    
    public virtual System.Boolean eq(RemoveHeaderCmd obj) {
      if (obj == null) {
        return false;
      }
      if (((System.Object) this) == ((System.Object) obj)) {
        return true;
      }
      return  eqUserId(this, obj);
    }
    
    private static System.Boolean eqUserId(RemoveHeaderCmd o1, RemoveHeaderCmd o2) {
      // String.Equals is ordinal and case-sensitive, so ids "Abc" and "abc" give unequal commands.
      return (o1.getUserId() != null) ? ((o2.getUserId() != null) && String.Equals(o1.getUserId(), o2.getUserId())) : (o2.getUserId() == null);
    }
    
    public  override System.String ToString() {
      StringBuilder s = new StringBuilder();
      s.Append("{");
      s.Append("userId=").Append(getUserId());
      s.Append("}");
      return s.ToString();
    }
    
    public  override System.Int32 GetHashCode() {
      if (hash == 0) {
        int result = TYPE_HASH;
        result = result ^ (((userId != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(userId) : 0) + 2134472598);
        // Zero is reserved to mean not computed, so a zero XOR result is replaced by TYPE_HASH.
        hash = (result != 0) ? result : TYPE_HASH;
      }
      return hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      System.Object obj2 = com.ms.vjsharp.lang.ObjectImpl.clone(this);
      // Shallow copy of the fields, including the cached hash.
      return base.MemberwiseClone();
    }
  }
}
