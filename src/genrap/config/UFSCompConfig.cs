/*
 * Keeps an immutable pair of a user-mode flag and a required UFSLorveNorions value, built only
 * through create or the two set methods, each of which returns a new instance. Equality compares
 * the flag first and then delegates to UFSLorveNorions.eq. GetHashCode mixes the flag with the
 * nested value's hash and caches the result in the one mutable field.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using genrap.config;

namespace genrap.config
{
	public class UFSCompConfig:ImmObject
	{
		
		private const int TYPE_HASH = - 1554151245;
		private int hash;
		
		private readonly bool userMode;
		private readonly UFSLorveNorions lorveNors;
		
		private UFSCompConfig(bool userMode, UFSLorveNorions lorveNors)
		{
			this.hash = 0;
			this.userMode = userMode;
			this.lorveNors = lorveNors;
		}
		
		public static UFSCompConfig create(bool userMode, UFSLorveNorions lorveNors)
		{
			SchemaException.ensure(true);
			// Refusing null here, as setLorveNors also does, keeps lorveNors non-null in every
			// instance.
			SchemaException.ensure(lorveNors != null);
			return new UFSCompConfig(userMode, lorveNors);
		}

		public virtual bool getUserMode()
		{
			return userMode;
		}
		
		public virtual UFSLorveNorions getLorveNors()
		{
			return lorveNors;
		}
		
		public virtual UFSCompConfig setUserMode(bool userMode)
		{
			SchemaException.ensure(true);
			return new UFSCompConfig(userMode, lorveNors);
		}
		
		/// <summary>
		/// This null check keeps the invariant that GetHashCode relies on when it calls
		/// getLorveNors().GetHashCode() without a guard.
		/// </summary>
		public virtual UFSCompConfig setLorveNors(UFSLorveNorions lorveNors)
		{
			SchemaException.ensure(lorveNors != null);
			return new UFSCompConfig(userMode, lorveNors);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is UFSCompConfig) && eq((UFSCompConfig) obj))?true:false;
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise the flag comparison
		/// runs first, and the nested comparison runs only when the flags match.
		/// </summary>
		public virtual bool eq(UFSCompConfig obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return (eqUserMode(this, obj) && eqLorveNors(this, obj))?true:false;
		}
		
		private static bool eqUserMode(UFSCompConfig o1, UFSCompConfig o2)
		{
			bool v1 = o1.getUserMode();
			bool v2 = o2.getUserMode();
			return (v1 == v2)?true:false;
		}
		
		private static bool eqLorveNors(UFSCompConfig o1, UFSCompConfig o2)
		{
			UFSLorveNorions v1 = o1.getLorveNors();
			UFSLorveNorions v2 = o2.getLorveNors();
			return (v1 == null)?(v2 == null):(v2 != null && v1.eq(v2));
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("userMode=");
			res.Append(getUserMode()?"true":"false");
			res.Append(", ");
			res.Append("lorveNors=");
			res.Append(getLorveNors());
			res.Append("}");
			return res.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (getUserMode()?- 1766067874:1766067873);
				// The sum with the constant can overflow; in C#'s default unchecked context it
				// wraps around instead of throwing. The nested value caches its own hash in its
				// instance.
				result ^= (getLorveNors().GetHashCode() + - 2099683041);
				// Zero is stored as TYPE_HASH so that the cached value never looks uncomputed.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
