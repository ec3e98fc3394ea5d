/*
 * Wraps an ObjectArray as an immutable list of DataType elements. Every edit (add, put, insert,
 * remove, move, concat) builds a new DataTypeArray around the ObjectArray that the matching call
 * returns, and the receiver stays as it was. Equality and hash code are delegated to the wrapped
 * array, so two instances are equal when their ObjectArrays are. The add, put and insert paths
 * check for null elements through SchemaException.ensure before they touch the array.
 */
namespace genrap.odl.intf.types.datatypes
{
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataTypeArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance built on ObjectArray.ZERO. No method alters its receiver, so all
		/// callers can reuse this one object.
		/// </summary>
		public static readonly DataTypeArray EMPTY = new DataTypeArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private DataTypeArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public DataTypeArray()
			:this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Reads obj.arr before any check, so a null argument fails here. Equals avoids this by
		/// testing the type first.
		/// </summary>
		public virtual bool eq(DataTypeArray obj)
		{
			return arr.Equals((object) obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return obj is DataTypeArray && eq((DataTypeArray) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual DataTypeArray add(DataType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new DataTypeArray(arr.add((object) elem));
		}
		
		public virtual DataTypeArray put(int i, DataType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new DataTypeArray(arr.put(i, (object) elem));
		}
		
		public virtual DataTypeArray insert(int pos, DataType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new DataTypeArray(arr.insert(pos, (object) elem));
		}
		
		public virtual DataTypeArray remove(int index)
		{
			return new DataTypeArray(arr.remove(index));
		}
		
		public virtual DataTypeArray move(int oldpos, int newpos)
		{
			return new DataTypeArray(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time through add, so each step allocates a new wrapper
		/// and null-checks the element again. An empty obj returns this itself. Example: [a] concat
		/// [b, c] builds [a, b], then [a, b, c].
		/// </summary>
		public virtual DataTypeArray concat(DataTypeArray obj)
		{
			DataTypeArray res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		/// <summary>
		/// Casts the stored object back to DataType. Values enter only through add, put and insert,
		/// which take DataType, so the cast matches what was stored.
		/// </summary>
		public virtual DataType get(int ix)
		{
			return (DataType) arr.get(ix);
		}
		
		public virtual int find(DataType elem)
		{
			return arr.find((object) elem);
		}
		
		/// <summary>
		/// Formats the array as [e0, e1, ...] using each element's own ToString, with a separator
		/// only between elements. An empty array gives "[]".
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buff.append((object) this.get(i));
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
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
