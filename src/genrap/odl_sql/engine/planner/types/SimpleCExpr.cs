/*
 * Represents an immutable expression node made of an operator, its operand expressions and a SQL
 * data type. create and the set methods check each argument for null and always produce a new
 * object rather than changing the receiver. Equality and hashing cover all three parts, and the
 * hash is computed lazily and then cached.
 */
using System;
using System.Text;
using schema.runtime.err;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.sqlplan;


namespace genrap.odl_sql.engine.planner.types
{
public class SimpleCExpr : ICloneable, schema.runtime.datatypes.ImmObject 
{
  /// <summary>
  /// Lazily filled hash cache. A value of 0 marks it as not yet computed.
  /// </summary>
  private int hash;
  private readonly CExprOp op;
  private readonly CExprs exprs;
  private readonly SqlDataType type;

  private SimpleCExpr(

    CExprOp op,
    CExprs exprs,
    SqlDataType type)
  {
    this.hash = 0;
    this.op = op;
    this.exprs = exprs;
    this.type = type;
  }

  public static SimpleCExpr create(

    CExprOp op,
    CExprs exprs,
    SqlDataType type)
  {
    SchemaException.ensure(op!=null);
    SchemaException.ensure(exprs!=null);
    SchemaException.ensure(type!=null);
    return new SimpleCExpr(op, exprs, type);
  }

  public virtual CExprOp getOp() { return op; }
  public virtual CExprs getExprs() { return exprs; }
  public virtual SqlDataType getType() { return type; }

  /// <summary>
  /// Replaces only the operator. The exprs and type carry over by reference into the new instance,
  /// whose hash is recomputed on demand.
  /// </summary>
  public virtual SimpleCExpr setOp(CExprOp op)
  {
    SchemaException.ensure(op!=null);
    return new SimpleCExpr(op, exprs, type); 
  }
  public virtual SimpleCExpr setExprs(CExprs exprs)
  {
    SchemaException.ensure(exprs!=null);
    return new SimpleCExpr(op, exprs, type); 
  }
  public virtual SimpleCExpr setType(SqlDataType type)
  {
    SchemaException.ensure(type!=null);
    return new SimpleCExpr(op, exprs, type); 
  }

  public override Boolean Equals(Object obj)
  {
    return (obj is SimpleCExpr) && eq((SimpleCExpr)obj);
  }

  /// <summary>
  /// Compares op, then exprs, then type, using their eq methods. A reference-identical argument
  /// returns true without comparing any parts.
  /// </summary>
  public virtual Boolean eq(SimpleCExpr obj)
  {
    if( obj==null ) return false;
    if( this==obj ) return true;
    return eqOp(this, obj)&&
           eqExprs(this, obj)&&
           eqType(this, obj);
  }

  private static Boolean eqOp(SimpleCExpr o1, SimpleCExpr o2)
  {
    CExprOp x1 = o1.getOp();  
    CExprOp x2 = o2.getOp();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }
  private static Boolean eqExprs(SimpleCExpr o1, SimpleCExpr o2)
  {
    CExprs x1 = o1.getExprs();  
    CExprs x2 = o2.getExprs();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }
  private static Boolean eqType(SimpleCExpr o1, SimpleCExpr o2)
  {
    SqlDataType x1 = o1.getType();  
    SqlDataType x2 = o2.getType();
    return x1==null ? x2==null : x2!=null&&x1.eq(x2);
  }

  public override String ToString() {
    StringBuilder s = new StringBuilder();
    s.Append("{");
    s.Append("op=");
    s.Append(getOp());
    s.Append(", ");
    s.Append("exprs=");
    s.Append(getExprs());
    s.Append(", ");
    s.Append("type=");
    s.Append(getType());
    s.Append("}");
    return s.ToString();
  }

  /// <summary>
  /// For each non-null part, XORs the seed with that part's hash plus a per-part constant. A result
  /// of 0 is replaced by the seed, so the cache still works.
  /// </summary>
  public override int GetHashCode()
  {
    if( hash==0 ) {
      const int TYPE_HASH = 221776454;
      int h = TYPE_HASH;
      h = op==null ? h : h^((op.GetHashCode()+(-1345880271)));
      h = exprs==null ? h : h^((exprs.GetHashCode()+(-1608330802)));
      h = type==null ? h : h^((type.GetHashCode()+(-605623158)));
      hash = h==0 ? TYPE_HASH : h;
    } 
    return hash;
  }

  /// <summary>
  /// Shallow copy that shares the operator, operand list and type objects.
  /// </summary>
  public virtual Object Clone()
  {
    return MemberwiseClone();
  }
}
}
