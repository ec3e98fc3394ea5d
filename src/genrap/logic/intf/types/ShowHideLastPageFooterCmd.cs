/*
 * Stores a single non-null user id in an immutable object. create and setUserId are the only entry
 * points, and both require a non-null id before building a new instance. Equals, eq and
 * GetHashCode use only that id, with the hash cached after its first computation.
 */
namespace genrap.logic.intf.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ShowHideLastPageFooterCmd : ImmObject
  {
    private const int TYPE_HASH = -1906463589;
    
    /// <summary>
    /// Cached hash; GetHashCode leaves the value 0 only before the first call.
    /// </summary>
    private int hash;
    private readonly String userId;
    
    /// <summary>
    /// Private constructor with no checks, reachable only through create or setUserId.
    /// </summary>
    private ShowHideLastPageFooterCmd(String userId)
    {
      this.hash = 0;
      this.userId = userId;
    }
    
    public static ShowHideLastPageFooterCmd create(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowHideLastPageFooterCmd(userId);
    }
    
    public virtual String getUserId()
    {
      return this.userId;
    }
    
    /// <summary>
    /// Equivalent to create(userId): it returns a new object and leaves the receiver untouched.
    /// </summary>
    public virtual ShowHideLastPageFooterCmd setUserId(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowHideLastPageFooterCmd(userId);
    }
    
    /// <summary>
    /// A non-matching type or null gives false before eq is reached.
    /// </summary>
    public override bool Equals(Object obj)
    {
      return (obj is ShowHideLastPageFooterCmd) && this.eq((ShowHideLastPageFooterCmd)obj);
    }
    
    /// <summary>
    /// A null argument gives false and the same reference gives true; otherwise the result depends
    /// only on whether the userId contents match.
    /// </summary>
    public virtual bool eq(ShowHideLastPageFooterCmd obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return ShowHideLastPageFooterCmd.eqUserId(this, obj);
    }
    
    private static bool eqUserId(ShowHideLastPageFooterCmd o1, ShowHideLastPageFooterCmd o2)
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
    /// Computes TYPE_HASH XOR (StringImpl.hashCode(userId) + 2134472598) once and reuses it. Equal
    /// ids always give equal codes, which matches eq.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int result = TYPE_HASH;
        result = result ^ (StringImpl.hashCode(this.userId) + 2134472598);
        // Stores TYPE_HASH in place of a 0 result so that the cache marker stays unambiguous.
        this.hash = result == 0 ? TYPE_HASH : result;
      }
      return this.hash;
    }
    
    /// <summary>
    /// Shallow copy through base.MemberwiseClone; the copy refers to the same userId string and
    /// keeps the cached hash.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
