using com.ms.vjsharp;
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal.operators;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.types {
	/**Utworzenie pustej tablicy dynamicznej o elementach typu String.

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
	public class StringArray : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// EMPTY shares ObjectArray.ZERO. Every mutator returns a new wrapper and leaves this
		/// instance unchanged.
		/// </summary>
		public static readonly StringArray EMPTY = new StringArray();

		private readonly ObjectArray arr;

		private StringArray(ObjectArray arr) {this.arr = arr;}

		public StringArray() : this(ObjectArray.ZERO) {}

		/// <summary>
		/// Unlike the other types, there is no null or reference check here, so eq(null) throws
		/// when it reads obj.arr.
		/// </summary>
		public virtual bool eq(StringArray obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj) {
			return obj is StringArray && eq((StringArray)obj);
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
		Czas wykonania: o(size()).
		</p>*/

		public virtual StringArray add(String elem) {
			// Null elements are rejected so that get and ToString can always cast and print every
			// entry.
			SchemaException.ensure(elem != null);
			
			return new StringArray(arr.add(elem));
		}
		/**<p>
		Podmienia element w komórce o podanym indeksie.
		</p>
	
		<p>
		Przpozycja: 0&lt;=index&lt;size().
		</p>
	
		<p>
		Czas wykonania:  o(size()).
		</p>*/

		public virtual StringArray put(int i, String elem) {
			SchemaException.ensure(elem != null);
			
			return new StringArray(arr.put(i, elem));
		}
		/**<p>
		Wstawienie elementu na zadaną pozycję w tablicy.
		</p>
	
		<p>
		Przpozycja: 0&lt;=pos&lt;=size().
		</p>
	
		<p>
		Czas wykonania: o(size()).
		</p>*/

		public virtual StringArray insert(int pos, String elem) {
			SchemaException.ensure(elem != null);
			
			return new StringArray(arr.insert(pos, elem));
		}
		/**<p>
		Usuwa element o podanym indeksie.
		</p>
	
		<p>
		Przpozycja: 0&lt;=index&lt;size().
		</p>
	
		<p>
		Czas wykonania:  O(size()).
		</p>*/

		public virtual StringArray remove(int index) {
			return new StringArray(arr.remove(index));
		}
		/**<p>
		Przesunięcie elementu w tablicy.
		</p>
	
		<p>
		Przpozycja: 0&lt;=oldpos&lt;size().
		</p>
	
		<p>
		Przpozycja: 0&lt;=oldpos&lt;size().
		</p>
	
		<p>
		Czas wykonania: o(size()).
		</p>*/

		public virtual StringArray move(int oldpos, int newpos) {
			return new StringArray(arr.move(oldpos, newpos));
		}
		/**<p>
		Uzyskanie tablicy będącej połączeniem podanych tablic.
		</p>
	
		<p>
		Czas wykonania: o(size()).
		</p>*/

		public virtual StringArray concat(StringArray obj) {
			// Repeated add copies the array once per element, so a concat of n elements costs
			// O(size * n).
			StringArray ret = ((StringArray)this);
			
			for (int i = 0; i < obj.size(); i++) {
				ret = ret.add(obj.get(i));
			}
			
			return ret;
		}
		/**<p>
		Pobierany zawartości komórki o zaspecyfikowanym indeksie.
		</p>
	
		<p>
		Przpozycja: 0&lt;=index&lt;size().
		</p>
	
		<p>
		Czas wykonania: o(1).
		</p>*/

		public virtual String get(int ix) {
			// Elements are stored as objects and cast back to String on the way out. Only add, put
			// and insert fill the array, and they accept only strings.
			return (ObjectOp.genCastToString(arr.get(ix)));
		}
		/**<p>
		Znalezienie indexu o zadanej wartości lub -1 jeśli taki element nie istnieje.
		</p>
	
		<p>
		Czas wykonania: o(size()).
		</p>*/

		public virtual int find(String elem) {
			// Returns -1 when the element is absent; the match uses the stored objects' equals.
			return arr.find(elem);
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

		/// <summary>
		/// The hash is not cached; it is delegated to the backing array on every call.
		/// </summary>
		public override int GetHashCode() {
			return arr.GetHashCode();
		}

		[JavaThrownExceptions ("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags (4227077)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
