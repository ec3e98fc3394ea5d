/*
 * Holds one printed page (PrintDocPage) together with the pageable document (PageablePrintDoc) it
 * belongs to, as an immutable pair where both parts are required. create and both setters pass
 * their non-null checks to SchemaException.ensure and return a new instance, leaving this one as
 * it was. Equality delegates to the eq methods of PageablePrintDoc and PrintDocPage. The hash is
 * computed once from both field hashes and then cached.
 */
using System;
using System.Text;
using genrap.renderschema;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {

	public class PageableIntermediatePrintingResult : ImmObject {
		private const int TYPE_HASH = -1455206572;
		/// <summary>
		/// 0 marks the hash as not yet computed; see GetHashCode.
		/// </summary>
		private int hash;
		private readonly PageablePrintDoc doc;
		private readonly PrintDocPage page;

		private PageableIntermediatePrintingResult(PageablePrintDoc doc, PrintDocPage page) {
			this.hash = 0;
			this.doc = doc;
			this.page = page;
		}

		public static PageableIntermediatePrintingResult create(PageablePrintDoc doc, PrintDocPage page) {
			SchemaException.ensure(doc != null);
			SchemaException.ensure(page != null);
			return new PageableIntermediatePrintingResult(doc, page);
		}

		public virtual PageablePrintDoc getDoc() {
			return doc;
		}

		public virtual PrintDocPage getPage() {
			return page;
		}

		/// <summary>
		/// Keeps the current page and pairs it with the given document.
		/// </summary>
		public virtual PageableIntermediatePrintingResult setDoc(PageablePrintDoc doc) {
			SchemaException.ensure(doc != null);
			return new PageableIntermediatePrintingResult(doc, this.page);
		}

		public virtual PageableIntermediatePrintingResult setPage(PrintDocPage page) {
			SchemaException.ensure(page != null);
			return new PageableIntermediatePrintingResult(this.doc, page);
		}

		public override bool Equals(Object obj) {
			return obj is PageableIntermediatePrintingResult && eq((PageableIntermediatePrintingResult)obj);
		}

		public virtual bool eq(PageableIntermediatePrintingResult obj) {
			if (obj == null) {
				return false;
			}
			// Shortcut: the same instance needs no field comparison.
			if (object.ReferenceEquals(this, obj)) {
				return true;
			}
			// && stops at the first differing field, so page is compared only when the documents
			// are equal.
			return eqDoc(this, obj) && eqPage(this, obj);
		}

		private static bool eqDoc(PageableIntermediatePrintingResult o1, PageableIntermediatePrintingResult o2) {
			PageablePrintDoc p1 = o1.getDoc();
			PageablePrintDoc p2 = o2.getDoc();
			if (p1 == null) {
				if (p2 != null) {
					return false;
				}
			} else if (p2 == null || !p1.eq(p2)) {
				return false;
			}
			return true;
		}

		private static bool eqPage(PageableIntermediatePrintingResult o1, PageableIntermediatePrintingResult o2) {
			PrintDocPage p1 = o1.getPage();
			PrintDocPage p2 = o2.getPage();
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
			o.Append(", ");
			o.Append("page=");
			o.Append(getPage());
			o.Append("}");
			return o.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int a = TYPE_HASH;
				a ^= doc.GetHashCode() + 1227374056;
				a ^= page.GetHashCode() + -605765665;
				// A zero XOR result is replaced by TYPE_HASH, so the cache test hash == 0 stays
				// meaningful.
				hash = a != 0 ? a : TYPE_HASH;
			}
			return hash;
		}
	}
}
