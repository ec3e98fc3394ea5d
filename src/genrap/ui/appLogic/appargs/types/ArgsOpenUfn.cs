/*
 * Represents a three-way choice of how a GenrapUfn schema is supplied: none as a shared instance,
 * or a new instance carrying a non-null file name string or GenrapUfn object. The integer variant
 * selects the case. The as- accessors check it before casting the payload, and equality and the
 * cached hash combine variant and payload.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.fileFormat;

namespace genrap.ui.appLogic.appargs.types
{
	public class ArgsOpenUfn : ImmObject {
		private const int TYPE_HASH = 6501782;

		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Lazily computed hash; 0 means not yet computed, and a computed 0 is stored as TYPE_HASH.
		/// </summary>
		private int hash;

		private static readonly ArgsOpenUfn CONST_NONE = new ArgsOpenUfn(0);

		private ArgsOpenUfn(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private ArgsOpenUfn(int variant, object value) {
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ArgsOpenUfn createNone() {
			return CONST_NONE;
		}

		public static ArgsOpenUfn createFile(string value) {
			return new ArgsOpenUfn(1, value);
		}

		public static ArgsOpenUfn createSchema(GenrapUfn value) {
			return new ArgsOpenUfn(2, value);
		}

		public virtual bool isNone() {
			return variant == 0;
		}

		public virtual bool isFile() {
			return variant == 1;
		}

		public virtual string asFile() {
			SchemaException.ensure(isFile());
			return (string) value;
		}

		public virtual bool isSchema() {
			return variant == 2;
		}

		/// <summary>
		/// Fails the check unless the variant is 2, so a file or none instance cannot be read as a
		/// schema.
		/// </summary>
		public virtual GenrapUfn asSchema() {
			SchemaException.ensure(isSchema());
			return (GenrapUfn) value;
		}

		public virtual void match() {
			if (isNone()) {
				return;
			} else if (isFile())
				return;
			else if (isSchema())
				return;
			else {
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Runs the payload accessor for file and schema, repeating the variant check and the cast,
		/// and discards the result.
		/// </summary>
		public virtual void matchUnpack() {
			if (isNone()) {
				return;
			} else if (isFile())
				asFile();
			else if (isSchema())
				asSchema();
			else {
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString() {
			if (isNone()) {
				return "none";
			} else if (isFile())
				return "file(" + (asFile()) + ")";
			else if (isSchema())
				return "schema(" + (asSchema()) + ")";
			else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(ArgsOpenUfn obj) {
			return obj != null && (this == obj || variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(object obj) {
			return obj is ArgsOpenUfn && eq((ArgsOpenUfn) obj);
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// Variant terms are 1601 for none (XORed with TYPE_HASH), and 1523 for file and
				// 1447 for schema, each XORed with the payload hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h ^= (value is string ? ((string) value).GetHashCode() : value.GetHashCode());
				} else {
					h ^= TYPE_HASH;
				}

				hash = h == 0 ? TYPE_HASH : h;
			}

			return hash;
		}

		public new virtual object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
