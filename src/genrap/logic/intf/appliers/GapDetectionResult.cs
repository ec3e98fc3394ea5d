/*
 * Holds either a GapDetectionSetup or nothing, with the variant numbers reversed from
 * FSPathOption: 0 holds a setup and 1 is none. mkGapDetectionSetup passes its seven arguments
 * straight to GapDetectionSetup.create and wraps the result. Several other parts follow the same
 * pattern as FSPathOption: the shared none instance, the non-null payload rule, the variant checks
 * in asGapDetectionSetup, match, matchUnpack and ToString, and the cached hash.
 */
#pragma warning disable 109
using System;
namespace genrap.logic.intf.appliers {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GapDetectionResult : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 1223583084;
		
		private int hash = 0;
		
		/// <summary>
		/// Built with variant 1, which is the none tag in this type.
		/// </summary>
		private static readonly GapDetectionResult CONST_NONE = new GapDetectionResult(1);
		
		private readonly int variant;
		
		private readonly object value;
		
		private GapDetectionResult(int variant) {
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// A setup payload must be non-null; only none holds a null value.
		/// </summary>
		private GapDetectionResult(int variant, object value) {
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static GapDetectionResult createGapDetectionSetup(GapDetectionSetup value) {
			return new GapDetectionResult(0, value);
		}
		
		public static GapDetectionResult createNone() {
			return CONST_NONE;
		}
		
		/// <summary>
		/// The arguments go to GapDetectionSetup.create in the same order, so any checks that
		/// method makes apply here too.
		/// </summary>
		public static GapDetectionResult mkGapDetectionSetup(DetectionType field, int gap, PresentingType presentingType, AdditionalOptions additionalOptions, genrap.odl.intf.types.query.DataTypeExt dataType, string gapTitle, string gapRangeTitle) {
			return createGapDetectionSetup(GapDetectionSetup.create(field, gap, presentingType, additionalOptions, dataType, gapTitle, gapRangeTitle));
		}
		
		public virtual bool isGapDetectionSetup() {
			return (variant == 0);
		}
		
		/// <summary>
		/// Fails ensure on none instead of returning null.
		/// </summary>
		public virtual GapDetectionSetup asGapDetectionSetup() {
			schema.runtime.err.SchemaException.ensure(isGapDetectionSetup());
			return (GapDetectionSetup)value;
		}
		
		public virtual bool isNone() {
			return (variant == 1);
		}
		
		/// <summary>
		/// Performs no action for variants 0 and 1; only an unknown variant throws.
		/// </summary>
		public virtual void match() {
			if (isGapDetectionSetup()) {
			}
			else if (isNone()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void matchUnpack() {
			if (isGapDetectionSetup()) {
				// The result is discarded; the call serves only to run the variant check.
				this.asGapDetectionSetup();
			}
			else if (isNone()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// A setup prints as gapDetectionSetup(...) around the setup's own text, and none prints as
		/// "none".
		/// </summary>
		public override string ToString() {
			if (isGapDetectionSetup()) {
				return new java.lang.StringBuffer().append("gapDetectionSetup(").append(asGapDetectionSetup()).append(")").ToString();
			}
			if (isNone()) {
				return "none";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(GapDetectionResult obj) {
			if (obj == null) {
				return false;
			}
			if ((((object)this) == ((object)obj))) {
				return true;
			}
			if ((this.variant != obj.variant)) {
				return false;
			}
			// Both sides have the same variant here, so a null value means both are none and
			// therefore equal.
			if ((this.value == null)) {
				return (obj.value == null);
			}
			// Two setups are equal when the wrapped GapDetectionSetup objects are equal under
			// their Equals.
			return (((obj.value != null)) 
						&& this.value.Equals(obj.value));
		}
		
		public override bool Equals(object obj) {
			return obj is GapDetectionResult && eq((GapDetectionResult)obj);
		}
		
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				// For a setup, variant 0 gives the base 1601, which is then mixed with the setup's
				// hash. For none, variant 1 gives 1*(1-79)+1601 = 1523, which is then mixed with
				// TYPE_HASH.
				int tmp = (this.variant * (this.variant - 79)) + 1601;
				if ((this.value != null)) {
					tmp ^= (!(this.value is string) 
								? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)
								: com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value));
				}
				else {
					tmp ^= TYPE_HASH;
				}
				// A zero mix is stored as TYPE_HASH so the cached value is never 0.
				this.hash = ((tmp != 0) 
							? tmp
							: TYPE_HASH);
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			// Shallow copy that shares the wrapped setup and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
#pragma warning restore 109
