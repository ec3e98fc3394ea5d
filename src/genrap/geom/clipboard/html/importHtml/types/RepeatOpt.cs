/*
 * Represents one of six repeat options (none, unknown, repeat, no_repeat, repeat_x and repeat_y)
 * as an immutable value identified by an integer variant from 0 to 5. The constructor is private
 * and each create method returns a shared static instance, so every RepeatOpt in use is one of six
 * singletons. The is methods, eq, ToString and GetHashCode all branch on variant alone.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RepeatOpt : ImmObject
	{
		private const int TYPE_HASH = 733815304;

		/// <summary>
		/// These six constants fix the variant numbers, and the is methods, ToString and
		/// GetHashCode rely on exactly these values.
		/// </summary>
		private static readonly RepeatOpt CONST_NONE = new RepeatOpt(0);

		private static readonly RepeatOpt CONST_UNKNOWN = new RepeatOpt(1);

		private static readonly RepeatOpt CONST_REPEAT = new RepeatOpt(2);

		private static readonly RepeatOpt CONST_NO_REPEAT = new RepeatOpt(3);

		private static readonly RepeatOpt CONST_REPEAT_X = new RepeatOpt(4);

		private static readonly RepeatOpt CONST_REPEAT_Y = new RepeatOpt(5);

		private readonly int variant;

		private RepeatOpt(int variant)
		{
			this.variant = variant;
		}

		public static RepeatOpt createNone()
		{
			return CONST_NONE;
		}

		public static RepeatOpt createUnknown()
		{
			return CONST_UNKNOWN;
		}

		public static RepeatOpt createRepeat()
		{
			return CONST_REPEAT;
		}

		public static RepeatOpt createNo_repeat()
		{
			return CONST_NO_REPEAT;
		}

		public static RepeatOpt createRepeat_x()
		{
			return CONST_REPEAT_X;
		}

		public static RepeatOpt createRepeat_y()
		{
			return CONST_REPEAT_Y;
		}

		/// <summary>
		/// Does nothing for variants 0 through 5 and throws the error built by Err.errM for any
		/// other variant.
		/// </summary>
		public virtual void match()
		{
			if (!isNone())
			{
				if (!isUnknown() && !isRepeat() && !isNo_repeat() && !isRepeat_x() && !isRepeat_y())
				{
					throw Err.errM(this);
				}
			}
		}

		public virtual bool isNone()
		{
			int result;
			if (variant != 0)
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		public virtual bool isUnknown()
		{
			return variant == 1;
		}

		public virtual bool isRepeat()
		{
			return variant == 2;
		}

		public virtual bool isNo_repeat()
		{
			return variant == 3;
		}

		public virtual bool isRepeat_x()
		{
			return variant == 4;
		}

		public virtual bool isRepeat_y()
		{
			return variant == 5;
		}

		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isUnknown())
			{
				return "unknown";
			}
			if (isRepeat())
			{
				return "repeat";
			}
			if (isNo_repeat())
			{
				return "no_repeat";
			}
			if (isRepeat_x())
			{
				return "repeat_x";
			}
			if (isRepeat_y())
			{
				return "repeat_y";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares variants rather than references, which for the shared singletons gives the same
		/// answer as identity; null yields false.
		/// </summary>
		public virtual bool eq(RepeatOpt obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is RepeatOpt) || !eq((RepeatOpt)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return (byte)result != 0;
		}

		public override int GetHashCode()
		{
			// XOR binds more loosely than + here, so the quadratic in variant is formed first and
			// then mixed with TYPE_HASH; for repeat, variant 2 gives 2*(2-79)+1601 = 1447, and the
			// result is 1447 ^ 733815304.
			return variant * (variant - 79) + 1601 ^ 733815304;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
