/*
 * Pairs an int index with a GeomCacheUnits value as an immutable object with field-wise equality
 * and a lazily cached hash. create and setUnits reject a null units; setIx and setUnits return new
 * instances and leave the receiver unchanged.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.intf.cache.layout.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SearchPage : ImmObject {
		
		private const int TYPE_HASH = 1282868343;
		
		private int hash;
		
		private readonly int ix;
		
		private readonly GeomCacheUnits units;

        private SearchPage(int ix, GeomCacheUnits units) {
			this.hash = 0;
			this.ix = ix;
			this.units = units;
		}

        /// <summary>
        /// Precondition: units is checked as non-null with SchemaException.ensure; ix accepts any
        /// int, including negative values.
        /// </summary>
        public static SearchPage create(int ix, GeomCacheUnits units) {
			SchemaException.ensure(true);
			SchemaException.ensure(units != null);
			return new SearchPage(ix, units);
		}

        public virtual int getIx() {
			return this.ix;
		}

        public virtual GeomCacheUnits getUnits() {
			return this.units;
		}

        public virtual SearchPage setIx(int ix) {
			SchemaException.ensure(true);
			return new SearchPage(ix, this.units);
		}

        public virtual SearchPage setUnits(GeomCacheUnits units) {
			SchemaException.ensure(units != null);
			return new SearchPage(this.ix, units);
		}

        public override bool Equals(object obj) {
			return ((obj is SearchPage) && this.eq((SearchPage) obj));
		}

        public virtual bool eq(SearchPage obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (SearchPage.eqIx(this, obj) && SearchPage.eqUnits(this, obj));
		}

        /// <summary>
        /// Wrapping subtraction is zero only for equal ints, so this is an exact comparison even
        /// for values far apart.
        /// </summary>
        private static bool eqIx(SearchPage o1, SearchPage o2) {
			int x0 = o1.getIx();
			int x1 = o2.getIx();
			return ((x0 - x1) == 0);
		}

        private static bool eqUnits(SearchPage o1, SearchPage o2) {
			GeomCacheUnits x0 = o1.getUnits();
			GeomCacheUnits x1 = o2.getUnits();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        public override string ToString() {
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("ix=");
			b.append(this.getIx());
			b.append(", ");
			b.append("units=");
			b.append((object) this.getUnits());
			b.append("}");
			return b.ToString();
		}

        /// <summary>
        /// The hash is cached after the first call. A computed 0 is replaced by TYPE_HASH so that
        /// the cache never looks empty, and units is kept non-null, so its GetHashCode call cannot
        /// meet null.
        /// </summary>
        public override int GetHashCode() {
			if ((this.hash == 0)) {
				int h = TYPE_HASH;
				h = (h ^ ((this.ix - 1345880449) ^ (this.units.GetHashCode() - 1593859041)));
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
		}

	}
}
