/*
 * Wraps an ObjectArray as an ordered list of ForExpr. Each change (add, put, insert, remove, move)
 * returns a new ForExprs over the array that the ObjectArray call returns, and concat builds on
 * add. The methods that take an element reject null, and get casts stored items back to ForExpr.
 * Equality and hashing delegate entirely to the wrapped array, with no cached hash.
 */
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;
using System.Text;
using com.ms.vjsharp.lang;
namespace genrap.odl.intf.types.query
{
	/// <summary>
	/// <tt>final[<i>obj</i>]</tt> denotes a constructed non-isolated immutable object.
	/// </summary>
	/// <seealso cref="schema.runtime.datatypes.ImmObject">ImmObject</seealso>
	public class ForExprs : ImmObject
	{
		public readonly static ForExprs EMPTY = new ForExprs(ObjectArray.ZERO);
	
		private readonly ObjectArray arr;
	
		private ForExprs(ObjectArray arr):base()
		{
			this.arr = arr;
		}
	
		/// <summary>
		/// The public constructor yields an empty list, equivalent in content to EMPTY.
		/// </summary>
		public ForExprs():this(ObjectArray.ZERO)
		{
		}
	
		public virtual  bool eq(ForExprs obj)
		{
			return arr.Equals(obj.arr);
		}
	
		public  override bool Equals(System.Object obj)
		{
			return obj is ForExprs && eq((ForExprs) obj);
		}
	
		public virtual  int size()
		{
			return arr.size();
		}
	
		/// <param name="elem"> non-<tt>null</tt> element. </param>
		public virtual  ForExprs add(ForExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new ForExprs(arr.add(elem));
		}
	
		public virtual  ForExprs put(int i, ForExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new ForExprs(arr.put(i, elem));
		}
	
		public virtual  ForExprs insert(int pos, ForExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new ForExprs(arr.insert(pos, elem));
		}
	
		public virtual  ForExprs remove(int index)
		{
			return new ForExprs(arr.remove(index));
		}
	
	
		public virtual  ForExprs move(int oldpos, int newpos)
		{
			return new ForExprs(arr.move(oldpos, newpos));
		}
	
		/// <returns> this+obj </returns>
		public virtual  ForExprs concat(ForExprs obj)
		{
			// Appends obj's elements one at a time, so each one passes add's null check and a new
			// ForExprs is made per element. Concatenating an empty obj returns this unchanged.
			ForExprs arr = this;
			for (int i = 0; i < obj.size(); i++)
			{
				arr = arr.add(obj.get(i));
			}
			return arr;
		}
	
		public virtual  ForExpr get(int ix)
		{
			return (ForExpr) arr.get(ix);
		}
	
		public virtual  int find(ForExpr elem)
		{
			return arr.find(elem);
		}
	
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.Append(SupportClass.StringSupport.valueOf(get(i)));
				// The separator goes between elements but not after the last one.
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
	
		public  override int GetHashCode()
		{
			// Delegating to the array keeps hashing consistent with eq, which compares the arrays.
			return arr.GetHashCode();
		}
	}
}
