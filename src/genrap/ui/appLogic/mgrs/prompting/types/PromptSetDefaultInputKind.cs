/*
 * Three-valued enumeration kept as shared singletons: 0 is "none", 1 is "input" and 2 is
 * "expressionEditor". Instances come only from the factories, and equality compares the variant
 * number.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetDefaultInputKind : ImmObject
	{
		private const int TYPE_HASH = -625754725;
		/// <summary>
		/// The variant numbers 0, 1 and 2 here are the values that isNone, isInput and
		/// isExpressionEditor test.
		/// </summary>
		private static readonly PromptSetDefaultInputKind CONST_NONE = new PromptSetDefaultInputKind(0);
		private static readonly PromptSetDefaultInputKind CONST_INPUT = new PromptSetDefaultInputKind(1);
		private static readonly PromptSetDefaultInputKind CONST_EXPRESSIONEDITOR = new PromptSetDefaultInputKind(2);
		private readonly int variant;

		private PromptSetDefaultInputKind(int variant)
		{
			this.variant = variant;
		}

		public static PromptSetDefaultInputKind createNone()
		{
			return (CONST_NONE);
		}

		public static PromptSetDefaultInputKind createInput()
		{
			return (CONST_INPUT);
		}

		public static PromptSetDefaultInputKind createExpressionEditor()
		{
			return (CONST_EXPRESSIONEDITOR);
		}

		/// <summary>
		/// The branches are empty, so the method only checks that the variant is one of the three
		/// and throws otherwise.
		/// </summary>
		public virtual void match()
		{
			if (isNone())
			{
			}
			else if (isInput())
			{
			}
			else if (isExpressionEditor())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isNone()
		{
			return (variant == 0);
		}

		public virtual bool isInput()
		{
			return (variant == 1);
		}

		public virtual bool isExpressionEditor()
		{
			return (variant == 2);
		}

		/// <summary>
		/// These strings are the text form of each variant; an unknown variant throws instead of
		/// returning text.
		/// </summary>
		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isInput())
			{
				return "input";
			}
			else if (isExpressionEditor())
			{
				return "expressionEditor";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		/// <summary>
		/// Only the variant is compared, so a null argument is the sole case that needs a guard.
		/// </summary>
		public virtual bool eq(PromptSetDefaultInputKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		public override bool Equals(object obj)
		{
			if (!((obj is genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind) && eq((genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind)obj)))
				return (false);
			return (true);
		}

		public override int GetHashCode()
		{
			// Variants 0, 1 and 2 give 1601, 1523 and 1447 before the XOR with TYPE_HASH. Because
			// the XOR uses the same constant for all three, the three hashes stay distinct.
			return (((variant*(variant - 79)+1601) ^ TYPE_HASH));
		}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
