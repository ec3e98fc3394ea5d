/*
 * Holds an ordered list of non-null strings as a persistent value: each modifying method leaves
 * the receiver untouched and returns a new TreeNodePtr around the array that the matching
 * ObjectArray call yields. Equality and hashing go straight to that array, and EMPTY is a shared
 * zero-length starting point for building lists by repeated add.
 */
namespace genrap.outlinecomp.types
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeNodePtr : schema.runtime.datatypes.ImmObject
	{
		public static readonly TreeNodePtr EMPTY = new TreeNodePtr();
		
		/// <summary>
		/// The only field, and readonly, so an instance never changes which array it wraps.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private TreeNodePtr(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public TreeNodePtr():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(TreeNodePtr obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is TreeNodePtr && this.eq((TreeNodePtr) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual TreeNodePtr add(System.String elem)
		{
			// Null strings are rejected here, before they reach the array; put and insert apply
			// the same check.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeNodePtr(this.arr.add(elem));
		}
		
		public virtual TreeNodePtr put(int i, System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeNodePtr(this.arr.put(i, elem));
		}
		
		public virtual TreeNodePtr insert(int pos, System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TreeNodePtr(this.arr.insert(pos, elem));
		}
		
		public virtual TreeNodePtr remove(int index)
		{
			return new TreeNodePtr(this.arr.remove(index));
		}
		
		public virtual TreeNodePtr move(int oldpos, int newpos)
		{
			return new TreeNodePtr(this.arr.move(oldpos, newpos));
		}
		
		public virtual TreeNodePtr concat(TreeNodePtr obj)
		{
			// Folds obj into the receiver one add at a time and keeps its order, so [a] concat [b,
			// c] gives [a, b, c]. An empty obj returns this itself.
			TreeNodePtr ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		
		public virtual System.String get(int ix)
		{
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.arr.get(ix));
		}
		
		public virtual int find(System.String elem)
		{
			return this.arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			// Joins the elements with ", " inside brackets, so a list of a and b prints as "[a,
			// b]" and an empty list prints as "[]".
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
