/*
 * Holds an immutable ordered list of SqlEqCond values on top of ObjectArray. Every edit (add, put,
 * insert, remove, move) wraps the array's updated copy in a new SqlEqConds and leaves the receiver
 * as it was.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace genrap.odl_sql.engine.planner.types
{
public class SqlEqConds : ICloneable, schema.runtime.datatypes.ImmObject 
{
  /// <summary>
  /// Shared empty list. The public no-argument constructor builds an equivalent empty list.
  /// </summary>
  public static readonly SqlEqConds EMPTY = new SqlEqConds();

  private readonly ObjectArray arr;

  private SqlEqConds(ObjectArray arr)
  {
    this.arr = arr;
  }

  public SqlEqConds() : this(ObjectArray.ZERO) 
  {
  }

  /// <summary>
  /// Delegates to ObjectArray.Equals rather than calling SqlEqCond.eq itself. GetHashCode likewise
  /// delegates and is not cached here.
  /// </summary>
  public virtual Boolean eq(SqlEqConds obj)
  {
    return this.arr.Equals(obj.arr);
  }
  public override Boolean Equals(Object obj)
  {
    return (obj is SqlEqConds) && eq((SqlEqConds)obj);
  }

  public virtual int size()
  {
    return arr.size();
  }

  public virtual SqlEqConds add(SqlEqCond elem)
  {
    SchemaException.ensure(elem!=(Object)null);
    return new SqlEqConds(arr.add(elem)); 
  }

  public virtual SqlEqConds put(int i, SqlEqCond elem)
  {
    SchemaException.ensure(elem!=(Object)null);
    return new SqlEqConds(arr.put(i, elem)); 
  }

  public virtual SqlEqConds insert(int pos, SqlEqCond elem)
  {
    SchemaException.ensure(elem!=(Object)null);
    return new SqlEqConds(arr.insert(pos, elem)); 
  }

  public virtual SqlEqConds remove(int index)
  {
    return new SqlEqConds(arr.remove(index)); 
  }

  public virtual SqlEqConds move(int oldpos, int newpos)
  {
    return new SqlEqConds(arr.move(oldpos, newpos)); 
  }

  /// <summary>
  /// Appends obj's elements one at a time to the end, creating an intermediate list for each
  /// element. For example, [c1] concat [c2, c3] gives [c1, c2, c3], and concat with an empty list
  /// returns this same instance.
  /// </summary>
  public virtual SqlEqConds concat(SqlEqConds obj)
  {
    SqlEqConds h = this;
    for( int i=0; i<obj.size(); i++ ) h = h.add(obj.get(i));
    return h;
  }

  public virtual SqlEqCond get(int ix)
  {
    SqlEqCond val0 = (SqlEqCond)arr.get(ix);
    return val0;
  }

  public virtual int find(SqlEqCond elem)
  {
    return arr.find(elem);
  }

  public override String ToString() {
    {
      StringBuilder s0 = new StringBuilder();
      s0.Append("[");
      for( int i0=0; i0<this.size(); i0++ ) { 
        s0.Append(this.get(i0));
        if( i0<this.size()-1 ) s0.Append(", ");
      }
      s0.Append("]");
      return s0.ToString();
    }
  }

  public override int GetHashCode()
  {
    return arr.GetHashCode();
  }

  public virtual Object Clone()
  {
    return MemberwiseClone();
  }
}
}
