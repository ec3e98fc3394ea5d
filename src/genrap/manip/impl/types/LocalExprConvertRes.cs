/*
 * Immutable result pairing a converted NewLocalExpr with an ExprDict of expressions. create and
 * both setters pass a non-null test for each field they take to SchemaException.ensure before
 * building a new object. The constructor is private, so these are the only paths to an instance.
 * Equality compares both fields through their own eq methods, and the hash is derived from both
 * fields' GetHashCode and cached on first use.
 */
namespace genrap.manip.impl.types
{
	public class LocalExprConvertRes : schema.runtime.datatypes.ImmObject
	{
		private genrap.reportschema.document.NewLocalExpr expr;
		private genrap.odl.intf.types.query.ExprDict exprs;
		private LocalExprConvertRes(genrap.reportschema.document.NewLocalExpr expr, genrap.odl.intf.types.query.ExprDict exprs)
		{
			this.hash = 0;
			this.expr = expr;
			this.exprs = exprs;
		}
		/// <summary>
		/// Both arguments are tested for null before the private constructor runs.
		/// </summary>
		public static LocalExprConvertRes create(genrap.reportschema.document.NewLocalExpr expr, genrap.odl.intf.types.query.ExprDict exprs)
		{
			int num;
			if (expr != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			int num2;
			if (exprs != null)
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
			schema.runtime.err.SchemaException.ensure(num2 != 0);
			return new LocalExprConvertRes(expr, exprs);
		}
		public virtual genrap.reportschema.document.NewLocalExpr getExpr()
		{
			return this.expr;
		}
		public virtual genrap.odl.intf.types.query.ExprDict getExprs()
		{
			return this.exprs;
		}
		/// <summary>
		/// Returns a new result with the given expr and the current exprs; the receiver is not
		/// changed.
		/// </summary>
		public virtual LocalExprConvertRes setExpr(genrap.reportschema.document.NewLocalExpr expr)
		{
			int num;
			if (expr != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			return new LocalExprConvertRes(expr, this.exprs);
		}
		public virtual LocalExprConvertRes setExprs(genrap.odl.intf.types.query.ExprDict exprs)
		{
			int num;
			if (exprs != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			return new LocalExprConvertRes(this.expr, exprs);
		}
		public override bool Equals(object obj)
		{
			int num;
			if (obj is LocalExprConvertRes && this.eq((LocalExprConvertRes)obj))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}
		public virtual bool eq(LocalExprConvertRes obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int num;
			if (!LocalExprConvertRes.eqExpr(this, obj) || !LocalExprConvertRes.eqExprs(this, obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		/// <summary>
		/// Two null fields count as equal, and one null against a non-null as unequal; otherwise
		/// NewLocalExpr.eq decides.
		/// </summary>
		private static bool eqExpr(LocalExprConvertRes o1, LocalExprConvertRes o2)
		{
			genrap.reportschema.document.NewLocalExpr newLocalExpr = o1.getExpr();
			genrap.reportschema.document.NewLocalExpr newLocalExpr2 = o2.getExpr();
			int num;
			if (newLocalExpr == null)
			{
				if (newLocalExpr2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (newLocalExpr2 == null || !newLocalExpr.eq(newLocalExpr2))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		private static bool eqExprs(LocalExprConvertRes o1, LocalExprConvertRes o2)
		{
			genrap.odl.intf.types.query.ExprDict exprDict = o1.getExprs();
			genrap.odl.intf.types.query.ExprDict exprDict2 = o2.getExprs();
			int num;
			if (exprDict == null)
			{
				if (exprDict2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (exprDict2 == null || !exprDict.eq(exprDict2))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		/// <summary>
		/// Appends each field's own string form, giving {expr=X, exprs=Y}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("expr=");
			stringBuffer.append(this.getExpr());
			stringBuffer.append(", ");
			stringBuffer.append("exprs=");
			stringBuffer.append(this.getExprs());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			// Calls GetHashCode on expr and exprs directly; the null tests in create and the
			// setters cover every way these fields are set. A zero result is replaced by TYPE_HASH
			// so that 0 keeps meaning not computed.
			if (this.hash == 0)
			{
				int num = 649749997;
				num ^= this.expr.GetHashCode() + -606070971;
				num ^= this.exprs.GetHashCode() + -1608330802;
				if (num != 0)
				{
					this.hash = num;
				}
				else
				{
					this.hash = 649749997;
				}
			}
			return this.hash;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 649749997;
		private int hash;
	}
}
