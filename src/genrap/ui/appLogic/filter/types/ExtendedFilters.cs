/*
 * Holds an immutable ordered list of IdExtendedFilterM values on top of an ObjectArray. Each
 * modifying method wraps the array returned by the matching ObjectArray call in a new
 * ExtendedFilters, so the receiver keeps its contents. Equality and hashing are both delegated to
 * the backing array, which keeps eq and GetHashCode consistent.
 */
using System;


namespace genrap.ui.appLogic.filter.types
{

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExtendedFilters : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list; it and the public constructor both wrap ObjectArray.ZERO.
		/// </summary>
		public static readonly ExtendedFilters EMPTY = new ExtendedFilters();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private ExtendedFilters(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public ExtendedFilters() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(ExtendedFilters obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			bool tmp = obj is ExtendedFilters;
			if (tmp)
			{
				bool tmp1 = this.eq((ExtendedFilters)obj);
				if (tmp1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public virtual int size()
		{
			int tmp = this.arr.size();
			return tmp;
		}

		/// <summary>
		/// Null elements are refused here and in put and insert; indices for put, insert, remove
		/// and move are passed to ObjectArray without checks here.
		/// </summary>
		public virtual ExtendedFilters @add(IdExtendedFilterM elem)
		{
			bool tmp = elem != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new ExtendedFilters(this.arr.@add(elem));
		}

		public virtual ExtendedFilters put(int i, IdExtendedFilterM elem)
		{
			bool tmp = elem != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new ExtendedFilters(this.arr.put(i, elem));
		}

		public virtual ExtendedFilters insert(int pos, IdExtendedFilterM elem)
		{
			bool tmp = elem != null;
			schema.runtime.err.SchemaException.ensure(tmp);
			return new ExtendedFilters(this.arr.insert(pos, elem));
		}

		public virtual ExtendedFilters @remove(int index)
		{
			return new ExtendedFilters(this.arr.@remove(index));
		}

		public virtual ExtendedFilters move(int oldpos, int newpos)
		{
			return new ExtendedFilters(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time, making an intermediate list per element. E.g.
		/// [a].concat([b, c]) goes from [a] to [a, b] to [a, b, c]. For an empty obj the loop never
		/// runs and this same instance is returned.
		/// </summary>
		public virtual ExtendedFilters concat(ExtendedFilters obj)
		{
			ExtendedFilters tmp = this;
			int tmp1 = 0;
			while (tmp1 < obj.size())
			{
				tmp = tmp.@add(obj.@get(tmp1));
				tmp1 += 1;
			}
			return tmp;
		}

		/// <summary>
		/// The cast matches what add, put and insert accept, since each takes only an
		/// IdExtendedFilterM.
		/// </summary>
		public virtual IdExtendedFilterM @get(int ix)
		{
			return (IdExtendedFilterM)this.arr.@get(ix);
		}

		public virtual int find(IdExtendedFilterM elem)
		{
			int tmp = this.arr.find(elem);
			return tmp;
		}

		/// <summary>
		/// Writes a comma between items but not after the last, giving [] for an empty list and [x,
		/// y] for two items.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer tmp = new java.lang.StringBuffer();
			java.lang.StringBuffer sb = tmp;
			sb.append("[");
			int tmp1 = 0;
			while (tmp1 < this.size())
			{
				sb.append(this.@get(tmp1));
				if (tmp1 < this.size() - 1)
				{
					sb.append(", ");
					tmp1 += 1;
				}
				else
				{
					tmp1 += 1;
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			int tmp = this.arr.GetHashCode();
			return tmp;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static ExtendedFilters()
		{
			ExtendedFilters.EMPTY = new ExtendedFilters(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
		}

	}
}
