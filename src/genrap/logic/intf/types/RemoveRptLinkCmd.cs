/*
 * Holds an immutable user id string and ContentSelPtr pair with value equality, a cached hash and
 * a text form like {userId=..., contentSelPtr=...}. create and the two set methods check each
 * argument for null through SchemaException.ensure before building an instance. The set methods
 * return a new object that copies the untouched field from the receiver. Equality compares the id
 * ordinally and the pointer through ContentSelPtr.eq.
 */
using System;
using System.Text;
using com.ms.vjsharp.util;
using schema.runtime.err;
using genrap.manip.intf.types;
using schema.runtime.datatypes;


namespace genrap.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RemoveRptLinkCmd: ImmObject  {
    
    private const int TYPE_HASH = 837468110;
    
    /// <summary>
    /// Cached hash; zero stands for not yet computed.
    /// </summary>
    private int hash;
    
    private readonly System.String userId;
    
    private readonly ContentSelPtr contentSelPtr;
    
    private RemoveRptLinkCmd(System.String userId, ContentSelPtr contentSelPtr)  {
      hash = 0;
      this.userId = userId;
      this.contentSelPtr = contentSelPtr;
    }
    
    public static RemoveRptLinkCmd create(System.String userId, ContentSelPtr contentSelPtr)  {
      SchemaException.ensure(userId != null);
      SchemaException.ensure(contentSelPtr != null);
      return new RemoveRptLinkCmd(userId, contentSelPtr);
    }
    
    public virtual System.String getUserId() {
      return userId;
    }
    
    public virtual ContentSelPtr getContentSelPtr() {
      return contentSelPtr;
    }
    
    public virtual RemoveRptLinkCmd setUserId(System.String userId) {
      SchemaException.ensure(userId != null);
      // Keeps the receiver's contentSelPtr reference and builds a new instance; the receiver is
      // unchanged.
      return new RemoveRptLinkCmd(userId, this.contentSelPtr);
    }
    
    public virtual RemoveRptLinkCmd setContentSelPtr(ContentSelPtr contentSelPtr) {
      SchemaException.ensure(contentSelPtr != null);
      // Same pattern for the pointer: the receiver's userId is reused in the new instance.
      return new RemoveRptLinkCmd(this.userId, contentSelPtr);
    }
    
    public  override System.Boolean Equals(Object obj) {
      return (obj is RemoveRptLinkCmd) && eq((RemoveRptLinkCmd) obj);
    }
    
    public virtual System.Boolean eq(RemoveRptLinkCmd obj) {
      if (obj == null) {
        return false;
      }
      // Same reference means equal without comparing fields.
      if (((System.Object) this) == ((System.Object) obj)) {
        return true;
      }
      // Stops at the first field that differs, so the pointer is compared only when the ids match.
      return  eqUserId(this, obj) &&  eqContentSelPtr(this, obj);
    }
    
    private static System.Boolean eqUserId(RemoveRptLinkCmd o1, RemoveRptLinkCmd o2) {
      return (o1.getUserId() != null) ? ((o2.getUserId() != null) && String.Equals(o1.getUserId(), o2.getUserId())) : (o2.getUserId() == null);
    }
    
    private static System.Boolean eqContentSelPtr(RemoveRptLinkCmd o1, RemoveRptLinkCmd o2) {
      // Pointers compare by content through ContentSelPtr.eq, and two nulls count as equal.
      return (o1.getContentSelPtr() != null) ? ((o2.getContentSelPtr() != null) && o1.getContentSelPtr().eq(o2.getContentSelPtr())) : (o2.getContentSelPtr() == null);
    }
    
    public  override System.String ToString() {
      StringBuilder s = new StringBuilder();
      s.Append("{");
      s.Append("userId=").Append(getUserId());
      s.Append(", ");
      s.Append("contentSelPtr=").Append(this.getContentSelPtr());
      s.Append("}");
      return s.ToString();
    }
    
    public  override System.Int32 GetHashCode() {
      if (hash == 0) {
        int result = TYPE_HASH;
        result = result ^ (((userId != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(userId) : 0) + 2134472598);
        // contentSelPtr is non-null for any instance, since every path to the private constructor
        // checks it.
        result = result ^ ((((System.Object) contentSelPtr).GetHashCode()) + 991012541);
        // A zero XOR is replaced with TYPE_HASH so the cache never holds the not-computed marker.
        hash = (result != 0) ? result : TYPE_HASH;
      }
      return hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      System.Object obj2 = com.ms.vjsharp.lang.ObjectImpl.clone(this);
      // Shallow copy sharing the id, the pointer and the cached hash.
      return base.MemberwiseClone();
    }
  }
}
