/*
 * Models a two-case option: none, held by one shared instance, or id, carrying a non-null string.
 * The variant number selects the case (0 for none, 1 for id), and value holds a payload only for
 * id. asId, ToString and the match methods all dispatch on variant.
 */
using System;

namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IdOption : schema.runtime.datatypes.ImmObject {
		const int TYPE_HASH = -699112048;
		int hash;
		/// <summary>
		/// Shared none instance; createNone always returns it, so none values are also equal by
		/// reference.
		/// </summary>
		static readonly IdOption CONST_NONE = new IdOption(0);

		readonly int variant;
		readonly object value;
		
		IdOption(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		IdOption(int variant, object value) {
			this.hash = 0;
			// createId(null) fails here, so an id always has a payload.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static IdOption createNone() {
			return CONST_NONE;
		}
		public static IdOption createId(string value) {
			return new IdOption(1, value);
		}
		public virtual bool isNone() {
			return variant == 0;
		}
		public virtual bool isId() {
			return variant == 1;
		}
		public virtual string asId() {
			// Calling asId on none fails this check instead of returning null.
			schema.runtime.err.SchemaException.ensure(isId());
			return (string)(value);
		}
		/// <summary>
		/// Returns quietly for both known variants and throws for any other variant number.
		/// </summary>
		public virtual void match() {
			if (isNone()) return;
			if (isId()) return;
			throw ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack() {
			if (isNone()) {
			}
			else {
				if (isId()) {
					asId();
				}
				else {
					throw ocean.common.Err.errM(this);
				}
			}
		}
		public override string ToString() {
			if (isNone()) return "none";
			if (isId()) return "id(" + asId() + ")";
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(IdOption obj) {
			if (obj == null) return false;
			if ((this == obj)) return true;
			// Equal when the variants match and the payloads are equal by Equals; two null
			// payloads, as in none, count as equal.
			if ((variant == obj.variant) && ((value != null) ? value.Equals(obj.value) : (obj.value == null))) return true;
			return false;
		}
		public override bool Equals(System.Object obj) {
			return (obj is IdOption) && (eq((IdOption)obj));
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// For example, none gives 0 * (0 - 79) + 1601 = 1601, which is then XORed with
				// TYPE_HASH; id gives 1 * (1 - 79) + 1601 = 1523, which is then XORed with the
				// string's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h = h ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode());
				}
				else {
					h = h ^ TYPE_HASH;
				}
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
