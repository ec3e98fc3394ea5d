/*
 * Immutable pair of a ParsedLocalExpr and an int index ix, the payload of LocalExprKindOption's
 * expression variant. create and the setters return new objects; the expression is tested for null
 * through SchemaException.ensure, and the index is left unchecked. eq requires both fields to
 * match, using ParsedLocalExpr.eq for the expression. GetHashCode combines the same two fields and
 * caches the result.
 */
namespace genrap.manip.impl.types
{
	public class LocalExprWithPos : schema.runtime.datatypes.ImmObject
	{
		private ParsedLocalExpr localExprKind;
		private int ix;
		/// <summary>
		/// Private; hash starts at 0, so GetHashCode computes it on the first call.
		/// </summary>
		private LocalExprWithPos(ParsedLocalExpr localExprKind, int ix)
		{
			this.hash = 0;
			this.localExprKind = localExprKind;
			this.ix = ix;
		}
		public static LocalExprWithPos create(ParsedLocalExpr localExprKind, int ix)
		{
			int num;
			if (localExprKind != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			schema.runtime.err.SchemaException.ensure(true);
			return new LocalExprWithPos(localExprKind, ix);
		}
		public virtual ParsedLocalExpr getLocalExprKind()
		{
			return this.localExprKind;
		}
		public virtual int getIx()
		{
			return this.ix;
		}
		public virtual LocalExprWithPos setLocalExprKind(ParsedLocalExpr localExprKind)
		{
			int num;
			if (localExprKind != null)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			return new LocalExprWithPos(localExprKind, this.ix);
		}
		public virtual LocalExprWithPos setIx(int ix)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new LocalExprWithPos(this.localExprKind, ix);
		}
		public override bool Equals(object obj)
		{
			int num;
			if (obj is LocalExprWithPos && this.eq((LocalExprWithPos)obj))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}
		public virtual bool eq(LocalExprWithPos obj)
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
			if (!LocalExprWithPos.eqLocalExprKind(this, obj) || !LocalExprWithPos.eqIx(this, obj))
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
		/// Null on both sides compares equal and null on one side unequal; otherwise
		/// ParsedLocalExpr.eq decides.
		/// </summary>
		private static bool eqLocalExprKind(LocalExprWithPos o1, LocalExprWithPos o2)
		{
			ParsedLocalExpr parsedLocalExpr = o1.getLocalExprKind();
			ParsedLocalExpr parsedLocalExpr2 = o2.getLocalExprKind();
			int num;
			if (parsedLocalExpr == null)
			{
				if (parsedLocalExpr2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (parsedLocalExpr2 == null || !parsedLocalExpr.eq(parsedLocalExpr2))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		private static bool eqIx(LocalExprWithPos o1, LocalExprWithPos o2)
		{
			int i = o1.getIx();
			int i2 = o2.getIx();
			return i == i2;
		}
		/// <summary>
		/// For an index of 4 the output ends in "ix=4}", after the expression's own string form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("localExprKind=");
			stringBuffer.append(this.getLocalExprKind());
			stringBuffer.append(", ");
			stringBuffer.append("ix=");
			stringBuffer.append(this.getIx());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// For ix 4 the result is TYPE_HASH ^ (localExprKind.GetHashCode() + -2030916508) ^
				// (4 + -1345880449). The expression hash is read directly, relying on the non-null
				// test in create and setLocalExprKind, and a zero result is replaced by TYPE_HASH.
				int num = 1561528238;
				num ^= this.localExprKind.GetHashCode() + -2030916508;
				num ^= this.ix + -1345880449;
				if (num != 0)
				{
					this.hash = num;
				}
				else
				{
					this.hash = 1561528238;
				}
			}
			return this.hash;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 1561528238;
		private int hash;
	}
}
