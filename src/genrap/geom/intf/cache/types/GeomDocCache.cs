/*
 * Joins a GeomDocWithBreaks with the GeomBoxCache that goes with it into one immutable value. Both
 * parts are required non-null by create and by their setters. Equality holds only when both parts
 * are equal through their own eq methods. The hash mixes both parts and is cached after the first
 * call. setDoc and setCache return a new pair and leave the receiver unchanged.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using genrap.geom.intf.cache.types;
using schema.runtime.err;
using genrap.geom.intf.types;

namespace genrap.geom.intf.cache.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GeomDocCache : ImmObject {
		
		private const int TYPE_HASH = 569103526;
		
		private int hash;
		
		private readonly GeomDocWithBreaks doc;
		
		/// <summary>
		/// Exposed through getCache and setCache and printed as cache= by ToString.
		/// </summary>
		private readonly GeomBoxCache cache_;

        private GeomDocCache(GeomDocWithBreaks doc, GeomBoxCache cache) {
			this.hash = 0;
			this.doc = doc;
			this.cache_ = cache;
		}

        /// <summary>
        /// Precondition: doc and cache are each checked as non-null with SchemaException.ensure.
        /// </summary>
        public static GeomDocCache create(GeomDocWithBreaks doc, GeomBoxCache cache) {
			SchemaException.ensure(doc != null);
			SchemaException.ensure(cache != null);
			return new GeomDocCache(doc, cache);
		}

        public virtual GeomDocWithBreaks getDoc() {
			return this.doc;
		}

        public virtual GeomBoxCache getCache() {
			return this.cache_;
		}

        public virtual GeomDocCache setDoc(GeomDocWithBreaks doc) {
			SchemaException.ensure(doc != null);
			return new GeomDocCache(doc, this.cache_);
		}

        public virtual GeomDocCache setCache(GeomBoxCache cache) {
			SchemaException.ensure(cache != null);
			return new GeomDocCache(this.doc, cache);
		}

        public override bool Equals(object obj) {
			return ((obj is GeomDocCache) && this.eq((GeomDocCache) obj));
		}

        /// <summary>
        /// A reference-identical argument returns true at once; otherwise the document is compared
        /// first and the cache only if the documents match.
        /// </summary>
        public virtual bool eq(GeomDocCache obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (GeomDocCache.eqDoc(this, obj) && GeomDocCache.eqCache(this, obj));
		}

        private static bool eqDoc(GeomDocCache o1, GeomDocCache o2) {
			GeomDocWithBreaks x0 = o1.getDoc();
			GeomDocWithBreaks x1 = o2.getDoc();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        private static bool eqCache(GeomDocCache o1, GeomDocCache o2) {
			GeomBoxCache x0 = o1.getCache();
			GeomBoxCache x1 = o2.getCache();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        public override string ToString() {
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("doc=");
			b.append((object) this.getDoc());
			b.append(", ");
			b.append("cache=");
			b.append((object) this.getCache());
			b.append("}");
			return b.ToString();
		}

        /// <summary>
        /// XOR-mixes the offset hashes of doc and cache_ into TYPE_HASH and caches the result. A
        /// computed 0 becomes TYPE_HASH, because 0 marks the cache as empty.
        /// </summary>
        public override int GetHashCode() {
			if ((this.hash == 0)) {
				int h = TYPE_HASH;
				h = (h ^ ((this.doc.GetHashCode() + 1227374056) ^ (this.cache_.GetHashCode() - 1610875854)));
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
		}

	}
}
