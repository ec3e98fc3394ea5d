/*
 * Wraps a match flag together with a non-null UFTLinkNds as an immutable value. create and the set
 * methods are the only public ways to get an instance, and each set call builds a fresh object
 * with one field replaced. Equality compares the flag and then the link set through UFTLinkNds.eq,
 * and the hash is computed lazily once and then reused.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class UFSRelMatchingResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1989268559;

		/// <summary>
		/// Zero marks the hash as not yet computed, and GetHashCode guarantees it never caches zero
		/// itself.
		/// </summary>
		private int hash;

		private readonly bool matched;

		private readonly genrap.ufscomp.types.UFTLinkNds filteredRels;

		private UFSRelMatchingResult(bool matched, genrap.ufscomp.types.UFTLinkNds filteredRels)
		{
			hash = 0;
			this.matched = matched;
			this.filteredRels = filteredRels;
		}

		public static UFSRelMatchingResult create(bool matched, genrap.ufscomp.types.UFTLinkNds filteredRels)
		{
			SchemaException.ensure(true);
			// Rejects a null filteredRels up front, because GetHashCode later calls
			// filteredRels.GetHashCode directly.
			SchemaException.ensure(filteredRels != null);
			return new UFSRelMatchingResult(matched, filteredRels);
		}

		public virtual bool getMatched()
		{
			return matched;
		}

		public virtual genrap.ufscomp.types.UFTLinkNds getFilteredRels()
		{
			return filteredRels;
		}

		public virtual UFSRelMatchingResult setMatched(bool matched)
		{
			SchemaException.ensure(true);
			return new UFSRelMatchingResult(matched, filteredRels);
		}

		public virtual UFSRelMatchingResult setFilteredRels(genrap.ufscomp.types.UFTLinkNds filteredRels)
		{
			SchemaException.ensure(filteredRels != null);
			// Builds a new instance that keeps the current matched value, and the old object
			// remains usable and unchanged.
			return new UFSRelMatchingResult(matched, filteredRels);
		}

		public override bool Equals(object obj)
		{
			return obj is UFSRelMatchingResult && eq((UFSRelMatchingResult)obj);
		}

		public virtual bool eq(UFSRelMatchingResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Reference identity is a shortcut, and otherwise both fields must match, with the
			// flag checked first.
			if (this == obj)
			{
				return true;
			}
			return eqMatched(this, obj) && eqFilteredRels(this, obj);
		}

		private static bool eqMatched(UFSRelMatchingResult o1, UFSRelMatchingResult o2)
		{
			bool a = o1.getMatched();
			bool b = o2.getMatched();
			return a == b;
		}

		private static bool eqFilteredRels(UFSRelMatchingResult o1, UFSRelMatchingResult o2)
		{
			genrap.ufscomp.types.UFTLinkNds a = o1.getFilteredRels();
			genrap.ufscomp.types.UFTLinkNds b = o2.getFilteredRels();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
				// Only a non-null a decides through a.eq(b), and a null b here means unequal.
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
			sb.append("filteredRels=");
			sb.append(getFilteredRels());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// XOR with one of two complementary constants, so flipping matched inverts every
				// bit that this term adds.
				h ^= !matched ? 1562809899 : -1562809900;
				h ^= filteredRels.GetHashCode() + -94907647;
				// If the result is exactly zero, TYPE_HASH is stored instead, which keeps the zero
				// sentinel meaningful.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The result shares the same filteredRels object and the cached hash value.
			return base.MemberwiseClone();
		}
	}
}
