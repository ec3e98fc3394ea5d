/*
 * Wraps an ObjectArray as an immutable list of strings. Every edit returns a new DataValueArray
 * around the ObjectArray that the matching call produces. Equality and hash code come from the
 * wrapped array. Null strings are checked through SchemaException.ensure on add, put and insert.
 * get converts stored objects back with StringImpl.valueOf.
 */
namespace genrap.odl.intf.types.datatypes
{
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataValueArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance on ObjectArray.ZERO. No method changes a receiver, so callers can
		/// reuse it freely.
		/// </summary>
		public static readonly DataValueArray EMPTY = new DataValueArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private DataValueArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public DataValueArray()
			:this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(DataValueArray obj)
		{
			return arr.Equals((object) obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return obj is DataValueArray && eq((DataValueArray) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// A null string fails SchemaException.ensure before the ObjectArray is touched. An empty
		/// string passes.
		/// </summary>
		public virtual DataValueArray add(string elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new DataValueArray(arr.add((object) elem));
		}
		
		public virtual DataValueArray put(int i, string elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new DataValueArray(arr.put(i, (object) elem));
		}
		
		public virtual DataValueArray insert(int pos, string elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new DataValueArray(arr.insert(pos, (object) elem));
		}
		
		public virtual DataValueArray remove(int index)
		{
			return new DataValueArray(arr.remove(index));
		}
		
		public virtual DataValueArray move(int oldpos, int newpos)
		{
			return new DataValueArray(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's strings one by one through add, so each step makes a new wrapper. An empty
		/// obj yields this unchanged. Example: [x] concat [y] gives [x, y].
		/// </summary>
		public virtual DataValueArray concat(DataValueArray obj)
		{
			DataValueArray res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		/// <summary>
		/// Converts the stored object through StringImpl.valueOf instead of casting. The entries
		/// are the strings that add, put or insert stored.
		/// </summary>
		public virtual string get(int ix)
		{
			return StringImpl.valueOf(arr.get(ix));
		}
		
		public virtual int find(string elem)
		{
			return arr.find((object) elem);
		}
		
		/// <summary>
		/// Strings are appended without quotes. Example: a single element "a, b" prints the same as
		/// the two elements "a" and "b", namely [a, b].
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buff.append(this.get(i));
				if (i < this.size() - 1)
				{
					buff.append(", ");
				}
			}
			buff.append("]");
			return buff.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
