/*
 * Two-valued immutable enumeration, read-only or read-write, each a shared instance tested with
 * isReadOnly or isReadWrite and named by ToString; equality and hash depend only on the integer
 * variant.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.appargs.types
{
	public class ConfigMode : ImmObject {
		private const int TYPE_HASH = -1470194651;

		private readonly int variant;

		private static readonly ConfigMode CONST_READONLY = new ConfigMode(0);
		private static readonly ConfigMode CONST_READWRITE = new ConfigMode(1);

		private ConfigMode(int variant) {
			this.variant = variant;
		}

		public static ConfigMode createReadOnly() {
			return CONST_READONLY;
		}

		public static ConfigMode createReadWrite() {
			return CONST_READWRITE;
		}

		public virtual void match() {
			if (isReadOnly()) {
				return;
			} else if (isReadWrite())
				return;
			else {
				// Reached only for a variant other than 0 or 1, which neither constant holds.
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isReadOnly() {
			return variant == 0;
		}

		public virtual bool isReadWrite() {
			return variant == 1;
		}

		public override string ToString() {
			if (isReadOnly()) {
				return "readOnly";
			} else if (isReadWrite())
				return "readWrite";
			else {
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Variant comparison keeps a MemberwiseClone copy equal to its constant.
		/// </summary>
		public virtual bool eq(ConfigMode obj) {
			return obj != null && variant == obj.variant;
		}

		public override bool Equals(object obj) {
			return obj is ConfigMode && eq((ConfigMode) obj);
		}

		public override int GetHashCode() {
			// Gives 1601 ^ TYPE_HASH for read-only and 1523 ^ TYPE_HASH for read-write.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public new virtual object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
