/*
 * Keeps an ordered list of RSTableCol values in a wrapped ObjectArray and never edits that array
 * in place. add, put, insert, remove and move each pass the array's result to the private
 * constructor and return a new list, leaving this one as it was. Null columns are refused before
 * the array is touched, so get can cast each stored element back to RSTableCol. Equality and
 * hashing both go to the same array, which keeps Equals and GetHashCode consistent.
 */
namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	
	
	
	
	
	
	/// <summary> RSTableCols
	/// 
	/// 
	/// 
	/// 
	/// 
	/// 
	/// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableCols:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty column list over ObjectArray.ZERO, a starting point for building lists with
		/// add.
		/// </summary>
		public static readonly RSTableCols EMPTY = new RSTableCols();
		
		static RSTableCols()
		{
			EMPTY = new RSTableCols();
		}
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		/// <summary>
		/// Wraps the given array as is; every caller passes an array that ObjectArray has just
		/// returned.
		/// </summary>
		private RSTableCols(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public RSTableCols():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Reads obj.arr directly, so a null argument throws instead of returning false; Equals
		/// only passes a non-null list.
		/// </summary>
		public virtual bool eq(RSTableCols obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTableCols) && eq((RSTableCols) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual RSTableCols add(RSTableCol elem)
		{
			// Rejects a null column through SchemaException before the array is asked to grow.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RSTableCols(arr.add(elem));
		}
		
		public virtual RSTableCols put(int i, RSTableCol elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RSTableCols(arr.put(i, elem));
		}
		
		public virtual RSTableCols insert(int pos, RSTableCol elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RSTableCols(arr.insert(pos, elem));
		}
		
		public virtual RSTableCols remove(int index)
		{
			return new RSTableCols(arr.remove(index));
		}
		
		public virtual RSTableCols move(int oldpos, int newpos)
		{
			return new RSTableCols(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's columns one at a time, building one intermediate list per column; an empty
		/// obj returns this same instance. Example: 2 columns onto 3 give 5 columns after 2
		/// allocations.
		/// </summary>
		public virtual RSTableCols concat(RSTableCols obj)
		{
			RSTableCols res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual RSTableCol get(int ix)
		{
			// The cast cannot fail for stored columns because add, put and insert accept only
			// non-null RSTableCol values.
			RSTableCol res = (RSTableCol) arr.get(ix);
			
			return res;
		}
		
		public virtual int find(RSTableCol elem)
		{
			return arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("[");
			
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append((this.get(i)));
				
				// The separator goes only between elements: with 3 columns it follows indexes 0
				// and 1, giving [a, b, c].
				if (i < (this.size() - 1))
					sb.Append(", ");
			}
			
			sb.Append("]");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
