/*
 * Holds an ordered list of StackItemAccessibleExprs entries in a readonly ObjectArray, and every
 * change hands back a new StackAccessibleExprs built on the array that the matching ObjectArray
 * operation returns. add, put and insert refuse null elements. concat is built on add, so it obeys
 * the same rule. Equality and hashing look only at the wrapped array.
 */
namespace genrap.logic.intf.types
{
	///	<summary>
	/// 
	///	 <!--L794-->
	/// 
	///	 <p>
	///	 Stos wyra\uFFFD\uFFFDwo osi\uFFFDgalnych  z zestawem unikalnych nazw z
	///	 bie\uFFFD\uFFFDcego programu za pomoc\u0105 zmiennych instrukcji
	///	 <p>
	///	 <p>
	///	 Zawieta w nim dane do deklaracji zmiennych  instrukcji w funkcji
	///	 u\uFFFAytkownika
	/// 	</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StackAccessibleExprs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO; the static constructor below assigns it
		/// once more.
		/// </summary>
		public static readonly StackAccessibleExprs EMPTY = new StackAccessibleExprs();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private StackAccessibleExprs(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public StackAccessibleExprs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(StackAccessibleExprs obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj)
		{
			return obj is StackAccessibleExprs && eq((StackAccessibleExprs) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual StackAccessibleExprs add(StackItemAccessibleExprs elem)
		{
			// Rejects a null element before the array is touched, so add, put and insert only ever
			// store non-null entries; remove and move take no element and need no check.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StackAccessibleExprs(arr.add(elem));
		}
		
		public virtual StackAccessibleExprs put(int i, StackItemAccessibleExprs elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StackAccessibleExprs(arr.put(i, elem));
		}
		
		public virtual StackAccessibleExprs insert(int pos, StackItemAccessibleExprs elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new StackAccessibleExprs(arr.insert(pos, elem));
		}
		
		public virtual StackAccessibleExprs remove(int index)
		{
			return new StackAccessibleExprs(arr.remove(index));
		}
		
		public virtual StackAccessibleExprs move(int oldpos, int newpos)
		{
			return new StackAccessibleExprs(arr.move(oldpos, newpos));
		}
		
		public virtual StackAccessibleExprs concat(StackAccessibleExprs obj)
		{
			// Appends obj's items one at a time through add, so each passes the null check and a
			// new instance is made per item. Two items give two intermediate lists; an empty obj
			// returns this same instance.
			StackAccessibleExprs result = this;
			for (int i = 0; i < obj.size(); i++)
				result = result.add(obj.get(i));
			return result;
		}
		
		public virtual StackItemAccessibleExprs get(int ix)
		{
			return ((StackItemAccessibleExprs) (arr.get(ix)));
		}
		
		public virtual int find(StackItemAccessibleExprs elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			// Puts ", " only between items, so two items print as "[a, b]" and an empty list
			// prints "[]".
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
			// Uses the same single field that eq compares, so the hash agrees with equality.
			return arr.GetHashCode();
		}
		
		static StackAccessibleExprs()
		{
			EMPTY = new StackAccessibleExprs();
		}
	}
}
