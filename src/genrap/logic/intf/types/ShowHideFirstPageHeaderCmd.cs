/*
 * Keeps a non-null user id in an immutable object whose identity is that id alone. Callers obtain
 * instances from create and replace the id with setUserId, and both require non-null input through
 * SchemaException.ensure. Equality compares id contents and requires the same type. GetHashCode
 * caches its first computed value in hash.
 */
namespace genrap.logic.intf.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ShowHideFirstPageHeaderCmd : ImmObject
  {
    private const int TYPE_HASH = -735507155;
    
    /// <summary>
    /// Hash cache; 0 marks it as empty, so a real hash is never stored as 0.
    /// </summary>
    private int hash;
    private readonly String userId;
    
    private ShowHideFirstPageHeaderCmd(String userId)
    {
      this.hash = 0;
      this.userId = userId;
    }
    
    /// <summary>
    /// The single precondition is a non-null userId; an empty string is not rejected here.
    /// </summary>
    public static ShowHideFirstPageHeaderCmd create(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowHideFirstPageHeaderCmd(userId);
    }
    
    public virtual String getUserId()
    {
      return this.userId;
    }
    
    /// <summary>
    /// Builds a fresh instance from the new id; the receiver is unchanged and the new instance's
    /// cache starts empty.
    /// </summary>
    public virtual ShowHideFirstPageHeaderCmd setUserId(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowHideFirstPageHeaderCmd(userId);
    }
    
    public override bool Equals(Object obj)
    {
      return (obj is ShowHideFirstPageHeaderCmd) && this.eq((ShowHideFirstPageHeaderCmd)obj);
    }
    
    /// <summary>
    /// Checks for null first, then for the same reference, and finally compares userId contents.
    /// </summary>
    public virtual bool eq(ShowHideFirstPageHeaderCmd obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return ShowHideFirstPageHeaderCmd.eqUserId(this, obj);
    }
    
    private static bool eqUserId(ShowHideFirstPageHeaderCmd o1, ShowHideFirstPageHeaderCmd o2)
    {
      String userId1 = o1.getUserId();
      String userId2 = o2.getUserId();
      return (userId1 == null && userId2 == null) || ((userId1 != null) && userId2 != null && StringImpl.equals(userId1, (Object)userId2));
    }
    
    public override String ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("userId=");
      buf.append(this.getUserId());
      buf.append("}");
      return buf.ToString();
    }
    
    /// <summary>
    /// On the first call it XORs TYPE_HASH with the id's hash plus 2134472598 and stores the
    /// result. Because TYPE_HASH differs between these single-id classes, equal ids in different
    /// classes get different codes.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int result = TYPE_HASH;
        result = result ^ (StringImpl.hashCode(this.userId) + 2134472598);
        // If the XOR comes out as 0, TYPE_HASH is stored instead, so the cache always looks filled
        // afterwards.
        this.hash = result == 0 ? TYPE_HASH : result;
      }
      return this.hash;
    }
    
    /// <summary>
    /// base.MemberwiseClone makes a shallow copy that shares userId and the cached hash.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
