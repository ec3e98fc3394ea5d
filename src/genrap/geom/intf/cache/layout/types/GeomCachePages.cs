/*
 * GeomCachePages is an immutable map from page string to GeomCacheElems, stored in an
 * ObjectRecord. put files an entry under its getPage() value and remove drops a key; both return a
 * new GeomCachePages and leave this one unchanged. create hands out the shared EMPTY instance as
 * the starting point. Equality looks up each entry by page, so it does not depend on iteration
 * order, and the hash XORs the element hashes for the same reason.
 */
using schema.runtime.@internal.datatypes;
using genrap.geom.intf.types;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.io;
using java.util;

namespace genrap.geom.intf.cache.layout.types {
	public class GeomCachePages: ImmObject {
		/// <summary>
		/// The values are GeomCacheElems; castElem assumes this when reading entries back.
		/// </summary>
		private ObjectRecord map;
		private GeomCachePages(ObjectRecord/* final */ map) {
			{
				hash_ = 0;
				this.map = map;
			}
		}
		private GeomCachePages() : 
				this
				(
					ObjectRecord.ZERO
				) {}
		/// <summary>
		/// EMPTY wraps ObjectRecord.ZERO, and create returns this same instance every time.
		/// </summary>
		public static readonly GeomCachePages EMPTY = new GeomCachePages();
		[com.ms.vjsharp.cor.JavaFlags(0x00000019)]
		public static GeomCachePages create() {
			return EMPTY;
		}
		public virtual bool eq(/* nullable */ GeomCachePages obj) {
			GeomCachePages tt = this;
			if (obj == null) 
				{
					return false;
				}
			if (this == obj) 
				{
					return true;
				}
			// A size mismatch settles inequality before any lookups are made.
			if (map.size() != obj.map.size()) 
				{
					return false;
				}
			{
					/* final */ Iterator i = map.iterator();
					while (i.hasNext()) {
							/* final */ /* nonnull */ object v1 = ((ObjectRecord.Entry)i.next()).value;
							GeomCacheElems/* final */ e1 = castElem(v1);
							// Each entry of this is looked up in obj by its page, so {A, B} equals
							// {B, A}; an entry missing from obj makes the maps unequal.
							GeomCacheElems/* final */ e2 = obj.tryGet(tt.getKey(e1));
							if (e2 == null) 
								{
									return false;
								}
							if (!eqElem(e1, e2)) 
								{
									return false;
								}
						}
				}
			return true;
		}
		private static bool eqElem(GeomCacheElems o1, GeomCacheElems o2) {
			if (o1 == null ? o2 != null : ((o2 == null ) || !o1.eq(o2))) 
				{
					return false;
				}
			return true;
		}

		public override bool Equals(/* nullable */ object obj) {
			return (obj is GeomCachePages && this.eq((GeomCachePages)obj));
		}
		public virtual bool hasKey(string key) {
			return map.hasField(key);
		}
		private static GeomCacheElems castElem(/* nonnull */ object obj) {
			GeomCacheElems/* final */ e;
			e = (GeomCacheElems)obj;
			return e;
		}
		/// <summary>
		/// Casts whatever map.get returns for the key; eq treats a null result as an absent page.
		/// </summary>
		public virtual /* nullable */ GeomCacheElems tryGet(string key) {
			return (GeomCacheElems)map.get(key);
		}
		/// <summary>
		/// The array follows the map's iteration order and has exactly size() slots.
		/// </summary>
		public virtual GeomCacheElems[] getAll() {
			int nE;
			GeomCacheElems/* final */[] es;
			/* final */ Iterator i;
			/* final */ /* nonnull */ object v;
			nE = map.size();
			if (nE < 0) {
					throw new java.lang.NegativeArraySizeException();
				}
			es = new GeomCacheElems[nE];
			{
					int index = 0;
					i = map.iterator();
					while (i.hasNext()) {
							v = ((ObjectRecord.Entry)i.next()).value;
							es[index++] = castElem(v);
						}
				}
			return es;
		}
		public virtual int size() {
			return map.size();
		}
		/// <summary>
		/// The entry and its page must both be non-null; the page becomes the key, and this
		/// collection stays as it was.
		/// </summary>
		public virtual GeomCachePages put(GeomCacheElems/* final */ elem) {
			GeomCachePages tt = this;
			SchemaException.ensure(elem != null && tt.getKey(elem) != null);
			return new GeomCachePages(map.put(tt.getKey(elem), elem));
		}
		private string getKey(GeomCacheElems elem) {
			return elem.getPage();
		}
		/// <summary>
		/// The key must be non-null; the new map comes from ObjectRecord.removeKey.
		/// </summary>
		public virtual GeomCachePages remove(string/* final */ key) {
			SchemaException.ensure(key != null);
			return new GeomCachePages(map.removeKey(key));
		}
		public override string ToString() {
			GeomCacheElems[] es = getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			{
					/* final */ int nE = es.Length;
					/* final */ int max = this.size() - 1;
					int i;
					for (i = 0; i < nE; i++) {
							sb.append(es[i]);
							if (i < max) 
								{
									sb.append(", ");
								}
						}
				}
			sb.append("]");
			return sb.ToString();
		}

		private /* transient */ int hash_;
		private const int TYPE_HASH = -246621730;
		public override int GetHashCode() {
			// hash_ is 0 here, so the XOR starts from 0. XOR ignores order, which matches the
			// order-free eq.
			if (this.hash_ == 0) {
					/* #mutable */ int hash = this.hash_;
					/* final */ Iterator i = this.map.iterator();
					/* nonnull */ object elem;
					while (i.hasNext()) {
							/* final */ /* nonnull */ object v = ((ObjectRecord.Entry)i.next()).value;
							/* final */ int h = hash;
							elem = v;
							hash = h ^ (!(v is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(elem) : com.ms.vjsharp.lang.StringImpl.hashCode((string)elem));
						}
					// An empty map XORs nothing and is stored as TYPE_HASH, -246621730.
					this.hash_ = hash != 0 ? hash : GeomCachePages.TYPE_HASH;
				}
			return this.hash_;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// Returns a shallow copy that shares the same ObjectRecord.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
