/*
 * Wraps one non-null GeomCache in an immutable value with equality delegated to GeomCache.eq and a
 * lazily cached hash.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.geom.intf.cache.layout.types;

namespace genrap.geom.intf.cache.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GeomBoxCache : ImmObject {
		
		private const int TYPE_HASH = 1979662323;
		
		private int hash;
		
		private readonly GeomCache box;

        private GeomBoxCache(GeomCache box) {
			this.hash = 0;
			this.box = box;
		}

        public static GeomBoxCache create(GeomCache box) {
			SchemaException.ensure(box != null);
			return new GeomBoxCache(box);
		}

        public virtual GeomCache getBox() {
			return this.box;
		}

        /// <summary>
        /// box is the only field, so the result keeps nothing of the receiver and equals
        /// create(box).
        /// </summary>
        public virtual GeomBoxCache setBox(GeomCache box) {
			SchemaException.ensure(box != null);
			return new GeomBoxCache(box);
		}

        public override bool Equals(object obj) {
			return ((obj is GeomBoxCache) && this.eq((GeomBoxCache) obj));
		}

        /// <summary>
        /// With a single field, equality reduces to reference identity or GeomCache.eq on the
        /// boxes.
        /// </summary>
        public virtual bool eq(GeomBoxCache obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return GeomBoxCache.eqBox(this, obj);
		}

        private static bool eqBox(GeomBoxCache o1, GeomBoxCache o2) {
			GeomCache x0 = o1.getBox();
			GeomCache x1 = o2.getBox();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        public override string ToString() {
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("box=");
			b.append((object) this.getBox());
			b.append("}");
			return b.ToString();
		}

        /// <summary>
        /// The value is cached after the first call, and a computed 0 is replaced by TYPE_HASH so
        /// that it is not recomputed each time; box is kept non-null, so its hash call cannot meet
        /// null.
        /// </summary>
        public override int GetHashCode() {
			if ((this.hash == 0)) {
				int h = TYPE_HASH;
				h = (h ^ (this.box.GetHashCode() + 1227372155));
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
		}

	}
}
