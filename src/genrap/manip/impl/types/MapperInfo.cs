/*
 * Models a tagged value with two cases: variant 0 carries a GridCutMapperInfo, and variant 1
 * carries nothing and is served by one shared instance. The is methods test the tag, asGridInfo
 * checks it before the cast, and match, matchUnpack and ToString branch on it in the same order.
 * Equality compares the tag and then the payload, and the hash code is cached the same way as in
 * the other value types.
 */
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MapperInfo : ImmObject
	{
		private int hash;

		/// <summary>
		/// Case tag, where 0 is grid info and 1 is no info.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// The payload for variant 0, or null for variant 1.
		/// </summary>
		private readonly object value;

		private static readonly MapperInfo CONST_NOINFO = new MapperInfo(1);

		private const int TYPE_HASH = -234526033;

		private MapperInfo(int variant)
		{
			hash = 0;

			this.variant = variant;

			value = null;
		}

		/// <summary>
		/// Only the payload-carrying case uses this constructor, and it requires a non-null value.
		/// </summary>
		private MapperInfo(int variant, object value)
		{
			hash = 0;

			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}

		public static MapperInfo createGridInfo(GridCutMapperInfo value)
		{
			return new MapperInfo(0, value);
		}

		public static MapperInfo createNoInfo()
		{
			return CONST_NOINFO;
		}

		/// <summary>
		/// Builds the GridCutMapperInfo from its three parts and then wraps it as variant 0.
		/// </summary>
		public static MapperInfo mkGridInfo(bool cutedElemToTable, bool remainElemToTable, ConvertInfo info)
		{
			return createGridInfo(GridCutMapperInfo.create(cutedElemToTable, remainElemToTable, info));
		}

		public virtual bool isGridInfo()
		{
			return variant == 0;
		}

		public virtual GridCutMapperInfo asGridInfo()
		{
			SchemaException.ensure(isGridInfo());
			return (GridCutMapperInfo)value;
		}

		public virtual bool isNoInfo()
		{
			return variant == 1;
		}

		/// <summary>
		/// Accepts either known variant and throws Err.errM for any other tag. matchUnpack does the
		/// same, but also runs asGridInfo for variant 0, which repeats the tag check before the
		/// cast.
		/// </summary>
		public virtual void match()
		{
			if (isGridInfo())
			{
			}
			else
			{
				if (isNoInfo())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}

		public virtual void matchUnpack()
		{
			if (isGridInfo())
			{
				asGridInfo();
			}
			else
			{
				if (isNoInfo())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}

		public override string ToString()
		{
			if (isGridInfo())
			{
				return new java.lang.StringBuffer().append("gridInfo(").append(asGridInfo()).append(")").ToString();
			}

			if (isNoInfo())
			{
				return "noInfo";
			}

			throw SchemaException.err();
		}

		public virtual bool eq(MapperInfo obj)
		{
			if (obj == null)
			{
				return false;
			}

			if ((object)this == obj)
			{
				return true;
			}

			// The variants must be equal, and the payloads are then compared with Equals, with two
			// nulls counting as a match.
			bool result = variant == obj.variant && (value == null
				? obj.value == null
				: obj.value != null && value.Equals(obj.value));
			return result;
		}

		public override bool Equals(object obj)
		{
			return obj is MapperInfo && eq((MapperInfo)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends only on the variant. Variant 0 gives 0*(0-79)+1601 = 1601, and
				// variant 1 gives 1*(1-79)+1601 = 1523. A payload is XORed in using the string
				// hash for strings and the object hash otherwise, and with no payload TYPE_HASH is
				// XORed in instead.
				int r = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int r1 = r;
					object obj1 = value;
					r = r1 ^ (!(obj1 is string) ? ObjectImpl.hashCode(obj1) : StringImpl.hashCode((string)obj1));
				}
				else
				{
					r ^= TYPE_HASH;
				}

				hash = r == 0 ? TYPE_HASH : r;
			}

			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static MapperInfo()
		{
			CONST_NOINFO = new MapperInfo(1);
		}
	}
}
