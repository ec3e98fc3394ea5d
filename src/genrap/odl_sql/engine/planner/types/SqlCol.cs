/*
 * Pairs a column's full name string with its ColumnExpr as an immutable value. create and the two
 * set methods check both parts for null and return new instances. Equality, hashing and ToString
 * cover both parts.
 */
using System;
using System.Text;
using schema.runtime.err;
using genrap.odl_sql.sql.types;


namespace genrap.odl_sql.engine.planner.types
{
public class SqlCol : ICloneable, schema.runtime.datatypes.ImmObject 
{
  private int hash;
  private readonly String fullName;
  private readonly ColumnExpr colExpr;

  private SqlCol(

    String fullName,
    ColumnExpr colExpr)
  {
    this.hash = 0;
    this.fullName = fullName;
    this.colExpr = colExpr;
  }

  public static SqlCol create(

    String fullName,
    ColumnExpr colExpr)
  {
    SchemaException.ensure(fullName!=null);
    SchemaException.ensure(colExpr!=null);
    return new SqlCol(fullName, colExpr);
  }

  public virtual String getFullName() { return fullName; }
  public virtual ColumnExpr getColExpr() { return colExpr; }

  /// <summary>
  /// Returns a copy with the new name and the same ColumnExpr reference. The receiver is not
  /// modified.
  /// </summary>
  public virtual SqlCol setFullName(String fullName)
  {
    SchemaException.ensure(fullName!=null);
    return new SqlCol(fullName, colExpr); 
  }
  public virtual SqlCol setColExpr(ColumnExpr colExpr)
  {
    SchemaException.ensure(colExpr!=null);
    return new SqlCol(fullName, colExpr); 
  }

  public override Boolean Equals(Object obj)
  {
    return (obj is SqlCol) && eq((SqlCol)obj);
  }

  public virtual Boolean eq(SqlCol obj)
  {
    if( obj==null ) return false;
    if( this==obj ) return true;
    return eqFullName(this, obj)&&
           eqColExpr(this, obj);
  }

  /// <summary>
  /// Names are compared with string Equals, which is ordinal and case-sensitive. Names that differ
  /// only in case therefore make two SqlCol values unequal.
  /// </summary>
  private static Boolean eqFullName(SqlCol o1, SqlCol o2)
  {
    String x1 = o1.getFullName();  
    String x2 = o2.getFullName();
    return x1==null ? x2==null : x2!=null&&x1.Equals(x2);
  }
  private static Boolean eqColExpr(SqlCol o1, SqlCol o2)
  {
    ColumnExpr x1 = o1.getColExpr();  
    ColumnExpr x2 = o2.getColExpr();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }

  public override String ToString() {
    StringBuilder s = new StringBuilder();
    s.Append("{");
    s.Append("fullName=");
    s.Append(getFullName());
    s.Append(", ");
    s.Append("colExpr=");
    s.Append(getColExpr());
    s.Append("}");
    return s.ToString();
  }

  /// <summary>
  /// Seeded XOR of both part hashes, each offset by its own constant. The value is computed once
  /// and cached, with a 0 result replaced by the seed so it is not recomputed.
  /// </summary>
  public override int GetHashCode()
  {
    if( hash==0 ) {
      const int TYPE_HASH = -1811104526;
      int h = TYPE_HASH;
      h = fullName==null ? h : h^((fullName.GetHashCode()+(-168532214)));
      h = colExpr==null ? h : h^((colExpr.GetHashCode()+(-1455370171)));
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
