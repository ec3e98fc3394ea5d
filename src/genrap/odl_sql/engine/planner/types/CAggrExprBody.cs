/*
 * Represents an immutable aggregate body with two cases: a normal aggregate that carries a
 * NormalCAggrExpr, or a bare count. The case is held as an integer tag (0 for normal, 1 for count)
 * and the payload in an untyped field. The isX tests and asNormal read these fields, and equality
 * and the hash compare the tag and then the payload. Count has no payload, so one shared instance
 * stands for every count.
 */
using System;
namespace genrap.odl_sql.engine.planner.types
{
	using AggrFunction=genrap.odl.intf.types.expr.AggrFunction;
	using SchemaException=schema.runtime.err.SchemaException;
	using ImmObject=schema.runtime.datatypes.ImmObject;
	using Err=ocean.common.Err;

	///*
	//*
	//* Corresponds to the following ASD type:
	//* --------------------------------------
	//*
	//* cdatatype CAggrExprBody:
	//*      normal(NormalCAggrExpr value)
	//*    | count()
	//* end;
	//*
	//*/
	public class CAggrExprBody : ImmObject
	{
		private const int TYPE_HASH = 697391051;

		private int hash = 0;

		// Count variant -----------------
		private static readonly CAggrExprBody CONST_COUNT = new CAggrExprBody(1);

		// Normal variant ---------------------------
		private readonly int variant;
		private readonly object value;

		private CAggrExprBody(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used only for the normal case; a null payload fails the ensure check, so asNormal never
		/// returns null.
		/// </summary>
		private CAggrExprBody(int variant, object value)
		{
			SchemaException.ensure((value != null));
			this.variant = variant;
			this.value = value;
		}

		public static CAggrExprBody createNormal(NormalCAggrExpr value)
		{
			return new CAggrExprBody(0, value);
		}

		public static CAggrExprBody createCount()
		{
			return CONST_COUNT;
		}

		public static CAggrExprBody mkNormal(AggrFunction aggrOp, CExpr expr)
		{
			return createNormal(NormalCAggrExpr.create(aggrOp, expr));
		}

		public virtual bool isNormal()
		{
			return variant == 0;
		}

		public virtual NormalCAggrExpr asNormal()
		{
			// Calling this on a count fails the check instead of returning null.
			SchemaException.ensure(isNormal());
			return (NormalCAggrExpr)value;
		}

		public virtual bool isCount()
		{
			return variant == 1;
		}

		public virtual void  match()
		{
			//throws Err
			if (isNormal())
			{
			}
			else if (isCount())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual void  matchUnpack()
		{
			//throws Err
			if (isNormal())
			{
				NormalCAggrExpr normal = this.asNormal();
			}
			else if (isCount())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isNormal())
			{
				NormalCAggrExpr normal = this.asNormal();
				return "normal(" + normal + ")";
			}
			else if (isCount())
			{
				return "count";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(CAggrExprBody obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant != obj.variant)
				return false;
			if (value != null?!value.Equals(obj.value):obj.value != null)
				return false;
			return true;
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is CAggrExprBody)?eq((CAggrExprBody) obj):false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag seed: normal gives 0*(0-79)+1601 = 1601 and count gives 1*(1-79)+1601 =
				// 1523. Count has no payload, so it mixes in TYPE_HASH instead.
				int h = variant * (variant - 79) + 1601;
				if ((value != null))
				{
					h ^= ((System.Object) value is System.String)?((System.String) value).GetHashCode():((System.Object) value).GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Zero marks an uncached hash, so a result of 0 is swapped for TYPE_HASH to keep
				// the cache working.
				if (h == 0)
					h = TYPE_HASH;
				hash = h;
			}
			return hash;
		}
	}
}
