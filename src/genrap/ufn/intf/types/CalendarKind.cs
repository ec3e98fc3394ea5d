/*
 * A two-valued enumeration, gregorian (0) and persian (1), handed out as shared instances. With no
 * payload, equality compares only the variant. The hash is recomputed on each call instead of
 * being cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.err;

namespace genrap.ufn.intf.types
{
	[@JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CalendarKind : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -188600302;
		private static readonly genrap.ufn.intf.types.CalendarKind CONST_GREGORIAN = new CalendarKind(0);
		private static readonly genrap.ufn.intf.types.CalendarKind CONST_PERSIAN = new CalendarKind(1);
		/// <summary>
		/// 0 = gregorian, 1 = persian. The constructor is private and called only for these two
		/// constants.
		/// </summary>
		private readonly int variant;
		private CalendarKind(int variant)
		{
			this.variant = variant;
		}
		public static genrap.ufn.intf.types.CalendarKind createGregorian()
		{
			return CalendarKind.CONST_GREGORIAN;
		}
		public static genrap.ufn.intf.types.CalendarKind createPersian()
		{
			return CalendarKind.CONST_PERSIAN;
		}
		[@JavaFlags(0)]
		public virtual void match()
		{
			if (this.isGregorian())
			{
			}
			else
			{
				if (this.isPersian())
				{
				}
				else
				{
					// Reached only for a variant other than 0 or 1; the two factories never build
					// such a value.
					throw Err.errM(this);
				}
			}
		}
		public virtual bool isGregorian()
		{
			return (this.variant == 0?1:0) != 0;
		}
		public virtual bool isPersian()
		{
			return (this.variant == 1?1:0) != 0;
		}
		public override string ToString()
		{
			if (this.isGregorian())
			{
				return "gregorian";
			}
			if (this.isPersian())
			{
				return "persian";
			}
			throw SchemaException.err();
		}
		[@JavaFlags(0)]
		public virtual bool eq(genrap.ufn.intf.types.CalendarKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			// A null argument gives false; otherwise only the variant code decides.
			return (this.variant == obj.variant ? 1 : 0) != 0;
		}
		public override bool Equals(object obj)
		{
			if (!(obj is genrap.ufn.intf.types.CalendarKind) || !eq((genrap.ufn.intf.types.CalendarKind) obj))
			{
				return false;
			}
			return true;
		}
		public override int GetHashCode()
		{
			// * and + bind tighter than ^, so the formula is (variant*(variant-79)+1601) ^
			// TYPE_HASH. Gregorian gives 1601 ^ TYPE_HASH and persian gives 1523 ^ TYPE_HASH.
			return this.variant * (this.variant - 79) + 1601 ^ genrap.ufn.intf.types.CalendarKind.TYPE_HASH;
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
