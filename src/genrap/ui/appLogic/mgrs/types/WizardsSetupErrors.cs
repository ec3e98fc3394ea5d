/*
 * Immutable ordered list of WizardsSetupError values wrapped around an ObjectArray. Every editing
 * method builds a new wrapper around whatever the array operation returns and never reassigns arr,
 * and the element-taking methods reject null. Equality and hashing defer to the array, and
 * ToString prints the elements in order.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using java.lang;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;
	using global::schema.runtime.@internal.datatypes;

	public class WizardsSetupErrors : ImmObject
	{
		/// <summary>
		/// Shared empty list from which callers start building with add.
		/// </summary>
		public static readonly WizardsSetupErrors EMPTY = new WizardsSetupErrors();

		private readonly ObjectArray arr;

		private WizardsSetupErrors(ObjectArray arr)
		{
			this.arr = arr;
		}

		public WizardsSetupErrors() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(WizardsSetupErrors obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is WizardsSetupErrors && eq((WizardsSetupErrors)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual WizardsSetupErrors add(WizardsSetupError elem)
		{
			SchemaException.ensure(elem != null);
			return new WizardsSetupErrors(arr.add(elem));
		}

		public virtual WizardsSetupErrors put(int i, WizardsSetupError elem)
		{
			SchemaException.ensure(elem != null);
			return new WizardsSetupErrors(arr.put(i, elem));
		}

		public virtual WizardsSetupErrors insert(int pos, WizardsSetupError elem)
		{
			SchemaException.ensure(elem != null);
			return new WizardsSetupErrors(arr.insert(pos, elem));
		}

		public virtual WizardsSetupErrors remove(int index)
		{
			return new WizardsSetupErrors(arr.remove(index));
		}

		public virtual WizardsSetupErrors move(int oldpos, int newpos)
		{
			return new WizardsSetupErrors(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the argument's elements one at a time, creating an intermediate list per
		/// element; an empty argument returns this list itself.
		/// </summary>
		public virtual WizardsSetupErrors concat(WizardsSetupErrors obj)
		{
			WizardsSetupErrors res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual WizardsSetupError get(int ix)
		{
			// Casts back from the untyped array; the typed add, put and insert methods are the
			// only way elements get in.
			return (WizardsSetupError)(arr.get(ix));
		}

		public virtual int find(WizardsSetupError elem)
		{
			return arr.find(elem);
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// The separator is written only between elements, giving text such as
			// [ecWidthNotGiven, pdHeightInvalid], while an empty list prints [].
			for (int i = 0; i < size(); i++)
			{
				sb.append((object)get(i));
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
