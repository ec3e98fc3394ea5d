/*
 * Implements an immutable list of DatabaseServerOption over an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) wraps the array that the ObjectArray operation returns in a
 * new list and leaves the receiver as it was. Index rules are left to ObjectArray. Equality and
 * hashing both delegate to the array, which keeps them consistent with each other.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DatabaseServerOptionList : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// A shared empty list built on ObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList EMPTY = new genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private DatabaseServerOptionList(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public DatabaseServerOptionList() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Reads obj.arr with no null test, so obj must not be null; Equals ensures this through
		/// its type test.
		/// </summary>
		public virtual  bool eq(genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList obj)
		{
			return ((arr.Equals((System.Object) obj.arr)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((obj is genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList) && eq((genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList) obj)?1:0)) != 0;
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary>
		/// Non-null elements only, as in put and insert; remove and move take just indices.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList add(genrap.config.DatabaseServerOption elem)
		{
			schema.runtime.err.SchemaException.ensure(((elem != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList(arr.add(elem));
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList put(int i, genrap.config.DatabaseServerOption elem)
		{
			schema.runtime.err.SchemaException.ensure(((elem != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList(arr.put(i, elem));
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList insert(int pos, genrap.config.DatabaseServerOption elem)
		{
			schema.runtime.err.SchemaException.ensure(((elem != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList(arr.insert(pos, elem));
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList remove(int index)
		{
			return new genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList(arr.remove(index));
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList move(int oldpos, int newpos)
		{
			return new genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements in order, one add per element. For example, [a,b].concat([c])
		/// gives [a,b,c], and concatenating an empty list returns this same instance.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList concat(genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList obj)
		{
			genrap.ui.appLogic.mgrs.types.DatabaseServerOptionList res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual genrap.config.DatabaseServerOption get(int ix)
		{
			// Casts the stored object back to DatabaseServerOption; add, put and insert are the
			// only ways elements enter.
			return ((genrap.config.DatabaseServerOption) arr.get(ix));
		}
		
		public virtual int find(genrap.config.DatabaseServerOption elem)
		{
			return arr.find(elem);
		}
		
		
		/// <summary>
		/// Puts ", " only between elements, so an empty list prints "[]" and one element prints
		/// "[a]".
		/// </summary>
		public  override System.String ToString()
		{
		  	java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("[");
			for (int i = 0; i < size(); i++)
			{
				result.append((System.Object) get(i));
				if ((i < size() - 1))
				{
					result.append(", ");
				}
			}
			result.append("]");
			return result.ToString();
		}
		
		/// <summary>
		/// Uses the array's hash to match eq, which compares the arrays.
		/// </summary>
		public  override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		/// <summary>
		/// A shallow copy that shares the same ObjectArray.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return (System.Object) base.MemberwiseClone();
		}
	}
}
