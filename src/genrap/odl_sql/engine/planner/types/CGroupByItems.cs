/*
 * Keeps the group-by items of a query in an ObjectArray behind an immutable wrapper; each item
 * holds either an expression or a core table link. Each edit (add, put, insert, remove or move)
 * returns a new CGroupByItems around the array that the matching ObjectArray call returns. The
 * methods that take an element reject null first. Two lists are equal, and hash alike, when their
 * arrays are.
 */
using System;
using System.Text;
namespace genrap.odl_sql.engine.planner.types
{
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	/// <summary> Cererea intrerogarii pentru semantic - lista de group-by items</summary>
	public class CGroupByItems : ImmObject
	{
		
		public CGroupByItems():this(ObjectArray.ZERO)
		{
		}

		/// <summary> content equality predicate</summary>
		public virtual bool eq(CGroupByItems obj)
		{
			// Compares only the wrapped arrays, so element order and element equality are whatever
			// ObjectArray.Equals decides.
			return arr.Equals(obj.arr);
		}
		

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is CGroupByItems && eq((CGroupByItems) obj))?true:false;
		}

		
		public virtual int size()
		{
			return arr.size();
		}
		
		
		public virtual CGroupByItems add(CGroupByItem elem)
		{
			SchemaException.ensure(elem != null);
			return new CGroupByItems(arr.add(elem));
		}
		
		
		public virtual CGroupByItems put(int i, CGroupByItem elem)
		{
			SchemaException.ensure(elem != null);
			return new CGroupByItems(arr.put(i, elem));
		}
		
		
		public virtual CGroupByItems insert(int pos, CGroupByItem elem)
		{
			SchemaException.ensure(elem != null);
			return new CGroupByItems(arr.insert(pos, elem));
		}
		
		
		public virtual CGroupByItems remove(int index)
		{
			return new CGroupByItems(arr.remove(index));
		}
		
		
		public virtual CGroupByItems move(int oldpos, int newpos)
		{
			return new CGroupByItems(arr.move(oldpos, newpos));
		}
		
		
		/// <summary>
		/// Builds the result by repeated add, starting from this. With items [g1] and obj [g2, g3],
		/// the steps give [g1, g2] and then [g1, g2, g3]. An empty obj returns this unchanged.
		/// </summary>
		public virtual CGroupByItems concat(CGroupByItems obj)
		{
			CGroupByItems res = this;
			for (int i = 0; i < obj.size(); i++)
				res = res.add(obj.get(i));
			return res;
		}
		
		
		public virtual CGroupByItem get(int ix)
		{
			return (CGroupByItem)arr.get(ix);
		}
		
		
		public virtual int find(CGroupByItem elem)
		{
			return arr.find(elem);
		}
		

		/// <summary> string for printing</summary>
		public override System.String ToString()
		{   
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// The only place that sets arr; every edit method and the public default constructor go
		/// through it.
		/// </summary>
		private CGroupByItems(ObjectArray arr)
		{
			this.arr = arr;
		}
		public static readonly CGroupByItems EMPTY = new CGroupByItems();
		private readonly ObjectArray arr;
	}
}
