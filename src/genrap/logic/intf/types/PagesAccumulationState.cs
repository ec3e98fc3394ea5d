/*
 * Records the state of page accumulation for a pageable document. It holds the pages accumulated
 * so far (PagesAccumulation), whether accumulation has finished, and the document itself
 * (PageablePrintDoc). All three fields are fixed once built. create and each setter return a new
 * instance; accumulation and doc are checked for null, and finished is stored as given. Equality
 * compares the fields in the order accumulation, finished, doc and stops at the first difference.
 * The cached hash mixes in all three fields.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {

	public class PagesAccumulationState : ImmObject {
		private const int TYPE_HASH = 290919048;
		/// <summary>
		/// Lazily computed hash, 0 while unset.
		/// </summary>
		private int hash;
		private readonly PagesAccumulation accumulation;
		private readonly bool finished;
		private readonly PageablePrintDoc doc;

		private PagesAccumulationState(PagesAccumulation accumulation, bool finished, PageablePrintDoc doc) {
			this.hash = 0;
			this.accumulation = accumulation;
			this.finished = finished;
			this.doc = doc;
		}

		public static PagesAccumulationState create(PagesAccumulation accumulation, bool finished, PageablePrintDoc doc) {
			SchemaException.ensure(accumulation != null);
			SchemaException.ensure(true);
			SchemaException.ensure(doc != null);
			return new PagesAccumulationState(accumulation, finished, doc);
		}

		public virtual PagesAccumulation getAccumulation() {
			return accumulation;
		}

		public virtual bool getFinished() {
			return finished;
		}

		public virtual PageablePrintDoc getDoc() {
			return doc;
		}

		public virtual PagesAccumulationState setAccumulation(PagesAccumulation accumulation) {
			SchemaException.ensure(accumulation != null);
			return new PagesAccumulationState(accumulation, this.finished, this.doc);
		}

		/// <summary>
		/// Only the flag changes; the same accumulation and doc references carry over into the new
		/// state.
		/// </summary>
		public virtual PagesAccumulationState setFinished(bool finished) {
			SchemaException.ensure(true);
			return new PagesAccumulationState(this.accumulation, finished, this.doc);
		}

		public virtual PagesAccumulationState setDoc(PageablePrintDoc doc) {
			SchemaException.ensure(doc != null);
			return new PagesAccumulationState(this.accumulation, this.finished, doc);
		}

		public override bool Equals(Object obj) {
			return obj is PagesAccumulationState && eq((PagesAccumulationState)obj);
		}

		public virtual bool eq(PagesAccumulationState obj) {
			if (obj == null) {
				return false;
			}
			if (object.ReferenceEquals(this, obj)) {
				return true;
			}
			return eqAccumulation(this, obj) && eqFinished(this, obj) && eqDoc(this, obj);
		}

		private static bool eqAccumulation(PagesAccumulationState o1, PagesAccumulationState o2) {
			PagesAccumulation p1 = o1.getAccumulation();
			PagesAccumulation p2 = o2.getAccumulation();
			if (p1 == null) {
				if (p2 != null) {
					return false;
				}
			} else if (p2 == null || !p1.eq(p2)) {
				return false;
			}
			return true;
		}

		private static bool eqFinished(PagesAccumulationState o1, PagesAccumulationState o2) {
			bool p1 = o1.getFinished();
			bool p2 = o2.getFinished();
			// Plain value comparison, since a bool has no null case.
			return p1 == p2;
		}

		private static bool eqDoc(PagesAccumulationState o1, PagesAccumulationState o2) {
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

		public override string ToString() {
			StringBuilder o = new StringBuilder();
			o.Append("{");
			o.Append("accumulation=");
			o.Append(getAccumulation());
			o.Append(", ");
			o.Append("finished=");
			// Prints lowercase true/false, not the True/False that bool.ToString gives.
			o.Append(getFinished() ? "true" : "false");
			o.Append(", ");
			o.Append("doc=");
			o.Append(getDoc());
			o.Append("}");
			return o.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int a = TYPE_HASH;
				a ^= accumulation.GetHashCode() + 1036394261;
				// The flag picks one of two different constants to XOR in, so flipping finished
				// changes the intermediate value.
				a ^= !finished ? -2121921987 : 2121921986;
				a ^= doc.GetHashCode() + 1227374056;
				// If all three XORs cancel to 0, TYPE_HASH is stored so that the cache test sees a
				// filled value.
				hash = a != 0 ? a : TYPE_HASH;
			}
			return hash;
		}
	}
}
