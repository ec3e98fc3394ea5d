/*
 * Holds an ordered, index-addressed sequence of FilterEntry values wrapped around an ObjectArray.
 * Each editing method returns a new FiltersDict built from whatever the array operation gives
 * back. Equality and hashing both defer to the wrapped array, so the two agree with each other.
 * Entries are read by position with get and located by value with find.
 */
using System;

namespace genrap.odl.impl.utils.types
{
	public class FiltersDict : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared starting point wrapping ObjectArray.ZERO; the public constructor builds another
		/// dict over that same ZERO array.
		/// </summary>
		public static readonly FiltersDict EMPTY = new FiltersDict();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private FiltersDict(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public FiltersDict()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(FiltersDict obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is FiltersDict) || !this.eq((FiltersDict) obj))
			{
				 return false;
			}
			else
			{
				 return true;
			}
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// add, put and insert refuse a null entry through SchemaException.ensure before passing it
		/// on to the array.
		/// </summary>
		public virtual FiltersDict add(FilterEntry elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new FiltersDict(this.arr.add((System.Object)elem));
		}

		public virtual FiltersDict put(int i, FilterEntry elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new FiltersDict(this.arr.put(i, (System.Object)elem));
		}

		public virtual FiltersDict insert(int pos, FilterEntry elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null ? 1 : 0) != 0);
			return new FiltersDict(this.arr.insert(pos, (System.Object)elem));
		}

		public virtual FiltersDict remove(int index)
		{
			return new FiltersDict(this.arr.remove(index));
		}

		public virtual FiltersDict move(int oldpos, int newpos)
		{
			return new FiltersDict(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's entries one at a time through add, rebinding _this_ to each new dict. For
		/// [a] concat [b, c] the steps give [a, b] and then [a, b, c]. An empty obj returns this
		/// itself.
		/// </summary>
		public virtual FiltersDict concat(FiltersDict obj)
		{
			FiltersDict _this_ = this;
			int i = 0;
			while (i < obj.size())
			{
				_this_ = _this_.add(obj.get(i));
				i++;
			}
            return _this_;
		}

		public virtual FilterEntry get(int ix)
		{
			return (FilterEntry) this.arr.get(ix);
		}

		public virtual int find(FilterEntry elem)
		{
			return this.arr.find((System.Object)elem);
		}

		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("[");
			int i = 0;
			while (i < this.size())
			{
				_sb_.Append(this.get(i));
				// The separator goes only between entries, so two entries print as [x, y] and none
				// print as [].
				if (i < this.size() - 1)
				{
					_sb_.Append(", ");
				}
				i++;
			}
			_sb_.Append("]");
			return _sb_.ToString();
		}

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
	}
}
