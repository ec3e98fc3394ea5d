/*
 * Holds one non-null string as an immutable value. setUserdefRel returns a new instance and leaves
 * this one as it is. Equality compares the string contents. The hash is computed on first use and
 * cached in a field, where 0 means "not yet computed".
 */
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufn.impl.types
{
	[@JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserDefRel : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Starts the hash mix, and is stored in place of a mix that comes out as 0, so a computed
		/// hash is never confused with the "not computed" marker.
		/// </summary>
		private const int TYPE_HASH = -1153043937;
		/// <summary>
		/// Cache for GetHashCode: 0 until the first call, then the computed value, which is never
		/// 0.
		/// </summary>
		[@JavaFlags(0)]
		private int hash;
		private readonly string userdefRel;
		private UserDefRel(string userdefRel)
		{
			this.hash = 0;
			this.userdefRel = userdefRel;
		}
		public static genrap.ufn.impl.types.UserDefRel create(string userdefRel)
		{
			// The constructor is private and both factories reject null, so every instance holds a
			// non-null string.
			SchemaException.ensure(userdefRel != null);
			return new UserDefRel(userdefRel);
		}
		public virtual string getUserdefRel()
		{
			return this.userdefRel;
		}
		/// <summary>
		/// Builds a new instance with the given string; the receiver keeps its old value, as an
		/// immutable value must.
		/// </summary>
		public virtual genrap.ufn.impl.types.UserDefRel setUserdefRel(string userdefRel)
		{
			SchemaException.ensure(userdefRel != null);
			return new UserDefRel(userdefRel);
		}
		public override bool Equals(object obj)
		{
			if (!(obj is genrap.ufn.impl.types.UserDefRel) || !eq((genrap.ufn.impl.types.UserDefRel) obj))
			{
				return false;
			}
			return true;
		}
		[@JavaFlags(0)]
		public virtual bool eq(genrap.ufn.impl.types.UserDefRel obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Identity and null are handled above, so only differing instances reach the string
			// comparison.
			return UserDefRel.eqUserdefRel(this, obj);
		}
		private static bool eqUserdefRel(genrap.ufn.impl.types.UserDefRel o1, genrap.ufn.impl.types.UserDefRel o2)
		{
			string a = o1.getUserdefRel();
			string b = o2.getUserdefRel();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !com.ms.vjsharp.lang.StringImpl.equals((string) a, (object) b))
				{
					return false;
				}
			}
			return true;
		}
		public override string ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("userdefRel=");
			b.append(this.getUserdefRel());
			b.append("}");
			return b.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = UserDefRel.TYPE_HASH;
				// The string hash is offset by a constant before it is XORed with the seed; the
				// sum wraps around on overflow in C#'s default unchecked context.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userdefRel) + -29865169);
				this.hash = h != 0?h:UserDefRel.TYPE_HASH;
			}
			return this.hash;
		}
		[@JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[@JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
