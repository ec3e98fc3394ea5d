/*
 * Holds an ordered list of ValueRefExpr entries in a readonly ObjectArray, and every change hands
 * back a new StackItemAccessibleExprs wrapping the array the matching ObjectArray call returns.
 * Null elements are refused on add, put and insert. concat is built on add, so it follows the same
 * rule. Equality and hashing look only at the wrapped array.
 */
namespace genrap.logic.intf.types
{
	///	<summary>
	/// 
	///	 <!--L795-->
	/// 
	///	 <p>
	///	 Zestaw uporz\uFFFDdkowanych unikalnie definiowanych wyra\uFFFD\uFFFD osi\uFFFDgalnych
	///	 z bie\uFFFD\uFFFDcego programu za pomoc\u0105 zmiennych instrukcji w jednym rozkazie
	/// </p>
	/// 	</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StackItemAccessibleExprs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO; the static constructor below assigns it
		/// once more.
		/// </summary>
		public static readonly StackItemAccessibleExprs EMPTY = new StackItemAccessibleExprs();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private StackItemAccessibleExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public StackItemAccessibleExprs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(StackItemAccessibleExprs obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return obj is StackItemAccessibleExprs && eq((StackItemAccessibleExprs) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual StackItemAccessibleExprs add(ValueRefExpr elem)
		{
			// Rejects a null expression before the array is touched, so add, put and insert never
			// store null; remove and move take no element and need no check.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StackItemAccessibleExprs(arr.add(elem));
		}
		
		public virtual StackItemAccessibleExprs put(int i, ValueRefExpr elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StackItemAccessibleExprs(arr.put(i, elem));
		}
		
		public virtual StackItemAccessibleExprs insert(int pos, ValueRefExpr elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StackItemAccessibleExprs(arr.insert(pos, elem));
		}
		
		public virtual StackItemAccessibleExprs remove(int index)
		{
			return new StackItemAccessibleExprs(arr.remove(index));
		}
		
		public virtual StackItemAccessibleExprs move(int oldpos, int newpos)
		{
			return new StackItemAccessibleExprs(arr.move(oldpos, newpos));
		}
		
		public virtual StackItemAccessibleExprs concat(StackItemAccessibleExprs obj)
		{
			// Appends obj's expressions one by one through add, so each is null-checked and a new
			// instance is made per element. Three elements give three intermediate lists; an empty
			// obj returns this same instance.
			StackItemAccessibleExprs result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		
		public virtual ValueRefExpr get(int ix)
		{
			return ((ValueRefExpr) (arr.get(ix)));
		}
		
		public virtual int find(ValueRefExpr elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			// Puts ", " only between elements, so one element prints as "[x]" and an empty list as
			// "[]".
			for (int i = 0; i < size(); i++)
			{
				buf.append((object) get(i));
				if (i < size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			// Hashes only the field that eq compares, which keeps the hash in line with equality.
			return arr.GetHashCode();
		}
		
		static StackItemAccessibleExprs()
		{
			EMPTY = new StackItemAccessibleExprs();
		}
	}
}
