/*
 * Defines a single-case value, showBackgroundStyleDialog, as one shared instance with variant 0.
 * The create method returns it, and the is test, match, ToString, eq and GetHashCode all check
 * that variant.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.config.ui.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BackgroundStyleAction : ImmObject
	{
		private const int TYPE_HASH = 2102130969;
		private static readonly BackgroundStyleAction CONST_SHOWBACKGROUNDSTYLEDIALOG = new BackgroundStyleAction(0);
		private readonly int variant;
		private BackgroundStyleAction(int variant)
		{
			this.variant = variant;
		}
		public static BackgroundStyleAction createShowBackgroundStyleDialog()
		{
			return CONST_SHOWBACKGROUNDSTYLEDIALOG;
		}
		/// <summary>
		/// With one case, this returns silently for the shared instance and throws what Err.errM
		/// returns for any other variant.
		/// </summary>
		public virtual void match()
		{
			if (isShowBackgroundStyleDialog())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public virtual bool isShowBackgroundStyleDialog()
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
			return result != 0;
		}
		public override string ToString()
		{
			if (isShowBackgroundStyleDialog())
			{
				return "showBackgroundStyleDialog";
			}
			else
			{
				// Only a variant other than 0 gets here.
				throw SchemaException.err();
			}
		}
		public virtual bool eq(genrap.config.ui.types.BackgroundStyleAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			else
			{
				// Instances with the same variant compare equal, which covers the shared instance
				// and its clones; null gives false.
				return (variant == obj.variant ? 1 : 0) != 0;
			}
		}
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is BackgroundStyleAction) || !eq((genrap.config.ui.types.BackgroundStyleAction)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		public override int GetHashCode()
		{
			// With variant 0 the product term is 0, so the hash is 1601 XOR TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
