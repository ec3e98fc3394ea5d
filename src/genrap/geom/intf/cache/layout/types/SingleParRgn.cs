/*
 * Pairs a ParRgn with the LParLinePtr that follows it, both required non-null, as an immutable
 * value with field-wise equality and a cached hash. Unlike the optional next break held by
 * ParCacheEnv, next here is checked by create and setNext, so getNext never returns null from an
 * instance built through them. Set methods return copies with one field replaced.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.geom.geom_doc;

namespace genrap.geom.intf.cache.layout.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleParRgn : ImmObject {
		
		private const int TYPE_HASH = 1868640000;
		
		private int hash;
		
		private readonly ParRgn par;
		
		private readonly LParLinePtr next;

        private SingleParRgn(ParRgn par, LParLinePtr next) {
			this.hash = 0;
			this.par = par;
			this.next = next;
		}

        /// <summary>
        /// Precondition: par and next are each checked as non-null with SchemaException.ensure.
        /// </summary>
        public static SingleParRgn create(ParRgn par, LParLinePtr next) {
			SchemaException.ensure(par != null);
			SchemaException.ensure(next != null);
			return new SingleParRgn(par, next);
		}

        public virtual ParRgn getPar() {
			return this.par;
		}

        public virtual LParLinePtr getNext() {
			return this.next;
		}

        public virtual SingleParRgn setPar(ParRgn par) {
			SchemaException.ensure(par != null);
			return new SingleParRgn(par, this.next);
		}

        public virtual SingleParRgn setNext(LParLinePtr next) {
			SchemaException.ensure(next != null);
			return new SingleParRgn(this.par, next);
		}

        public override bool Equals(object obj) {
			return ((obj is SingleParRgn) && this.eq((SingleParRgn) obj));
		}

        public virtual bool eq(SingleParRgn obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (SingleParRgn.eqPar(this, obj) && SingleParRgn.eqNext(this, obj));
		}

        /// <summary>
        /// Null on both sides counts as equal and null on one side as unequal; otherwise ParRgn.eq
        /// decides.
        /// </summary>
        private static bool eqPar(SingleParRgn o1, SingleParRgn o2) {
			ParRgn x0 = o1.getPar();
			ParRgn x1 = o2.getPar();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        private static bool eqNext(SingleParRgn o1, SingleParRgn o2) {
			LParLinePtr x0 = o1.getNext();
			LParLinePtr x1 = o2.getNext();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        public override string ToString() {
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("par=");
			b.append((object) this.getPar());
			b.append(", ");
			b.append("next=");
			b.append((object) this.getNext());
			b.append("}");
			return b.ToString();
		}

        /// <summary>
        /// The hash is computed once, XOR-mixing the two offset field hashes into TYPE_HASH, and
        /// cached. A result of 0 is swapped for TYPE_HASH so that the cache never looks empty and
        /// the value is not recomputed.
        /// </summary>
        public override int GetHashCode() {
			if ((this.hash == 0)) {
				int h = TYPE_HASH;
				h = (h ^ ((this.par.GetHashCode() + 1227385169) ^ (this.next.GetHashCode() - 605820861)));
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
		}

	}
}
