/*
 * Holds an immutable pair of a forward flag and a non-null RelationshipName. create and setRel
 * reject a null rel, and setForward and setRel return new instances with one field changed.
 * Equality needs the same flag and relationship names that match through RelationshipName.eq; the
 * hash mixes both into TYPE_HASH and is cached on first use.
 */
using System;
using System.Linq;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.types
{
	[J2CsMapping(new System.String[] {"schema/runtime/datatypes/ImmObject"})]
	public class EntersKeyLink : ImmObject
	{
		private const int TYPE_HASH = 1400576446;
		// Zero marks an uncomputed hash; GetHashCode replaces a computed zero with TYPE_HASH so
		// zero is never cached.
		private int hash = 0;
		private readonly bool forward;
		private readonly RelationshipName rel;
		private EntersKeyLink(bool forward, RelationshipName rel):base()
		{
			this.forward = forward;
			this.rel = rel;
		}

		public static EntersKeyLink create(bool forward, RelationshipName rel)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(rel != null);
			return new EntersKeyLink(forward, rel);
		}

		public virtual System.Boolean getForward()
		{
			return forward;
		}
		
		public virtual RelationshipName getRel()
		{
			return rel;
		}

		public virtual EntersKeyLink setForward(bool forward)
		{
			SchemaException.ensure(true);
			return new EntersKeyLink(forward, rel);
		}
		
		public virtual EntersKeyLink setRel(RelationshipName rel)
		{
			SchemaException.ensure(rel != null);
			return new EntersKeyLink(forward, rel);
		}

		public override System.Boolean Equals(Object obj)
		{
            return obj is EntersKeyLink && eq((EntersKeyLink)obj);

		}

		public virtual System.Boolean eq(EntersKeyLink obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The flag is compared first, so RelationshipName.eq runs only when the flags agree.
			if (!eqForward(this, obj) || !eqRel(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqForward(EntersKeyLink o1, EntersKeyLink o2)
		{
			bool f1 = o1.getForward();
			bool f2 = o2.getForward();
			if (f1 != f2)
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqRel(EntersKeyLink o1, EntersKeyLink o2)
		{
			RelationshipName f1 = o1.getRel();
			RelationshipName f2 = o2.getRel();
			// Null-safe compare: two nulls match, one null does not, otherwise RelationshipName.eq
			// decides.
			if (f1 == null?f2 != null:(f2 == null || !f1.eq(f2)))
			{
				return false;
			}
			return true;
		}

		public override System.String ToString()
		{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("forward=");
			// StringBuilder appends the flag as True or False, giving text such as {forward=True,
			// rel=...}.
			sb.Append(getForward());
			sb.Append(", ");
			sb.Append("rel=");
			sb.Append(getRel());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (0 == hash)
			{
				int h = TYPE_HASH;
				// The two constants are bitwise complements (~-1214149494 = 1214149493), so false
				// and true XOR in opposite bit patterns.
				h ^= !forward?- 1214149494:1214149493;
				// rel is not checked here because create and setRel check it and setForward reuses
				// the existing rel.
				h ^= rel.GetHashCode() + 1227387209;
				hash = 0 != h?h:TYPE_HASH;
			}
			return hash;
		}

        [J2CsMapping(new String[] { "java/lang/CloneNotSupportedException" }, 1)]
        public virtual Object MemberwiseClone()
        {
            // Returns a shallow copy from the base MemberwiseClone after calling ObjectImpl.clone
            // on this instance; the copy shares the same RelationshipName.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
