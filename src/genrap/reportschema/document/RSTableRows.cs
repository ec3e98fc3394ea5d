/*
 * Keeps an ordered list of RSTableRow values in a wrapped ObjectArray and returns a new list from
 * each edit instead of changing this one. add, put and insert refuse null rows before handing the
 * element to the array, and remove and move pass indexes straight through. Equals, GetHashCode and
 * find all delegate to the same array, so two lists match only when they hold equal rows in the
 * same order.
 */
namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	
	
	/// <summary> RSTableRows
	/// 
	/// 
	/// 
	/// 
	/// 
	/// 
	/// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableRows:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty row list over ObjectArray.ZERO; further lists are grown from it with add or
		/// concat.
		/// </summary>
		public static readonly RSTableRows EMPTY = new RSTableRows();
		
		static RSTableRows()
		{
			EMPTY = new RSTableRows();
		}
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		/// <summary>
		/// Takes the array as given; each edit method calls this with the new array that
		/// ObjectArray returned.
		/// </summary>
		private RSTableRows(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public RSTableRows():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// A null argument throws here, because obj.arr is read without a check; Equals guards
		/// against that with its type test.
		/// </summary>
		public virtual bool eq(RSTableRows obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTableRows) && eq((RSTableRows) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual RSTableRows add(RSTableRow elem)
		{
			// Null rows are refused so that get can later cast every element back to RSTableRow.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RSTableRows(arr.add(elem));
		}
		
		public virtual RSTableRows put(int i, RSTableRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RSTableRows(arr.put(i, elem));
		}
		
		public virtual RSTableRows insert(int pos, RSTableRow elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RSTableRows(arr.insert(pos, elem));
		}
		
		public virtual RSTableRows remove(int index)
		{
			return new RSTableRows(arr.remove(index));
		}
		
		public virtual RSTableRows move(int oldpos, int newpos)
		{
			return new RSTableRows(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's rows in order, making one new list per row; if obj is empty the result is
		/// this instance itself. Example: 4 rows plus 1 row gives 5 rows after one allocation.
		/// </summary>
		public virtual RSTableRows concat(RSTableRows obj)
		{
			RSTableRows res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual RSTableRow get(int ix)
		{
			RSTableRow res = (RSTableRow) arr.get(ix);
			
			return res;
		}
		
		public virtual int find(RSTableRow elem)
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
				
				// With a single row the test 0 < 0 fails, so no separator is written and the
				// output is [row].
				if (i < (this.size() - 1))
					sb.Append(", ");
			}
			
			sb.Append("]");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Mirrors eq by hashing the same array, so equal lists hash alike.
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
