/*
 * Immutable list of EnvItem backed by an ObjectArray. Each edit (add, put, insert, remove, move)
 * hands the change to the array and wraps the array it returns in a new EnvItems. concat chains
 * add calls. Equality and hashing delegate to the backing array, and EMPTY is the shared empty
 * list.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types.query;


namespace genrap.odl.intf.types.query
{
	
	public class EnvItems : ImmObject
	{
		/// <summary>
		/// Shared empty instance, built from ObjectArray.ZERO like the public constructor.
		/// </summary>
		public static readonly genrap.odl.intf.types.query.EnvItems EMPTY = new genrap.odl.intf.types.query.EnvItems();
		
		private schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private EnvItems(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
		{
			this.arr = arr;
		}
		
		public EnvItems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Dereferences obj without a null test; Equals filters out null with its type test before
		/// it calls here.
		/// </summary>
		public virtual bool eq(genrap.odl.intf.types.query.EnvItems obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is genrap.odl.intf.types.query.EnvItems && this.eq((genrap.odl.intf.types.query.EnvItems) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// add, put and insert reject null elements; remove and move take only positions.
		/// </summary>
		public virtual genrap.odl.intf.types.query.EnvItems add(genrap.odl.intf.types.query.EnvItem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl.intf.types.query.EnvItems(arr.add(elem));
		}
		
		public virtual genrap.odl.intf.types.query.EnvItems put(int i, genrap.odl.intf.types.query.EnvItem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl.intf.types.query.EnvItems(arr.put(i, elem));
		}
		
		public virtual genrap.odl.intf.types.query.EnvItems insert(int pos, genrap.odl.intf.types.query.EnvItem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl.intf.types.query.EnvItems(arr.insert(pos, elem));
		}
		
		public virtual genrap.odl.intf.types.query.EnvItems remove(int index)
		{
			return new genrap.odl.intf.types.query.EnvItems(arr.remove(index));
		}
		
		public virtual genrap.odl.intf.types.query.EnvItems move(int oldpos, int newpos)
		{
			return new genrap.odl.intf.types.query.EnvItems(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's elements in index order, one add per element, so concat of [a] with [b, c]
		/// gives [a, b, c]. An empty obj returns this same instance.
		/// </summary>
		public virtual genrap.odl.intf.types.query.EnvItems concat(genrap.odl.intf.types.query.EnvItems obj)
		{
			genrap.odl.intf.types.query.EnvItems result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		public virtual genrap.odl.intf.types.query.EnvItem get(int ix)
		{
			return (genrap.odl.intf.types.query.EnvItem) arr.get(ix);
		}
		
		public virtual int find(genrap.odl.intf.types.query.EnvItem elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Renders as [x, y], with ", " after every element but the last; an empty list gives [].
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.Append(get(i));
				if (i < size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");

			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			// Delegates to the array, which is consistent with eq comparing the arrays.
			return arr.GetHashCode();
		}
        public virtual System.Object MemberwiseClone()
        {
            System.Object result = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }

	}
}
