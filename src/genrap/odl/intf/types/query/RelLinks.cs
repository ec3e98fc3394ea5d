/*
 * An immutable ordered list of RelLink elements held in an ObjectArray. Edits through add, put,
 * insert, remove and move wrap the ObjectArray result in a new RelLinks, leaving this instance's
 * field untouched. add, put and insert refuse null elements through SchemaException.ensure, and
 * concat is built on repeated add. Equality, hashing, size and find come straight from the backing
 * array.
 */
using System;

namespace genrap.odl.intf.types.query
{
	public class RelLinks : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// The empty item
		/// </summary>
		public static readonly odl.intf.types.query.RelLinks EMPTY = new odl.intf.types.query.RelLinks();
		
		/// <summary>
		/// Backing array; it starts as the shared ObjectArray.ZERO for both EMPTY and the public
		/// constructor.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private RelLinks(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public RelLinks() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(odl.intf.types.query.RelLinks obj)
		{
			// Requires a non-null argument because obj.arr is read directly; Equals guards against
			// null and other types with its is test.
			return this.arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is odl.intf.types.query.RelLinks) && eq((odl.intf.types.query.RelLinks) obj));
		}

		public virtual System.Int32 size()
		{
			return this.arr.size();
		}
		
		public virtual odl.intf.types.query.RelLinks add(genrap.odl.intf.types.expr.RelLink elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.RelLinks(this.arr.add(elem));
		}
		public virtual odl.intf.types.query.RelLinks put(System.Int32 i, genrap.odl.intf.types.expr.RelLink elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.RelLinks(this.arr.put(i, elem));
		}
		public virtual odl.intf.types.query.RelLinks insert(System.Int32 pos, genrap.odl.intf.types.expr.RelLink elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new odl.intf.types.query.RelLinks(this.arr.insert(pos, elem));
		}
		public virtual odl.intf.types.query.RelLinks remove(System.Int32 index)
		{
			return new odl.intf.types.query.RelLinks(this.arr.remove(index));
		}
		public virtual odl.intf.types.query.RelLinks move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new odl.intf.types.query.RelLinks(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Walks obj from index 0 upward and adds each RelLink in turn, so the order is preserved.
		/// For example, [r1] concat [r2, r3] steps through [r1, r2] to [r1, r2, r3]; an empty obj
		/// hands back this instance.
		/// </summary>
		public virtual odl.intf.types.query.RelLinks concat(odl.intf.types.query.RelLinks obj)
		{
			odl.intf.types.query.RelLinks curr = this;
			
			for (int i = 0; i < obj.size(); ++i)
			{
				curr = curr.add(obj.get(i));
			}
			return curr;
		}
		
		public virtual genrap.odl.intf.types.expr.RelLink get(System.Int32 ix)
		{
			// The cast to RelLink holds because add, put and insert accept only RelLink values.
			return (genrap.odl.intf.types.expr.RelLink) this.arr.get(ix);
		}
		
		public virtual System.Int32 find(genrap.odl.intf.types.expr.RelLink elem)
		{
			return this.arr.find(elem);
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("[");
			
			// Joins the elements with ", " inside brackets: [r1, r2] for two links and [] when
			// empty.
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
