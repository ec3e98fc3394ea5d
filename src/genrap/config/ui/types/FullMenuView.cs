/*
 * An immutable list of FullSubMenuItem values backed by an ObjectArray, laid out like
 * FullMenuItems but with submenus as its elements. Each change wraps what the ObjectArray call
 * returns in a new view. eq and GetHashCode both defer to the array.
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
	public  class FullMenuView : ImmObject
	{
		/// <summary>
		/// The shared empty view; the public constructor builds a distinct instance over the same
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly FullMenuView EMPTY = new FullMenuView(ObjectArray.ZERO);
		private readonly ObjectArray arr;
		private  FullMenuView(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public  FullMenuView() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(FullMenuView obj)
		{
			// No null check here, so callers other than Equals must pass a view.
			return this.arr.Equals(obj.arr) != false ? true : false;
		}

		public override bool Equals(object obj)
		{
			return (obj is FullMenuView) && (this.eq((FullMenuView)obj) != false) ? true : false;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual FullMenuView add(FullSubMenuItem elem)
		{
			// Elements may not be null; remove and move below have no such check.
			SchemaException.ensure(elem != null);
			return new FullMenuView(this.arr.add(elem));
		}

		public virtual FullMenuView put(int i, FullSubMenuItem elem)
		{
			SchemaException.ensure(elem != null);
			return new FullMenuView(this.arr.put(i, elem));
		}

		public virtual FullMenuView insert(int pos, FullSubMenuItem elem)
		{
			SchemaException.ensure(elem != null);
			return new FullMenuView(this.arr.insert(pos, elem));
		}

		public virtual FullMenuView remove(int index)
		{
			return new FullMenuView(this.arr.remove(index));
		}

		public virtual FullMenuView move(int oldpos, int newpos)
		{
			return new FullMenuView(this.arr.move(oldpos, newpos));
		}

		public virtual FullMenuView concat(FullMenuView obj)
		{
			// Folds add over obj's items, so the result lists this view's submenus first and then
			// obj's. An empty obj returns this very instance.
			FullMenuView result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual FullSubMenuItem get(int ix)
		{
			return ((FullSubMenuItem)this.arr.get(ix));
		}

		public virtual int find(FullSubMenuItem elem)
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
				// The separator goes only before a following element, so a view with submenus s1
				// and s2 prints [s1, s2].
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
