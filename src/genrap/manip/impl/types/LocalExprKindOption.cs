/*
 * Tagged union holding either a LocalExprWithPos (variant 0) or an ExprErrorDescr (variant 1) in a
 * single object field. The factories fix the tag, the private constructor tests that the value is
 * not null, and the is/as pairs read it back. Each as method first passes its is test to
 * SchemaException.ensure. Equality needs the same variant and equal values, and the hash starts
 * from a number derived from the variant.
 */
using System;
namespace genrap.manip.impl.types
{
	
	public class LocalExprKindOption : schema.runtime.datatypes.ImmObject
	{
		private int variant;
		private object value;
		private LocalExprKindOption(int variant, object value)
		{
			this.hash = 0;
			int num;
			if (value == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			schema.runtime.err.SchemaException.ensure(num != 0);
			this.variant = variant;
			this.value = value;
		}
		public static LocalExprKindOption createExpr(LocalExprWithPos value)
		{
			return new LocalExprKindOption(0, value);
		}
		public static LocalExprKindOption createError(genrap.manip.intf.types.ExprErrorDescr value)
		{
			return new LocalExprKindOption(1, value);
		}
		/// <summary>
		/// Shortcut that builds the LocalExprWithPos from its two parts and wraps it as the
		/// expression variant.
		/// </summary>
		public static LocalExprKindOption mkExpr(ParsedLocalExpr localExprKind, int ix)
		{
			return LocalExprKindOption.createExpr(LocalExprWithPos.create(localExprKind, ix));
		}
		public virtual bool isExpr()
		{
			int num;
			if (this.variant != 0)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		public virtual LocalExprWithPos asExpr()
		{
			schema.runtime.err.SchemaException.ensure(this.isExpr());
			return (LocalExprWithPos)this.value;
		}
		public virtual bool isError()
		{
			return this.variant == 1;
		}
		public virtual genrap.manip.intf.types.ExprErrorDescr asError()
		{
			schema.runtime.err.SchemaException.ensure(this.isError());
			return (genrap.manip.intf.types.ExprErrorDescr)this.value;
		}
		/// <summary>
		/// Reaches the throw only for a variant other than 0 or 1, which the factories never
		/// produce.
		/// </summary>
		public virtual void match()
		{
			if (!this.isExpr() && !this.isError())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Unlike match, this also runs the as accessor for the current variant, so that accessor's
		/// ensure check is applied.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isExpr())
			{
				this.asExpr();
			}
			else
			{
				if (!this.isError())
				{
					throw ocean.common.Err.errM(this);
				}
				this.asError();
			}
		}
		public override string ToString()
		{
			if (this.isExpr())
			{
				return new java.lang.StringBuffer().append("expr(").append(this.asExpr()).append(")").ToString();
			}
			if (this.isError())
			{
				return new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Values are compared with Equals, so the expression variant defers to
		/// LocalExprWithPos.Equals and its eq.
		/// </summary>
		public virtual bool eq(LocalExprKindOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int result = 0;
			if (this.variant == obj.variant)
			{
				int num;
				if (this.value == null)
				{
					if (obj.value != null)
					{
						num = 0;
					}
					else
					{
						num = 1;
					}
				}
				else if (obj.value == null || !this.value.Equals(obj.value))
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				if (num != 0)
				{
					result = 1;
				}
			}
			return result != 0;
		}
		public override bool Equals(object obj)
		{
			int num;
			if (obj is LocalExprKindOption && this.eq((LocalExprKindOption)obj))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed is 1601 for variant 0 and 1 × (1 − 79) + 1601 = 1523 for variant 1,
				// which is then XORed with the value's hash; a zero result is replaced by
				// TYPE_HASH.
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int baseHash = num;
					object obj = this.value;
					int valueHash;
					if (!(obj is string))
					{
						valueHash = com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);
					}
					else
					{
						valueHash = com.ms.vjsharp.lang.StringImpl.hashCode(((string)obj));
					}
					num = (baseHash ^ valueHash);
				}
				else
				{
					num ^= 1905571113;
				}
				if (num != 0)
				{
					this.hash = num;
				}
				else
				{
					this.hash = 1905571113;
				}
			}
			return this.hash;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 1905571113;
		private int hash;
	}
}
