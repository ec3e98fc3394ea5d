/*
 * Carries one non-null user id as an immutable value. An instance is built only by create or
 * setUserId, and each of these requires a non-null id before calling the private constructor. Two
 * instances are equal exactly when their ids have the same contents, and the hash derived from the
 * id is cached after the first use.
 */
namespace genrap.logic.intf.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ShowHeaderCmd : ImmObject
  {
    private const int TYPE_HASH = -55672624;
    
    /// <summary>
    /// Starts at 0, which GetHashCode treats as "not computed".
    /// </summary>
    private int hash;
    private readonly String userId;
    
    private ShowHeaderCmd(String userId)
    {
      this.hash = 0;
      this.userId = userId;
    }
    
    public static ShowHeaderCmd create(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowHeaderCmd(userId);
    }
    
    public virtual String getUserId()
    {
      return this.userId;
    }
    
    /// <summary>
    /// Returns a new object built from the given id alone; nothing is kept from the receiver,
    /// because the id is its only state.
    /// </summary>
    public virtual ShowHeaderCmd setUserId(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowHeaderCmd(userId);
    }
    
    /// <summary>
    /// The type test means a subclass instance can pass here, but an instance of any other command
    /// class cannot.
    /// </summary>
    public override bool Equals(Object obj)
    {
      return (obj is ShowHeaderCmd) && this.eq((ShowHeaderCmd)obj);
    }
    
    public virtual bool eq(ShowHeaderCmd obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return ShowHeaderCmd.eqUserId(this, obj);
    }
    
    private static bool eqUserId(ShowHeaderCmd o1, ShowHeaderCmd o2)
    {
      String userId1 = o1.getUserId();
      String userId2 = o2.getUserId();
      // Both null gives true, one null gives false; otherwise the contents are compared with
      // StringImpl.equals.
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
    /// Computed as TYPE_HASH XOR (the id's hash plus 2134472598), with the addition wrapping on
    /// overflow. Every later call returns the cached value.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int result = TYPE_HASH;
        result = result ^ (StringImpl.hashCode(this.userId) + 2134472598);
        // The substitution keeps 0 from being cached, which would otherwise force a recompute on
        // each call.
        this.hash = result == 0 ? TYPE_HASH : result;
      }
      return this.hash;
    }
    
    /// <summary>
    /// Returns a shallow copy made by base.MemberwiseClone, so the same userId string and cached
    /// hash are shared.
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
