/*
 * Bundles a position and an element number with two RSContentModifierArray values, the parent
 * modifiers and the selections, into an immutable key with value equality and a cached hash, so it
 * can serve in comparisons and hashed lookups. create and each set method check both arrays for
 * non-null and build a fresh instance. eq and GetHashCode both read all four fields, so equal keys
 * hash alike as long as the arrays' own eq and GetHashCode agree with each other.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;

namespace genrap.geom.intf.cache.layout.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParSelAccessorKey : ImmObject {
		
		private const int TYPE_HASH = 1801212095;
		
		/// <summary>
		/// Holds the lazily computed hash, where 0 means not yet computed; GetHashCode therefore
		/// never stores 0 here.
		/// </summary>
		private int hash;
		
		private readonly int pos;
		
		private readonly int elemNr;
		
		private readonly RSContentModifierArray parentModif;
		
		private readonly RSContentModifierArray selections;

        /// <summary>
        /// Private, so instances come only through create or the set methods and their null checks.
        /// </summary>
        private ParSelAccessorKey(int pos, int elemNr, RSContentModifierArray parentModif, RSContentModifierArray selections) {
			this.hash = 0;
			this.pos = pos;
			this.elemNr = elemNr;
			this.parentModif = parentModif;
			this.selections = selections;
		}

        /// <summary>
        /// Precondition: parentModif and selections are checked as non-null with
        /// SchemaException.ensure; pos and elemNr accept any int.
        /// </summary>
        public static ParSelAccessorKey create(int pos, int elemNr, RSContentModifierArray parentModif, RSContentModifierArray selections) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(parentModif != null);
			SchemaException.ensure(selections != null);
			return new ParSelAccessorKey(pos, elemNr, parentModif, selections);
		}

        public virtual int getPos() {
			return this.pos;
		}

        public virtual int getElemNr() {
			return this.elemNr;
		}

        public virtual RSContentModifierArray getParentModif() {
			return this.parentModif;
		}

        public virtual RSContentModifierArray getSelections() {
			return this.selections;
		}

        public virtual ParSelAccessorKey setPos(int pos) {
			SchemaException.ensure(true);
			return new ParSelAccessorKey(pos, this.elemNr, this.parentModif, this.selections);
		}

        public virtual ParSelAccessorKey setElemNr(int elemNr) {
			SchemaException.ensure(true);
			return new ParSelAccessorKey(this.pos, elemNr, this.parentModif, this.selections);
		}

        public virtual ParSelAccessorKey setParentModif(RSContentModifierArray parentModif) {
			SchemaException.ensure(parentModif != null);
			return new ParSelAccessorKey(this.pos, this.elemNr, parentModif, this.selections);
		}

        public virtual ParSelAccessorKey setSelections(RSContentModifierArray selections) {
			SchemaException.ensure(selections != null);
			return new ParSelAccessorKey(this.pos, this.elemNr, this.parentModif, selections);
		}

        public override bool Equals(object obj) {
			return ((obj is ParSelAccessorKey) && this.eq((ParSelAccessorKey) obj));
		}

        public virtual bool eq(ParSelAccessorKey obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (ParSelAccessorKey.eqPos(this, obj) && ParSelAccessorKey.eqElemNr(this, obj) && ParSelAccessorKey.eqParentModif(this, obj) && ParSelAccessorKey.eqSelections(this, obj));
		}

        /// <summary>
        /// Wrapping int subtraction gives zero only when both values are equal, so this is an exact
        /// equality test. For example, int.MinValue minus int.MaxValue wraps to 1, not 0.
        /// </summary>
        private static bool eqPos(ParSelAccessorKey o1, ParSelAccessorKey o2) {
			int x0 = o1.getPos();
			int x1 = o2.getPos();
			return ((x0 - x1) == 0);
		}

        private static bool eqElemNr(ParSelAccessorKey o1, ParSelAccessorKey o2) {
			int x0 = o1.getElemNr();
			int x1 = o2.getElemNr();
			return ((x0 - x1) == 0);
		}

        private static bool eqParentModif(ParSelAccessorKey o1, ParSelAccessorKey o2) {
			RSContentModifierArray x0 = o1.getParentModif();
			RSContentModifierArray x1 = o2.getParentModif();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        private static bool eqSelections(ParSelAccessorKey o1, ParSelAccessorKey o2) {
			RSContentModifierArray x0 = o1.getSelections();
			RSContentModifierArray x1 = o2.getSelections();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        public override string ToString() {
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("pos=");
			b.append(this.getPos());
			b.append(", ");
			b.append("elemNr=");
			b.append(this.getElemNr());
			b.append(", ");
			b.append("parentModif=");
			b.append((object) this.getParentModif());
			b.append(", ");
			b.append("selections=");
			b.append((object) this.getSelections());
			b.append("}");
			return b.ToString();
		}

        /// <summary>
        /// The hash is computed on first use and cached; since every field is read-only, the cached
        /// value stays valid. If the mix comes out as 0, TYPE_HASH is stored instead, because a
        /// stored 0 would mark the cache empty and force a recompute on every call.
        /// </summary>
        public override int GetHashCode() {
			if ((this.hash == 0)) {
				int h = TYPE_HASH;
				// XORs each field's value or hash, after adding its own offset, into TYPE_HASH;
				// the additions wrap on overflow. The array hashes cannot throw on null because
				// create and the setters keep both arrays non-null.
				h = (h ^ (((this.pos + 1227385604) ^ ((this.elemNr + 1669936899) ^ (this.parentModif.GetHashCode() + 494790085))) ^ (this.selections.GetHashCode() + 545186231)));
				this.hash = ((h == 0) ? TYPE_HASH : h);
			}
			return this.hash;
		}

	}
}
