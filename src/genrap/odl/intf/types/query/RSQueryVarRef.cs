/*
 * Immutable wrapper around a single ValueExpr. create and setExpr both reject null and return a
 * new instance, so the held expression never changes after construction. Equality delegates to
 * ValueExpr.eq, and the hash derived from the expression is cached on first request.
 */
using System;

using Serializable = java.io.Serializable;
using SchemaException = schema.runtime.err.SchemaException;
using java;

using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.query{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RSQueryVarRef : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 14843347;
	
	private int hash;
	
	private readonly genrap.odl.intf.types.expr.ValueExpr expr;
	
	private RSQueryVarRef(genrap.odl.intf.types.expr.ValueExpr expr)
	{
		hash = 0;
		this.expr = expr;
	}
	
	public static RSQueryVarRef create(genrap.odl.intf.types.expr.ValueExpr expr)
	{
        
        schema.runtime.err.SchemaException.ensure(expr != null);
        return new RSQueryVarRef(expr);
	}
	
	public virtual genrap.odl.intf.types.expr.ValueExpr getExpr()
	{
		return this.expr;
	}
	
	/// <summary>
	/// Ignores the current expression and behaves like create with the new one.
	/// </summary>
	public virtual RSQueryVarRef setExpr(genrap.odl.intf.types.expr.ValueExpr expr)
	{
        
        schema.runtime.err.SchemaException.ensure(expr != null);
        return new RSQueryVarRef(expr);
	}
	
	public  override bool Equals(Object obj)
	{
		return obj is RSQueryVarRef && eq((RSQueryVarRef) obj);
	}
	
	public virtual bool eq(RSQueryVarRef obj)
	{
		
        if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// With identity and null handled above, equality reduces to comparing the expressions.
		return eqExpr(this, obj);
	}
	
	private static bool eqExpr(RSQueryVarRef o1, RSQueryVarRef o2)
	{
		genrap.odl.intf.types.expr.ValueExpr f1 = o1.getExpr();
		genrap.odl.intf.types.expr.ValueExpr f2 = o2.getExpr();
		return f1 == null?f2 == null:f2 != null && f1.eq(f2);
	}
	
	public  override System.String ToString()
	{
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("expr=");
		buf.append((System.Object) getExpr());
		buf.append("}");
		return buf.ToString();
	}
	
	public  override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// Calls expr.GetHashCode without a null check, relying on create and setExpr having
			// rejected null.
			h ^= this.expr.GetHashCode() + -606070971;
			// A zero result becomes TYPE_HASH, since zero in hash marks the value as not yet
			// computed.
			hash = h == 0?TYPE_HASH:h;
		}
		return hash;
	}
}
}
