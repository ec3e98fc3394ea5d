/*
 * Tagged union of seven kinds chosen by the int variant. Variant 0 is folioSum and carries a
 * FolioSumKind in value, while variants 1 to 6 (min, max, avg, sum, exists, count) carry nothing.
 * The payload-free kinds are shared static instances, but createFolioSum builds a new instance on
 * each call. Callers test the case with the is methods and unpack the payload with asFolioSum, and
 * match, matchUnpack and ToString walk the same chain of tests.
 */
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class AdvExprKind : ImmObject {
		private const int TYPE_HASH = 594708700;
		private int hash;
		/// <summary>
		/// Shared instances for the payload-free kinds. Their variant numbers must match the checks
		/// in the is methods below.
		/// </summary>
		private static readonly AdvExprKind CONST_MIN = new AdvExprKind(1);
		private static readonly AdvExprKind CONST_MAX = new AdvExprKind(2);
		private static readonly AdvExprKind CONST_AVG = new AdvExprKind(3);
		private static readonly AdvExprKind CONST_SUM = new AdvExprKind(4);
		private static readonly AdvExprKind CONST_EXISTS = new AdvExprKind(5);
		private static readonly AdvExprKind CONST_COUNT = new AdvExprKind(6);
		/// <summary>
		/// Case tag. It is 0 to 6 for every instance this class creates.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload. It is set only for variant 0 and is null for every shared constant.
		/// </summary>
		private readonly object value;

		private AdvExprKind(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used only by createFolioSum. It checks that the payload is non-null.
		/// </summary>
		private AdvExprKind(int variant, object value) {
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static AdvExprKind createFolioSum(FolioSumKind value) {
			return new AdvExprKind(0, value);
		}

		public static AdvExprKind createMin() {
			return CONST_MIN;
		}

		public static AdvExprKind createMax() {
			return CONST_MAX;
		}

		public static AdvExprKind createAvg() {
			return CONST_AVG;
		}

		public static AdvExprKind createSum() {
			return CONST_SUM;
		}

		public static AdvExprKind createExists() {
			return CONST_EXISTS;
		}

		public static AdvExprKind createCount() {
			return CONST_COUNT;
		}

		public virtual bool isFolioSum() {
			return (variant == 0);
		}

		/// <summary>
		/// The variant is checked before the cast, so calling this on another kind fails the check
		/// instead of returning null.
		/// </summary>
		public virtual FolioSumKind asFolioSum() {
			SchemaException.ensure(isFolioSum());
			return (FolioSumKind)value;
		}

		public virtual bool isMin() {
			return (variant == 1);
		}

		public virtual bool isMax() {
			return (variant == 2);
		}

		public virtual bool isAvg() {
			return (variant == 3);
		}

		public virtual bool isSum() {
			return (variant == 4);
		}

		public virtual bool isExists() {
			return (variant == 5);
		}

		public virtual bool isCount() {
			return (variant == 6);
		}

		/// <summary>
		/// Runs the variant tests in order. The final throw is reached only for a variant outside 0
		/// to 6, and no factory here produces one.
		/// </summary>
		public virtual void match() {
			if (isFolioSum()) {}
			else if (isMin()) {}
			else if (isMax()) {}
			else if (isAvg()) {}
			else if (isSum()) {}
			else if (isExists()) {}
			else if (isCount()) {}
			else throw Err.errM(this);
		}

		/// <summary>
		/// Works like match but also unpacks the folioSum payload, so the check and cast in
		/// asFolioSum run.
		/// </summary>
		public virtual void matchUnpack() {
			if (isFolioSum()) {
				asFolioSum();
			}
			else if (isMin()) {}
			else if (isMax()) {}
			else if (isAvg()) {}
			else if (isSum()) {}
			else if (isExists()) {}
			else if (isCount()) {}
			else throw Err.errM(this);
		}

		public override string ToString() {
			// The payload is printed inside the parentheses, so a payload that prints as X gives
			// folioSum(X).
			if (isFolioSum()) {
				return "folioSum" + "(" + asFolioSum() + ")";
			}
			else if (isMin()) {
				return "min";
			}
			else if (isMax()) {
				return "max";
			}
			else if (isAvg()) {
				return "avg";
			}
			else if (isSum()) {
				return "sum";
			}
			else if (isExists()) {
				return "exists";
			}
			else if (isCount()) {
				return "count";
			}
			else throw SchemaException.err();
		}

		public virtual bool eq(AdvExprKind obj) {
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			// Constants of different kinds differ by variant. Two folioSum kinds are equal when
			// their payloads are Equals, so separate createFolioSum results can still compare
			// equal.
			return (variant == obj.variant)
				&& (value == null? obj.value == null: obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(object obj) {
			return (obj is AdvExprKind) && (eq((AdvExprKind)obj));
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// Seeds the hash from the variant alone. Variant 0 gives 0*(0-79)+1601 = 1601 and
				// variant 6 gives 6*(6-79)+1601 = 1163. Then the payload hash, or TYPE_HASH when
				// there is no payload, is XORed in.
				int result = variant * (variant - 0x4F) + 0x641;
				if (value != null) {
					result = result ^ ((value is string)? StringImpl.hashCode((string)value): ObjectImpl.hashCode(value));
				}
				else {
					result = result ^ TYPE_HASH;
				}
				// A zero result is replaced with TYPE_HASH so the cache test hash == 0 stays
				// meaningful.
				hash = (result != 0)? result: TYPE_HASH;
			}
			return hash;
		}
	}
}
