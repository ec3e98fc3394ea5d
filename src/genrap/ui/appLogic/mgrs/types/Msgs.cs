/*
 * Three-valued enumeration of message kinds: info and two error kinds. The private constructor is
 * called only for the three shared constants, numbered 0 to 2. Every test, name, equality check
 * and hash depends only on that variant number. match and the three is-methods let callers branch
 * on the kind.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Msgs : schema.runtime.datatypes.ImmObject
	{
		//--------------------------------------------------------
		// Constants
		//--------------------------------------------------------

		private const int TYPE_HASH = 2407730;

		/// <summary>
		/// The three create methods return these shared instances instead of allocating new ones.
		/// </summary>
		private static readonly Msgs CONST_info = new Msgs(0);
		private static readonly Msgs CONST_errGapValue = new Msgs(1);
		private static readonly Msgs CONST_errExpr = new Msgs(2);

		//--------------------------------------------------------
		// Variables
		//--------------------------------------------------------

		private readonly int variant;

		//--------------------------------------------------------
		// Constructors
		//--------------------------------------------------------

		private Msgs(int variant)
		{
			this.variant = variant;
		}

		public static Msgs createInfo()
		{
			return CONST_info;
		}

		public static Msgs createErrGapValue()
		{
			return CONST_errGapValue;
		}

		public static Msgs createErrExpr()
		{
			return CONST_errExpr;
		}

		//--------------------------------------------------------
		// Pattern matching methods
		//--------------------------------------------------------

		public virtual void match()
		{
			if (isInfo())
			{
			}
			else if (isErrGapValue())
			{
			}
			else if (isErrExpr())
			{
			}
			else
			{
				// A variant outside 0 to 2 is reported through Err.errM.
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isInfo()
		{
			return (variant == 0);
		}

		public virtual bool isErrGapValue()
		{
			return (variant == 1);
		}

		public virtual bool isErrExpr()
		{
			return (variant == 2);
		}

		//--------------------------------------------------------
		// Object methods
		//--------------------------------------------------------

		public override string ToString()
		{
			if (isInfo())
			{
				return "info";
			}
			else if (isErrGapValue())
			{
				// Names match the create and is-method names, so "errGapValue" is variant 1.
				return "errGapValue";
			}
			else if (isErrExpr())
			{
				return "errExpr";
			}
			else
			{
				// Any variant that is not one of the three known kinds raises an error.
				throw schema.runtime.err.SchemaException.err();
			}
		}

		public virtual bool eq(Msgs obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// Equality depends only on the variant number, so cloned copies still compare
				// equal.
				return (variant == obj.variant);
			}
		}

		public override bool Equals(object obj)
		{
			return ((obj is Msgs)?((bool)eq((Msgs)obj)):(bool)false);
		}

		public override int GetHashCode()
		{
			// The three kinds give 1601, (1*-78)+1601 = 1523 and (2*-77)+1601 = 1447 before the
			// XOR with TYPE_HASH, so each has a different hash.
			return ((variant*(variant-79))+1601)^TYPE_HASH;
		}

		//------------------------------------------------------
		// Clone
		//------------------------------------------------------

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
