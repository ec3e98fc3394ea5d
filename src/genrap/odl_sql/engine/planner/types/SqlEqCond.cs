/*
 * Records an equality condition between two columns named by strings, as an immutable value in
 * which both names must be non-null.
 */
using System;
using System.Text;
using schema.runtime.err;


namespace genrap.odl_sql.engine.planner.types
{
public class SqlEqCond : ICloneable, schema.runtime.datatypes.ImmObject 
{
  private int hash;
  private readonly String col1;
  private readonly String col2;

  private SqlEqCond(

    String col1,
    String col2)
  {
    this.hash = 0;
    this.col1 = col1;
    this.col2 = col2;
  }

  public static SqlEqCond create(

    String col1,
    String col2)
  {
    SchemaException.ensure(col1!=null);
    SchemaException.ensure(col2!=null);
    return new SqlEqCond(col1, col2);
  }

  public virtual String getCol1() { return col1; }
  public virtual String getCol2() { return col2; }

  public virtual SqlEqCond setCol1(String col1)
  {
    SchemaException.ensure(col1!=null);
    return new SqlEqCond(col1, col2); 
  }
  public virtual SqlEqCond setCol2(String col2)
  {
    SchemaException.ensure(col2!=null);
    return new SqlEqCond(col1, col2); 
  }

  public override Boolean Equals(Object obj)
  {
    return (obj is SqlEqCond) && eq((SqlEqCond)obj);
  }

  /// <summary>
  /// The comparison is positional: col1 is matched against col1 and col2 against col2. A condition
  /// (a, b) is therefore not equal to (b, a), even though only the column order differs.
  /// </summary>
  public virtual Boolean eq(SqlEqCond obj)
  {
    if( obj==null ) return false;
    if( this==obj ) return true;
    return eqCol1(this, obj)&&
           eqCol2(this, obj);
  }

  private static Boolean eqCol1(SqlEqCond o1, SqlEqCond o2)
  {
    String x1 = o1.getCol1();  
    String x2 = o2.getCol1();
    return x1==null ? x2==null : x2!=null&&x1.Equals(x2);
  }
  private static Boolean eqCol2(SqlEqCond o1, SqlEqCond o2)
  {
    String x1 = o1.getCol2();  
    String x2 = o2.getCol2();
    return x1==null ? x2==null : x2!=null&&x1.Equals(x2);
  }

  public override String ToString() {
    StringBuilder s = new StringBuilder();
    s.Append("{");
    s.Append("col1=");
    s.Append(getCol1());
    s.Append(", ");
    s.Append("col2=");
    s.Append(getCol2());
    s.Append("}");
    return s.ToString();
  }

  /// <summary>
  /// Each column's hash gets its own offset before the XOR, so swapping col1 and col2 generally
  /// gives a different hash, in line with the positional eq. A 0 result is replaced by the seed to
  /// keep the cache marker meaningful.
  /// </summary>
  public override int GetHashCode()
  {
    if( hash==0 ) {
      const int TYPE_HASH = -1177767620;
      int h = TYPE_HASH;
      h = col1==null ? h : h^((col1.GetHashCode()+(-606139391)));
      h = col2==null ? h : h^((col2.GetHashCode()+(-606139390)));
      hash = h==0 ? TYPE_HASH : h;
    } 
    return hash;
  }

  public virtual Object Clone()
  {
    return MemberwiseClone();
  }
}
}
