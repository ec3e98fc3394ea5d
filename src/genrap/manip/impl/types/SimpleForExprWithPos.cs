/*
 * Couples a ForExpr with an int index as one immutable value. create and setForExpr refuse a null
 * ForExpr, while the index is accepted as given. eq compares the expressions with ForExpr.eq and
 * the indexes with ==. GetHashCode folds both fields into the type constant on first use and
 * reuses the cached value after that.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
namespace genrap.manip.impl.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SimpleForExprWithPos : ImmObject
{
	const int TYPE_HASH = 549061090;
	/// <summary>
	/// Lazily filled hash; 0 means not yet computed.
	/// </summary>
	int hash;
	readonly ForExpr forExpr;
	readonly int ix;

	SimpleForExprWithPos(ForExpr forExpr, int ix)
	{
		hash = 0;
		this.forExpr = forExpr;
		this.ix = ix;
	}

	public static SimpleForExprWithPos create(ForExpr forExpr, int ix)
	{
		SchemaException.ensure(forExpr != null);
		SchemaException.ensure(true);
		return new SimpleForExprWithPos(forExpr, ix);
	}

	public virtual ForExpr getForExpr()
	{
		return forExpr;
	}

	public virtual int getIx()
	{
		return ix;
	}

	public virtual SimpleForExprWithPos setForExpr(ForExpr forExpr)
	{
		SchemaException.ensure(forExpr != null);
		return new SimpleForExprWithPos(forExpr, ix);
	}

	public virtual SimpleForExprWithPos setIx(int ix)
	{
		SchemaException.ensure(true);
		return new SimpleForExprWithPos(forExpr, ix);
	}

	public override bool Equals(object obj)
	{
		return (obj is SimpleForExprWithPos && eq((SimpleForExprWithPos) obj));
	}

	public virtual bool eq(SimpleForExprWithPos obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// The expression is compared before the index, and the index is compared only if the
		// expressions match.
		return eqForExpr(this, obj) && eqIx(this, obj);
	}

	static bool eqForExpr(SimpleForExprWithPos o1, SimpleForExprWithPos o2)
	{
		ForExpr v1 = o1.getForExpr();
		ForExpr v2 = o2.getForExpr();
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	static bool eqIx(SimpleForExprWithPos o1, SimpleForExprWithPos o2)
	{
		int v1 = o1.getIx();
		int v2 = o2.getIx();
		// Plain integer comparison: indexes 2 and 2 match, 2 and 3 do not.
		return (v1 == v2);
	}

	public override string ToString()
	{
		var sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("forExpr=");
		sb.append(getForExpr());
		sb.append(", ");
		sb.append("ix=");
		// Gives text such as {forExpr=..., ix=4}.
		sb.append(getIx());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// XORs the expression hash plus one offset and the index plus another offset into the
			// type constant. For ix 0, the second term is just -1345880449. A zero total is stored
			// as TYPE_HASH.
			int result = TYPE_HASH;
			result ^= forExpr.GetHashCode() + 1212681998;
			result ^= ix + -1345880449;
			hash = (result != 0 ? result : TYPE_HASH);
		}
		return hash;
	}
}
}
