/*
 * Holds an immutable collection of DataSource elements keyed by each element's name, backed by an
 * ObjectRecord map. put and remove return new instances and leave the receiver unchanged, and
 * EMPTY is the shared starting point. Equality and the hash ignore iteration order: eq looks each
 * element up by name in the other collection, and GetHashCode XORs the element hashes. The nested
 * Constr assembles a collection one element at a time, and ArrayTraverserImpl walks the elements
 * in the map's iteration order, yielding each element's traverser.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using System;
using System.ComponentModel;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.config {

	using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
	using System;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSources : ImmObject {
		public static readonly DataSources EMPTY = new DataSources();
		private new const int TYPE_HASH = -1835214706;
		public static readonly Schema SCHEMA = new Schema(typeof(DataSources));
		public const String TYPE_NAME = "DataSources";
		private readonly ObjectRecord map;
		[NonSerialized]
		private int hash = 0;
		private DataSources(ObjectRecord map) {
			this.map = map;
		}
		private DataSources() : this(ObjectRecord.ZERO) {
		}
		[JavaFlags(25)]
		public static DataSources create() {
			return EMPTY;
		}
		public virtual bool eq(DataSources obj) {
			DataSources h = this;
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Two collections are equal when their sizes match and every element here is found
			// under its name in obj and is equal to that entry. The size test stops a larger obj
			// from passing.
			if (map.size() != obj.map.size()) {
				return false;
			}
			java.util.Iterator a = map.iterator();
			while (a.hasNext()) {
				Object b = ((ObjectRecord.Entry)a.next()).value;
				DataSource c = castElem(b);
				// h is this collection, so the key is the element's name, which is the same key
				// put stored it under.
				Object d = obj.tryGet(h.getKey(c));
				if (d == null) {
					return false;
				}
				if (!eqElem(c, (DataSource)d)) {
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(DataSource o1, DataSource o2) {
			if (o1 == null) {
				if (o2 != null) {
					return false;
				}
			}
			else if (o2 == null || !o1.eq(o2)) {
				return false;
			}
			return true;
		}
		public override bool Equals(Object obj) {
			return obj is DataSources && eq((DataSources)obj);
		}
		public virtual bool hasKey(String key) {
			return map.hasField(key);
		}
		private static DataSource castElem(Object obj) {
			return (DataSource)obj;
		}
		public virtual DataSource tryGet(String key) {
			return (DataSource)map.get(key);
		}
		public virtual DataSource[] getAll() {
			DataSource[] a;
			int b;
			java.util.Iterator c;
			Object g;
			// The array is sized from the map and filled in iteration order; a negative size fails
			// before allocation.
			int h = map.size();
			if (h >= 0) {
			}
			else {
				throw new java.lang.NegativeArraySizeException();
			}
			a = new DataSource[h];
			b = 0;
			c = map.iterator();
			while (c.hasNext()) {
				g = ((ObjectRecord.Entry)c.next()).value;
				DataSource[] l = a;
				int i;
				// Post-increment: the element is stored at the current index b, which then
				// advances.
				b = (i = b) + 1;
				l[i] = castElem(g);
			}
			return a;
		}
		public virtual int size() {
			return map.size();
		}
		public virtual DataSources put(DataSource elem) {
			DataSources b = this;
			// A null element is refused, and so is an element without a name, since it would have
			// no key.
			SchemaException.ensure(elem != null && b.getKey(elem) != null);
			// The receiver's map stays untouched; the new instance wraps the map that put returns.
			return new DataSources(map.put(b.getKey(elem), elem));
		}
		private String getKey(DataSource elem) {
			return elem.getName();
		}
		public virtual DataSources remove(String key) {
			SchemaException.ensure(key != null);
			return new DataSources(map.removeKey(key));
		}
		public override String ToString() {
			DataSource[] a = getAll();
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			for (int c = 0; c < a.Length; c++) {
				b.append(a[c]);
				// Example: two elements give [a, b], with a separator only between items and none
				// after the last.
				if (c < size() - 1) {
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// a starts from hash, which is 0 here. XOR makes the result independent of
				// iteration order. An empty collection XORs nothing, and its 0 is replaced by
				// TYPE_HASH below so the cache check keeps working.
				int a = hash;
				java.util.Iterator b = map.iterator();
				while (b.hasNext()) {
					Object c = ((ObjectRecord.Entry)b.next()).value;
					Object o = c;
					a ^= (o is String ? StringImpl.hashCode((String)o) : ObjectImpl.hashCode(o));
				}
				hash = a == 0 ? TYPE_HASH : a;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new ArrayTraverserImpl(this));
		}
		[JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(41)]
		public class Constr {
			/// <summary>
			/// Starts from EMPTY and grows through put as each element builder is finished.
			/// </summary>
			private DataSources constructed;
			private bool isDone;
			[JavaFlags(2)]
			public Constr() {
				this.constructed = DataSources.EMPTY;
				this.isDone = false;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new ArrayConstrImpl(this));
			}
			public virtual DataSources dispose() {
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ArrayConstrImpl : ArrayConstr {
				/// <summary>
				/// Builder of the element currently being filled, or null before the first one. It
				/// is only added to the collection when the next element starts or done runs.
				/// </summary>
				private DataSource.Constr nextOrNull;
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr chc;
				private void disposePrevious() {
					if (this.nextOrNull != null) {
						this.chc.constructed = this.chc.constructed.put(this.nextOrNull.dispose());
					}
				}
				/// <summary>
				/// The call order is nextElemConstr for each element, the caller filling the
				/// returned view, and then done. The previous element is put before a new builder
				/// replaces it.
				/// </summary>
				public virtual UntypedConstr nextElemConstr() {
					this.disposePrevious();
					this.nextOrNull = DataSource.constructor();
					return this.nextOrNull.asUntyped();
				}
				public virtual void done() {
					// done may run only once. The last pending element is added before the
					// collection is marked finished, which dispose requires.
					SchemaException.ensure(this.chc.isDone ^ true);
					this.disposePrevious();
					this.chc.isDone = true;
				}
				public ArrayConstrImpl(Constr a) {
					chc = a;
					if (a == null) {
						ObjectImpl.getClass(a);
					}
					nextOrNull = null;
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ArrayTraverserImpl : ArrayTraverser {
			/// <summary>
			/// Taken from the map once at construction, so each traverser walks the elements a
			/// single time.
			/// </summary>
			private java.util.Iterator iter;
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private DataSources chd;
			/// <summary>
			/// Each entry value is cast to DataSource and handed out as that element's own
			/// traverser.
			/// </summary>
			public virtual SchemaTraverser next() {
				return DataSources.castElem(((ObjectRecord.Entry)this.iter.next()).value).traverser();
			}
			public virtual bool hasNext() {
				return this.iter.hasNext();
			}
			public ArrayTraverserImpl(DataSources a) {
				chd = a;
				if (a == null) {
					ObjectImpl.getClass(a);
				}
				iter = chd.map.iterator();
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
