/*
 * Holds an immutable record of a user id, a report container pointer (RSReportContPtr), two
 * integer indexes pos and row, and a Length height. Instances come only from create, which
 * requires non-null references through SchemaException.ensure. Every setter returns a fresh copy
 * with one field replaced, so an existing instance never changes. Equality checks all five fields
 * through the private eq helpers. GetHashCode folds the same five fields into a value cached in
 * hash, so instances that compare equal also hash alike.
 */
namespace genrap.logic.intf.types
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using genrap.reportschema.@base;
  using genrap.reportschema.selAndPtrs;
  using schema.runtime.datatypes;
  using schema.runtime.err;
  
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SetRowHeightCmd : ImmObject
  {
    private const int TYPE_HASH = -43142341;
    
    /// <summary>
    /// Cached hash code, where 0 means "not computed yet"; GetHashCode makes sure it never stores
    /// 0.
    /// </summary>
    private int hash;
    private readonly String userId;
    private readonly RSReportContPtr ptr;
    private readonly int pos;
    private readonly int row;
    private readonly Length height;
    
    /// <summary>
    /// Private so that every instance goes through create or a setter, which do the null checks;
    /// the constructor itself checks nothing and starts the hash cache at 0.
    /// </summary>
    private SetRowHeightCmd(String userId, RSReportContPtr ptr, int pos, int row, Length height)
    {
      this.hash = 0;
      this.userId = userId;
      this.ptr = ptr;
      this.pos = pos;
      this.row = row;
      this.height = height;
    }
    
    /// <summary>
    /// Only userId, ptr and height are required to be non-null; pos and row accept any int,
    /// including negatives.
    /// </summary>
    public static SetRowHeightCmd create(String userId, RSReportContPtr ptr, int pos, int row, Length height)
    {
      SchemaException.ensure(userId != null);
      SchemaException.ensure(ptr != null);
      SchemaException.ensure(true);
      SchemaException.ensure(true);
      SchemaException.ensure(height != null);
      return new SetRowHeightCmd(userId, ptr, pos, row, height);
    }
    
    public virtual String getUserId()
    {
      return this.userId;
    }
    
    public virtual RSReportContPtr getPtr()
    {
      return this.ptr;
    }
    
    public virtual int getPos()
    {
      return this.pos;
    }
    
    public virtual int getRow()
    {
      return this.row;
    }
    
    public virtual Length getHeight()
    {
      return this.height;
    }
    
    /// <summary>
    /// Each setter leaves this instance untouched and builds a new one that differs in one field;
    /// the new object's hash cache starts at 0 again.
    /// </summary>
    public virtual SetRowHeightCmd setUserId(String userId)
    {
      SchemaException.ensure(userId != null);
      return new SetRowHeightCmd(userId, this.ptr, this.pos, this.row, this.height);
    }
    
    public virtual SetRowHeightCmd setPtr(RSReportContPtr ptr)
    {
      SchemaException.ensure(ptr != null);
      return new SetRowHeightCmd(this.userId, ptr, this.pos, this.row, this.height);
    }
    
    public virtual SetRowHeightCmd setPos(int pos)
    {
      SchemaException.ensure(true);
      return new SetRowHeightCmd(this.userId, this.ptr, pos, this.row, this.height);
    }
    
    public virtual SetRowHeightCmd setRow(int row)
    {
      SchemaException.ensure(true);
      return new SetRowHeightCmd(this.userId, this.ptr, this.pos, row, this.height);
    }
    
    public virtual SetRowHeightCmd setHeight(Length height)
    {
      SchemaException.ensure(height != null);
      return new SetRowHeightCmd(this.userId, this.ptr, this.pos, this.row, height);
    }
    
    /// <summary>
    /// Any object that is a SetRowHeightCmd (a subclass included) is passed on to eq; null or any
    /// other type gives false.
    /// </summary>
    public override bool Equals(Object obj)
    {
      return (obj is SetRowHeightCmd) && this.eq((SetRowHeightCmd)obj);
    }
    
    /// <summary>
    /// Returns early for null and for the same reference, then compares userId, ptr, pos, row and
    /// height in that order, stopping at the first mismatch.
    /// </summary>
    public virtual bool eq(SetRowHeightCmd obj)
    {
      if (obj == null) return false;
      if (this == obj) return true;
      
      return SetRowHeightCmd.eqUserId(this, obj) && SetRowHeightCmd.eqPtr(this, obj) && SetRowHeightCmd.eqPos(this, obj) && SetRowHeightCmd.eqRow(this, obj) && SetRowHeightCmd.eqHeight(this, obj);
    }
    
    private static bool eqUserId(SetRowHeightCmd o1, SetRowHeightCmd o2)
    {
      String userId1 = o1.getUserId();
      String userId2 = o2.getUserId();
      // Two nulls count as equal and exactly one null as unequal; otherwise StringImpl.equals
      // compares the string contents.
      return (userId1 == null && userId2 == null) || ((userId1 != null) && userId2 != null && StringImpl.equals(userId1, (Object)userId2));
    }
    
    private static bool eqPtr(SetRowHeightCmd o1, SetRowHeightCmd o2)
    {
      RSReportContPtr ptr1 = o1.getPtr();
      RSReportContPtr ptr2 = o2.getPtr();
      // ptr and height are compared with their own eq methods, so two distinct but equal pointers
      // still match.
      return (ptr1 == null && ptr2 == null) || ((ptr1 != null) && ptr2 != null && ptr1.eq(ptr2));
    }
    
    private static bool eqPos(SetRowHeightCmd o1, SetRowHeightCmd o2)
    {
      int pos1 = o1.getPos();
      int pos2 = o2.getPos();
      return (pos1 == pos2);
    }
    
    private static bool eqRow(SetRowHeightCmd o1, SetRowHeightCmd o2)
    {
      int row1 = o1.getRow();
      int row2 = o2.getRow();
      return (row1 == row2);
    }
    
    private static bool eqHeight(SetRowHeightCmd o1, SetRowHeightCmd o2)
    {
      Length height1 = o1.getHeight();
      Length height2 = o2.getHeight();
      return (height1 == null && height2 == null) || ((height1 != null) && height2 != null && height1.eq(height2));
    }
    
    /// <summary>
    /// Writes fields in declaration order, for example {userId=..., ptr=..., pos=3, row=1,
    /// height=...}, and uses each object field's own string form.
    /// </summary>
    public override String ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("userId=");
      buf.append(this.getUserId());
      buf.append(", ");
      buf.append("ptr=");
      buf.append((Object)this.getPtr());
      buf.append(", ");
      buf.append("pos=");
      buf.append(this.getPos());
      buf.append(", ");
      buf.append("row=");
      buf.append(this.getRow());
      buf.append(", ");
      buf.append("height=");
      buf.append((Object)this.getHeight());
      buf.append("}");
      return buf.ToString();
    }
    
    /// <summary>
    /// Computed on the first call and then reused. It starts from TYPE_HASH and XORs in each
    /// field's hash plus a fixed per-field constant. Integer addition wraps on overflow in C#'s
    /// default unchecked context.
    /// </summary>
    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int result = TYPE_HASH;
        result = result ^ (StringImpl.hashCode(this.userId) + 2134472598);
        // ptr and height are dereferenced with no null check, which relies on create and the
        // setters having required them to be non-null.
        result = result ^ (this.ptr.GetHashCode() + 1227385758);
        result = result ^ (this.pos + 1227385604);
        result = result ^ (this.row + 1227387530);
        result = result ^ (this.height.GetHashCode() + 1749473911);
        // If the XOR chain comes out as exactly 0, TYPE_HASH is stored instead, so that the cache
        // never holds 0 and the hash is not recomputed on every call.
        this.hash = result == 0 ? TYPE_HASH : result;
      }
      return this.hash;
    }
    
    /// <summary>
    /// Returns a shallow copy from base.MemberwiseClone, so the copy shares userId, ptr and height
    /// with this instance and keeps any hash already cached.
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
