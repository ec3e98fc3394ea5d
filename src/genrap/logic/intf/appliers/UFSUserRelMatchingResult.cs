/*
 * Stores a match flag and a non-null UFTUserLinkNds in an immutable object built only through
 * create. The set methods return new objects, copying the unchanged field and substituting the
 * given one. eq compares identity first, then the flag, then the link set via UFTUserLinkNds.eq.
 * GetHashCode folds both fields into a value cached after the first call.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class UFSUserRelMatchingResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 636149798;

		/// <summary>
		/// Lazily filled hash code, and zero means it still has to be computed.
		/// </summary>
		private int hash;

		private readonly bool matched;

		private readonly genrap.ufscomp.types.UFTUserLinkNds filteredRels;

		private UFSUserRelMatchingResult(bool matched, genrap.ufscomp.types.UFTUserLinkNds filteredRels)
		{
			hash = 0;
			this.matched = matched;
			this.filteredRels = filteredRels;
		}

		public static UFSUserRelMatchingResult create(bool matched, genrap.ufscomp.types.UFTUserLinkNds filteredRels)
		{
			SchemaException.ensure(true);
			// Null is refused here because GetHashCode and ToString use filteredRels without a
			// null check.
			SchemaException.ensure(filteredRels != null);
			return new UFSUserRelMatchingResult(matched, filteredRels);
		}

		public virtual bool getMatched()
		{
			return matched;
		}

		public virtual genrap.ufscomp.types.UFTUserLinkNds getFilteredRels()
		{
			return filteredRels;
		}

		public virtual UFSUserRelMatchingResult setMatched(bool matched)
		{
			SchemaException.ensure(true);
			// Returns a copy with the new flag and the same filteredRels reference, leaving this
			// object untouched.
			return new UFSUserRelMatchingResult(matched, filteredRels);
		}

		public virtual UFSUserRelMatchingResult setFilteredRels(genrap.ufscomp.types.UFTUserLinkNds filteredRels)
		{
			SchemaException.ensure(filteredRels != null);
			return new UFSUserRelMatchingResult(matched, filteredRels);
		}

		public override bool Equals(object obj)
		{
			// A null or any other type yields false before the cast runs.
			return obj is UFSUserRelMatchingResult && eq((UFSUserRelMatchingResult)obj);
		}

		public virtual bool eq(UFSUserRelMatchingResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Evaluation short-circuits, so a differing flag returns false without comparing the
			// link sets.
			return eqMatched(this, obj) && eqFilteredRels(this, obj);
		}

		private static bool eqMatched(UFSUserRelMatchingResult o1, UFSUserRelMatchingResult o2)
		{
			bool a = o1.getMatched();
			bool b = o2.getMatched();
			return a == b;
		}

		private static bool eqFilteredRels(UFSUserRelMatchingResult o1, UFSUserRelMatchingResult o2)
		{
			genrap.ufscomp.types.UFTUserLinkNds a = o1.getFilteredRels();
			genrap.ufscomp.types.UFTUserLinkNds b = o2.getFilteredRels();
			// A null on both sides is equal and a null on one side is not, while two non-null
			// values defer to eq.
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
			// Produces text such as {matched=false, filteredRels=...}, where the second part is
			// whatever UFTUserLinkNds.ToString yields.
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
				// The two constants are bitwise complements, so the true and false states
				// contribute opposite bit patterns.
				h ^= !matched ? 1562809899 : -1562809900;
				h ^= filteredRels.GetHashCode() + -94907647;
				// A computed zero becomes TYPE_HASH, so a zero in hash always means "not yet
				// computed".
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Returns a shallow copy that keeps the same filteredRels object and cached hash.
			return base.MemberwiseClone();
		}
	}
}
