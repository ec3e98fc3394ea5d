
/*
 * Represents a three-way setting (ask, auto or never) as immutable values, with one shared
 * instance per variant handed out by the create methods. The is-methods, ToString and match all
 * test the integer variant. Equality and hashing compare only that variant, so any two objects
 * with the same variant count as equal.
 */
namespace genrap.config
{
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class AddUFNames : ImmObject
	{
		private const int TYPE_HASH = -1850446954;

		/// <summary>
		/// Variant codes are 0 for ask, 1 for auto and 2 for never, and the is-methods and ToString
		/// depend on this numbering.
		/// </summary>
		private static readonly AddUFNames CONST_ASK = new AddUFNames(0);

		private static readonly AddUFNames CONST_AUTO = new AddUFNames(1);

		private static readonly AddUFNames CONST_NEVER = new AddUFNames(2);

		private readonly int variant;

		private AddUFNames(int variant)
		{
			this.variant = variant;
		}

		public static AddUFNames createAsk()
		{
			return CONST_ASK;
		}

		public static AddUFNames createAuto()
		{
			return CONST_AUTO;
		}

		public static AddUFNames createNever()
		{
			return CONST_NEVER;
		}

		/// <summary>
		/// Returns normally for the three known variants and throws through Err.errM for any other
		/// variant value.
		/// </summary>
		public virtual void match()
		{
			if (isAsk())
			{
			}
			else
			{
				if (isAuto())
				{
					return;
				}
				if (isNever())
				{
					return;
				}
				throw Err.errM(this);
			}
		}

		public virtual bool isAsk()
		{
			return (variant == 0) ? true : false;
		}

		public virtual bool isAuto()
		{
			return (variant == 1) ? true : false;
		}

		public virtual bool isNever()
		{
			return (variant == 2) ? true : false;
		}

		public override string ToString()
		{
			if (isAsk())
			{
				return "ask";
			}
			if (isAuto())
			{
				return "auto";
			}
			if (isNever())
			{
				return "never";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(AddUFNames obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant) ? true : false;
		}

		public override bool Equals(object obj)
		{
			return (obj is AddUFNames && eq((AddUFNames) obj)) ? true : false;
		}

		/// <summary>
		/// Multiplication binds before addition and XOR, so variant 0 gives 1601, 1 gives 1523
		/// (1*(1-79)+1601) and 2 gives 1447, each then XORed with the type constant.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ -1850446954;
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
