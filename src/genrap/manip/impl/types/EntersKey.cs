/*
 * Holds an immutable pair of an integer index ix and a non-null EntersKeySpec. create and setSpec
 * reject a null spec, and both set methods return a new instance with one field replaced. Equality
 * needs equal indexes and specs that match through EntersKeySpec.eq; the hash mixes both fields
 * into TYPE_HASH and is cached on first use.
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
	[J2CsMapping(new System.String[]{"schema/runtime/datatypes/ImmObject"})]
	public class EntersKey:ImmObject
	{
		private const int TYPE_HASH = 1146840996;
		// Zero marks an uncomputed hash; a computed zero is replaced by TYPE_HASH before caching.
		private int hash = 0;
		private readonly int ix;
		private readonly EntersKeySpec spec;
		private EntersKey(int ix, EntersKeySpec spec):base()
		{
			this.ix = ix;
			this.spec = spec;
		}

		public static EntersKey create(int ix, EntersKeySpec spec)
		{
            // Any index is accepted; only the spec is validated.
            SchemaException.ensure(true);
			SchemaException.ensure(spec != null);
			return new EntersKey(ix, spec);
		}

		public virtual int getIx()
		{
			return ix;
		}
		
		public virtual EntersKeySpec getSpec()
		{
			return spec;
		}

		public virtual EntersKey setIx(int ix)
		{
            SchemaException.ensure(true);
			return new EntersKey(ix, spec);
		}
		
		public virtual EntersKey setSpec(EntersKeySpec spec)
		{
			SchemaException.ensure(spec != null);
			return new EntersKey(ix, spec);
		}

		public override System.Boolean Equals(Object obj)
		{
			return obj is EntersKey && eq((EntersKey) obj);

		}

		public virtual System.Boolean eq(EntersKey obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The index is compared first, so EntersKeySpec.eq runs only when the indexes match.
			if (!eqIx(this, obj) || !eqSpec(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqIx(EntersKey o1, EntersKey o2)
		{
			int f1 = o1.getIx();
			int f2 = o2.getIx();
			if (f1 != f2)
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqSpec(EntersKey o1, EntersKey o2)
		{
			EntersKeySpec f1 = o1.getSpec();
			EntersKeySpec f2 = o2.getSpec();
			// Null-safe compare: two nulls match, one null does not, otherwise EntersKeySpec.eq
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
			sb.Append("ix=");
			sb.Append(getIx());
			sb.Append(", ");
			sb.Append("spec=");
			sb.Append(getSpec());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (0 == hash)
			{
				int h = TYPE_HASH;
				// Each field adds its constant before the XOR; for ix = 0 this step XORs in
				// -1345880449.
				h ^= ix + - 1345880449;
				// spec is used without a null check because create and setSpec check it and setIx
				// reuses the existing spec.
				h ^= spec.GetHashCode() + - 605661941;
				hash = 0 != h?h:TYPE_HASH;
			}
			return hash;
		}

        [J2CsMapping(new String[] { "java/lang/CloneNotSupportedException" }, 1)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
