/*
 * Wraps the PrintDocPages gathered so far in an immutable value object, as a single required
 * field. create and setPages check the pages with SchemaException.ensure, and setPages returns a
 * fresh instance instead of changing this one. Equality defers to PrintDocPages.eq, and the hash
 * is computed once and cached.
 */
using System;
using System.Text;
using genrap.renderschema;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {

	public class PagesAccumulation : ImmObject {
		private const int TYPE_HASH = 2756489;
		/// <summary>
		/// 0 means not computed yet; GetHashCode never caches 0.
		/// </summary>
		private int hash;
		private readonly PrintDocPages pages;

		private PagesAccumulation(PrintDocPages pages) {
			this.hash = 0;
			this.pages = pages;
		}

		public static PagesAccumulation create(PrintDocPages pages) {
			SchemaException.ensure(pages != null);
			return new PagesAccumulation(pages);
		}

		public virtual PrintDocPages getPages() {
			return pages;
		}

		public virtual PagesAccumulation setPages(PrintDocPages pages) {
			SchemaException.ensure(pages != null);
			return new PagesAccumulation(pages);
		}

		public override bool Equals(Object obj) {
			return obj is PagesAccumulation && eq((PagesAccumulation)obj);
		}

		public virtual bool eq(PagesAccumulation obj) {
			if (obj == null) {
				return false;
			}
			if (object.ReferenceEquals(this, obj)) {
				return true;
			}
			return eqPages(this, obj);
		}

		private static bool eqPages(PagesAccumulation o1, PagesAccumulation o2) {
			PrintDocPages p1 = o1.getPages();
			PrintDocPages p2 = o2.getPages();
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
			o.Append("pages=");
			o.Append(getPages());
			o.Append("}");
			return o.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int a = TYPE_HASH;
				a ^= pages.GetHashCode() + -1598866316;
				// A result of 0 is replaced by TYPE_HASH, so after the first call the hash == 0
				// test above finds the cache filled.
				hash = a != 0 ? a : TYPE_HASH;
			}
			return hash;
		}
	}
}
