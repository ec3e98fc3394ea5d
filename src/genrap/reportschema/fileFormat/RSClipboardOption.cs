/*
 * Models an option that is either none or holds one RSClipboardOld, using an int variant tag (0
 * for none, 1 for clipboard) and an untyped value slot. Callers test isNone or isClipboard before
 * calling asClipboard, which fails unless the tag is 1.
 */
using System;
using System.Text;
using genrap.reportschema.clipboard;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.fileFormat {

	public class RSClipboardOption : schema.runtime.datatypes.ImmObject{
		private static readonly int TYPE_HASH = - 1965093590;

		private int hash;

		/// <summary>
		/// Shared none instance; createNone always returns it, so two none options are also
		/// reference-equal.
		/// </summary>
		private static readonly genrap.reportschema.fileFormat.RSClipboardOption CONST_NONE = new RSClipboardOption(0);

		private readonly int variant;
		private readonly object value;

		private RSClipboardOption(int variant) {

			hash = 0;
			this.variant = variant;
			value = null;
		}

		/// <summary>
		/// A clipboard option cannot carry null; createClipboard(null) fails here.
		/// </summary>
		private RSClipboardOption(int variant, object value) {

			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RSClipboardOption createNone() {
			return CONST_NONE;
		}

		public static RSClipboardOption createClipboard(genrap.reportschema.clipboard.RSClipboardOld value) {
			return new RSClipboardOption(1, value);
		}

		public virtual bool isNone() {
			return variant == 0;
		}

		public virtual bool isClipboard() {
			return variant == 1;
		}

		public virtual genrap.reportschema.clipboard.RSClipboardOld asClipboard() {
			SchemaException.ensure(isClipboard());
			return (genrap.reportschema.clipboard.RSClipboardOld) value;
		}

		/// <summary>
		/// Any variant other than 0 or 1 raises Err.errM; the factories shown build only those two.
		/// </summary>
		public virtual void match() {
			if(isNone()) {
			} else if(isClipboard()) {
			} else {
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack() {
			if(isNone()) {
			} else if(isClipboard()) {
				RSClipboardOld value = asClipboard();
			} else {
				throw Err.errM(this);
			}
		}

		public override string ToString() {
			if(isNone()) {
				return "none";
			} else if(isClipboard()) {
				return new StringBuilder().Append("clipboard(").Append(asClipboard()).Append(")").ToString();
			} else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(RSClipboardOption obj) {
			if(obj == null)
				return false;

			if(this == obj)
				return true;

			// Variants must match and values compare with Equals; for none both values are null.
			return (variant == obj.variant) && ((value == null)?obj.value == null:value.Equals(obj.value));
		}

		public override bool Equals(object obj) {
			return (obj is RSClipboardOption) && eq((RSClipboardOption) obj);
		}

		/// <summary>
		/// Starts from variant*(variant-79)+1601, which is 1601 for none and 1523 for clipboard,
		/// then XORs in the value's hash, or TYPE_HASH when there is no value.
		/// </summary>
		public override int GetHashCode() {
			if(hash == 0) {
				int tot = variant * (variant - 79) + 1601;
				if(value != null) {
					Object val = value;
					tot ^= ((val is string)?((string) val).GetHashCode():val.GetHashCode());
				} else {
					tot ^= TYPE_HASH;
				}
				hash = (tot != 0)?tot:TYPE_HASH;
			}
			return hash;
		}

	}
}
