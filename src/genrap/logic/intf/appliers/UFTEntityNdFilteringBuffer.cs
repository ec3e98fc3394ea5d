/*
 * Pairs a match flag with a non-null UFTEntityNd in an immutable value. create checks the entity
 * and the private constructor just stores it. setMatched and setEntity each produce a new object
 * with one field swapped. Equality checks the flag and then the entity through UFTEntityNd.eq, and
 * GetHashCode caches a mix of both on first call.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class UFTEntityNdFilteringBuffer : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -861263698;

		/// <summary>
		/// Cached hash, and zero is the "not computed yet" marker that GetHashCode avoids storing.
		/// </summary>
		private int hash;

		private readonly bool matched;

		private readonly genrap.ufscomp.types.UFTEntityNd entity;

		private UFTEntityNdFilteringBuffer(bool matched, genrap.ufscomp.types.UFTEntityNd entity)
		{
			hash = 0;
			this.matched = matched;
			this.entity = entity;
		}

		public static UFTEntityNdFilteringBuffer create(bool matched, genrap.ufscomp.types.UFTEntityNd entity)
		{
			SchemaException.ensure(true);
			// entity must be non-null, since GetHashCode calls entity.GetHashCode with no guard.
			SchemaException.ensure(entity != null);
			return new UFTEntityNdFilteringBuffer(matched, entity);
		}

		public virtual bool getMatched()
		{
			return matched;
		}

		public virtual genrap.ufscomp.types.UFTEntityNd getEntity()
		{
			return entity;
		}

		public virtual UFTEntityNdFilteringBuffer setMatched(bool matched)
		{
			SchemaException.ensure(true);
			return new UFTEntityNdFilteringBuffer(matched, entity);
		}

		public virtual UFTEntityNdFilteringBuffer setEntity(genrap.ufscomp.types.UFTEntityNd entity)
		{
			SchemaException.ensure(entity != null);
			// Produces a new buffer with the given entity and the current flag, and the receiver
			// keeps its old entity.
			return new UFTEntityNdFilteringBuffer(matched, entity);
		}

		public override bool Equals(object obj)
		{
			// Type test first, so null or unrelated objects give false without reaching eq.
			return obj is UFTEntityNdFilteringBuffer && eq((UFTEntityNdFilteringBuffer)obj);
		}

		public virtual bool eq(UFTEntityNdFilteringBuffer obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Identity short-circuits above, and otherwise the flag is compared before the
			// possibly costlier entity comparison.
			return eqMatched(this, obj) && eqEntity(this, obj);
		}

		private static bool eqMatched(UFTEntityNdFilteringBuffer o1, UFTEntityNdFilteringBuffer o2)
		{
			bool a = o1.getMatched();
			bool b = o2.getMatched();
			return a == b;
		}

		private static bool eqEntity(UFTEntityNdFilteringBuffer o1, UFTEntityNdFilteringBuffer o2)
		{
			genrap.ufscomp.types.UFTEntityNd a = o1.getEntity();
			genrap.ufscomp.types.UFTEntityNd b = o2.getEntity();
			// Null handling mirrors Equals, so two nulls match, one null does not, and two
			// non-null entities use eq.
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
			sb.append("entity=");
			sb.append(getEntity());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Complementary constants make matched=true and matched=false differ in every bit
				// of this term.
				h ^= !matched ? 1562809899 : -1562809900;
				h ^= entity.GetHashCode() + 1672228147;
				// If the mix happens to be zero, TYPE_HASH is cached instead so the zero sentinel
				// is not reused.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Yields a shallow copy sharing entity and carrying the cached hash.
			return base.MemberwiseClone();
		}
	}
}
