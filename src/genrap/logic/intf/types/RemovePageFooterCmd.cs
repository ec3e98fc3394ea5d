/*
 * Carries a single user id string as an immutable value: create and setUserId check it is non-null
 * and build a new instance, and nothing else can construct one. Equality compares the id by
 * content, GetHashCode computes a hash once and caches it, and ToString prints {userId=...}.
 */
using System;
using System.Text;
using com.ms.vjsharp.util;
using schema.runtime.err;
using schema.runtime.datatypes;


namespace genrap.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RemovePageFooterCmd: ImmObject  {
    
    private const int TYPE_HASH = 695848332;
    
    /// <summary>
    /// Lazy hash cache; zero marks it as not yet computed.
    /// </summary>
    private int hash;
    
    private readonly System.String userId;
    
    private RemovePageFooterCmd(System.String userId)  {
      hash = 0;
      this.userId = userId;
    }
    
    public static RemovePageFooterCmd create(System.String userId)  {
      SchemaException.ensure(userId != null);
      return new RemovePageFooterCmd(userId);
    }
    
    public virtual System.String getUserId() {
      return userId;
    }
    
    public virtual RemovePageFooterCmd setUserId(System.String userId) {
      SchemaException.ensure(userId != null);
      // Builds a separate instance from the new id alone; the receiver keeps its old id and hash.
      return new RemovePageFooterCmd(userId);
    }
    
    public  override System.Boolean Equals(Object obj) {
      return (obj is RemovePageFooterCmd) && eq((RemovePageFooterCmd) obj);
    }
    
    /// <summary>
    /// Accepts a null argument and returns false instead of throwing.
    /// </summary>
    public virtual System.Boolean eq(RemovePageFooterCmd obj) {
      if (obj == null) {
        return false;
      }
      if (((System.Object) this) == ((System.Object) obj)) {
        return true;
      }
      return  eqUserId(this, obj);
    }
    
    private static System.Boolean eqUserId(RemovePageFooterCmd o1, RemovePageFooterCmd o2) {
      // Null only equals null; non-null ids compare with ordinal, case-sensitive String.Equals.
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
        // Storing TYPE_HASH when the XOR is zero keeps zero free as the not-computed marker.
        hash = (result != 0) ? result : TYPE_HASH;
      }
      return hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      System.Object obj2 = com.ms.vjsharp.lang.ObjectImpl.clone(this);
      // Returns a shallow copy whose hash field holds whatever was cached at the time of copying.
      return base.MemberwiseClone();
    }
  }
}
