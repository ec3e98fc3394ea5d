namespace genrap.odl_sql.sql.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;

	/** 
	* \ingroup odl_sql_sql_ast
	* FromClause
	 */
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FromClause : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared instance for an empty FROM clause.
		/// </summary>
		public static readonly FromClause EMPTY = new FromClause();
		/// <summary> Content array.
		/// 
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		/// <param name="arr">cannot be null</param>
		private FromClause(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// Public constructor gives an empty clause; items are then added through the copying
		/// methods.
		/// </summary>
		public FromClause() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public virtual bool eq(FromClause obj)
		{
			// A null argument throws here, unlike the other nodes whose eq returns false for null.
			return arr.Equals(obj.arr);
		}
		/// <summary> Return true if obj is structurally equivalent to this object.</summary>
		public  override bool Equals(System.Object obj)
		{
			return ((obj is FromClause) && eq((FromClause) obj));
		}
		
		/// <summary> Returns size of this array.
		/// 
		/// </summary>
		/// <returns> size of array
		/// </returns>
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary> Creates new instance of this array with added element to the end.
		/// 
		/// </summary>
		/// <param name="elem">cannot be null</param>
		/// <returns> new instance with added element
		/// </returns>
		public virtual FromClause add(TableSource elem)
		{
			// Every mutator builds a new clause over a new array, leaving this one untouched; null
			// elements are refused.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FromClause(arr.add(elem));
		}
		/// <summary> Updates i-th element and returns new array.
		/// 
		/// </summary>
		/// <param name="i">index
		/// </param>
		/// <param name="elem">cannot be null</param>
		/// <returns> new array
		/// </returns>
		public virtual FromClause put(int i, TableSource elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FromClause(arr.put(i, elem));
		}
		
		/// <summary> Inserts element to this array at specified position.
		/// 
		/// </summary>
		/// <param name="pos">0..n
		/// </param>
		/// <param name="elem">to be added
		/// </param>
		/// <returns> new cloned array with added element
		/// </returns>
		public virtual FromClause insert(int pos, TableSource elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// Position may range from 0 to size, where size appends at the end.
			return new FromClause(arr.insert(pos, elem));
		}
		
		public virtual FromClause remove(int index)
		{
			return new FromClause(arr.remove(index));
		}
		
		public virtual FromClause move(int oldpos, int newpos)
		{
			return new FromClause(arr.move(oldpos, newpos));
		}
		
		/// <summary> Concat this array and first specified array.
		/// 
		/// </summary>
		/// <returns> concatenated array
		/// </returns>
		public virtual FromClause concat(FromClause obj)
		{
			// Appends each element of obj in order, making one intermediate clause per element; an
			// empty obj returns this instance itself.
			FromClause cc = this;
			for (int i = 0; i < obj.size(); i += 1)
			{
				cc = cc.add(obj.get(i));
			}
			return cc;
		}
		
		/// <summary> Returns i-th element.
		/// 
		/// </summary>
		/// <param name="ix">index
		/// </param>
		/// <returns> i-th element
		/// </returns>
		public virtual TableSource get(int ix)
		{
			return (TableSource) ((TableSource) arr.get(ix));
		}
		
		/// <summary> Finds the first occurence of element in this array
		/// and returns its position or -1 if this element is not in this array.
		/// 
		/// </summary>
		/// <returns> index or -1
		/// </returns>
		public virtual int find(TableSource elem)
		{
			return arr.find(elem);
		}
		
		/// <summary> Returns string representation of this object.</summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i += 1)
			{
				sb.Append(get(i));
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		/// <summary> Returns hash code of this object.</summary>
		public  override int GetHashCode()
		{
			// Not cached here; the hash comes straight from the content array.
			return arr.GetHashCode();
		}
	}
}
