/*
 * Holds an ordered list of RelationshipWithName values as a wrapper over an ObjectArray. Every
 * change returns a new NodeRelationship around the array that the underlying call returns. add,
 * put and insert reject null elements. Equality and hashing come directly from the wrapped array.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.manip.impl.types
{
	public class NodeRelationship : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// The shared empty value.
		/// </summary>
		public static readonly NodeRelationship EMPTY = new NodeRelationship();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private NodeRelationship(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public NodeRelationship() :
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Needs a non-null argument, since obj.arr is read directly; Equals handles null through
		/// its type test.
		/// </summary>
		public virtual bool eq(NodeRelationship obj)
		{
			return arr.Equals((Object)obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return (obj is NodeRelationship) && eq((NodeRelationship)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual NodeRelationship add(RelationshipWithName elem)
		{
			SchemaException.ensure(elem != null);
			return new NodeRelationship(arr.add(elem));
		}

		public virtual NodeRelationship put(int i, RelationshipWithName elem)
		{
			SchemaException.ensure(elem != null);
			return new NodeRelationship(arr.put(i, elem));
		}

		public virtual NodeRelationship insert(int pos, RelationshipWithName elem)
		{
			SchemaException.ensure(elem != null);
			return new NodeRelationship(arr.insert(pos, elem));
		}

		public virtual NodeRelationship remove(int index)
		{
			return new NodeRelationship(arr.remove(index));
		}

		public virtual NodeRelationship move(int oldpos, int newpos)
		{
			return new NodeRelationship(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds obj's elements in index order through add, one new NodeRelationship per element, so
		/// each element passes the non-null check again.
		/// </summary>
		public virtual NodeRelationship concat(NodeRelationship obj)
		{
			NodeRelationship obj2 = this;
			int i = 0;
			while (i < obj.size())
			{
				obj2 = obj2.add(obj.get(i));
				i++;
			}
			return obj2;
		}

		public virtual RelationshipWithName get(int ix)
		{
			return (RelationshipWithName)arr.get(ix);
		}

		public virtual int find(RelationshipWithName elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Formats as [r1, r2, ...] with each element's ToString and no trailing comma.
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
