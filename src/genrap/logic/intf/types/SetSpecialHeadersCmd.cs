/*
 * Holds an immutable record of a user id, a SpecialHeadersPresence value and an integer page
 * count. create requires the two references to be non-null through SchemaException.ensure and
 * takes any int for pagesCount. Setters return a new instance with one field replaced, so existing
 * instances never change. Equals and GetHashCode both cover all three fields, and the computed
 * hash is cached in the hash field.
 */
namespace genrap.logic.intf.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SetSpecialHeadersCmd : ImmObject
  {
    private const int TYPE_HASH = 1850488139;
    
    /// <summary>
    /// Lazily filled hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    private readonly String userId;
    private readonly SpecialHeadersPresence headersPresence;
    private readonly int pagesCount;
    
    /// <summary>
    /// Private constructor that does no checks; callers go through create or a setter.
    /// </summary>
    private SetSpecialHeadersCmd(String userId, SpecialHeadersPresence headersPresence, int pagesCount)
    {
      this.hash = 0;
      this.userId = userId;
      this.headersPresence = headersPresence;
      this.pagesCount = pagesCount;
    }
    
    /// <summary>
    /// pagesCount is not range-checked, so zero or negative counts are stored as given.
    /// </summary>
    public static SetSpecialHeadersCmd create(String userId, SpecialHeadersPresence headersPresence, int pagesCount)
    {
      SchemaException.ensure(userId != null);
      SchemaException.ensure(headersPresence != null);
      SchemaException.ensure(true);
      return new SetSpecialHeadersCmd(userId, headersPresence, pagesCount);
    }
    
    public virtual String getUserId()
    {
      return this.userId;
    }
    
    public virtual SpecialHeadersPresence getHeadersPresence()
    {
      return this.headersPresence;
    }
    
    public virtual int getPagesCount()
    {
      return this.pagesCount;
    }
    
    /// <summary>
    /// Builds a new instance that keeps headersPresence and pagesCount; the receiver is unchanged
    /// and the new object's hash cache starts at 0.
    /// </summary>
    public virtual SetSpecialHeadersCmd setUserId(String userId)
    {
      SchemaException.ensure(userId != null);
      return new SetSpecialHeadersCmd(userId, this.headersPresence, this.pagesCount);
    }
    
    /// <summary>
    /// Requires a non-null value, matching create, because GetHashCode later calls GetHashCode on
    /// this field without a null check.
    /// </summary>
    public virtual SetSpecialHeadersCmd setHeadersPresence(SpecialHeadersPresence headersPresence)
    {
      SchemaException.ensure(headersPresence != null);
      return new SetSpecialHeadersCmd(this.userId, headersPresence, this.pagesCount);
    }
    
    public virtual SetSpecialHeadersCmd setPagesCount(int pagesCount)
    {
      SchemaException.ensure(true);
      return new SetSpecialHeadersCmd(this.userId, this.headersPresence, pagesCount);
    }
    
    public override bool Equals(Object obj)
    {
      return (obj is SetSpecialHeadersCmd) && this.eq((SetSpecialHeadersCmd)obj);
    }
    
    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it needs userId,
    /// headersPresence and pagesCount all to match, checked in that order with short-circuiting.
    /// </summary>
    public virtual bool eq(SetSpecialHeadersCmd obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return SetSpecialHeadersCmd.eqUserId(this, obj) && SetSpecialHeadersCmd.eqHeadersPresence(this, obj) && SetSpecialHeadersCmd.eqPagesCount(this, obj);
    }
    
    private static bool eqUserId(SetSpecialHeadersCmd o1, SetSpecialHeadersCmd o2)
    {
      String userId1 = o1.getUserId();
      String userId2 = o2.getUserId();
      return (userId1 == null && userId2 == null) || ((userId1 != null) && userId2 != null && StringImpl.equals(userId1, (Object)userId2));
    }
    
    private static bool eqHeadersPresence(SetSpecialHeadersCmd o1, SetSpecialHeadersCmd o2)
    {
      SpecialHeadersPresence headersPresence1 = o1.getHeadersPresence();
      SpecialHeadersPresence headersPresence2 = o2.getHeadersPresence();
      // A null on both sides counts as equal and a null on one side as unequal; two non-null
      // values are compared by SpecialHeadersPresence.eq.
      return (headersPresence1 == null && headersPresence2 == null) || ((headersPresence1 != null) && headersPresence2 != null && headersPresence1.eq(headersPresence2));
    }
    
    private static bool eqPagesCount(SetSpecialHeadersCmd o1, SetSpecialHeadersCmd o2)
    {
      int pagesCount1 = o1.getPagesCount();
      int pagesCount2 = o2.getPagesCount();
      return (pagesCount1 == pagesCount2);
    }
    
    /// <summary>
    /// Produces text such as {userId=..., headersPresence=..., pagesCount=2}, in declaration order.
    /// </summary>
    public override String ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("userId=");
      buf.append(this.getUserId());
      buf.append(", ");
      buf.append("headersPresence=");
      buf.append((Object)this.getHeadersPresence());
      buf.append(", ");
      buf.append("pagesCount=");
      buf.append(this.getPagesCount());
      buf.append("}");
      return buf.ToString();
    }
    
    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant, using
    /// wrapping int addition. The result is cached so later calls return it directly.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int result = TYPE_HASH;
        result = result ^ (StringImpl.hashCode(this.userId) + 2134472598);
        result = result ^ (this.headersPresence.GetHashCode() + -1090274479);
        result = result ^ (this.pagesCount + 63491323);
        // A result of 0 is swapped for TYPE_HASH, so the cached value is never the "not computed"
        // marker.
        this.hash = result == 0 ? TYPE_HASH : result;
      }
      return this.hash;
    }
    
    /// <summary>
    /// Shallow copy through base.MemberwiseClone; the clone shares userId and headersPresence and
    /// carries over any cached hash.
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
