/*
 * A two-way tagged union: variant 0 carries an AttrRef and variant 1 carries an ExprWithName. The
 * private constructor is the only way in, and it rejects a null payload. The asAttr and asExpr
 * accessors check the variant before casting. match and matchUnpack do nothing for the two known
 * variants. Equality needs the same variant and payloads equal by Equals. The hash is cached after
 * the first call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using genrap.odl.intf.types.expr;
using ocean.common;
using schema.runtime.err;

namespace genrap.ufn.intf.types
{
	[@JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrOrExpr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1668103145;
		[@JavaFlags(0)]
		private int hash;
		/// <summary>
		/// 0 = attribute reference, 1 = named expression. Only these two factories set it, so no
		/// other value is ever built.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		private AttrOrExpr(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ufn.intf.types.AttrOrExpr createAttr(genrap.odl.intf.types.expr.AttrRef value)
		{
			return new AttrOrExpr(0, value);
		}
		public static genrap.ufn.intf.types.AttrOrExpr createExpr(genrap.ufn.intf.types.ExprWithName value)
		{
			return new AttrOrExpr(1, value);
		}
		/// <summary>
		/// Wraps the expression and its name in an ExprWithName first, then stores that as variant
		/// 1.
		/// </summary>
		public static genrap.ufn.intf.types.AttrOrExpr mkExpr(genrap.odl.intf.types.expr.ValueExpr expr, string name)
		{
			return genrap.ufn.intf.types.AttrOrExpr.createExpr(genrap.ufn.intf.types.ExprWithName.create(expr, name));
		}
		public virtual bool isAttr()
		{
			return (this.variant == 0?1:0) != 0;
		}
		public virtual genrap.odl.intf.types.expr.AttrRef asAttr()
		{
			// Asking for the attribute of an expression variant fails here instead of with a cast
			// error.
			SchemaException.ensure(this.isAttr());
			return (genrap.odl.intf.types.expr.AttrRef) this.value;
		}
		public virtual bool isExpr()
		{
			return (this.variant == 1?1:0) != 0;
		}
		public virtual genrap.ufn.intf.types.ExprWithName asExpr()
		{
			SchemaException.ensure(this.isExpr());
			return (genrap.ufn.intf.types.ExprWithName) this.value;
		}
		[@JavaFlags(0)]
		public virtual void match()
		{
			// Both known branches are empty, so the only effect is the Err.errM throw for a
			// variant other than 0 or 1.
			if (this.isAttr())
			{
			}
			else
			{
				if (this.isExpr())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		[@JavaFlags(0)]
		public virtual void matchUnpack()
		{
			if (this.isAttr())
			{
				// The result is discarded; the call still runs the variant check inside asAttr.
				this.asAttr();
			}
			else
			{
				if (this.isExpr())
				{
					this.asExpr();
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		public override string ToString()
		{
			if (this.isAttr())
			{
				return new java.lang.StringBuffer().append("attr(").append(this.asAttr()).append(")").ToString();
			}
			if (this.isExpr())
			{
				return new java.lang.StringBuffer().append("expr(").append(this.asExpr()).append(")").ToString();
			}
			throw SchemaException.err();
		}
		[@JavaFlags(0)]
		public virtual bool eq(genrap.ufn.intf.types.AttrOrExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Different variants are never equal, even if their payloads would compare equal.
			if (this.variant == obj.variant)
			{
				if (this.value == null)
				{
					if (obj.value != null)
					{
						return false;
					}
				}
				else
				{
					if (obj.value == null || !this.value.Equals(obj.value))
					{
						return false;
					}
				}
				return true;
			}
			return false;
		}
		public override bool Equals(object obj)
		{
			if (!(obj is genrap.ufn.intf.types.AttrOrExpr) || !eq((genrap.ufn.intf.types.AttrOrExpr) obj))
			{
				return false;
			}
			return true;
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The variant seeds the hash: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
				// gives 1*(1-79)+1601 = 1523. That seed is then XORed with the payload's hash.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					h = h ^ (!(this.value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
				}
				else
				{
					h = h ^ genrap.ufn.intf.types.AttrOrExpr.TYPE_HASH;
				}
				// A mix that comes out as 0 is replaced by TYPE_HASH, so the cache never holds its
				// "not computed" marker.
				this.hash = h != 0?h:genrap.ufn.intf.types.AttrOrExpr.TYPE_HASH;
			}
			return this.hash;
		}
		[@JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[@JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
