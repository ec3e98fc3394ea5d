/*
 * Provides an immutable list of UFStorableInFolderElem backed by an ObjectArray. Every change
 * (add, put, insert, remove, move, concat) returns a new list and leaves the receiver as it was.
 * Null elements are rejected on add, put and insert. Index-based calls pass their indices straight
 * to the ObjectArray. Equality and hashing are delegated to the array.
 */
namespace genrap.ufscomp.types
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFStorableInFolderElems : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list. The public constructor builds an equal one over ObjectArray.ZERO.
		/// </summary>
		public static readonly UFStorableInFolderElems EMPTY = new UFStorableInFolderElems();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private UFStorableInFolderElems(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public UFStorableInFolderElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(UFStorableInFolderElems obj)
		{
			// Dereferences obj without a null check, so eq(null) throws. Equals avoids this
			// through its is test.
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is UFStorableInFolderElems && this.eq((UFStorableInFolderElems) obj));
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual UFStorableInFolderElems add(UFStorableInFolderElem elem)
		{
			schema.runtime.err.SchemaException.ensure(!(elem == null));
			// Wraps the array returned by ObjectArray.add, and the receiver keeps its old array.
			return new UFStorableInFolderElems(this.arr.add(elem));
		}
		
		public virtual UFStorableInFolderElems put(int i, UFStorableInFolderElem elem)
		{
			schema.runtime.err.SchemaException.ensure(!(elem == null));
			// Index checks are left to ObjectArray.put.
			return new UFStorableInFolderElems(this.arr.put(i, elem));
		}
		
		public virtual UFStorableInFolderElems insert(int pos, UFStorableInFolderElem elem)
		{
			schema.runtime.err.SchemaException.ensure(!(elem == null));
			return new UFStorableInFolderElems(this.arr.insert(pos, elem));
		}
		
		public virtual UFStorableInFolderElems remove(int index)
		{
			return new UFStorableInFolderElems(this.arr.remove(index));
		}
		
		public virtual UFStorableInFolderElems move(int oldpos, int newpos)
		{
			return new UFStorableInFolderElems(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time in order, so [a] concat [b, c] gives [a, b, c].
		/// With an empty obj, the receiver itself is returned.
		/// </summary>
		public virtual UFStorableInFolderElems concat(UFStorableInFolderElems obj)
		{
			UFStorableInFolderElems _res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				_res = _res.add(obj.get(i));
			}
			return _res;
		}
		
		public virtual UFStorableInFolderElem get(int ix)
		{
			return (UFStorableInFolderElem) this.arr.get(ix);
		}
		
		public virtual int find(UFStorableInFolderElem elem)
		{
			// The result comes straight from ObjectArray.find.
			return arr.find(elem);
		}

		public  override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				// Two elements print as [x, y], using each element's ToString.
				res.Append(this.get(i));
				if (i < this.size() - 1)
				{
					res.Append(", ");
				}
			}
			res.Append("]");
			return res.ToString();
		}
		
		public override int GetHashCode()
		{
			// Returns the backing array's hash, which is consistent with eq delegating to the same
			// array.
			return this.arr.GetHashCode();
		}

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
