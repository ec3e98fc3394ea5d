/*
 * Immutable list of VarRef elements wrapped around an ObjectArray. Each changing method (add, put,
 * insert, remove, move) hands the work to the ObjectArray and wraps its result in a new
 * VarRefArray. get casts each stored element back to VarRef. Equality and the hash code come
 * straight from the ObjectArray.
 */
namespace genrap.manip.intf.types
{
	using System;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VarRefArray : ImmObject
	{
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO; the public constructor builds the same
		/// content.
		/// </summary>
		public static readonly VarRefArray EMPTY = new VarRefArray();
		
		private readonly ObjectArray arr;
		
		private VarRefArray(ObjectArray arr)
		{
			{
				this.arr = arr;
			}
		}
		
		public VarRefArray():this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(VarRefArray obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((Object) obj) is VarRefArray && eq((VarRefArray) obj));
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// Null elements are caught by SchemaException.ensure before the ObjectArray sees them; put
		/// and insert check in the same way.
		/// </summary>
		public virtual VarRefArray add(genrap.reportschema.document.VarRef elem)
		{
			SchemaException.ensure(elem != null);
			return new VarRefArray(arr.add(elem));
		}
		
		public virtual VarRefArray put(int i, genrap.reportschema.document.VarRef elem)
		{
			SchemaException.ensure(elem != null);
			return new VarRefArray(arr.put(i, elem));
		}
		
		public virtual VarRefArray insert(int pos, genrap.reportschema.document.VarRef elem)
		{
			SchemaException.ensure(elem != null);
			return new VarRefArray(arr.insert(pos, elem));
		}
		
		public virtual VarRefArray remove(int index)
		{
			return new VarRefArray(arr.remove(index));
		}
		
		public virtual VarRefArray move(int oldpos, int newpos)
		{
			return new VarRefArray(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time through add, creating a new array per element. With
		/// 2 elements here and 3 in obj, three adds give a list of 5. If obj is empty, this
		/// instance itself is returned.
		/// </summary>
		public virtual VarRefArray concat(VarRefArray obj)
		{
			VarRefArray result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		
        public virtual genrap.reportschema.document.VarRef get(int ix)
		{
			return (genrap.reportschema.document.VarRef)(((System.Object) arr.get(ix)));
		}
		
        public virtual int find(genrap.reportschema.document.VarRef elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// The separator goes only between elements, so an empty list prints [] and two elements
		/// print [a, b].
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append((System.Object) get(i));
				if (i < size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
