/*
 * An immutable ordered list of QueryIter elements backed by an ObjectArray. Each editing method
 * (add, put, insert, remove, move and concat) wraps the array returned by the ObjectArray
 * operation in a new QueryIters instead of altering this one. add, put and insert reject null
 * elements through SchemaException.ensure. Equality, hashing, size and find all delegate to the
 * backing array.
 */
using System;

namespace genrap.odl.intf.types.query
{
	public class QueryIters : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// The empty item
		/// </summary>
		public static readonly odl.intf.types.query.QueryIters EMPTY = new odl.intf.types.query.QueryIters();
		
		/// <summary>
		/// Backing store; both EMPTY and the public constructor start from the shared
		/// ObjectArray.ZERO.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private QueryIters(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public QueryIters() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(odl.intf.types.query.QueryIters obj)
		{
			// Reads obj.arr directly, so the argument must be non-null; Equals screens out null
			// and other types with its is test before calling here.
			return this.arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is odl.intf.types.query.QueryIters) && eq((odl.intf.types.query.QueryIters) obj));
		}

		public virtual System.Int32 size()
		{
			return this.arr.size();
		}
		
		public virtual odl.intf.types.query.QueryIters add(odl.intf.types.query.QueryIter elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.QueryIters(this.arr.add(elem));
		}
		public virtual odl.intf.types.query.QueryIters put(System.Int32 i, odl.intf.types.query.QueryIter elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.QueryIters(this.arr.put(i, elem));
		}
		public virtual odl.intf.types.query.QueryIters insert(System.Int32 pos, odl.intf.types.query.QueryIter elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.QueryIters(this.arr.insert(pos, elem));
		}
		public virtual odl.intf.types.query.QueryIters remove(System.Int32 index)
		{
			return new odl.intf.types.query.QueryIters(this.arr.remove(index));
		}
		public virtual odl.intf.types.query.QueryIters move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new odl.intf.types.query.QueryIters(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time through add, so each step builds a new instance and
		/// re-runs the null check. For example, [a] concat [b, c] goes [a] -&gt; [a, b] -&gt; [a,
		/// b, c]; an empty obj returns this instance itself.
		/// </summary>
		public virtual odl.intf.types.query.QueryIters concat(odl.intf.types.query.QueryIters obj)
		{
			odl.intf.types.query.QueryIters curr = this;
			
			for (int i = 0; i < obj.size(); ++i)
			{
				curr = curr.add(obj.get(i));
			}
			return curr;
		}
		
		public virtual odl.intf.types.query.QueryIter get(System.Int32 ix)
		{
			// The cast back to QueryIter holds because add, put and insert accept only QueryIter
			// arguments, and the private constructor is used only inside this class.
			return (odl.intf.types.query.QueryIter) this.arr.get(ix);
		}
		
		public virtual System.Int32 find(odl.intf.types.query.QueryIter elem)
		{
			return this.arr.find(elem);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("[");
			
			// Writes the elements as [e1, e2], with ", " only between neighbours; an empty list
			// gives [].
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
