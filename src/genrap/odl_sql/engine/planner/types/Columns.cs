/*
 * Holds an immutable ordered list of non-null column name strings on top of an ObjectArray. add,
 * put, insert, remove and move each return a new Columns over the updated array. concat appends
 * another list one element at a time. Equality and hashing both delegate to the underlying array.
 */
#pragma warning disable 108, 114, 439, 628, 1591

namespace genrap.odl_sql.engine.planner.types
{
	using System;
	
	using java.lang;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using com.ms.vjsharp.cor;
	
	using genrap.odl.intf.types.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Columns : schema.runtime.datatypes.ImmObject
	{
		public new static readonly genrap.odl_sql.engine.planner.types.Columns EMPTY = new Columns();
		private readonly ObjectArray arr;

		private Columns(ObjectArray arr):base()
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// Public constructor for an empty list, the same content as EMPTY.
		/// </summary>
		public Columns():this(ObjectArray.ZERO)
		{

		}
		
		public virtual bool eq(Columns obj) { return arr.Equals(obj.arr); }
		public override bool Equals(object obj) { return obj is Columns && eq((Columns)obj); }
		public virtual int size() { return arr.size(); }
		
		public virtual Columns add(string elem)
		{
			SchemaException.ensure(elem != null);
			return new Columns(arr.add(elem));
		}
		
		public virtual Columns put(int i, string elem)
		{
			SchemaException.ensure(elem != null);
			return new Columns(arr.put(i, elem));
		}
		
		public virtual Columns insert(int pos, string elem)
		{
			SchemaException.ensure(elem != null);
			return new Columns(arr.insert(pos, elem));
		}
		
		public virtual Columns remove(int index) { return new Columns(arr.remove(index)); }
		public virtual Columns move(int oldpos, int newpos) { return new Columns(arr.move(oldpos, newpos)); }
		
		/// <summary>
		/// Each step builds a new Columns through add, so the null check applies to every element;
		/// an empty obj returns this same instance.
		/// </summary>
		public virtual Columns concat(Columns obj)
		{
			
			Columns tmp = this;
			for (int i = 0; i < obj.size(); i++)
			{
				tmp = tmp.add(obj.get(i));
			}
			return tmp;
		}
		
		public virtual string get(int ix)
		{
			// The cast assumes the array holds only strings, which add, put and insert ensure.
			string result = ((string)arr.get(ix));
			
			return result;
		}
		
		public virtual int find(string elem) { return arr.find(elem); }
		
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("[");
			// For names a and b this gives [a, b]; no separator follows the last element.
			for (int i = 0; i < size(); i++)
			{
				buffer.append(get(i));
				if (i < size() - 1) buffer.append(", ");
			}
			buffer.append("]");
			return buffer.ToString();
		}
		
		public override int GetHashCode() { return arr.GetHashCode(); }
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
