/*
 * Represents the outcome of one pageable printing step as a two-case union. The finished case
 * carries no payload; the intermediateResult case carries a PageableIntermediatePrintingResult
 * holding a document and a page. The int variant selects the case and the Object value holds the
 * payload, which is null only for finished. Equality compares variant, then compares payloads
 * through Equals, which for the intermediate case reaches PageableIntermediatePrintingResult.eq.
 */
using System;
using System.Text;
using genrap.renderschema;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {

	public class PageablePrintingResult : ImmObject {
		private const int TYPE_HASH = 196444027;
		private int hash;
		/// <summary>
		/// Shared instance returned by every createFinished call; its value stays null.
		/// </summary>
		private static readonly PageablePrintingResult CONST_FINISHED = new PageablePrintingResult(0);
		private readonly int variant;
		private readonly Object value;

		private PageablePrintingResult(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used for the payload case; unlike the one-argument constructor, it checks the value for
		/// null with ensure.
		/// </summary>
		private PageablePrintingResult(int variant, Object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PageablePrintingResult createFinished() {
			return PageablePrintingResult.CONST_FINISHED;
		}

		public static PageablePrintingResult createIntermediateResult(PageableIntermediatePrintingResult value) {
			return new PageablePrintingResult(1, value);
		}

		/// <summary>
		/// Builds the pair through PageableIntermediatePrintingResult.create, so doc and page go
		/// through that method's non-null checks before being wrapped.
		/// </summary>
		public static PageablePrintingResult mkIntermediateResult(PageablePrintDoc doc, PrintDocPage page) {
			return PageablePrintingResult.createIntermediateResult(PageableIntermediatePrintingResult.create(doc, page));
		}

		public virtual bool isFinished() {
			bool a;
			if (variant == 0) {
				a = true;
			} else {
				a = false;
			}
			return a;
		}

		public virtual bool isIntermediateResult() {
			return variant == 1;
		}

		public virtual PageableIntermediatePrintingResult asIntermediateResult() {
			// The variant is checked with ensure before the cast below reads the payload.
			SchemaException.ensure(isIntermediateResult());
			return (PageableIntermediatePrintingResult)value;
		}

		public virtual void match() {
			if (this.isFinished()) {
			} else if (this.isIntermediateResult()) {
			} else {
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack() {
			if (this.isFinished()) {
			} else if (this.isIntermediateResult()) {
				PageableIntermediatePrintingResult v = this.asIntermediateResult();
			} else {
				throw Err.errM(this);
			}
		}

		public override string ToString() {
			if (this.isFinished()) {
				return "finished";
			} else if (this.isIntermediateResult()) {
				return new StringBuilder().Append("intermediateResult(").Append(this.asIntermediateResult()).Append(")").ToString();
			} else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(PageablePrintingResult obj) {
			if (obj == null) {
				return false;
			}
			if (object.ReferenceEquals(this, obj)) {
				return true;
			}
			if (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))) {
				return true;
			}
			return false;
		}

		public override bool Equals(Object obj) {
			return obj is PageablePrintingResult && eq((PageablePrintingResult)obj);
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// Variant 0 starts at 1601 and, having no value, is XORed with TYPE_HASH; variant
				// 1 starts at 1523 and is XORed with the payload's hash.
				int a = variant * (variant - 79) + 1601;
				if (value != null) {
					Object o = value;
					a ^= o.GetHashCode();
				} else {
					a ^= TYPE_HASH;
				}
				hash = a != 0 ? a : TYPE_HASH;
			}
			return hash;
		}
	}
}
