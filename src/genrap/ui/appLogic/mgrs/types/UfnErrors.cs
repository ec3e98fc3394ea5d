/*
 * Wraps an ObjectArray of UfnError values. add, put, insert, remove and move each hand the array's
 * result to the private constructor and return a new UfnErrors. add, put and insert refuse null,
 * while remove and move take only indices. eq and GetHashCode both delegate to the backing array,
 * so equality and hashing agree. concat, get, find, size and ToString all read through the same
 * array.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;
	using ocean.common;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using java.io;
	using java.util;

	/// <summary>
	/// Immutable list of user function errors, with the same copy-on-change behaviour as the other
	/// list types.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UfnErrors : ImmObject
	{
		/// <summary>
		/// Shared empty list of errors.
		/// </summary>
		public static readonly UfnErrors EMPTY = new UfnErrors();
		/// <summary>
		/// The only state. Every public member reads it, and only the private constructor sets it.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private UfnErrors(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Starts from ObjectArray.ZERO, the array EMPTY is built with, so a freshly made empty
		/// list holds the same array as EMPTY.
		/// </summary>
		public UfnErrors()
			:
			this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) { }
		/// <summary>
		/// Requires a non-null argument, because obj.arr is read without a check.
		/// </summary>
		public virtual bool eq(UfnErrors obj)
		{
			return 
				this.arr.Equals(obj.arr)                                                                                                   
;
		}

		public override bool Equals(object obj)
		{
			return 
				obj is UfnErrors && eq((UfnErrors)obj)                                                                                                   
;
		}

		public virtual int size()
		{
			return 
				arr.size()                                                                                                   
;
		}

		/// <summary>
		/// Null errors are refused at every insertion point.
		/// </summary>
		public virtual UfnErrors add(UfnError elem)
		{
			SchemaException.ensure(elem != null);
			return 
				new UfnErrors(arr.add(elem))                                                                                                   
;
		}

		public virtual UfnErrors put(int i, UfnError elem)
		{
			SchemaException.ensure(elem != null);
			return 
				new UfnErrors(arr.put(i, elem))                                                                                                   
;
		}

		public virtual UfnErrors insert(int pos, UfnError elem)
		{
			SchemaException.ensure(elem != null);
			return 
				new UfnErrors(arr.insert(pos, elem))                                                                                                   
;
		}

		/// <summary>
		/// No null check is needed here because no element is stored. The index goes straight to
		/// ObjectArray.remove.
		/// </summary>
		public virtual UfnErrors remove(int index)
		{
			return 
				new UfnErrors(arr.remove(index))                                                                                                   
;
		}

		public virtual UfnErrors move(int oldpos, int newpos)
		{
			return 
				new UfnErrors(arr.move(oldpos, newpos))                                                                                                   
;
		}

		/// <summary>
		/// Appends each element of obj by repeated add; an empty obj returns this same instance.
		/// </summary>
		public virtual UfnErrors concat(UfnErrors obj)
		{
			UfnErrors result = this;
			// A null obj throws at obj.size(). For example, if this holds 2 errors and obj holds
			// 3, the loop makes three add calls and three new lists, and the last one has 5
			// elements.
			for (int i = 0; i < obj.size(); i++) 
			{
				result = result.add(obj.get(i));
				
			}
			
			
			return 
				result                                                                                                   
;
		}

		public virtual UfnError get(int ix)
		{
			// Elements only arrive through add, put or insert, typed as UfnError, so the cast
			// matches what was stored.
			return 
				(UfnError)arr.get(ix)                                                                                                   
;
		}

		public virtual int find(UfnError elem)
		{
			return 
				arr.find(elem)                                                                                                   
;
		}

		/// <summary>
		/// Each element prints as "{path=..., message=..., cause=...}" inside "[...]".
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			for (int i = 0; i < size(); i++) 
			{
				b.append(this.get(i));
				// The separator is skipped after the last element. Two errors print as "[e1, e2]",
				// and an empty list prints "[]".
				if (i < size() - 1) 
				{
					b.append(", ");
					
				}
				
			}
			
			
			b.append("]");
			return 
				b.ToString()                                                                                                   
;
		}

		public override int GetHashCode()
		{
			// Hashes the same array that eq compares, so lists that eq treats as equal get equal
			// hashes.
			return 
				arr.GetHashCode()                                                                                                   
;
		}
	}

}
