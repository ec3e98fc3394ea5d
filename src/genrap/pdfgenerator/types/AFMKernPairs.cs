/*
 * Wraps an ObjectArray of AFMKernPair elements as an immutable list. Every change, whether add,
 * put, insert, remove or move, returns a new AFMKernPairs around the array that the ObjectArray
 * operation returns. EMPTY and the public constructor start from ObjectArray.ZERO, and equality
 * and hashing come straight from the wrapped array.
 */
using genrap.pdfgenerator.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using com;
using System;
namespace genrap.pdfgenerator.types
{
	public class AFMKernPairs : ImmObject
	{
		public static readonly AFMKernPairs EMPTY = new AFMKernPairs();

		private readonly ObjectArray arr;

		private AFMKernPairs(ObjectArray arr)
		{
			this.arr = arr;
		}

		public AFMKernPairs() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must not be null, because obj.arr is dereferenced directly; Equals guards against
		/// null with its is test.
		/// </summary>
		public virtual bool eq(AFMKernPairs obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is AFMKernPairs) || !this.eq((AFMKernPairs)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// A null element is checked through SchemaException.ensure, as in put and insert.
		/// </summary>
		public virtual AFMKernPairs add(AFMKernPair elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMKernPairs(this.arr.add(elem));
		}

		public virtual AFMKernPairs put(int i, AFMKernPair elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMKernPairs(this.arr.put(i, elem));
		}

		public virtual AFMKernPairs insert(int pos, AFMKernPair elem)
		{
			int num;
			if (elem == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMKernPairs(this.arr.insert(pos, elem));
		}

		public virtual AFMKernPairs remove(int index)
		{
			return new AFMKernPairs(this.arr.remove(index));
		}

		public virtual AFMKernPairs move(int oldpos, int newpos)
		{
			return new AFMKernPairs(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Each element of obj is appended in order through add and passes add's null check; an
		/// empty obj returns this instance unchanged.
		/// </summary>
		public virtual AFMKernPairs concat(AFMKernPairs obj)
		{
			AFMKernPairs aFMKernPairs = this;
			for (int i = 0; i < obj.size(); i++)
			{
				aFMKernPairs = aFMKernPairs.add(obj.get(i));
			}
			return aFMKernPairs;
		}

		public virtual AFMKernPair get(int ix)
		{
			return (AFMKernPair)this.arr.get(ix);
		}

		public virtual int find(AFMKernPair elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// An empty list prints [], and separators appear only between elements, for example [x,
		/// y].
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append((object)this.get(i));
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
	}
}
