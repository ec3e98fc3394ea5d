/*
 * Represents one of three fixed directions (forward, backward or both) as an integer variant held
 * by a shared constant. The create methods hand out those constants and the is methods test the
 * variant. ToString, eq and GetHashCode all work from that one integer, so instances with the same
 * variant are equal.
 */
namespace genrap.ufn.intf.types
{
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExcludeDirection : schema.runtime.datatypes.ImmObject
	{
		private ExcludeDirection(int variant)
		{
			this.variant = variant;
		}

		/// <summary>Tworzy konstruktor wariantu ExcludeDirection:Forward</summary>
		public static ExcludeDirection createForward()
		{
			return CONST_FORWARD;
		}

		/// <summary>Tworzy konstruktor wariantu ExcludeDirection:Backward</summary>
		public static ExcludeDirection createBackward()
		{
			return CONST_BACKWARD;
		}

		/// <summary>Tworzy konstruktor wariantu ExcludeDirection:Both</summary>
		public static ExcludeDirection createBoth()
		{
			return CONST_BOTH;
		}

		/// <summary>
		/// Returns quietly for any of the three known variants and throws the error built by
		/// ocean.common.Err.errM for any other variant.
		/// </summary>
		public virtual void match()
		{
			if (isForward())
			{
			}
			else if (isBackward())
			{
			}
			else if (isBoth())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isForward()
		{
			return ((variant == 0)) ? true : false;
		}

		public virtual bool isBackward()
		{
			return ((variant == 1)) ? true : false;
		}

		public virtual bool isBoth()
		{
			return ((variant == 2)) ? true : false;
		}

		public override string ToString()
		{
			if (isForward())
			{
				return "forward";
			}
			if (isBackward())
			{
				return "backward";
			}
			if (isBoth())
			{
				return "both";
			}
			// Reached only if variant is outside 0 to 2.
			throw SchemaException.err();
		}

		public virtual bool eq(ExcludeDirection obj)
		{
			if ((obj == null))
			{
				return false;
			}
			return (variant == obj.variant) ? true : false;
		}

		public override bool Equals(object obj)
		{
			return (obj is ExcludeDirection) && eq((ExcludeDirection)obj);
		}

		public override int GetHashCode()
		{
			// Since ^ binds more loosely than +, the quadratic is computed first and then XORed
			// with TYPE_HASH. Before the XOR, forward gives 1601, backward gives 1*(1-79)+1601 =
			// 1523, and both gives 2*(2-79)+1601 = 1447.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		/// <exception cref="java.lang.CloneNotSupportedException"></exception>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 801669861;

		/// <summary>Forward</summary>
		private static readonly ExcludeDirection CONST_FORWARD = new ExcludeDirection(0);

		/// <summary>Backward</summary>
		private static readonly ExcludeDirection CONST_BACKWARD = new ExcludeDirection(1);

		/// <summary>Both</summary>
		private static readonly ExcludeDirection CONST_BOTH = new ExcludeDirection(2);

		/// <summary>Typ deskryptora wariantu</summary>
		private readonly int variant;
	}
}
