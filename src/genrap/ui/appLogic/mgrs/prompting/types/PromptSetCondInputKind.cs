/*
 * Two-valued enumeration kept as shared singletons: variant 0 is "static" and variant 1 is
 * "expresionEditor". Instances come only from the two factory methods, and equality compares the
 * variant number.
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
	public class PromptSetCondInputKind : ImmObject
	{
		private const int TYPE_HASH = 674794974;
		private static readonly PromptSetCondInputKind CONST_STATIC = new PromptSetCondInputKind(0);
		private static readonly PromptSetCondInputKind CONST_EXPRESIONEDITOR = new PromptSetCondInputKind(1);
		private readonly int variant;

		private PromptSetCondInputKind(int variant)
		{
			this.variant = variant;
		}

		public static PromptSetCondInputKind createStatic()
		{
			return (CONST_STATIC);
		}

		public static PromptSetCondInputKind createExpresionEditor()
		{
			return (CONST_EXPRESIONEDITOR);
		}

		/// <summary>
		/// The branches are empty, so the only effect is the error thrown for a variant other than
		/// 0 or 1.
		/// </summary>
		public virtual void match()
		{
			if (isStatic())
			{
			}
			else if (isExpresionEditor())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isStatic()
		{
			return (variant == 0);
		}

		public virtual bool isExpresionEditor()
		{
			return (variant == 1);
		}

		/// <summary>
		/// These spellings, including "expresionEditor", are the text form of each variant.
		/// </summary>
		public override string ToString()
		{
			if (isStatic())
			{
				return "static";
			}
			else if (isExpresionEditor())
			{
				return "expresionEditor";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(PromptSetCondInputKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}

		public override bool Equals(object obj)
		{
			if (!((obj is genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondInputKind) && eq((genrap.ui.appLogic.mgrs.prompting.types.PromptSetCondInputKind)obj)))
				return (false);
			return (true);
		}

		public override int GetHashCode()
		{
			// Variant 0 gives 1601 XOR TYPE_HASH. Variant 1 gives 1*(1-79)+1601 = 1523 XOR
			// TYPE_HASH. The two hashes therefore differ.
			return (((variant * (variant - 79)+1601) ^ TYPE_HASH));
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
