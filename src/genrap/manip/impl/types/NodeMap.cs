/*
 * Wraps an ObjectArray as an ordered list of NodeInfo values. Each change (add, put, insert,
 * remove, move, concat) returns a new NodeMap around the array that the underlying call returns.
 * The adding methods reject null elements. Equality and hashing are both left to the wrapped
 * array.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.util;
using java.lang;

namespace genrap.manip.impl.types
{
	
	public class NodeMap : schema.runtime.datatypes.ImmObject
	{
		
		
		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly NodeMap EMPTY = new NodeMap();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private NodeMap(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public NodeMap() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Expects a non-null obj, because obj.arr is read without a check; Equals screens out null
		/// through its type test.
		/// </summary>
		public virtual bool eq(NodeMap obj)
		{
			return arr.Equals((Object)obj.arr);
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is NodeMap) && eq((NodeMap)obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual NodeMap add(NodeInfo elem)
		{
			SchemaException.ensure(elem != null);
			return new NodeMap(arr.add(elem));
		}
		
		public virtual NodeMap put(int i, NodeInfo elem)
		{
			SchemaException.ensure(elem != null);
			return new NodeMap(arr.put(i, elem));
		}
		
		public virtual NodeMap insert(int pos, NodeInfo elem)
		{
			SchemaException.ensure(elem != null);
			return new NodeMap(arr.insert(pos, elem));
		}
		
		public virtual NodeMap remove(int index)
		{
			return new NodeMap(arr.remove(index));
		}
		
		public virtual NodeMap move(int oldpos, int newpos)
		{
			return new NodeMap(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time in index order, building a new NodeMap for each
		/// element. For example, [a] concat [b, c] gives [a, b, c].
		/// </summary>
		public virtual NodeMap concat(NodeMap obj)
		{
			NodeMap obj2 = this;
			int i = 0;
			while (i < obj.size())
			{
				obj2 = obj2.add(obj.get(i));
				i++;
			}
			return obj2;
		}
		
		public virtual NodeInfo get(int ix)
		{
			return (NodeInfo)arr.get(ix);
		}
		
		public virtual int find(NodeInfo elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Formats as [e1, e2, ...] using each NodeInfo's ToString, with no separator after the
		/// last element.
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
