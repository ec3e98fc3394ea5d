/*
 * Holds a set of StringVal elements keyed by their text and backed by an ObjectRecord that maps
 * each key to its element. put stores an element under elem.getVal(), so two StringVals with the
 * same text occupy the same key; remove drops an entry by key. Each change returns a new StringSet
 * that wraps the map ObjectRecord hands back. create returns the shared EMPTY instance. Equality
 * needs equal sizes and, for each element, an equal element under the same key in the other set.
 * The hash XORs the element hashes, so iteration order does not affect it.
 */
using com.ms.vjsharp;
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.types {
	/**<p>
	Zbiór o elementach typu StringVal. Najczęściej używany do realizacji
	bibliotek map, tabel symboli, magazynów posiadając elementy bez
	duplikatów.
	</p>
	
	<p>
	Wiele z operacji na tym typie powoduj zamianę obiektu tego typu na inny, przez         co może wymagać zrzutowania klas dzieci do klasy nadrzędnej:
	<code>((nazwaPakietu.NazwaTypu) wynikowyTyp).setPole(correctType);</code>
	</p>
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StringSet : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty set, built on ObjectRecord.ZERO and returned by create.
		/// </summary>
		public static readonly StringSet EMPTY = new StringSet();

		private readonly ObjectRecord map;

		private const int TYPE_HASH = 1814675057;

		private int hash;

		private StringSet(ObjectRecord map) {
			this.hash = 0;
			this.map = map;
		}

		private StringSet() : this(ObjectRecord.ZERO) {}

		[JavaFlags (25)]
		public static StringSet create() {
			return EMPTY;
		}

		/// <summary>
		/// Checking sizes first means one-way lookup is enough. When the sizes match and every key
		/// of this set maps to an equal element in obj, obj can hold no extra keys.
		/// </summary>
		public virtual bool eq(StringSet obj) {
			StringSet o1 = (StringSet)this;
			
			if (obj == null) {return false;}
			if (object.ReferenceEquals(this, obj)) {return true;}
			if (map.size() != obj.map.size()) {return false;}
			java.util.Iterator it = map.iterator();
			while (it.hasNext()) {
				// The entry value is the StringVal that put stored; castElem only casts it back.
				System.Object rec = ((ObjectRecord.Entry)it.next()).value;
				StringVal e1 = castElem(rec);
				// The element is looked up under its own text. A missing key in obj makes the sets
				// unequal at once.
				StringVal e2 = obj.tryGet(o1.getKey(e1));
				if (e2 == null) {return false;}
				if (!eqElem(e1, e2)) {return false;}
			}
			return true;
		}

		private static bool eqElem(StringVal o1, StringVal o2) {
			return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
		}

		public override bool Equals(System.Object obj) {
			return obj is StringSet && eq((StringSet)obj);
		}

		public virtual bool hasKey(String key) {
			return map.hasField(key);
		}

		private static StringVal castElem(System.Object obj) {
			return ((StringVal)obj);
		}

		public virtual StringVal tryGet(String key) {
			return (StringVal)map.get(key);
		}
		/**Pobranie wszystkich elementów.<p>

		Czas wykonania: o(size()).</p>*/

		public virtual StringVal[] getAll() {
			int size_1 = map.size();
			if (size_1 >= 0) {} else {throw new java.lang.NegativeArraySizeException();}
			// The array is filled in the map iterator's order, so the element order in getAll and
			// ToString is whatever ObjectRecord iterates.
			StringVal[] ret = new StringVal[size_1];
			int i = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext()) {
				System.Object rec = ((ObjectRecord.Entry)it.next()).value;
				ret[i++] = castElem(rec);
			}
			return ret;
		}
		/**<p>
		Zwraca ilość elementów w tablicy.
		</p>
	
		<p>
		Czas wykonania: o(1).
		</p>*/

		public virtual int size() {
			return map.size();
		}
		/**<p>
		Wstawia obiekt do tablicy.
		</p>
	
		<p>
		Czas wykonania: o(size()).
		</p>*/

		public virtual StringSet put(StringVal elem) {
			StringSet o1 = (StringSet)this;
			
			// Both the element and its key must be non-null, because the key is the element's text
			// as read by getKey.
			SchemaException.ensure(elem != null && o1.getKey(elem) != null);
			
			return new StringSet(map.put(o1.getKey(elem), elem));
		}
		
		private String getKey(StringVal elem) {
			return elem.getVal();
		}
		
		/// <summary>
		/// Requires a non-null key; the receiver is not modified.
		/// </summary>
		public virtual StringSet remove(String key) {
			SchemaException.ensure(key != null);
			
			return new StringSet(map.removeKey(key));
		}

		public override System.String ToString() {
			StringVal[] arr = getAll();
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("[");
			for (int i = 0; i < arr.Length; i++) {
				str.Append(arr[i]);
				if (i < size() - 1) {str.Append(", ");}
			}
			str.Append("]");
			return str.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// Inside this branch hash is 0, so the XOR accumulation starts from zero. An empty
				// set therefore yields 0 and stores TYPE_HASH.
				int r = hash;
				java.util.Iterator it = map.iterator();
			
				while (it.hasNext()) {
					System.Object rec = ((ObjectRecord.Entry)it.next()).value;
					// Elements are StringVal rather than System.String, so the ObjectImpl.hashCode
					// branch is the one taken for values put here.
					r = (int)r ^ (int)((rec is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)rec) : com.ms.vjsharp.lang.ObjectImpl.hashCode(rec));
				}
			
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags (4227077)]
		[JavaThrownExceptions ("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
