/*
 * Holds one non-null user id as an immutable value. create builds an instance and setUserId builds
 * a replacement, and both require the id to be non-null. Two instances are equal when they are of
 * this type and their ids have the same contents. The hash is derived from the id and cached on
 * first use.
 */
namespace genrap.logic.intf.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ShowPageFooterCmd : ImmObject
  {
    private const int TYPE_HASH = -877465677;
    
    /// <summary>
    /// Lazily computed hash, where 0 means it has not been calculated.
    /// </summary>
    private int hash;
    private readonly String userId;
    
    private ShowPageFooterCmd(String userId)
    {
      this.hash = 0;
      this.userId = userId;
    }
    
    /// <summary>
    /// Only null is refused, through SchemaException.ensure; any non-null string, including an
    /// empty one, is stored as given.
    /// </summary>
    public static ShowPageFooterCmd create(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowPageFooterCmd(userId);
    }
    
    public virtual String getUserId()
    {
      return this.userId;
    }
    
    /// <summary>
    /// Returns a separate instance holding the new id; the original keeps its id and its cached
    /// hash.
    /// </summary>
    public virtual ShowPageFooterCmd setUserId(String userId)
    {
      SchemaException.ensure(userId != null);
      return new ShowPageFooterCmd(userId);
    }
    
    public override bool Equals(Object obj)
    {
      return (obj is ShowPageFooterCmd) && this.eq((ShowPageFooterCmd)obj);
    }
    
    /// <summary>
    /// Returns early for null and for the same reference, then compares the two ids through
    /// eqUserId.
    /// </summary>
    public virtual bool eq(ShowPageFooterCmd obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return ShowPageFooterCmd.eqUserId(this, obj);
    }
    
    private static bool eqUserId(ShowPageFooterCmd o1, ShowPageFooterCmd o2)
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
    /// First call: TYPE_HASH XOR (id hash + 2134472598), with wrapping int addition; later calls
    /// return the stored value. A different TYPE_HASH from the other single-id command classes
    /// keeps equal ids from producing equal codes across them.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int result = TYPE_HASH;
        result = result ^ (StringImpl.hashCode(this.userId) + 2134472598);
        // Never caches 0: a 0 result is replaced by TYPE_HASH.
        this.hash = result == 0 ? TYPE_HASH : result;
      }
      return this.hash;
    }
    
    /// <summary>
    /// base.MemberwiseClone gives a shallow copy that shares userId and any cached hash with the
    /// original.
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
