/*
 * Wraps a GeomPageablePrintDoc as a single required field and gives it the value-object equality,
 * string form and cached hash code used by the other types in this namespace. setDoc builds a
 * fresh wrapper around the given document and does not reuse this instance. Equality reduces to
 * the inner document's eq method.
 */
using System;
using System.Text;
using genrap.geom.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {

	public class PageablePrintDoc : ImmObject {
		private const int TYPE_HASH = -1177352460;
		/// <summary>
		/// Filled lazily by GetHashCode; 0 means unset.
		/// </summary>
		private int hash;
		private readonly GeomPageablePrintDoc doc;

		private PageablePrintDoc(GeomPageablePrintDoc doc) {
			this.hash = 0;
			this.doc = doc;
		}

		public static PageablePrintDoc create(GeomPageablePrintDoc doc) {
			SchemaException.ensure(doc != null);
			return new PageablePrintDoc(doc);
		}

		public virtual GeomPageablePrintDoc getDoc() {
			return doc;
		}

		public virtual PageablePrintDoc setDoc(GeomPageablePrintDoc doc) {
			SchemaException.ensure(doc != null);
			return new PageablePrintDoc(doc);
		}

		public override bool Equals(Object obj) {
			return obj is PageablePrintDoc && eq((PageablePrintDoc)obj);
		}

		public virtual bool eq(PageablePrintDoc obj) {
			if (obj == null) {
				return false;
			}
			if (object.ReferenceEquals(this, obj)) {
				return true;
			}
			return eqDoc(this, obj);
		}

		private static bool eqDoc(PageablePrintDoc o1, PageablePrintDoc o2) {
			GeomPageablePrintDoc p1 = o1.getDoc();
			GeomPageablePrintDoc p2 = o2.getDoc();
			if (p1 == null) {
				if (p2 != null) {
					return false;
				}
			} else if (p2 == null || !p1.eq(p2)) {
				return false;
			}
			return true;
		}

		public override string ToString() {
			StringBuilder o = new StringBuilder();
			o.Append("{");
			o.Append("doc=");
			o.Append(getDoc());
			o.Append("}");
			return o.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int a = TYPE_HASH;
				a ^= doc.GetHashCode() + 1227374056;
				// If the document's hash plus the offset XORs to exactly 0, TYPE_HASH is cached
				// instead, because a stored 0 would force a recomputation on every call.
				hash = a != 0 ? a : TYPE_HASH;
			}
			return hash;
		}
	}
}
