/*
 * An immutable ordered list of QueryVar elements stored in an ObjectArray. Each editing method
 * (add, put, insert, remove and move) returns a new QueryVars around the array produced by the
 * matching ObjectArray call, and concat builds its result through repeated add. Elements passed to
 * add, put and insert must be non-null, checked with SchemaException.ensure. Comparison, hashing,
 * size and find are delegated to the backing array.
 */
using System;

namespace genrap.odl.intf.types.query
{
	public class QueryVars : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// The empty item
		/// </summary>
		public static readonly odl.intf.types.query.QueryVars EMPTY = new odl.intf.types.query.QueryVars();
		
		/// <summary>
		/// Backing store; EMPTY and the public constructor both begin from the shared
		/// ObjectArray.ZERO.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private QueryVars(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public QueryVars() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(odl.intf.types.query.QueryVars obj)
		{
			// Dereferences obj.arr, so a null argument is not allowed here; Equals filters out
			// null and non-QueryVars objects before delegating.
			return this.arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is odl.intf.types.query.QueryVars) && eq((odl.intf.types.query.QueryVars) obj));
		}

		public virtual System.Int32 size()
		{
			return this.arr.size();
		}
		
		public virtual odl.intf.types.query.QueryVars add(odl.intf.types.query.QueryVar elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.QueryVars(this.arr.add(elem));
		}
		public virtual odl.intf.types.query.QueryVars put(System.Int32 i, odl.intf.types.query.QueryVar elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.QueryVars(this.arr.put(i, elem));
		}
		public virtual odl.intf.types.query.QueryVars insert(System.Int32 pos, odl.intf.types.query.QueryVar elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.QueryVars(this.arr.insert(pos, elem));
		}
		public virtual odl.intf.types.query.QueryVars remove(System.Int32 index)
		{
			return new odl.intf.types.query.QueryVars(this.arr.remove(index));
		}
		public virtual odl.intf.types.query.QueryVars move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new odl.intf.types.query.QueryVars(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's elements in order through add, making one new instance per element. For
		/// example, [x] concat [y, z] yields [x, y] and then [x, y, z]; if obj is empty the result
		/// is this same instance.
		/// </summary>
		public virtual odl.intf.types.query.QueryVars concat(odl.intf.types.query.QueryVars obj)
		{
			odl.intf.types.query.QueryVars curr = this;
			
			for (int i = 0; i < obj.size(); ++i)
			{
				curr = curr.add(obj.get(i));
			}
			return curr;
		}
		
		public virtual odl.intf.types.query.QueryVar get(System.Int32 ix)
		{
			// The cast back to QueryVar holds because only add, put and insert place elements, and
			// each of them takes a QueryVar.
			return (odl.intf.types.query.QueryVar) this.arr.get(ix);
		}
		
		public virtual System.Int32 find(odl.intf.types.query.QueryVar elem)
		{
			return this.arr.find(elem);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("[");
			
			// Separator logic: ", " goes after every element except the last, so two elements give
			// [a, b] and none gives [].
			for (int i = 0; i < size(); ++ i)
			{
				buf.Append(this.get(i));
				
				if (i < size() - 1) // not last
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
