/*
 * Command sent out of the wizard setup dialog, with one of two cases chosen by variant. Variant 0
 * carries a WizardsSetupOption result, and variant 1 asks to close the dialog and has no payload.
 * The close case is one shared instance, but each result-option command is a new object, so
 * comparisons must use eq or Equals, which check both the variant and the payload. The hash mixes
 * the same two values and is cached after first use.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using java.lang;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;

	public class WizardsSetupExtCmd : ImmObject
	{
		private const int TYPE_HASH = -1795490098;

		private int hash;
		/// <summary>
		/// Variant 1 has no payload, so one instance serves every close request.
		/// </summary>
		private static readonly WizardsSetupExtCmd CONST_CLOSEDIALOGEXTCMD = new WizardsSetupExtCmd(1);

		private readonly int variant;
		private readonly object value;

		private WizardsSetupExtCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload constructor, which rejects null so that variant 0 always carries an option.
		/// </summary>
		private WizardsSetupExtCmd(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static WizardsSetupExtCmd createSetResultOption(WizardsSetupOption value)
		{
			return new WizardsSetupExtCmd(0, value);
		}

		public static WizardsSetupExtCmd createCloseDialogExtCmd()
		{
			return CONST_CLOSEDIALOGEXTCMD;
		}

		public virtual bool isSetResultOption()
		{
			return (variant == 0);
		}

		/// <summary>
		/// On the close case this fails the ensure instead of returning null.
		/// </summary>
		public virtual WizardsSetupOption asSetResultOption()
		{
			SchemaException.ensure(isSetResultOption());
			return (WizardsSetupOption)value;
		}

		public virtual bool isCloseDialogExtCmd()
		{
			return (variant == 1);
		}

		public virtual void match()
		{
			if (isSetResultOption())
			{
			}
			else
			{
				if (isCloseDialogExtCmd())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Like match, but for variant 0 it also runs asSetResultOption, which casts the payload;
		/// unknown variants throw through Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isSetResultOption())
			{
				asSetResultOption();
			}
			else
			{
				if (isCloseDialogExtCmd())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public override string ToString()
		{
			if (isSetResultOption())
			{
				return new StringBuffer().append("setResultOption(").append((object)asSetResultOption()).append(")").ToString();
			}
			if (isCloseDialogExtCmd())
			{
				return "closeDialogExtCmd";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(WizardsSetupExtCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			return ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value))));
		}

		public override bool Equals(object obj)
		{
			return obj is WizardsSetupExtCmd && eq((WizardsSetupExtCmd)obj);
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				{
					// Variant mix: 0 gives 1601 and 1 gives 1523. The option's hash is XORed in
					// for variant 0 and TYPE_HASH for variant 1, and a zero total is replaced by
					// TYPE_HASH so that 0 stays the not-computed marker.
					int hash = variant * (variant - 79) + 1601;
					if (value != null)
					{
						object o = value;
						hash ^= ((!(o is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((string)o));
					}
					else
					{
						hash ^= TYPE_HASH;
					}
					this.hash = ((hash != 0) ? hash : TYPE_HASH);
				}
			}
			return this.hash;
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
