/*
 * Keeps an immutable, ordered list of BezierPathSegment values backed by an ObjectArray. add, put,
 * insert, remove and move each wrap the ObjectArray's result in a new list, leaving this one as it
 * was. EMPTY and the public constructor start from ObjectArray.ZERO. Equality and the hash come
 * straight from the backing array.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.geom.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BezierPathSegments : ImmObject
	{
		new public static readonly BezierPathSegments EMPTY = new BezierPathSegments();

		private readonly ObjectArray arr;

		private BezierPathSegments(ObjectArray arr)
		{
			this.arr = arr;
		}

		public BezierPathSegments() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(BezierPathSegments obj) { return arr.Equals(obj.arr); }
		public override bool Equals(object obj) { return obj is BezierPathSegments && eq((BezierPathSegments)obj); }

		public virtual int size() { return arr.size(); }

		public virtual BezierPathSegments add(BezierPathSegment elem)
		{
			SchemaException.ensure(elem != null);
			return new BezierPathSegments(arr.add(elem));
		}

		public virtual BezierPathSegments put(int i, BezierPathSegment elem)
		{
			SchemaException.ensure(elem != null);
			return new BezierPathSegments(arr.put(i, elem));
		}

		public virtual BezierPathSegments insert(int pos, BezierPathSegment elem)
		{
			SchemaException.ensure(elem != null);
			return new BezierPathSegments(arr.insert(pos, elem));
		}

		public virtual BezierPathSegments remove(int index) { return new BezierPathSegments(arr.remove(index)); }

		public virtual BezierPathSegments move(int oldpos, int newpos) { return new BezierPathSegments(arr.move(oldpos, newpos)); }

		/// <summary>
		/// Builds the result by adding obj's segments in order, creating one new list per segment;
		/// concatenating an empty list returns this very instance. Example: [s1] concat [s2, s3]
		/// gives [s1, s2, s3].
		/// </summary>
		public virtual BezierPathSegments concat(BezierPathSegments obj)
		{
			BezierPathSegments res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual BezierPathSegment get(int ix) { return (BezierPathSegment)arr.get(ix); }

		public virtual int find(BezierPathSegment elem) { return arr.find(elem); }

		/// <summary>
		/// Prints the segments in brackets separated by ", ", each as {coords=[...], type=...}; an
		/// empty list prints [].
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append((object)get(i));
				if (i < size() - 1) { buf.append(", "); }
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
