/*
 * A tagged union that holds either a ValueExpr (variant 0) or an IdentExpr (variant 1) in a single
 * Object field. The factory methods set the tag, the is methods test it, and the as methods check
 * it with SchemaException.ensure before casting. Reading the wrong case therefore goes through
 * that check before any cast is attempted. mkIdentExpr first builds the IdentExpr from an EnvRef
 * and a LinkPath. Equality compares both tag and payload, and the hash is cached after its first
 * computation.
 */
using System;

namespace genrap.odl.intf.types.query
{
	public class QueryVarExpr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1843522548;
		private int hash;

		private readonly int variant;
		private readonly System.Object value;
		
		private QueryVarExpr(System.Int32 variant, Object value)
		{
			this.hash = 0;
			// Both factories route through here, so the payload must be non-null for either
			// variant.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static odl.intf.types.query.QueryVarExpr createValueExpr(genrap.odl.intf.types.expr.ValueExpr value)
		{
			return new odl.intf.types.query.QueryVarExpr(0, value);
		}
		public static odl.intf.types.query.QueryVarExpr createIdentExpr(genrap.odl.intf.types.query.IdentExpr value)
		{
			return new odl.intf.types.query.QueryVarExpr(1, value);
		}
		/// <summary>
		/// Convenience path: IdentExpr.create builds the payload, then createIdentExpr wraps it
		/// with tag 1.
		/// </summary>
		public static odl.intf.types.query.QueryVarExpr mkIdentExpr(genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath linkPath)
		{
			return createIdentExpr(odl.intf.types.query.IdentExpr.create(envRef, linkPath));
		}
		
		public virtual System.Boolean isValueExpr()
		{
			return this.variant == 0;
		}
		public virtual genrap.odl.intf.types.expr.ValueExpr asValueExpr()
		{
			schema.runtime.err.SchemaException.ensure(isValueExpr());
			return (genrap.odl.intf.types.expr.ValueExpr) this.value;
		}
		
		public virtual System.Boolean isIdentExpr()
		{
			return this.variant == 1;
		}
		public virtual odl.intf.types.query.IdentExpr asIdentExpr()
		{
			schema.runtime.err.SchemaException.ensure(isIdentExpr());
			return (odl.intf.types.query.IdentExpr) this.value;
		}

		public virtual void match()
		{
			if (isValueExpr())
			{
			}
			else if (isIdentExpr())
			{
			}
			else // just to mismatch in some special variant case
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but also calls the as accessor for the current case, running its tag check
		/// and cast without using the result.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isValueExpr())
			{
				asValueExpr();
			}
			else if (isIdentExpr())
			{
				asIdentExpr();
			}
			else // just to mismatch in some special variant case
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isValueExpr()) return "valueExpr(" + this.asValueExpr() + ")";
			if (isIdentExpr()) return "identExpr(" + this.asIdentExpr() + ")";
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual System.Boolean eq(odl.intf.types.query.QueryVarExpr obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// Payloads are compared only after the tags agree, and through Object.Equals rather
			// than eq, so a ValueExpr never matches an IdentExpr.
			return ( this.variant == obj.variant
				&& ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))) );
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is odl.intf.types.query.QueryVarExpr) && eq((odl.intf.types.query.QueryVarExpr) obj));
		}
		
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				// The tag part is v*(v-79) + 0x641: 1601 for a ValueExpr and 1523 for an
				// IdentExpr, which is then XORed with the payload's hash. A zero result is
				// replaced by TYPE_HASH because zero marks an uncached hash.
				int h = this.variant * (this.variant - 79) + unchecked((int)0x641);
				h ^= (this.value == null) ? TYPE_HASH : this.value.GetHashCode();
				this.hash = (h != 0 ) ? h : TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
