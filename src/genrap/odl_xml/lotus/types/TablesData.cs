/*
 * Immutable ordered list of TableData backed by an ObjectArray. Each mutator validates its element
 * where one is passed and wraps the ObjectArray that comes back in a new TablesData, leaving this
 * one untouched. EMPTY and the public constructor both start from ObjectArray.ZERO. Equality and
 * hash are delegated to the ObjectArray, with no cache of their own.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.types
{
	public class TablesData
		: schema.runtime.datatypes.ImmObject
	{
		private readonly ObjectArray arr;

		public static readonly TablesData EMPTY = new TablesData();

		private TablesData(ObjectArray arr)
		{
			this.arr = arr;
		}

		public TablesData()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must be non-null, since its arr field is read directly. Equals guards this with the
		/// type test.
		/// </summary>
		public virtual bool eq(TablesData obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is TablesData && eq((TablesData)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual TablesData add(TableData elem)
		{
			SchemaException.ensure(elem != null);
			return new TablesData(arr.add(elem));
		}

		public virtual TablesData put(int i, TableData elem)
		{
			SchemaException.ensure(elem != null);
			return new TablesData(arr.put(i, elem));
		}

		public virtual TablesData insert(int pos, TableData elem)
		{
			SchemaException.ensure(elem != null);
			return new TablesData(arr.insert(pos, elem));
		}

		public virtual TablesData remove(int index)
		{
			return new TablesData(arr.remove(index));
		}

		public virtual TablesData move(int oldpos, int newpos)
		{
			return new TablesData(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one by one in index order, creating an intermediate list per
		/// element. When obj is empty, this instance itself is returned.
		/// </summary>
		public virtual TablesData concat(TablesData obj)
		{
			TablesData res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual TableData get(int ix)
		{
			return (TableData)arr.get(ix);
		}

		public virtual int find(TableData elem)
		{
			return arr.find(elem);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// size() is read on each pass so that the comma test uses the same bound as the loop,
			// leaving no separator after the last item.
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
			return this.arr.GetHashCode();
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
