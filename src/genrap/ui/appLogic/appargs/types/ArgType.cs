/*
 * Models a closed set of twelve argument kinds as an immutable enumeration. Each kind is one
 * shared instance holding an integer variant from 0 to 11, and the create methods hand these
 * instances out. Callers test the kind with the is- predicates, which compare that integer, and
 * get a name from ToString. Equality and hashing depend only on the variant, so copies made with
 * MemberwiseClone still compare equal to the shared instance.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.appargs.types
{
	public class ArgType : ImmObject {
		private const int TYPE_HASH = 919665296;

		/// <summary>
		/// Discriminator from 0 to 11; every predicate, the name in ToString and the hash are
		/// derived from it alone.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Each kind is built once here and reused, so the create methods never allocate.
		/// </summary>
		private static readonly ArgType CONST_UFN = new ArgType(0);
		private static readonly ArgType CONST_GRS = new ArgType(1);
		private static readonly ArgType CONST_LANG = new ArgType(2);
		private static readonly ArgType CONST_REPOSITORY = new ArgType(3);
		private static readonly ArgType CONST_USERMODE = new ArgType(4);
		private static readonly ArgType CONST_UNKNOWN = new ArgType(5);
		private static readonly ArgType CONST_LOGSQL = new ArgType(6);
		private static readonly ArgType CONST_TTFS = new ArgType(7);
		private static readonly ArgType CONST_CONFIG = new ArgType(8);
		private static readonly ArgType CONST_QUIETMODE = new ArgType(9);
		private static readonly ArgType CONST_CONFREADONLY = new ArgType(10);
		private static readonly ArgType CONST_READONLYPARAMSMODE = new ArgType(11);

		private ArgType(int variant) {
			this.variant = variant;
		}

		public static ArgType createUfn() {
			return CONST_UFN;
		}

		public static ArgType createGrs() {
			return CONST_GRS;
		}

		public static ArgType createLang() {
			return CONST_LANG;
		}

		public static ArgType createRepository() {
			return CONST_REPOSITORY;
		}

		public static ArgType createUserMode() {
			return CONST_USERMODE;
		}

		public static ArgType createUnknown() {
			return CONST_UNKNOWN;
		}

		public static ArgType createLogSql() {
			return CONST_LOGSQL;
		}

		public static ArgType createTtfs() {
			return CONST_TTFS;
		}

		public static ArgType createConfig() {
			return CONST_CONFIG;
		}

		public static ArgType createQuietMode() {
			return CONST_QUIETMODE;
		}

		public static ArgType createConfReadOnly() {
			return CONST_CONFREADONLY;
		}

		public static ArgType createReadOnlyParamsMode() {
			return CONST_READONLYPARAMSMODE;
		}

		/// <summary>
		/// Exhaustive check over the twelve kinds that returns without doing anything for each
		/// known variant and throws only when no predicate matches.
		/// </summary>
		public virtual void match() {
			if (isUfn()) {
				return;
			} else if (isGrs())
				return;
			else if (isLang())
				return;
			else if (isRepository())
				return;
			else if (isUserMode())
				return;
			else if (isUnknown())
				return;
			else if (isLogSql())
				return;
			else if (isTtfs())
				return;
			else if (isConfig())
				return;
			else if (isQuietMode())
				return;
			else if (isConfReadOnly())
				return;
			else if (isReadOnlyParamsMode())
				return;
			else {
				// Reached only for a variant outside 0 to 11, which none of the twelve constants
				// holds.
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isUfn() {
			return variant == 0;
		}

		public virtual bool isGrs() {
			return variant == 1;
		}

		public virtual bool isLang() {
			return variant == 2;
		}

		public virtual bool isRepository() {
			return variant == 3;
		}

		public virtual bool isUserMode() {
			return variant == 4;
		}

		public virtual bool isUnknown() {
			return variant == 5;
		}

		public virtual bool isLogSql() {
			return variant == 6;
		}

		public virtual bool isTtfs() {
			return variant == 7;
		}

		public virtual bool isConfig() {
			return variant == 8;
		}

		public virtual bool isQuietMode() {
			return variant == 9;
		}

		public virtual bool isConfReadOnly() {
			return variant == 10;
		}

		public virtual bool isReadOnlyParamsMode() {
			return variant == 11;
		}

		public override string ToString() {
			if (isUfn()) {
				return "ufn";
			} else if (isGrs())
				return "grs";
			else if (isLang())
				return "lang";
			else if (isRepository())
				return "repository";
			else if (isUserMode())
				return "userMode";
			else if (isUnknown())
				return "unknown";
			else if (isLogSql())
				return "logSql";
			else if (isTtfs())
				return "ttfs";
			else if (isConfig())
				return "config";
			else if (isQuietMode())
				return "quietMode";
			else if (isConfReadOnly())
				return "confReadOnly";
			else if (isReadOnlyParamsMode())
				return "readOnlyParamsMode";
			else {
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Compares variants rather than references, so a cloned instance equals the shared
		/// constant it was copied from; null gives false.
		/// </summary>
		public virtual bool eq(ArgType obj) {
			return obj != null && variant == obj.variant;
		}

		public override bool Equals(object obj) {
			return obj is ArgType && eq((ArgType) obj);
		}

		public override int GetHashCode() {
			// The addition binds tighter than the XOR, so the quadratic term is XORed with
			// TYPE_HASH last; for logSql, variant 6 gives 6 * (6 - 79) + 1601 = 1163, then 1163 ^
			// TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		/// <summary>
		/// Exposes the protected object clone publicly; the copy keeps the variant, so it still
		/// behaves as the same kind.
		/// </summary>
		public new virtual object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
