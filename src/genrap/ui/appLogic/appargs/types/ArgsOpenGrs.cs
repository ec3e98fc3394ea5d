/*
 * Represents a choice among five ways of supplying a report schema: none, empty, a file name
 * string, a GenrapGrs object or an InitReport. None and empty are shared instances without a
 * payload, while the other three are created per call and carry a non-null payload whose kind the
 * integer variant records. Callers test the variant with an is- method before reading the payload
 * through the matching as- accessor, which checks the variant first. Equality and the lazily
 * cached hash combine variant and payload.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;
using genrap.reportschema.fileFormat;

namespace genrap.ui.appLogic.appargs.types
{
	public class ArgsOpenGrs : ImmObject {
		private const int TYPE_HASH = 6488705;

		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;

		private static readonly ArgsOpenGrs CONST_NONE = new ArgsOpenGrs(0);
		private static readonly ArgsOpenGrs CONST_EMPTY = new ArgsOpenGrs(1);

		private ArgsOpenGrs(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload variants require a non-null value, checked through SchemaException.ensure.
		/// </summary>
		private ArgsOpenGrs(int variant, object value) {
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ArgsOpenGrs createNone() {
			return CONST_NONE;
		}

		public static ArgsOpenGrs createEmpty() {
			return CONST_EMPTY;
		}

		public static ArgsOpenGrs createFile(string value) {
			return new ArgsOpenGrs(2, value);
		}

		public static ArgsOpenGrs createSchema(GenrapGrs value) {
			return new ArgsOpenGrs(3, value);
		}

		public static ArgsOpenGrs createInitReport(InitReport value) {
			return new ArgsOpenGrs(4, value);
		}

		public virtual bool isNone() {
			return variant == 0;
		}

		public virtual bool isEmpty() {
			return variant == 1;
		}

		public virtual bool isFile() {
			return variant == 2;
		}

		public virtual string asFile() {
			SchemaException.ensure(isFile());
			return (string) value;
		}

		public virtual bool isSchema() {
			return variant == 3;
		}

		public virtual GenrapGrs asSchema() {
			SchemaException.ensure(isSchema());
			return (GenrapGrs) value;
		}

		public virtual bool isInitReport() {
			return variant == 4;
		}

		public virtual InitReport asInitReport() {
			SchemaException.ensure(isInitReport());
			return (InitReport) value;
		}

		public virtual void match() {
			if (isNone()) {
				return;
			} else if (isEmpty())
				return;
			else if (isFile())
				return;
			else if (isSchema())
				return;
			else if (isInitReport())
				return;
			else {
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but for variants with a payload it calls the accessor, which repeats the
		/// variant check and casts the stored object; the results are discarded.
		/// </summary>
		public virtual void matchUnpack() {
			if (isNone()) {
				return;
			} else if (isEmpty())
				return;
			else if (isFile())
				asFile();
			else if (isSchema())
				asSchema();
			else if (isInitReport())
				asInitReport();
			else {
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString() {
			if (isNone()) {
				return "none";
			} else if (isEmpty())
				return "empty";
			else if (isFile())
				return "file(" + (asFile()) + ")";
			else if (isSchema())
				return "schema(" + (asSchema()) + ")";
			else if (isInitReport())
				return "initReport(" + (asInitReport()) + ")";
			else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(ArgsOpenGrs obj) {
			// Identical references match at once; otherwise variant and payload must both agree,
			// the payload compared with its own Equals, so two file variants naming the same
			// string are equal.
			return obj != null && (this == obj || variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(object obj) {
			return obj is ArgsOpenGrs && eq((ArgsOpenGrs) obj);
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// The variant term is 1601 for none and 1523 for empty, each then XORed with
				// TYPE_HASH; payload variants XOR in the payload's hash instead, e.g. file starts
				// from 2 * (2 - 79) + 1601 = 1447.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h ^= (value is string ? ((string) value).GetHashCode() : value.GetHashCode());
				} else {
					h ^= TYPE_HASH;
				}

				// A computed 0 is stored as TYPE_HASH, since 0 marks an empty cache and would
				// force recomputation on every call.
				hash = h == 0 ? TYPE_HASH : h;
			}

			return hash;
		}

		public new virtual object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
