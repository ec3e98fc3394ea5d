/*
 * An immutable list of FullMenuItem entries backed by an ObjectArray. Every change method wraps
 * the array returned by the matching ObjectArray call in a new FullMenuItems. Equality and hash
 * are both delegated to the array, so they follow the same rule.
 */
namespace genrap.config.ui.types
{
	using System;
	using global::schema.runtime;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;
	using global::schema.runtime.@internal.datatypes;
	using java.lang;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using genrap.lang;
	using genrap.config.ui.types;
	using genrap.config;
	using genrap.config.ui;
	public  class FullMenuItems : ImmObject
	{
		public static readonly FullMenuItems EMPTY = new FullMenuItems(ObjectArray.ZERO);
		private readonly ObjectArray arr;
		private  FullMenuItems(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		/// <summary>
		/// Holds the same ObjectArray.ZERO content as EMPTY, but as a separate instance.
		/// </summary>
		public  FullMenuItems() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(FullMenuItems obj)
		{
			// Expects a non-null argument; Equals covers that with its is test.
			return this.arr.Equals(obj.arr) != false ? true : false;
		}

		public override bool Equals(object obj)
		{
			return (obj is FullMenuItems) && (this.eq((FullMenuItems)obj) != false) ? true : false;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// add, put and insert reject null elements, while remove and move pass their indices
		/// straight to the array.
		/// </summary>
		public virtual FullMenuItems add(FullMenuItem elem)
		{
			SchemaException.ensure(elem != null);
			return new FullMenuItems(this.arr.add(elem));
		}

		public virtual FullMenuItems put(int i, FullMenuItem elem)
		{
			SchemaException.ensure(elem != null);
			return new FullMenuItems(this.arr.put(i, elem));
		}

		public virtual FullMenuItems insert(int pos, FullMenuItem elem)
		{
			SchemaException.ensure(elem != null);
			return new FullMenuItems(this.arr.insert(pos, elem));
		}

		public virtual FullMenuItems remove(int index)
		{
			return new FullMenuItems(this.arr.remove(index));
		}

		public virtual FullMenuItems move(int oldpos, int newpos)
		{
			return new FullMenuItems(this.arr.move(oldpos, newpos));
		}

		public virtual FullMenuItems concat(FullMenuItems obj)
		{
			// Appends obj's elements one at a time in order, e.g. [a, b] concat [c] gives [a, b,
			// c]. If obj is empty the loop never runs, and this same instance is returned.
			FullMenuItems result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual FullMenuItem get(int ix)
		{
			return ((FullMenuItem)this.arr.get(ix));
		}

		public virtual int find(FullMenuItem elem)
		{
			return this.arr.find(elem);
		}

		public override string ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				b.append(this.get(i));
				// The comma goes only between elements, so an empty list prints [] and a single
				// element prints [x].
				if (i < this.size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
