/*
 * Wraps an ObjectArray of AFMLigature elements as an immutable list. add, put, insert, remove and
 * move each return a new AFMLigatures around the array that the ObjectArray operation returns.
 * EMPTY and the public constructor start from ObjectArray.ZERO, and equality and hashing are
 * delegated to the wrapped array, so two lists are eq when their arrays are equal.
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
	public class AFMLigatures : ImmObject
	{
		public static readonly AFMLigatures EMPTY = new AFMLigatures();

		private readonly ObjectArray arr;

		private AFMLigatures(ObjectArray arr)
		{
			this.arr = arr;
		}

		public AFMLigatures() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must not be null, because obj.arr is read directly; Equals filters null out with its
		/// is test.
		/// </summary>
		public virtual bool eq(AFMLigatures obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is AFMLigatures) || !this.eq((AFMLigatures)obj))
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
		/// A null element is checked through SchemaException.ensure, and put and insert apply the
		/// same check.
		/// </summary>
		public virtual AFMLigatures add(AFMLigature elem)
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
			return new AFMLigatures(this.arr.add(elem));
		}

		public virtual AFMLigatures put(int i, AFMLigature elem)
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
			return new AFMLigatures(this.arr.put(i, elem));
		}

		public virtual AFMLigatures insert(int pos, AFMLigature elem)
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
			return new AFMLigatures(this.arr.insert(pos, elem));
		}

		public virtual AFMLigatures remove(int index)
		{
			return new AFMLigatures(this.arr.remove(index));
		}

		public virtual AFMLigatures move(int oldpos, int newpos)
		{
			return new AFMLigatures(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements in order through add, so each one passes the null check; an empty
		/// obj returns this instance itself.
		/// </summary>
		public virtual AFMLigatures concat(AFMLigatures obj)
		{
			AFMLigatures aFMLigatures = this;
			for (int i = 0; i < obj.size(); i++)
			{
				aFMLigatures = aFMLigatures.add(obj.get(i));
			}
			return aFMLigatures;
		}

		public virtual AFMLigature get(int ix)
		{
			return (AFMLigature)this.arr.get(ix);
		}

		public virtual int find(AFMLigature elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// An empty list prints [], which is how an AFMCharMetric built with EMPTY shows its l
		/// field.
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
