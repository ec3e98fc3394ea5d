/*
 * Wraps an ObjectArray of ConvertGridRow values as an immutable list. add, put, insert, remove and
 * move each wrap whatever ObjectArray the matching call returns in a new instance and leave the
 * receiver as is. Equality and hashing are delegated to the wrapped ObjectArray, and get casts
 * each stored object back to ConvertGridRow.
 */
using System;
using System.Text;

namespace genrap.convertschema
{
	public class ConvertGridRowArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance built on ObjectArray.ZERO, the same base the public constructor
		/// uses.
		/// </summary>
		public static readonly genrap.convertschema.ConvertGridRowArray EMPTY = new genrap.convertschema.ConvertGridRowArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private ConvertGridRowArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public ConvertGridRowArray()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual bool eq(genrap.convertschema.ConvertGridRowArray obj)
		{
			// obj is dereferenced without a null check; Equals calls this only after an is test,
			// which excludes null.
			return this.arr.Equals((object)(obj.arr));
		}
		public override bool Equals(object obj)
		{
			bool ret0;

			if (obj is genrap.convertschema.ConvertGridRowArray)
			{
				if (this.eq((genrap.convertschema.ConvertGridRowArray)obj))
				{
					ret0 = true;
					return ret0;
				}
			}
			ret0 = false;
			return ret0;
		}
		public virtual int size()
		{
			int iret0;

			iret0 = this.arr.size();
			return iret0;
		}
		public virtual genrap.convertschema.ConvertGridRowArray @add(genrap.convertschema.ConvertGridRow elem)
		{
			// add, put and insert refuse null rows; remove and move take only positions.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.convertschema.ConvertGridRowArray(this.arr.add(elem));
		}
		public virtual genrap.convertschema.ConvertGridRowArray put(int i, genrap.convertschema.ConvertGridRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.convertschema.ConvertGridRowArray(this.arr.put(i, elem));
		}
		public virtual genrap.convertschema.ConvertGridRowArray insert(int pos, genrap.convertschema.ConvertGridRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.convertschema.ConvertGridRowArray(this.arr.insert(pos, elem));
		}
		public virtual genrap.convertschema.ConvertGridRowArray remove(int index)
		{
			return new genrap.convertschema.ConvertGridRowArray(this.arr.remove(index));
		}
		public virtual genrap.convertschema.ConvertGridRowArray move(int oldpos, int newpos)
		{
			return new genrap.convertschema.ConvertGridRowArray(this.arr.move(oldpos, newpos));
		}
		public virtual genrap.convertschema.ConvertGridRowArray concat(genrap.convertschema.ConvertGridRowArray obj)
		{
			int _v0;
			genrap.convertschema.ConvertGridRowArray _v1;

			_v1 = this;
			// Appends obj's rows one at a time, e.g. [r1].concat([r2, r3]) yields [r1, r2, r3].
			// obj is never changed, so a.concat(a) gives a doubled list.
			for (_v0 = 0; _v0 < obj.size(); _v0 = _v0 + 1)
			{
				_v1 = _v1.add(obj.get(_v0));
			}
			return _v1;
		}
		public virtual genrap.convertschema.ConvertGridRow get(int ix)
		{
			object _v0;

			_v0 = this.arr.get(ix);
			// The cast holds because only ConvertGridRow elements are ever stored through add, put
			// and insert.
			return (genrap.convertschema.ConvertGridRow)(_v0);
		}
		public virtual int find(genrap.convertschema.ConvertGridRow elem)
		{
			int iret0;

			iret0 = this.arr.find(elem);
			return iret0;
		}
		public override string ToString()
		{
			int _v0;
			StringBuilder _v1;

			_v1 = new StringBuilder();
			_v1.Append("[");
			for (_v0 = 0; _v0 < this.size(); _v0 = _v0 + 1)
			{
				_v1.Append(this.get(_v0));
				// The separator is written only between elements, so an empty array prints as []
				// and a single row as [row].
				if (_v0 < (this.size() - 1))
				{
					_v1.Append(", ");
				}
			}

			_v1.Append("]");
			return _v1.ToString();
		}
		public override int GetHashCode()
		{
			int iret0;

			// Not cached, unlike the row and font types; each call asks the ObjectArray again.
			iret0 = this.arr.GetHashCode();
			return iret0;
		}
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
