/*
 * Wraps a single non-null user id in an immutable value object. create and setUserId both require
 * the id to be non-null and build a new instance. Equality and hashing depend only on that id, and
 * the hash is computed once and cached.
 */
namespace genrap.logic.intf.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ShowFooterCmd : ImmObject
  {
    private const int TYPE_HASH = -489280766;
    
    private int hash;
    private readonly String userId;
    
    /// <summary>
    /// Private so that every instance passes the null check in create or setUserId.
    /// </summary>
    private ShowFooterCmd(String userId)
    {
      this.hash = 0;
      this.userId = userId;
    }
    
    public static ShowFooterCmd create(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowFooterCmd(userId);
    }
    
    public virtual String getUserId()
    {
      return this.userId;
    }
    
    /// <summary>
    /// Because userId is the only field, the returned object is equivalent to create(userId); the
    /// receiver is left unchanged.
    /// </summary>
    public virtual ShowFooterCmd setUserId(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowFooterCmd(userId);
    }
    
    public override bool Equals(Object obj)
    {
      // Instances of other command classes never compare equal, even when they carry the same
      // userId, because of the type test.
      return (obj is ShowFooterCmd) && this.eq((ShowFooterCmd)obj);
    }
    
    public virtual bool eq(ShowFooterCmd obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      
      // With one field, equality reduces to comparing userId contents through StringImpl.equals.
      return ShowFooterCmd.eqUserId(this, obj);
    }
    
    private static bool eqUserId(ShowFooterCmd o1, ShowFooterCmd o2)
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
    /// Gives TYPE_HASH ^ (StringImpl.hashCode(userId) + 2134472598), cached after the first call.
    /// Other single-id command classes use the same offset but a different TYPE_HASH, so the same
    /// id produces different codes across these classes.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int result = TYPE_HASH;
        result = result ^ (StringImpl.hashCode(this.userId) + 2134472598);
        // A 0 result becomes TYPE_HASH, keeping 0 free as the "not computed" marker.
        this.hash = result == 0 ? TYPE_HASH : result;
      }
      return this.hash;
    }
    
    /// <summary>
    /// Shallow copy through base.MemberwiseClone; the copy shares the userId string and any cached
    /// hash.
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
