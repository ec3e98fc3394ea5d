/*
 * Keeps an immutable ordered list of non-null ColumnsRow values over an ObjectArray. Each change
 * returns a new rowset wrapping the array the ObjectArray call returns. Equality and hashing go
 * straight to that array.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace genrap.odl_sql.metadata.types
{
	using schema.runtime.datatypes;
	
	using schema.runtime.@internal.datatypes;
	
	using schema.runtime.err;
	
	//----------------------------------------------------------------------
	// array class
	//----------------------------------------------------------------------
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColumnsRowset:ImmObject
	{
		private ColumnsRowset(ObjectArray arr)
		{
			this.arr = arr;
		}
		public ColumnsRowset() : this(ObjectArray.ZERO)
		{
		}
		public static readonly ColumnsRowset EMPTY = new ColumnsRowset();
		public virtual bool eq(ColumnsRowset obj)
		{
			// obj must be non-null, since its arr field is read directly; Equals ensures this by
			// its type check.
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj)
		{
			return (obj is ColumnsRowset) && eq((ColumnsRowset) obj);
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual ColumnsRowset add(ColumnsRow elem)
		{
			// Null rows are refused here and in put and insert, so every stored element is a
			// ColumnsRow.
			SchemaException.ensure(elem != null);
			return new ColumnsRowset(arr.add(elem));
		}
		public virtual ColumnsRowset put(int i, ColumnsRow elem)
		{
			SchemaException.ensure(elem != null);
			return new ColumnsRowset(arr.put(i, elem));
		}
		public virtual ColumnsRowset insert(int pos, ColumnsRow elem)
		{
			SchemaException.ensure(elem != null);
			return new ColumnsRowset(arr.insert(pos, elem));
		}
		public virtual ColumnsRowset remove(int index)
		{
			return new ColumnsRowset(arr.remove(index));
		}
		public virtual ColumnsRowset move(int oldpos, int newpos)
		{
			return new ColumnsRowset(arr.move(oldpos, newpos));
		}
		public virtual ColumnsRowset concat(ColumnsRowset obj)
		{
			ColumnsRowset cur = this;
			// Rows of obj are appended in order through add, which makes one new rowset per row;
			// an empty obj returns this.
			for (int i = 0; i < obj.size(); i++)
			{
				cur = cur.add(obj.get(i));
			}
			return cur;
		}
		public virtual ColumnsRow get(int ix)
		{
			// ix is passed to ObjectArray.get unchecked, and its element is cast back to
			// ColumnsRow.
			return (ColumnsRow) (arr.get(ix));
		}
		public virtual int find(ColumnsRow elem)
		{
			return arr.find(elem);
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// Each row prints through ColumnsRow.ToString, giving for example [{tableName=...},
			// {tableName=...}].
			for (int i = 0; i < size(); i++)
			{
				sb.append(get(i));
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.toString();
		}
		private readonly ObjectArray arr;
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")
		, JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
