/*
 * Holds the ordered children of a tree view node as a persistent list of non-null TreeViewNode
 * values. Add, put, insert, remove and move each return a new TreeViewNodes around the array that
 * the matching ObjectArray call yields, and leave the receiver untouched. Equality and the hash
 * code come from that array, and EMPTY serves as the shared empty list.
 */
namespace genrap.outlinecomp.types
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeViewNodes : schema.runtime.datatypes.ImmObject
	{
		public static readonly TreeViewNodes EMPTY = new TreeViewNodes();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private TreeViewNodes(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public TreeViewNodes():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(TreeViewNodes obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is TreeViewNodes && this.eq((TreeViewNodes) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual TreeViewNodes add(TreeViewNode elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeViewNodes(this.arr.add(elem));
		}
		
		public virtual TreeViewNodes put(int i, TreeViewNode elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeViewNodes(this.arr.put(i, elem));
		}
		
		public virtual TreeViewNodes insert(int pos, TreeViewNode elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeViewNodes(this.arr.insert(pos, elem));
		}
		
		public virtual TreeViewNodes remove(int index)
		{
			return new TreeViewNodes(this.arr.remove(index));
		}
		
		public virtual TreeViewNodes move(int oldpos, int newpos)
		{
			return new TreeViewNodes(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's nodes in their order through add, so each node passes the null check
		/// again. An empty obj returns this unchanged.
		/// </summary>
		public virtual TreeViewNodes concat(TreeViewNodes obj)
		{
			TreeViewNodes ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		public virtual TreeViewNode get(int ix)
		{
			// The cast holds because add, put and insert store only TreeViewNode values in the
			// array.
			return (TreeViewNode) this.arr.get(ix);
		}
		
		public virtual int find(TreeViewNode elem)
		{
			return this.arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			// Puts each node's own ToString output between brackets, separated by ", "; an empty
			// list prints "[]".
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
