/*
 * Holds an immutable ordered list of non-null column name strings over an ObjectArray. Every
 * change, from add to move, returns a new list built from the array the ObjectArray call returns.
 * Equality and hashing are both delegated to that array, so they stay consistent with each other.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace genrap.odl_sql.metadata.types
{
	using com.ms.vjsharp.lang;
	
	using schema.runtime.datatypes;
	
	using schema.runtime.@internal.datatypes;
	
	using schema.runtime.err;
	
	//----------------------------------------------------------------------
	// array class
	//----------------------------------------------------------------------
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColumnNameList:ImmObject
	{
		private ColumnNameList(ObjectArray arr)
		{
			this.arr = arr;
		}
		public ColumnNameList() : this(ObjectArray.ZERO)
		{
		}
		public static readonly ColumnNameList EMPTY = new ColumnNameList();
		public virtual bool eq(ColumnNameList obj)
		{
			// obj must be non-null; Equals guarantees this through its type test before calling
			// here.
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj)
		{
			return (obj is ColumnNameList) && eq((ColumnNameList) obj);
		}
		public virtual int size()
		{
			return arr.size();
		}
		public virtual ColumnNameList add(String elem)
		{
			// Null names are refused by add, put and insert alike.
			SchemaException.ensure(elem != null);
			return new ColumnNameList(arr.add(elem));
		}
		public virtual ColumnNameList put(int i, String elem)
		{
			SchemaException.ensure(elem != null);
			return new ColumnNameList(arr.put(i, elem));
		}
		public virtual ColumnNameList insert(int pos, String elem)
		{
			SchemaException.ensure(elem != null);
			return new ColumnNameList(arr.insert(pos, elem));
		}
		public virtual ColumnNameList remove(int index)
		{
			return new ColumnNameList(arr.remove(index));
		}
		public virtual ColumnNameList move(int oldpos, int newpos)
		{
			return new ColumnNameList(arr.move(oldpos, newpos));
		}
		public virtual ColumnNameList concat(ColumnNameList obj)
		{
			ColumnNameList cur = this;
			// Elements of obj are appended one by one with add, so concatenating a two-name list
			// makes two intermediate lists, and an empty obj returns this unchanged.
			for (int i = 0; i < obj.size(); i++)
			{
				cur = cur.add(obj.get(i));
			}
			return cur;
		}
		public virtual String get(int ix)
		{
			// Stored elements are cast back to String; every insertion goes through a String-typed
			// method.
			return (String) (arr.get(ix));
		}
		public virtual int find(String elem)
		{
			return arr.find(elem);
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// Names are joined with ", " inside brackets, for example [id, name], and an empty
			// list prints [].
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
		[JavaFlags(4227077)
		, JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
