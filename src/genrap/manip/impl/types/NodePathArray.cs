/*
 * Stores a list of ints over an ObjectArray, boxing each int into an Integer on the way in and
 * unboxing it on the way out. Changes return a new NodePathArray around the array that the
 * underlying call returns. Equality and hashing are delegated to that array.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.manip.impl.types
{
	
	public class NodePathArray : schema.runtime.datatypes.ImmObject
	{
		
		
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly NodePathArray EMPTY = new NodePathArray();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private NodePathArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public NodePathArray() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(NodePathArray obj)
		{
			return arr.Equals((Object)obj.arr);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is NodePathArray) && eq((NodePathArray)obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// Boxes elem before appending it; the result is a new NodePathArray.
		/// </summary>
		public virtual NodePathArray add(int elem)
		{
			SchemaException.ensure(true);
			return new NodePathArray(arr.add(new Integer(elem)));
		}
		
		public virtual NodePathArray put(int i, int elem)
		{
			SchemaException.ensure(true);
			return new NodePathArray(arr.put(i, new Integer(elem)));
		}
		
		public virtual NodePathArray insert(int pos, int elem)
		{
			SchemaException.ensure(true);
			return new NodePathArray(arr.insert(pos, new Integer(elem)));
		}
		
		public virtual NodePathArray remove(int index)
		{
			return new NodePathArray(arr.remove(index));
		}
		
		public virtual NodePathArray move(int oldpos, int newpos)
		{
			return new NodePathArray(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's ints one by one through add. For example, [1] concat [2, 3] gives [1, 2,
		/// 3].
		/// </summary>
		public virtual NodePathArray concat(NodePathArray obj)
		{
			NodePathArray obj2 = this;
			int i = 0;
			while (i < obj.size())
			{
				obj2 = obj2.add(obj.get(i));
				i++;
			}
			return obj2;
		}
		
		public virtual int get(int ix)
		{
			Integer @int = (Integer)arr.get(ix);
			return @int.intValue();
		}
		
		/// <summary>
		/// Boxes elem so the array can compare it against its stored Integer boxes; the result is
		/// whatever index ObjectArray.find returns.
		/// </summary>
		public virtual int find(int elem)
		{
			return arr.find(new Integer(elem));
		}
		
		/// <summary>
		/// Formats as [1, 2, 3], with no separator after the last element.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			int i = 0;
			while (i < this.size())
			{
				sb.append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
				i++;
			}
			sb.append("]");
			return sb.ToString();
		}
		
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
