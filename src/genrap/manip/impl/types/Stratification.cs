/*
 * A two-variant tagged value. "none" is tag 0 with no payload and is shared as the CONST_NONE
 * singleton. "strat" is tag 1 and carries a non-null StratificationMode. Callers test isNone or
 * isStrat and then read the payload with asStrat, which fails through SchemaException.ensure when
 * the tag is not strat. mkStrat builds the mode from an identifier and an expression and then
 * wraps it. Equality compares the tag first and then the payload, and the hash mixes both.
 */
using genrap.manip.impl.types;
using System;
using com.ms.vjsharp;
using ocean.common;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.types {
	/**<p>
	Stratyfikacja.
	</p>
	
	<p>
	Warianty:
	<dl>
	<dt>none</dt>
	<dd>brak operacji stratyfikacji</dd>
	<dt>strat</dt>
	<dd>określa tryb stratyfikacji (kolejność przechodzenia elementów)</dd>
	</dl>
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Stratification : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 1812375770;

		private int hash;

		/// <summary>
		/// Shared instance returned by every createNone call.
		/// </summary>
		private static readonly Stratification CONST_NONE = new Stratification(0);

		/// <summary>
		/// Tag: 0 means none and 1 means strat. Only these two values are passed to the
		/// constructors here. Any other tag would reach the throw branches in match, matchUnpack
		/// and ToString.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Null for none. For strat it is the StratificationMode that asStrat casts back.
		/// </summary>
		private readonly object value;

		private Stratification(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// The payload constructor requires a non-null value; only the tag-only constructor leaves
		/// value null.
		/// </summary>
		private Stratification(int variant, System.Object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static Stratification createNone() {
			return CONST_NONE;
		}

		public static Stratification createStrat(StratificationMode value) {
			return new Stratification(1, value);
		}

		public static Stratification mkStrat(System.String ident, genrap.odl.intf.types.expr.ValueExpr expr) {
			return createStrat(genrap.manip.impl.types.StratificationMode.create(ident, expr));
		}

		public virtual bool isNone() {
			return variant == 0;
		}

		public virtual bool isStrat() {
			return variant == 1;
		}

		public virtual StratificationMode asStrat() {
			schema.runtime.err.SchemaException.ensure(isStrat());
			
			return (StratificationMode)value;
		}

		public virtual void match() {
			if (isNone()) {
			
			}
			else if (isStrat()) {
			
			}
			else {throw Err.errM(this);}
		}

		/// <summary>
		/// Like match, except the strat branch also calls asStrat, which runs its tag check.
		/// </summary>
		public virtual void matchUnpack() {
			if (isNone()) {
			
			}
			else if (isStrat()) {
				asStrat();
			}
			else {throw Err.errM(this);}
		}

		public override System.String ToString() {
			if (isNone()) {
				return "none";
			}
			else if (isStrat()) {
				return "strat(" + asStrat() + ")";
			}
			else {throw schema.runtime.err.SchemaException.err();}
		}

		public virtual bool eq(Stratification obj) {
			if (obj == null) {return false;}
			if (object.ReferenceEquals(this, obj)) {return true;}
			// Payloads are compared with Equals. For a StratificationMode payload that call
			// forwards to StratificationMode.eq.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(System.Object obj) {
			return obj is Stratification && eq((Stratification)obj);
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// The tag seed is variant*(variant-79)+1601. For none (0) this gives 1601; for
				// strat (1) it gives 1*(-78)+1601 = 1523.
				int r = variant * (variant - 0x4F) + 0x641;
				
				if (value != null) {
					// The strat seed is XORed with the payload's hash. The none seed, having no
					// payload, is XORed with TYPE_HASH in the else branch. A zero result is
					// replaced by TYPE_HASH so the cache sentinel survives.
					r = (int)r ^ (int)((value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				} else {
					{r ^= TYPE_HASH;}
				}
			
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions ("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags (4227077)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
