using com.ms.vjsharp;
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal.operators;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.types {
	/**Utworzenie listy o elementach typu String.

	<p>
	Typy elementów muszą mieć metodę equals z właściwymi regółami dla
	<a href="http://docs.oracle.com/javase/1.4.2/docs/api/java/lang/Object.html#equals(java.lang.Object)">java.lang.Object.equals(java.lang.Object)</a>.
	</p>
	
	<p>
	Uwaga: prymitywne wartości z ocean
	posiadają w implementacji odpowiednie metody equals.
	</p>
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StringList : schema.runtime.datatypes.ImmObject {
		public static readonly StringList EMPTY = new StringList();

		private readonly ListObjectArray arr;

		private StringList(ListObjectArray arr) {this.arr = arr;}

		/// <summary>
		/// An empty list shares ListObjectArray.ZERO. Adding to it returns a new list and leaves
		/// the original unchanged.
		/// </summary>
		public StringList() : this(ListObjectArray.ZERO) {}

		public virtual bool eq(StringList obj) {
			if (obj == null) {return false;}
			if (object.ReferenceEquals(this, obj)) {return true;}
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj) {
			return obj is StringList && eq((StringList)obj);
		}
		/**<p>
		Rozmiar.
		</p>
	
		<p>
		Czas wykonania: O(1).
		</p>*/

		public virtual int size() {
			return arr.size();
		}
		/**<p>
		Dodaje element na koniec tablicy.
		</p>
	
		<p>
		Czas wykonania: O(1).
		</p>*/

		public virtual StringList add(String elem) {
			// Nulls are refused so that get can always cast back to a non-null String.
			SchemaException.ensure(elem != null);
			
			return new StringList(arr.add(elem));
		}

		public virtual String get(int ix) {
			return (ObjectOp.genCastToString(arr.get(ix)));
		}

		public override System.String ToString() {
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("[");
			for (int i = 0; i < size(); i++) {
				str.Append(get(i));
				if (i < size() - 1) {str.Append(", ");}
			}
			str.Append("]");
			return str.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}

		[JavaFlags (4227077)]
		[JavaThrownExceptions ("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
