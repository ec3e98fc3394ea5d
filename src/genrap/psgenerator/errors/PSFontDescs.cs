/*
 * Wraps an ObjectArray as an immutable list of PSFontDesc. Every change (add, put, insert, remove,
 * move, concat) wraps the array returned by the ObjectArray call in a new PSFontDescs, and the
 * receiver keeps its own readonly arr reference. Equality and hashing are delegated to the backing
 * array.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;

namespace genrap.psgenerator.errors
{
	public class PSFontDescs : ImmObject
	{
		/// <summary>
		/// Shared empty list, built through the public constructor on ObjectArray.ZERO.
		/// </summary>
		public static readonly PSFontDescs EMPTY = new PSFontDescs();
		
		private readonly ObjectArray arr;
		private PSFontDescs(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		// --- Constructor
		public PSFontDescs() : this(ObjectArray.ZERO) {}
// In: PSFontDesc
		public virtual bool eq(PSFontDescs obj)
		{
			// Compares the two backing arrays with ObjectArray.Equals. obj must be non-null
			// because its field is read directly.
			return arr.Equals(obj.arr);
		}
			
		public override bool Equals(Object obj)
		{
			return (obj is PSFontDescs && eq((PSFontDescs)obj));
		}
			
		// --- Methods
		public virtual int size()
		{
			return arr.size();
		}
		public virtual PSFontDescs add(PSFontDesc elem)
		{
			// add, put and insert reject null elements. remove and move add nothing, so they need
			// no check.
			SchemaException.ensure(elem != null);
			return new PSFontDescs(arr.add(elem));
		}
		public virtual PSFontDescs put(int i, PSFontDesc elem)
		{
			SchemaException.ensure(elem != null);
			return new PSFontDescs(arr.put(i, elem));
		}
		public virtual PSFontDescs insert(int pos, PSFontDesc elem)
		{
			SchemaException.ensure(elem != null);
			return new PSFontDescs(arr.insert(pos, elem));
		}
		public virtual PSFontDescs remove(int index)
		{
			return new PSFontDescs(arr.remove(index));
		}
		public virtual PSFontDescs move(int oldpos, int newpos)
		{
			return new PSFontDescs(arr.move(oldpos, newpos));
		}
		public virtual PSFontDescs concat(PSFontDescs obj)
		{
			// Appends obj's elements one at a time through add, re-checking each and creating a
			// new wrapper per element. If obj is empty, this instance is returned unchanged.
			PSFontDescs res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual PSFontDesc get(int ix)
		{
			// The cast holds for lists built only through this class, because add, put and insert
			// accept only PSFontDesc.
			return (PSFontDesc)arr.get(ix);
		}
		public virtual int find(PSFontDesc elem)
		{
			return arr.find(elem);
		}


		public override String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				// Each element is written through its ToString, giving for example [{name=A,
				// isBold=true, isItalic=false}, {name=B, isBold=false, isItalic=false}].
				buf.Append(get(i));
				if (i < size() - 1)
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
