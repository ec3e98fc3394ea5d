/*
 * Two-valued enumeration of parameters and columns, held as shared instances. The constructor is
 * private and is used only for the two constants, so variants 0 and 1 are the only ones created
 * here. Every test, string form, equality check and hash is decided by that integer variant.
 * match, isParameters and isColumns let callers branch on the case.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MetadataType : schema.runtime.datatypes.ImmObject
	{
		//--------------------------------------------------------
		// Constants
		//--------------------------------------------------------

		private const int TYPE_HASH = 1484890921;

		/// <summary>
		/// The create methods hand out these shared instances instead of allocating new ones.
		/// </summary>
		private static readonly MetadataType CONST_parameters = new MetadataType(0);
		private static readonly MetadataType CONST_columns = new MetadataType(1);

		//--------------------------------------------------------
		// Variables
		//--------------------------------------------------------

		private readonly int variant;

		//--------------------------------------------------------
		// Constructors
		//--------------------------------------------------------

		private MetadataType(int variant)
		{
			this.variant = variant;
		}

		public static MetadataType createParameters()
		{
			return CONST_parameters;
		}

		public static MetadataType createColumns()
		{
			return CONST_columns;
		}

		//--------------------------------------------------------
		// Pattern matching methods
		//--------------------------------------------------------

		public virtual void match()
		{
			if (isParameters())
			{
			}
			else if (isColumns())
			{
			}
			else
			{
				// Any variant besides the two known ones is reported through Err.errM.
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isParameters()
		{
			return (variant == 0);
		}

		public virtual bool isColumns()
		{
			return (variant == 1);
		}

		//--------------------------------------------------------
		// Object methods
		//--------------------------------------------------------

		public override string ToString()
		{
			if (isParameters())
			{
				return "parameters";
			}
			else if (isColumns())
			{
				return "columns";
			}
			else
			{
				// As in match, anything that is neither of the two variants raises an error.
				throw schema.runtime.err.SchemaException.err();
			}
		}

		public virtual bool eq(MetadataType obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// Comparing the variant numbers rather than references makes cloned copies compare
				// equal as well.
				return (variant == obj.variant);
			}
		}

		public override bool Equals(object obj)
		{
			return ((obj is MetadataType)?((bool)eq((MetadataType)obj)):(bool)false);
		}

		public override int GetHashCode()
		{
			// For variant 0 this is 1601 ^ TYPE_HASH. For variant 1 it is (1*-78)+1601 = 1523 ^
			// TYPE_HASH, so the two cases hash differently.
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
