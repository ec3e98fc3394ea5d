/*
 * Describes a full grouping in the planner environment: the stack depth kept as origStackDepth, a
 * ForExpr held as detailIter, and the group-by items. Like its sibling types it is immutable.
 * create and the setX methods check that the object fields are non-null, and each setX returns a
 * copy with one field changed. Equality tests the integer depth first, then the iterator, then the
 * items. The hash is derived from all three on first use and then cached.
 */
using System;
namespace genrap.odl_sql.engine.planner.types
{
	using ForExpr=genrap.odl.intf.types.expr.ForExpr;
	using SchemaException=schema.runtime.err.SchemaException;
	using ImmObject=schema.runtime.datatypes.ImmObject;

	///*
	//*
	//* Corresponds to the following ASD type:
	//* --------------------------------------
	//*
	//* cdatatype CEnvFullGroupInfo:
	//*   info(
	//*      int origStackDepth,
	//*      ForExpr detailIter,
	//*      CEnvGBItems gbItems
	//*   )
	//* end;
	//*
	//*/

	public class CEnvFullGroupInfo : ImmObject
	{
		private const int TYPE_HASH = 1540134004;

		private int hash = 0;

		private readonly int origStackDepth;
		private readonly ForExpr detailIter;
		private readonly CEnvGBItems gbItems;
		
		private CEnvFullGroupInfo(int origStackDepth, ForExpr detailIter, CEnvGBItems gbItems)
		{
			this.origStackDepth = origStackDepth;
			this.detailIter = detailIter;
			this.gbItems = gbItems;
		}

		public static CEnvFullGroupInfo create(int origStackDepth, ForExpr detailIter, CEnvGBItems gbItems)
		{
			// The depth is an int, so this check always passes and no range is enforced; negative
			// depths are accepted.
			SchemaException.ensure(true);
			SchemaException.ensure((detailIter != null));
			SchemaException.ensure((gbItems != null));
			return new CEnvFullGroupInfo(origStackDepth, detailIter, gbItems);
		}

		public virtual int getOrigStackDepth()
		{
			return origStackDepth;
		}

		public virtual ForExpr getDetailIter()
		{
			return detailIter;
		}

		public virtual CEnvGBItems getGbItems()
		{
			return gbItems;
		}

		/// <summary>
		/// Returns a copy with the new depth; the detailIter and gbItems references carry over
		/// unchanged.
		/// </summary>
		public virtual CEnvFullGroupInfo setOrigStackDepth(int origStackDepth)
		{
			SchemaException.ensure(true);
			return new CEnvFullGroupInfo(origStackDepth, detailIter, gbItems);
		}

		public virtual CEnvFullGroupInfo setDetailIter(ForExpr detailIter)
		{
			SchemaException.ensure((detailIter != null));
			return new CEnvFullGroupInfo(origStackDepth, detailIter, gbItems);
		}

		public virtual CEnvFullGroupInfo setGbItems(CEnvGBItems gbItems)
		{
			SchemaException.ensure((gbItems != null));
			return new CEnvFullGroupInfo(origStackDepth, detailIter, gbItems);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is CEnvFullGroupInfo)?eq((CEnvFullGroupInfo) obj):false;
		}

		public virtual bool eq(CEnvFullGroupInfo obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!eqOrigStackDepth(this, obj))
				return false;
			if (!eqDetailIter(this, obj))
				return false;
			if (!eqGbItems(this, obj))
				return false;
			return true;
		}

		private static bool eqOrigStackDepth(CEnvFullGroupInfo o1, CEnvFullGroupInfo o2)
		{
			int oorigStackDepth = o1.getOrigStackDepth();
			int corigStackDepth = o2.getOrigStackDepth();
			if (oorigStackDepth != corigStackDepth)
				return false;
			return true;
		}

		private static bool eqDetailIter(CEnvFullGroupInfo o1, CEnvFullGroupInfo o2)
		{
			ForExpr odetailIter = o1.getDetailIter();
			ForExpr cdetailIter = o2.getDetailIter();
			// Uses ForExpr.eq; a null iterator equals only another null, though create never lets
			// one in.
			if ((odetailIter != null?(cdetailIter == null || !odetailIter.eq(cdetailIter)):cdetailIter != null))
				return false;
			return true;
		}

		private static bool eqGbItems(CEnvFullGroupInfo o1, CEnvFullGroupInfo o2)
		{
			CEnvGBItems ogbItems = o1.getGbItems();
			CEnvGBItems cgbItems = o2.getGbItems();
			// Group-by items are compared with CEnvGBItems.eq rather than by reference identity.
			if ((ogbItems != null?(cgbItems == null || !ogbItems.eq(cgbItems)):cgbItems != null))
				return false;
			return true;
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("origStackDepth=");
			// The depth prints as a number, giving text like {origStackDepth=3, detailIter=...,
			// gbItems=...}.
			buf.Append(getOrigStackDepth());
			buf.Append(", ");
			buf.Append("detailIter=");
			buf.Append(getDetailIter());
			buf.Append(", ");
			buf.Append("gbItems=");
			buf.Append(getGbItems());
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The int depth is mixed in directly with its offset; for example, depth 0
				// contributes -1070771316 to the xor.
				h ^= origStackDepth + -1070771316;
				h ^= detailIter.GetHashCode() + 1163892825;
				h ^= gbItems.GetHashCode() + 1691524181;
				// Remapped because a stored 0 would make the next call compute the hash again.
				if (h == 0)
					h = TYPE_HASH;
				hash = h;
			}
			return hash;
		}
	}
}
