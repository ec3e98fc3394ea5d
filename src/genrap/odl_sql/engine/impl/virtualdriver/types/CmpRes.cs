/*
 * Represents a five-way comparison outcome as an int variant from 0 to 4: equal, not equal, less,
 * greater or unknown. The private constructor is called only for the five static constants, and
 * the create* factories hand those shared instances out. The is* tests, ToString and match all
 * branch on the variant.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	using com.ms.vjsharp.lang;
	using genrap.odl.intf.types.datatypes;
	using java.lang;
	using java.util;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CmpRes : ImmObject {
		private const int TYPE_HASH = 2022235546;
		private static readonly CmpRes CONST_EQ = new CmpRes(0);
		private static readonly CmpRes CONST_NEQ = new CmpRes(1);
		private static readonly CmpRes CONST_LT = new CmpRes(2);
		private static readonly CmpRes CONST_GT = new CmpRes(3);
		private static readonly CmpRes CONST_UNKNOWN = new CmpRes(4);
		/// <summary>
		/// 0 is eq, 1 is neq, 2 is lt, 3 is gt and 4 is unknown.
		/// </summary>
		private readonly int variant;

		private CmpRes(int variant) {
			this.variant = variant;
		}

		public static CmpRes createEq() {
			return CONST_EQ;
		}

		public static CmpRes createNeq() {
			return CONST_NEQ;
		}

		public static CmpRes createLt() {
			return CONST_LT;
		}

		public static CmpRes createGt() {
			return CONST_GT;
		}

		public static CmpRes createUnknown() {
			return CONST_UNKNOWN;
		}

		/// <summary>
		/// Does nothing for the five known variants and throws through Err.errM for any other
		/// value.
		/// </summary>
		public virtual void match() {
			if (isEq()) { }
			else if (isNeq()) { }
			else if (isLt()) { }
			else if (isGt()) { }
			else if (isUnknown()) { }
			else throw Err.errM(this);
		}

		public virtual bool isEq() {
			return variant == 0;
		}

		public virtual bool isNeq() {
			return variant == 1;
		}

		public virtual bool isLt() {
			return variant == 2;
		}

		public virtual bool isGt() {
			return variant == 3;
		}

		public virtual bool isUnknown() {
			return variant == 4;
		}

		public override string ToString() {
			if (isEq()) return "eq";
			if (isNeq()) return "neq";
			if (isLt()) return "lt";
			if (isGt()) return "gt";
			if (isUnknown()) return "unknown";
			throw SchemaException.err();
		}

		public virtual bool eq(CmpRes obj) {
			if (obj == null) return false;
			// Compares the variant rather than references, so a copy made through MemberwiseClone
			// still equals its constant.
			return variant == obj.variant;
		}

		public override bool Equals(object obj) {
			return obj is CmpRes && eq((CmpRes)obj);
		}

		public override int GetHashCode() {
			// Since + binds tighter than ^, this evaluates as (variant*(variant-79)+1601) ^
			// TYPE_HASH. Variants 0 to 4 give 1601, 1523, 1447, 1373 and 1301 before the XOR, so
			// each variant hashes differently.
			return variant*(variant - 79) + 1601 ^ TYPE_HASH;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
