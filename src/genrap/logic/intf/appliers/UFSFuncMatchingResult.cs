/*
 * Holds an immutable pair of a match flag and a non-null FuncMap. Instances come only from create,
 * because the constructor is private and skips the null check. The set methods return a new
 * instance rather than writing fields. Equality compares both fields, using FuncMap.eq for the
 * map, and GetHashCode mixes both into a value cached in the one mutable field.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class UFSFuncMatchingResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1755186656;

		/// <summary>
		/// Cached hash code, where zero means not yet computed, so GetHashCode never stores zero
		/// here.
		/// </summary>
		private int hash;

		private readonly bool matched;

		private readonly genrap.ufscomp.types.FuncMap filteredFuncs;

		private UFSFuncMatchingResult(bool matched, genrap.ufscomp.types.FuncMap filteredFuncs)
		{
			hash = 0;
			this.matched = matched;
			this.filteredFuncs = filteredFuncs;
		}

		public static UFSFuncMatchingResult create(bool matched, genrap.ufscomp.types.FuncMap filteredFuncs)
		{
			SchemaException.ensure(true);
			// filteredFuncs must be non-null because GetHashCode dereferences it without a check.
			SchemaException.ensure(filteredFuncs != null);
			return new UFSFuncMatchingResult(matched, filteredFuncs);
		}

		public virtual bool getMatched()
		{
			return matched;
		}

		public virtual genrap.ufscomp.types.FuncMap getFilteredFuncs()
		{
			return filteredFuncs;
		}

		public virtual UFSFuncMatchingResult setMatched(bool matched)
		{
			SchemaException.ensure(true);
			// The receiver is left unchanged, and the copy starts with hash at zero, so it
			// computes its own hash on first use.
			return new UFSFuncMatchingResult(matched, filteredFuncs);
		}

		public virtual UFSFuncMatchingResult setFilteredFuncs(genrap.ufscomp.types.FuncMap filteredFuncs)
		{
			SchemaException.ensure(filteredFuncs != null);
			return new UFSFuncMatchingResult(matched, filteredFuncs);
		}

		public override bool Equals(object obj)
		{
			// The is test rejects null and foreign types before the cast, so eq only ever receives
			// an instance of this class.
			return obj is UFSFuncMatchingResult && eq((UFSFuncMatchingResult)obj);
		}

		public virtual bool eq(UFSFuncMatchingResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqMatched(this, obj) && eqFilteredFuncs(this, obj);
		}

		private static bool eqMatched(UFSFuncMatchingResult o1, UFSFuncMatchingResult o2)
		{
			bool a = o1.getMatched();
			bool b = o2.getMatched();
			return a == b;
		}

		private static bool eqFilteredFuncs(UFSFuncMatchingResult o1, UFSFuncMatchingResult o2)
		{
			genrap.ufscomp.types.FuncMap a = o1.getFilteredFuncs();
			genrap.ufscomp.types.FuncMap b = o2.getFilteredFuncs();
			// Both-null counts as equal and one-null as unequal, although create never lets a null
			// map in.
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("matched=");
			sb.append(getMatched());
			sb.append(", ");
			sb.append("filteredFuncs=");
			sb.append(getFilteredFuncs());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The two constants are bitwise complements (~1562809899 equals -1562809900), so
				// true and false differ in every bit they contribute to h.
				h ^= !matched ? 1562809899 : -1562809900;
				h ^= filteredFuncs.GetHashCode() + 1342226184;
				// A mix that lands exactly on zero is replaced by TYPE_HASH, so zero keeps meaning
				// "uncomputed" and the value is not rebuilt on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Returns a shallow copy that shares filteredFuncs and carries over the already cached
			// hash.
			return base.MemberwiseClone();
		}
	}
}
