/*
 * Keeps the ordered list of PathSegment values of a path as an immutable value on top of
 * ObjectArray. add, put and insert refuse a null segment. Like remove and move, they wrap the
 * array returned by ObjectArray in a new PathSegments, and the receiver keeps its own reference.
 * get casts elements back to PathSegment, and equality and hashing defer to ObjectArray.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PathSegments
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, wrapping the same ObjectArray.ZERO as the no-argument constructor.
		/// </summary>
		public static readonly genrap.renderschema.PathSegments EMPTY = new genrap.renderschema.PathSegments(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private PathSegments(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public PathSegments()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		//#region eq

		public virtual bool eq(genrap.renderschema.PathSegments obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is genrap.renderschema.PathSegments 
				&& eq((genrap.renderschema.PathSegments)obj)
					? true : false;
		}

		//#endregion

		//#region array

		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual genrap.renderschema.PathSegments add(genrap.renderschema.PathSegment elem)
		{
			// Rejecting null here and in put and insert keeps every element stored through this
			// class a real PathSegment.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.renderschema.PathSegments(arr.add((elem)));
		}
		
		public virtual genrap.renderschema.PathSegments put(int i, genrap.renderschema.PathSegment elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.renderschema.PathSegments(arr.put(i, (elem)));
		}
		
		public virtual genrap.renderschema.PathSegments insert(int pos, genrap.renderschema.PathSegment elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.renderschema.PathSegments(arr.insert(pos, (elem)));
		}
		
		public virtual genrap.renderschema.PathSegments remove(int index)
		{
			return new genrap.renderschema.PathSegments(arr.remove(index));
		}
		
		public virtual genrap.renderschema.PathSegments move(int oldpos, int newpos)
		{
			return new genrap.renderschema.PathSegments(arr.move(oldpos, newpos));
		}
		
		public virtual genrap.renderschema.PathSegments concat(genrap.renderschema.PathSegments obj)
		{
			// Appends obj's segments onto the receiver one add at a time, so each passes the null
			// check again. An empty obj returns this same instance.
			genrap.renderschema.PathSegments res = this;
			for (int _i = 0; _i < obj.size(); _i++)
			{
				res = res.add((obj.get(_i)));
			}
			return res;
		}
		
		public virtual genrap.renderschema.PathSegment get(int ix)
		{
			// The cast holds because add, put and insert accept only PathSegment values.
			return (genrap.renderschema.PathSegment)(arr.get(ix));
		}
		
		public virtual int find(genrap.renderschema.PathSegment elem)
		{
			return arr.find(elem);
		}

		//#endregion

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int _i = 0; _i < size(); _i++)
			{
				// Each segment prints through its own ToString, such as lineTo(...) or closePath,
				// separated by a comma and space with none after the last.
				buf.append("" + (get(_i)));
				if (_i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		//#region hash

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.PathSegments res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.PathSegments)base.MemberwiseClone();
			return res;
		}
		//#endregion
	}
}
