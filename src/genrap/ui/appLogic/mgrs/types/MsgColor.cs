/*
 * Two-valued enumeration of message colours, black and red, held as shared instances. The private
 * constructor is called only for the two constants, and every test, name, equality check and hash
 * depends only on the integer variant. match, isBlack and isRed let callers branch on the colour.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MsgColor : schema.runtime.datatypes.ImmObject
	{
		//--------------------------------------------------------
		// Constants
		//--------------------------------------------------------

		private const int TYPE_HASH = -1244756862;

		/// <summary>
		/// createBlack and createRed return these shared objects, so every caller gets the same
		/// instance per colour.
		/// </summary>
		private static readonly MsgColor CONST_black = new MsgColor(0);
		private static readonly MsgColor CONST_red = new MsgColor(1);

		//--------------------------------------------------------
		// Variables
		//--------------------------------------------------------

		private readonly int variant;

		//--------------------------------------------------------
		// Constructors
		//--------------------------------------------------------

		private MsgColor(int variant)
		{
			this.variant = variant;
		}

		public static MsgColor createBlack()
		{
			return CONST_black;
		}

		public static MsgColor createRed()
		{
			return CONST_red;
		}

		//--------------------------------------------------------
		// Pattern matching methods
		//--------------------------------------------------------

		public virtual void match()
		{
			if (isBlack())
			{
			}
			else if (isRed())
			{
			}
			else
			{
				// Anything other than variant 0 or 1 is reported through Err.errM.
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isBlack()
		{
			return (variant == 0);
		}

		public virtual bool isRed()
		{
			return (variant == 1);
		}

		//--------------------------------------------------------
		// Object methods
		//--------------------------------------------------------

		public override string ToString()
		{
			if (isBlack())
			{
				return "black";
			}
			else if (isRed())
			{
				return "red";
			}
			else
			{
				// Any variant that is neither black nor red raises an error.
				throw schema.runtime.err.SchemaException.err();
			}
		}

		public virtual bool eq(MsgColor obj)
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
			return ((obj is MsgColor)?((bool)eq((MsgColor)obj)):(bool)false);
		}

		public override int GetHashCode()
		{
			// Black (0) gives 1601 ^ TYPE_HASH, and red (1) gives (1*-78)+1601 = 1523 ^ TYPE_HASH.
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
