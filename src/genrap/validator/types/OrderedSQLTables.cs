/*
 * Keeps an immutable sequence of SQLTable values in an ObjectArray, with positional put, insert,
 * remove and move alongside add. Each of these returns a new OrderedSQLTables around the
 * ObjectArray that the call produces, so a caller must keep the returned value. The receiver keeps
 * its own array field.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.validator.types
{
	public class OrderedSQLTables : ImmObject
	{
        /// <summary>
        /// Shared instance for the empty sequence.
        /// </summary>
        public static readonly OrderedSQLTables EMPTY = new OrderedSQLTables();

		private readonly ObjectArray arr;
	
		private OrderedSQLTables(ObjectArray arr)
		{
			this.arr = arr;
		}

		public OrderedSQLTables() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(OrderedSQLTables obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return (((obj is OrderedSQLTables) && eq((OrderedSQLTables)obj)) ? 1 : 0) != 0;
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual OrderedSQLTables add(SQLTable elem)
		{
			// A null table is refused before the array is touched.
			SchemaException.ensure(elem != null);
			return new OrderedSQLTables(arr.add(elem));
		}

		public virtual OrderedSQLTables put(int i, SQLTable elem)
		{
			SchemaException.ensure(elem != null);
			return new OrderedSQLTables(arr.put(i, elem));
		}

		public virtual OrderedSQLTables insert(int pos, SQLTable elem)
		{
			SchemaException.ensure(elem != null);
			return new OrderedSQLTables(arr.insert(pos, elem));
		}

		public virtual OrderedSQLTables remove(int index)
		{
			return new OrderedSQLTables(arr.remove(index));
		}

		public virtual OrderedSQLTables move(int oldpos, int newpos)
		{
			return new OrderedSQLTables(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's tables after this sequence's tables, keeping both orders. With an empty
		/// obj the loop does nothing and this same instance is returned.
		/// </summary>
		public virtual OrderedSQLTables concat(OrderedSQLTables obj)
		{
			OrderedSQLTables ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}

		public virtual SQLTable get(int ix)
		{
			return (SQLTable)(arr.get(ix));
		}

		public virtual int find(SQLTable elem)
		{
			return arr.find(elem);
		}

		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			// Prints each table's ToString in order, separated by commas inside brackets. An empty
			// sequence prints [].
			for (int i = 0; i < size(); i++)
			{
				buf.Append(get(i));
				if (i < size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}

		/// <summary>
		/// Delegated to ObjectArray, matching eq, which also compares only the arrays.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
