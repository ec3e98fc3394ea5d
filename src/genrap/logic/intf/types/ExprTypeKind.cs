/*
 * Immutable two-valued kind, value (variant 0) or entity (variant 1), exposed through two shared
 * static instances that the create methods return. Equality, hashing and ToString all go by the
 * variant, and match throws through Err.errM for any variant outside these two.
 */
namespace genrap.logic.intf.types {
	using System;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[System.CLSCompliant(false)]
	public class ExprTypeKind: ImmObject {
		private static readonly ExprTypeKind CONST_VALUE = new ExprTypeKind(0);
		private static readonly ExprTypeKind CONST_ENTITY = new ExprTypeKind(1);
		private readonly int variant;
		private ExprTypeKind(int variant) {
			this.variant = variant;
		}
		private const int TYPE_HASH = -1607024861;

		public static ExprTypeKind createValue() {
			return CONST_VALUE;
		}

		public static ExprTypeKind createEntity() {
			return CONST_ENTITY;
		}

		public virtual void match() {
			if (!(isValue() || isEntity())) {
				throw Err.errM(this);
			}

		}

		public virtual bool isValue() {
			return variant == 0;
		}

		public virtual bool isEntity() {
			return variant == 1;
		}

		public override String ToString() {
			if (isValue()) {
				return "value";
			}

			if (isEntity()) {
				return "entity";
			}

			throw SchemaException.err();
		}

		public virtual bool eq(ExprTypeKind obj) {
			if (obj == null) {
				return false;
			}

			return variant == obj.variant;
		}

		public override bool Equals(Object obj) {
			return obj is ExprTypeKind && eq((ExprTypeKind) obj);
		}

		/// <summary>
		/// Uses the same mixing as the other variant types: variant 1 gives 1*(1-79)+1601 = 1523
		/// before the XOR with TYPE_HASH.
		/// </summary>
		public override int GetHashCode() {
			return ((variant*(variant - 79) + 1601)^TYPE_HASH);
		}

		[System.CLSCompliant(false)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
