/*
 * Immutable two-valued enumeration, normal or forPrinting, whose only instances are the two shared
 * constants returned by its factories; equality is by tag and the hash is a fixed function of the
 * tag.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataModeKind : ImmObject
	{
		private const int TYPE_HASH = 871546305;

		private static readonly DataModeKind CONST_NORMAL = new DataModeKind(0);

		private static readonly DataModeKind CONST_FORPRINTING = new DataModeKind(1);

		/// <summary>
		/// 0 for normal, 1 for forPrinting; the private constructor is only called for these two
		/// constants.
		/// </summary>
		private readonly  int variant;

		private  DataModeKind(int variant)
		{
			this.variant = variant;
		}

		public static DataModeKind createNormal()
		{
			return CONST_NORMAL;
		}

		public static DataModeKind createForPrinting()
		{
			return CONST_FORPRINTING;
		}

		public virtual void match()
		{
			if (!isNormal() && !isForPrinting())
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isNormal()
		{
			return variant == 0;
		}

		public virtual bool isForPrinting()
		{
			return variant == 1;
		}

		public override string ToString()
		{
			if (isNormal())
			{
				return "normal";
			}
			if (isForPrinting())
			{
				return "forPrinting";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(DataModeKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}

		public  override bool Equals(object obj)
		{
			int retval__ = ((!(obj is DataModeKind)) || !eq((DataModeKind)obj)) ? 0 : 1;
			return retval__ != 0;
		}

		public  override int GetHashCode()
		{
			// Addition binds tighter than XOR, so the tag seed is computed first and then XORed
			// with the type constant: for normal, 0*(0-79)+1601 = 1601, XORed with the constant.
			return variant * (variant - 79) + 1601 ^ 871546305;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual  object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
