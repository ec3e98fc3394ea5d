/*
 * Pairs a string identifier with an ExcludeDirection value in an immutable record. create and both
 * set methods reject null before building a new instance through the private constructor, so every
 * instance holds two non-null fields. eq compares the identifier by string equality and the
 * direction through ExcludeDirection.eq. GetHashCode XORs both offset field hashes into a value
 * that it caches after the first call.
 */
using System;

namespace genrap.ufn.intf.types { 
  public class UserDefRelWithExcludeDirection : schema.runtime.datatypes.ImmObject {

		private UserDefRelWithExcludeDirection(System.String ident, genrap.ufn.intf.types.ExcludeDirection excludeDirection)
		{
			@hash = 0;
			this.@ident = ident;
			this.@excludeDirection = excludeDirection;
		}

		public static UserDefRelWithExcludeDirection create(System.String ident, genrap.ufn.intf.types.ExcludeDirection excludeDirection)
		{
			schema.runtime.err.SchemaException.ensure(ident != null);
			// GetHashCode dereferences excludeDirection without a check, so this is the point
			// where a null direction is stopped.
			schema.runtime.err.SchemaException.ensure(excludeDirection != null);
			return new UserDefRelWithExcludeDirection(ident, excludeDirection);
		}

		public virtual System.String getIdent()
		{
			return ident;
		}

		public virtual genrap.ufn.intf.types.ExcludeDirection getExcludeDirection()
		{
			return excludeDirection;
		}

		public virtual  UserDefRelWithExcludeDirection setIdent(System.String ident)
		{
			schema.runtime.err.SchemaException.ensure(ident != null);
			return new UserDefRelWithExcludeDirection(ident, excludeDirection);
		}

		/// <summary>
		/// The identifier is carried over unchanged; only the direction differs in the returned
		/// copy.
		/// </summary>
		public virtual  UserDefRelWithExcludeDirection setExcludeDirection(genrap.ufn.intf.types.ExcludeDirection excludeDirection)
		{
			schema.runtime.err.SchemaException.ensure(excludeDirection != null);
			return new UserDefRelWithExcludeDirection(ident, excludeDirection);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is UserDefRelWithExcludeDirection) && eq((UserDefRelWithExcludeDirection)obj);
		}

		public virtual bool eq(UserDefRelWithExcludeDirection obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object)obj)
				return true;
			// The identity check comes first, so comparing an object with itself skips both field
			// comparisons.
			return eqIdent(this, obj) && eqExcludeDirection(this, obj);
		}

		private static bool eqIdent(UserDefRelWithExcludeDirection o1, UserDefRelWithExcludeDirection o2)
		{
			System.String v1 = o1.getIdent();
			System.String v2 = o2.getIdent();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !((System.String)v1).Equals(v2)) return false;	}

			return true;
		}

		/// <summary>
		/// Uses ExcludeDirection.eq, so the outcome depends on that type's own rule of equality.
		/// </summary>
		private static bool eqExcludeDirection(UserDefRelWithExcludeDirection o1, UserDefRelWithExcludeDirection o2)
		{
			genrap.ufn.intf.types.ExcludeDirection v1 = o1.getExcludeDirection();
			genrap.ufn.intf.types.ExcludeDirection v2 = o2.getExcludeDirection();

			if (v1 == null)
			{	if (v2 != null) return false;	}
			else 
			{	if (v2 == null || !v1.eq(v2)) return false;	}

			return true;
		}

        public override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("ident=");  result.Append(getIdent());  result.Append(", ");
			result.Append("excludeDirection=");  result.Append(getExcludeDirection());
			result.Append("}");

			return result.ToString() ;
		}

		private const int TYPE_HASH = - 1624913814;

		private int hash;

		public override int GetHashCode()
		{
			// Worked case: if the offset field hashes are x and y, then h = TYPE_HASH ^ x ^ y; if
			// that happens to be 0, TYPE_HASH is stored instead, so the zero sentinel keeps
			// meaning "not computed".
			if (hash == 0)
			{
				int h = TYPE_HASH;

				h ^= ident.GetHashCode() + -1605243232;     
				h ^= excludeDirection.GetHashCode() + 1476600853;     

				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		private readonly System.String @ident;
		private readonly genrap.ufn.intf.types.ExcludeDirection @excludeDirection;
	}
}
