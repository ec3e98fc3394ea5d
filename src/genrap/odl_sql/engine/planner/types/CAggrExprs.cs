/*
 * Wraps an ObjectArray as an immutable list of CAggrExpr items. Every change (add, put, insert,
 * remove or move) builds a new CAggrExprs around the array returned by the ObjectArray call, and
 * this instance keeps its own reference. add, put and insert refuse null elements, while index
 * checks are left to ObjectArray.
 */
using System;
namespace genrap.odl_sql.engine.planner.types
{
	using SchemaException=schema.runtime.err.SchemaException;
	using ObjectArray=schema.runtime.@internal.datatypes.ObjectArray;
	using ImmObject=schema.runtime.datatypes.ImmObject;

	///*
	//*
	//* Corresponds to the following ASD type:
	//* --------------------------------------
	//*
	//* cdatatype CAggrExprs:
	//*   array(CAggrExpr)
	//* end;
	//*
	//*/
	public class CAggrExprs : ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO; the public constructor builds an equivalent
		/// one.
		/// </summary>
		public static readonly CAggrExprs EMPTY = new CAggrExprs();

		private readonly ObjectArray arr;

		
		private CAggrExprs(ObjectArray arr)
		{
			this.arr = arr;
		}

		public CAggrExprs():this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(CAggrExprs obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is CAggrExprs)?eq((CAggrExprs) obj):false;
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual CAggrExprs add(CAggrExpr elem)
		{
			SchemaException.ensure((elem != null));
			return new CAggrExprs(arr.add(elem));
		}

		public virtual CAggrExprs put(int i, CAggrExpr elem)
		{
			SchemaException.ensure((elem != null));
			return new CAggrExprs(arr.put(i, elem));
		}

		public virtual CAggrExprs insert(int pos, CAggrExpr elem)
		{
			SchemaException.ensure((elem != null));
			return new CAggrExprs(arr.insert(pos, elem));
		}

		public virtual CAggrExprs remove(int index)
		{
			return new CAggrExprs(arr.remove(index));
		}

		public virtual CAggrExprs move(int oldpos, int newpos)
		{
			return new CAggrExprs(arr.move(oldpos, newpos));
		}

		public virtual CAggrExprs concat(CAggrExprs obj)
		{
			// Appends obj's items one by one after this list's own, creating a new wrapper for
			// each item; if obj is empty, the receiver itself is returned. For example, [a] concat
			// [b, c] gives [a, b, c].
			CAggrExprs res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual CAggrExpr get(int ix)
		{
			return (CAggrExpr) arr.get(ix);
		}

		public virtual int find(CAggrExpr elem)
		{
			return arr.find(elem);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.Append(get(i));
				// No separator follows the last item, so two items print as [x, y].
				if (i < size() - 1)
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
