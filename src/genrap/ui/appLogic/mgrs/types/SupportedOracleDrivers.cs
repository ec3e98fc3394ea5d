/*
 * Keeps an immutable, ordered list of SupportedOracleDriver values over an ObjectArray. Every
 * operation that changes content returns a new wrapper around the array that ObjectArray hands
 * back, so an existing instance never changes. add, put and insert refuse null elements.
 * Comparison, hashing and element lookup go straight to the backing array.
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

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SupportedOracleDrivers : ImmObject
	{
		/// <summary>
		/// Empty list over ObjectArray.ZERO, shared by all users.
		/// </summary>
		public static readonly SupportedOracleDrivers EMPTY = new SupportedOracleDrivers();
		/// <summary>
		/// Assigned only in the constructor; the methods below store nothing but
		/// SupportedOracleDriver values in it, which get's cast relies on.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private SupportedOracleDrivers(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public SupportedOracleDrivers()
			:
			this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) { }
		/// <summary>
		/// Compares only the backing arrays; obj must not be null, since obj.arr is read without a
		/// check, unlike Equals, which rejects null through its type test.
		/// </summary>
		public virtual bool eq(SupportedOracleDrivers obj)
		{
			return 
				this.arr.Equals(obj.arr)                                                                                                   
;
		}

		public override bool Equals(object obj)
		{
			return 
				obj is SupportedOracleDrivers && eq((SupportedOracleDrivers)obj)                                                                                                   
;
		}

		public virtual int size()
		{
			return 
				arr.size()                                                                                                   
;
		}

		public virtual SupportedOracleDrivers add(SupportedOracleDriver elem)
		{
			// Rejects null before touching the array, so stored elements are never null.
			SchemaException.ensure(elem != null);
			return 
				new SupportedOracleDrivers(arr.add(elem))                                                                                                   
;
		}

		/// <summary>
		/// Replaces the element at index i in the returned copy; index handling belongs to
		/// ObjectArray.put.
		/// </summary>
		public virtual SupportedOracleDrivers put(int i, SupportedOracleDriver elem)
		{
			SchemaException.ensure(elem != null);
			return 
				new SupportedOracleDrivers(arr.put(i, elem))                                                                                                   
;
		}

		public virtual SupportedOracleDrivers insert(int pos, SupportedOracleDriver elem)
		{
			SchemaException.ensure(elem != null);
			return 
				new SupportedOracleDrivers(arr.insert(pos, elem))                                                                                                   
;
		}

		/// <summary>
		/// remove and move add no checks of their own; index handling is ObjectArray's.
		/// </summary>
		public virtual SupportedOracleDrivers remove(int index)
		{
			return 
				new SupportedOracleDrivers(arr.remove(index))                                                                                                   
;
		}

		public virtual SupportedOracleDrivers move(int oldpos, int newpos)
		{
			return 
				new SupportedOracleDrivers(arr.move(oldpos, newpos))                                                                                                   
;
		}

		/// <summary>
		/// Adds obj's elements in order to the end of a growing result, one new wrapper per
		/// element, and returns this unchanged when obj is empty. For example, [native] concat
		/// [client] gives [native, client].
		/// </summary>
		public virtual SupportedOracleDrivers concat(SupportedOracleDrivers obj)
		{
			SupportedOracleDrivers result = this;
			for (int i = 0; i < obj.size(); i++) 
			{
				result = result.add(obj.get(i));
				
			}
			
			
			return 
				result                                                                                                   
;
		}

		/// <summary>
		/// Casts the stored element back to the element type.
		/// </summary>
		public virtual SupportedOracleDriver get(int ix)
		{
			return 
				(SupportedOracleDriver)arr.get(ix)                                                                                                   
;
		}

		public virtual int find(SupportedOracleDriver elem)
		{
			return 
				arr.find(elem)                                                                                                   
;
		}

		/// <summary>
		/// Builds text in the form "[native, client]"; the comma is written only between elements,
		/// so one element gives "[client]" and none gives "[]".
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			for (int i = 0; i < size(); i++) 
			{
				b.append(this.get(i));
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

		/// <summary>
		/// Uses the array's hash, in line with eq, which also looks only at the array.
		/// </summary>
		public override int GetHashCode()
		{
			return 
				arr.GetHashCode()                                                                                                   
;
		}
	}

}
