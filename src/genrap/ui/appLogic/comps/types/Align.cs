/*
 * Immutable three-valued layout option, LEFT, BOTTOM or TOGETHER, each a shared instance whose
 * integer variant drives the is- tests, the upper-case ToString names, equality and the hash.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.comps.types
{
	public class Align : ImmObject {
		private const int TYPE_HASH = 63350501;

		private readonly int variant;

		private static readonly Align CONST_LEFT = new Align(0);
		private static readonly Align CONST_BOTTOM = new Align(1);
		private static readonly Align CONST_TOGETHER = new Align(2);

		private Align(int variant) {
			this.variant = variant;
		}

		public static Align createLEFT() {
			return CONST_LEFT;
		}

		public static Align createBOTTOM() {
			return CONST_BOTTOM;
		}

		public static Align createTOGETHER() {
			return CONST_TOGETHER;
		}

		/// <summary>
		/// Exhaustive check that returns silently for the three known variants and throws for
		/// anything else.
		/// </summary>
		public virtual void match() {
			if (isLEFT()) {
				return;
			} else if (isBOTTOM())
				return;
			else if (isTOGETHER())
				return;
			else {
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isLEFT() {
			return variant == 0;
		}

		public virtual bool isBOTTOM() {
			return variant == 1;
		}

		public virtual bool isTOGETHER() {
			return variant == 2;
		}

		public override string ToString() {
			if (isLEFT()) {
				return "LEFT";
			} else if (isBOTTOM())
				return "BOTTOM";
			else if (isTOGETHER())
				return "TOGETHER";
			else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(Align obj) {
			// Compares variants, not references, so clones made with MemberwiseClone equal the
			// constants; null is never equal.
			return obj != null && variant == obj.variant;
		}

		public override bool Equals(object obj) {
			return obj is Align && eq((Align) obj);
		}

		public override int GetHashCode() {
			// TOGETHER, variant 2, gives 2 * (2 - 79) + 1601 = 1447, which is then XORed with
			// TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public new virtual object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
