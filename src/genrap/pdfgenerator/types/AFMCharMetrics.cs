/*
 * Wraps an ObjectArray of AFMCharMetric elements as an immutable list. Each add, put, insert,
 * remove and move returns a new AFMCharMetrics around the array that the matching ObjectArray
 * operation returns. EMPTY and the public constructor both start from ObjectArray.ZERO, and
 * equality and hashing are delegated entirely to the wrapped array.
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
    public class AFMCharMetrics : ImmObject
	{
		public static readonly AFMCharMetrics EMPTY = new AFMCharMetrics();

		private readonly ObjectArray arr;

		private AFMCharMetrics(ObjectArray arr)
		{
			this.arr = arr;
		}

		public AFMCharMetrics() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must not be null, because obj.arr is read directly, unlike the element types' eq;
		/// Equals screens out null with its is test.
		/// </summary>
		public virtual bool eq(AFMCharMetrics obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is AFMCharMetrics) || !this.eq((AFMCharMetrics)obj))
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
		/// A null element is checked through SchemaException.ensure here, and put and insert do the
		/// same before touching the array.
		/// </summary>
		public virtual AFMCharMetrics add(AFMCharMetric elem)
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
			return new AFMCharMetrics(this.arr.add(elem));
		}

		public virtual AFMCharMetrics put(int i, AFMCharMetric elem)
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
			return new AFMCharMetrics(this.arr.put(i, elem));
		}

		public virtual AFMCharMetrics insert(int pos, AFMCharMetric elem)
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
			return new AFMCharMetrics(this.arr.insert(pos, elem));
		}

		public virtual AFMCharMetrics remove(int index)
		{
			return new AFMCharMetrics(this.arr.remove(index));
		}

		public virtual AFMCharMetrics move(int oldpos, int newpos)
		{
			return new AFMCharMetrics(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements in order through add, so each one passes the null check; if obj
		/// is empty, this instance itself is returned. For example, [a, b] concat [c] gives [a, b,
		/// c].
		/// </summary>
		public virtual AFMCharMetrics concat(AFMCharMetrics obj)
		{
			AFMCharMetrics aFMCharMetrics = this;
			for (int i = 0; i < obj.size(); i++)
			{
				aFMCharMetrics = aFMCharMetrics.add(obj.get(i));
			}
			return aFMCharMetrics;
		}

		public virtual AFMCharMetric get(int ix)
		{
			return (AFMCharMetric)this.arr.get(ix);
		}

		public virtual int find(AFMCharMetric elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Separators go only between elements: an empty list prints [] and two elements print [x,
		/// y], each in its own ToString format.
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
