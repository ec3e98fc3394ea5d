/*
 * Immutable list of EnvStackItem backed by an ObjectArray, with the same shape as EnvItems. Every
 * edit returns a new EnvStack around the array that the ObjectArray operation gives back. concat
 * appends another stack by repeated add. Equality and hashing delegate to the array, and EMPTY is
 * the shared empty stack.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types.query;


namespace genrap.odl.intf.types.query
{
	
	public class EnvStack : ImmObject
	{
		/// <summary>
		/// Shared empty stack; the public constructor builds an equal one from ObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.odl.intf.types.query.EnvStack EMPTY = new genrap.odl.intf.types.query.EnvStack();
		
		private schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private EnvStack(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
		{
			this.arr = arr;
		}
		
		public EnvStack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// obj must be non-null; only Equals checks this, through its type test.
		/// </summary>
		public virtual bool eq(genrap.odl.intf.types.query.EnvStack obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is genrap.odl.intf.types.query.EnvStack && this.eq((genrap.odl.intf.types.query.EnvStack) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// Rejects null before delegating; put and insert apply the same check.
		/// </summary>
		public virtual genrap.odl.intf.types.query.EnvStack add(genrap.odl.intf.types.query.EnvStackItem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl.intf.types.query.EnvStack(arr.add(elem));
		}
		
		public virtual genrap.odl.intf.types.query.EnvStack put(int i, genrap.odl.intf.types.query.EnvStackItem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl.intf.types.query.EnvStack(arr.put(i, elem));
		}
		
		public virtual genrap.odl.intf.types.query.EnvStack insert(int pos, genrap.odl.intf.types.query.EnvStackItem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.odl.intf.types.query.EnvStack(arr.insert(pos, elem));
		}
		
		public virtual genrap.odl.intf.types.query.EnvStack remove(int index)
		{
			return new genrap.odl.intf.types.query.EnvStack(arr.remove(index));
		}
		
		public virtual genrap.odl.intf.types.query.EnvStack move(int oldpos, int newpos)
		{
			return new genrap.odl.intf.types.query.EnvStack(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Passes obj's items through add in index order from 0 to size-1, building an intermediate
		/// stack at each step. An empty obj returns this instance.
		/// </summary>
		public virtual genrap.odl.intf.types.query.EnvStack concat(genrap.odl.intf.types.query.EnvStack obj)
		{
			genrap.odl.intf.types.query.EnvStack result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		/// <summary>
		/// The cast assumes every stored element is an EnvStackItem, which the parameter types of
		/// add, put and insert enforce.
		/// </summary>
		public virtual genrap.odl.intf.types.query.EnvStackItem get(int ix)
		{
			return (genrap.odl.intf.types.query.EnvStackItem) arr.get(ix);
		}
		
		public virtual int find(genrap.odl.intf.types.query.EnvStackItem elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Formats each element with its own ToString and joins them with ", " inside brackets.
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
			return arr.GetHashCode();
		}
        public virtual System.Object MemberwiseClone()
        {
            System.Object result = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }

	}
}
