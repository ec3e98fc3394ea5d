/*
 * A three-way choice, ufnAndSchema, ufnOnly or schemaOnly, kept as an int variant 0, 1 or 2. Each
 * create method returns one of three shared instances, so the class carries no other state and
 * needs no hash cache. Equality compares variants only, and match and ToString throw for a variant
 * outside the three.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SearchNames : ImmObject
	{
		private const int TYPE_HASH = 733815305;
		static readonly SearchNames CONST_UFNANDSCHEMA = new SearchNames(0);
		static readonly SearchNames CONST_UFNONLY = new SearchNames(1);
		static readonly SearchNames CONST_SCHEMAONLY = new SearchNames(2);
		private readonly int variant;
		private SearchNames(int variant) {
			this.variant = variant;
		}
		public static SearchNames createUfnAndSchema() {
			return CONST_UFNANDSCHEMA;
		}
		public static SearchNames createUfnOnly() {
			return CONST_UFNONLY;
		}
		public static SearchNames createSchemaOnly() {
			return CONST_SCHEMAONLY;
		}
		/// <summary>
		/// Throws through Err.errM for an unknown variant; the three known cases pass silently.
		/// </summary>
		public virtual void match() {
			if (isUfnAndSchema()) {
			} else if (isUfnOnly()) {
			} else if (isSchemaOnly()) {
			} else {
				throw Err.errM(this);
			}
		}
		public virtual bool isUfnAndSchema() {
			return (variant == 0);
		}
		public virtual bool isUfnOnly() {
			return (variant == 1);
		}
		public virtual bool isSchemaOnly() {
			return (variant == 2);
		}
		public override String ToString() {
			if (isUfnAndSchema()) {
				return "ufnAndSchema";
			} else if (isUfnOnly()) {
				return "ufnOnly";
			} else if (isSchemaOnly()) {
				return "schemaOnly";
			} else {
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// The variant alone decides equality, so no reference or field-by-field check is needed.
		/// </summary>
		public virtual bool eq(SearchNames obj) {
			if (obj == null) {
				return false;
			}
			return (variant == obj.variant);
		}
		public override bool Equals(Object obj) {
			return (obj is SearchNames ? eq((SearchNames)obj) : false);
		}
		public override int GetHashCode() {
			// + binds tighter than ^, so the polynomial is computed first and then XORed with
			// TYPE_HASH. Before the XOR, variant 0 gives 1601, 1 gives 1523 and 2 gives
			// 2*(2-79)+1601 = 1447.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
