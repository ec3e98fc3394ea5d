/*
 * Models the commands the paste dialog sends out: close the dialog, or deliver a result carrying a
 * ClipDataFormat. Instances are immutable, and the payload-free close command is a single shared
 * instance. The result variant is built fresh on each call and rejects a null payload. Equality
 * compares tag and payload, and the hash is computed lazily and cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.ui.appLogic.intf.types;

namespace genrap.ui.appLogic.mgrs.types
{
	public class PasteExtCmd : ImmObject
	{
		private const int TYPE_HASH = 527857580;
		private int hash;
		/// <summary>
		/// The shared instance of this payload-free variant.
		/// </summary>
		private static readonly PasteExtCmd CONST_CLOSEDIALOGEXTCMD = new PasteExtCmd(0);

		/// <summary>
		/// Tag: 0 closeDialog, 1 createResult; only createResult sets value.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		private PasteExtCmd(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		private PasteExtCmd(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static PasteExtCmd createCloseDialogExtCmd()
		{
			return CONST_CLOSEDIALOGEXTCMD;
		}
		/// <summary>
		/// Fails through the constructor's ensure when given a null format.
		/// </summary>
		public static PasteExtCmd createCreateResultExtCmd(ClipDataFormat value)
		{
			return new PasteExtCmd(1, value);
		}

		public virtual bool isCloseDialogExtCmd()
		{
			return variant == 0;
		}
		public virtual bool isCreateResultExtCmd()
		{
			return variant == 1;
		}
		public virtual ClipDataFormat asCreateResultExtCmd()
		{
			SchemaException.ensure(isCreateResultExtCmd());
			return (ClipDataFormat)value;
		}
		public virtual void match()
		{
			if (!isCloseDialogExtCmd() && !isCreateResultExtCmd())
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Extracts the payload for createResult, which re-checks the tag through
		/// asCreateResultExtCmd; any tag other than 0 or 1 throws.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isCloseDialogExtCmd())
			{
			}
			else
			{
				if (isCreateResultExtCmd())
				{
					asCreateResultExtCmd();
					return;
				}
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString()
		{
			if (isCloseDialogExtCmd())
			{
				return "closeDialogExtCmd";
			}
			if (isCreateResultExtCmd())
			{
				return "createResultExtCmd(" + asCreateResultExtCmd() + ")";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(PasteExtCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
		}
		public override bool Equals(object obj)
		{
			return obj is PasteExtCmd && eq((PasteExtCmd)obj);
		}
		public override int GetHashCode()
		{
			// Seed is variant * (variant - 79) + 1601, so 1601 for closeDialog and 1523 for
			// createResult. That seed is XORed with the payload's hash, or with the type constant
			// when there is no payload. A zero result is replaced by the constant so zero can keep
			// marking an uncomputed hash.
			if (hash == 0)
			{
				int a = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int b = a;
					object c = value;
					a = b ^ ((!(c is string)) ? c.GetHashCode() : ((string)c).GetHashCode());
				}
				else
				{
					a ^= 527857580;
				}
				hash = ((a != 0) ? a : 527857580);
			}
			return hash;
		}
	}
}
