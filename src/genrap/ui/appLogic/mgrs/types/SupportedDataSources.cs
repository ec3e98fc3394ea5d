/*
 * Holds an immutable, ordered list of SupportedDataSource values backed by an ObjectArray. Each
 * editing method delegates to the matching ObjectArray operation and wraps the returned array in a
 * fresh SupportedDataSources, leaving the receiver unchanged. add, put and insert first reject
 * null elements. Equality and hashing are those of the wrapped array, and ToString prints each
 * element's own name.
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
	public class SupportedDataSources : ImmObject
	{
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO; the public no-argument constructor builds
		/// on the same array.
		/// </summary>
		public static readonly SupportedDataSources EMPTY = new SupportedDataSources();
		/// <summary>
		/// Backing array, replaced rather than mutated; the insertion methods accept only non-null
		/// SupportedDataSource values, so get's cast holds for every element.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		/// <summary>
		/// Private, so only the methods here choose the array that gets wrapped.
		/// </summary>
		private SupportedDataSources(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public SupportedDataSources()
			:
			this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) { }
		/// <summary>
		/// Compares the backing arrays with ObjectArray.Equals; the argument must be non-null,
		/// because obj.arr is read directly, whereas Equals filters out null with its type test.
		/// </summary>
		public virtual bool eq(SupportedDataSources obj)
		{
			return 
				this.arr.Equals(obj.arr)                                                                                                   
;
		}

		public override bool Equals(object obj)
		{
			return 
				obj is SupportedDataSources && eq((SupportedDataSources)obj)                                                                                                   
;
		}

		public virtual int size()
		{
			return 
				arr.size()                                                                                                   
;
		}

		public virtual SupportedDataSources add(SupportedDataSource elem)
		{
			// A null element fails here before the array is touched.
			SchemaException.ensure(elem != null);
			return 
				new SupportedDataSources(arr.add(elem))                                                                                                   
;
		}

		public virtual SupportedDataSources put(int i, SupportedDataSource elem)
		{
			SchemaException.ensure(elem != null);
			return 
				new SupportedDataSources(arr.put(i, elem))                                                                                                   
;
		}

		public virtual SupportedDataSources insert(int pos, SupportedDataSource elem)
		{
			SchemaException.ensure(elem != null);
			return 
				new SupportedDataSources(arr.insert(pos, elem))                                                                                                   
;
		}

		public virtual SupportedDataSources remove(int index)
		{
			return 
				new SupportedDataSources(arr.remove(index))                                                                                                   
;
		}

		public virtual SupportedDataSources move(int oldpos, int newpos)
		{
			return 
				new SupportedDataSources(arr.move(oldpos, newpos))                                                                                                   
;
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, building a new wrapper at each step;
		/// if obj is empty, the receiver itself is returned. For example, [mssql] concat [xml, db2]
		/// yields [mssql, xml, db2].
		/// </summary>
		public virtual SupportedDataSources concat(SupportedDataSources obj)
		{
			SupportedDataSources result = this;
			for (int i = 0; i < obj.size(); i++) 
			{
				result = result.add(obj.get(i));
				
			}
			
			
			return 
				result                                                                                                   
;
		}

		/// <summary>
		/// Casts the stored element back to SupportedDataSource; index handling is left to
		/// ObjectArray.get.
		/// </summary>
		public virtual SupportedDataSource get(int ix)
		{
			return 
				(SupportedDataSource)arr.get(ix)                                                                                                   
;
		}

		public virtual int find(SupportedDataSource elem)
		{
			return 
				arr.find(elem)                                                                                                   
;
		}

		/// <summary>
		/// Produces a bracketed, comma-separated list of element names, such as "[oracle, xml]", or
		/// "[]" for an empty list; the separator is skipped after the last element.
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
		/// Delegates to the backing array, mirroring eq, which also compares only that array.
		/// </summary>
		public override int GetHashCode()
		{
			return 
				arr.GetHashCode()                                                                                                   
;
		}
	}

}
