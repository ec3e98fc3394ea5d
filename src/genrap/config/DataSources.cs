/*
 * Keeps an immutable collection of DataSource values keyed by their names, backed by an
 * ObjectRecord map. Every collection starts from the shared EMPTY, which create returns. It grows
 * through put and shrinks through remove, and each of these returns a new DataSources wrapping the
 * map produced by the matching ObjectRecord call. Lookups go through tryGet and hasKey, while
 * getAll, size, ToString and GetHashCode walk the map's entries in its iteration order.
 */
namespace genrap.config {
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using java.lang;
	using java.util;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSources : ImmObject {
	
		/// <summary>
		/// Shared empty collection wrapping ObjectRecord.ZERO.
		/// </summary>
		public static readonly DataSources EMPTY = new DataSources();
		private const int TYPE_HASH = -1835214706;
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		private int hash = 0;
	
		private DataSources(schema.runtime.@internal.datatypes.ObjectRecord map) {
			this.hash = 0;
			this.map = map;
		}
	
		private DataSources() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
		}
	
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static DataSources create() {
			return DataSources.EMPTY;
		}
	
		public virtual bool eq(DataSources obj) {
			DataSources xthis = this;
			if (obj == null) return false;
			if (this == obj) return true;
			// Collections with different counts fail fast. With equal counts, it is enough that
			// every entry of this map is found in obj by name and is equal by DataSource.eq.
			if (map.size() != obj.map.size()) return false;
	
			java.util.Iterator iterator0 = map.iterator();
			while (iterator0.hasNext()) {
				object xel0 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator0.next()).value;
				DataSource x0 = castElem(xel0);
				DataSource x1 = obj.tryGet(xthis.getKey(x0));
				// A null result from tryGet is taken to mean the name is absent from obj.
				if (x1 == null) return false;
				if (!eqElem(x0, x1)) return false;
			}
			return true;
		}
	
		private static bool eqElem(DataSource o1, DataSource o2) {
			if (o1 == null) {
				if (o2 != null) return false;
			}
			else
			if (o2 == null || !o1.eq(o2)) return false;
			return true;
		}
	
		public override bool Equals(object obj) {
			return obj is DataSources && eq((DataSources)obj);
		}
	
		public virtual bool hasKey(string key) {
			return map.hasField(key);
		}
	
		private static DataSource castElem(object obj) {
			return (DataSource)(obj);
		}
	
		public virtual DataSource tryGet(string key) {
			return (DataSource)(map.get(key));
		}
	
		public virtual DataSource[] getAll() {
			int len = map.size();
			if (len < 0) throw new NegativeArraySizeException();
			DataSource[] values = new DataSource[len];
			int i = 0;
			java.util.Iterator iterator0 = map.iterator();
			while (iterator0.hasNext()) {
				object xel0 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator0.next()).value;
				values[i++] = castElem( xel0);
			}
			return values;
		}
	
		public virtual int size() {
			return map.size();
		}
	
		public virtual DataSources put(DataSource elem) {
			DataSources xthis = this;
			// The element must be non-null and must have a name, because the name becomes its key.
			SchemaException.ensure(elem != null && xthis.getKey(elem) != null);
			return new DataSources(map.put(xthis.getKey(elem), elem));
		}
	
		private string getKey(DataSource elem) {
			return elem.getName();
		}
	
		public virtual DataSources remove(string key) {
			SchemaException.ensure(key != null);
			return new DataSources(map.removeKey(key));
		}
	
		public override string ToString() {
			// Three sources print as [a, b, c], each element in its own ToString form, with no
			// separator after the last one.
			DataSource[] elems = getAll();
			StringBuffer b = new StringBuffer();
			b.append("[");
			for (int i = 0; i < elems.Length; i++) {
				b.append(elems[i]);
				if (i < this.size() - 1) b.append(", ");
			}
			b.append("]");
			return b.ToString();
		}
	
		public override int GetHashCode() {
			if (hash == 0) {
				int x = 0;
				java.util.Iterator iterator0 = map.iterator();
				while (iterator0.hasNext()) {
					object xel0 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator0.next()).value;
					// Only the stored DataSource values feed the hash; the keys add nothing
					// because each key is the value's own name. Using XOR makes the result
					// independent of iteration order.
					x ^= xel0 is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)xel0) : com.ms.vjsharp.lang.ObjectImpl.hashCode(xel0);
				}
				// An empty map yields 0, which is stored as TYPE_HASH.
				hash = x != 0 ? x : TYPE_HASH;
			}
			return hash;
		}
	
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	
	}
}
