/*
 * Two-valued enumeration of moredata and other, both shared singletons selected by an integer
 * variant. Equality compares only the variant, and the hash is derived from it each time without
 * caching.
 */
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.data.types
{
	public class Info : ImmObject
	{
		private const int TYPE_HASH = 2283726;
		private static readonly Info CONST_MOREDATA = new Info(0);
		private static readonly Info CONST_OTHER = new Info(1);
		private readonly int variant;
		private Info(int variant)
		{
			this.variant = variant;
		}

		public static Info createMoredata()
		{
			return CONST_MOREDATA;
		}

		public static Info createOther()
		{
			return CONST_OTHER;
		}

		/// <summary>
		/// The empty branches only validate; a variant outside 0 and 1 reaches the throw.
		/// </summary>
		public virtual void match()
		{
			if (isMoredata()) {
			}
			else if (isOther()) {
			}
			else {
				throw Err.errM(this);
			} 
		}

		public virtual bool isMoredata()
		{
			return variant == 0;
		}

		public virtual bool isOther()
		{
			return variant == 1;
		}

		public override string ToString()
			{
			if (isMoredata()) {
				return "moredata";}
			else if (isOther()) {
				return "other";}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(Info obj)
			{
			if (obj == null) {
				return false;}
			// Compares variants, so any two instances with the same variant are equal even when
			// they are different objects.
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
			{
			if (!(obj is Info && eq((Info)obj))) {
				return false;}
			return true;
		}

		public override int GetHashCode()
		{
			{
				// Parsed as (variant * (variant - 79) + 1601) ^ TYPE_HASH, because + binds tighter
				// than ^. Moredata seeds 1601 and other seeds 1523 before the XOR.
				return variant * (variant-79)+1601^TYPE_HASH;
			}
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
