/*
 * Records one group-by item for an environment: an integer core, a string val and a ValueExpr. It
 * is immutable: create, setVal and setExpr demand a non-null val and expr, while core accepts any
 * int. Each setter returns a modified copy. Equality checks core, then val, then expr, and the
 * hash combines all three once and caches the result.
 */
using System;
namespace genrap.odl_sql.engine.planner.types
{
	using ValueExpr=genrap.odl.intf.types.expr.ValueExpr;
	using SchemaException=schema.runtime.err.SchemaException;
	using ImmObject=schema.runtime.datatypes.ImmObject;

	///*
	//*
	//* Corresponds to the following ASD type:
	//* --------------------------------------
	//*
	//* cdatatype CEnvExprGBItem:
	//*   item(
	//*      int core,
	//*      String val,
	//*      ValueExpr expr
	//*   )
	//* end;
	//*
	//*/

	public class CEnvExprGBItem : ImmObject
	{
		private const int TYPE_HASH = 737318413;

		private int hash = 0;

		private readonly int core;
		private readonly String val;
		private readonly ValueExpr expr;
		
		private CEnvExprGBItem(int core, String val, ValueExpr expr)
		{
			this.core = core;
			this.val = val;
			this.expr = expr;
		}

		public static CEnvExprGBItem create(int core, String val, ValueExpr expr)
		{
			// An int cannot be null, so this check for core always passes; any value, negative
			// ones included, is accepted.
			SchemaException.ensure(true);
			SchemaException.ensure((val != null));
			SchemaException.ensure((expr != null));
			return new CEnvExprGBItem(core, val, expr);
		}

		public virtual int getCore()
		{
			return core;
		}

		public virtual System.String getVal()
		{
			return val;
		}

		public virtual ValueExpr getExpr()
		{
			return expr;
		}

		public virtual CEnvExprGBItem setCore(int core)
		{
			SchemaException.ensure(true);
			return new CEnvExprGBItem(core, val, expr);
		}

		public virtual CEnvExprGBItem setVal(System.String val)
		{
			SchemaException.ensure((val != null));
			return new CEnvExprGBItem(core, val, expr);
		}

		public virtual CEnvExprGBItem setExpr(ValueExpr expr)
		{
			SchemaException.ensure((expr != null));
			return new CEnvExprGBItem(core, val, expr);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is CEnvExprGBItem)?eq((CEnvExprGBItem) obj):false;
		}

		public virtual bool eq(CEnvExprGBItem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!eqCore(this, obj))
				return false;
			if (!eqVal(this, obj))
				return false;
			if (!eqExpr(this, obj))
				return false;
			return true;
		}

		private static bool eqCore(CEnvExprGBItem o1, CEnvExprGBItem o2)
		{
			int ocore = o1.getCore();
			int ccore = o2.getCore();
			if (ocore != ccore)
				return false;
			return true;
		}

		private static bool eqVal(CEnvExprGBItem o1, CEnvExprGBItem o2)
		{
			System.String oval = o1.getVal();
			System.String cval = o2.getVal();
			// String.Equals compares characters ordinally, so two vals that differ only in case
			// make the items unequal.
			if ((oval != null?!oval.Equals(cval):cval != null))
				return false;
			return true;
		}

		private static bool eqExpr(CEnvExprGBItem o1, CEnvExprGBItem o2)
		{
			ValueExpr oexpr = o1.getExpr();
			ValueExpr cexpr = o2.getExpr();
			// Expressions are compared through ValueExpr.eq rather than Equals; a null matches
			// only another null.
			if ((oexpr != null?(cexpr == null || !oexpr.eq(cexpr)):cexpr != null))
				return false;
			return true;
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("core=");
			// core prints as its decimal value, giving text like {core=2, val=x, expr=...}.
			buf.Append(getCore());
			buf.Append(", ");
			buf.Append("val=");
			buf.Append(getVal());
			buf.Append(", ");
			buf.Append("expr=");
			buf.Append(getExpr());
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// core is added straight to the constant; in C#'s default unchecked context a
				// large core wraps around, which changes only the hash value.
				h ^= core + -606139153;
				h ^= val.GetHashCode() + 1227390929;
				h ^= expr.GetHashCode() + -606070971;
				// Guards against 0, which marks an empty cache.
				if (h == 0)
					h = TYPE_HASH;
				hash = h;
			}
			return hash;
		}
	}
}
