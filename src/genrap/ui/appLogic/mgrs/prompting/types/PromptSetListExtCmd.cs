/*
 * Represents a list-prompt extension command as an immutable tagged union of two cases: an
 * expression-creator command (tag 0, ExprCreatorIdCmd) or a list-value control command (tag 1,
 * ListValueSettingsCmd). Instances come from the static factories, and mkExprCreator pairs an id
 * with a command before wrapping them. Callers test the case with isExprCreator or isControl, then
 * unwrap with the matching as method, whose check rejects the other case. Equality compares tag
 * and payload, and the hash is cached after its first use.
 */
using System;

using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;


namespace genrap.ui.appLogic.mgrs.prompting.types
{
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetListExtCmd : ImmObject
	{
		private const int TYPE_HASH = -980388747;

		private int hash;

		private readonly int variant;

		private readonly object value;

		private PromptSetListExtCmd(int variant, object value)
		{
			hash = 0;
			// Every instance must carry a payload, and a null value fails here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PromptSetListExtCmd createExprCreator(ExprCreatorIdCmd value)
		{
			return new PromptSetListExtCmd(0, value);
		}

		public static PromptSetListExtCmd createControl(ListValueSettingsCmd value)
		{
			return new PromptSetListExtCmd(1, value);
		}

		/// <summary>
		/// Saves callers from building the id/command pair themselves, and the result is always the
		/// exprCreator case.
		/// </summary>
		public static PromptSetListExtCmd mkExprCreator(ExprCreatorId id, ExprCreatorCmd cmd)
		{
			return createExprCreator(ExprCreatorIdCmd.create(id, cmd));
		}

		public virtual bool isExprCreator()
		{
			return variant == 0;
		}

		public virtual ExprCreatorIdCmd asExprCreator()
		{
			SchemaException.ensure(isExprCreator());
			return (ExprCreatorIdCmd)value;
		}

		public virtual bool isControl()
		{
			return variant == 1;
		}

		public virtual ListValueSettingsCmd asControl()
		{
			SchemaException.ensure(isControl());
			return (ListValueSettingsCmd)value;
		}

		public virtual void match()
		{
			if (isExprCreator())
			{
				return;
			}
			if (isControl())
			{
				return;
			}
			throw Err.errM((object)this);
		}

		/// <summary>
		/// Dispatches on the tag and reads the payload through the checked accessor. An unknown tag
		/// raises Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isExprCreator())
			{
				asExprCreator();
				return;
			}
			if (isControl())
			{
				asControl();
				return;
			}
			throw Err.errM((object)this);
		}

		public override string ToString()
		{
			if (isExprCreator())
			{
				// Renders as the case name wrapped around the payload's own text, for example
				// exprCreator(...) or control(...).
				return new StringBuffer().append("exprCreator(").append((object)asExprCreator()).append(")").ToString();
			}
			if (isControl())
			{
				return new StringBuffer().append("control(").append((object)asControl()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(PromptSetListExtCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Values with different tags are never equal, even if their payloads compare equal.
			if (variant == obj.variant)
			{
				if (value == null)
				{
					return obj.value == null;
				}
				return obj.value != null && value.Equals(obj.value);
			}
            return false;
		}

		public override bool Equals(object obj)
		{
            PromptSetListExtCmd ext = obj as PromptSetListExtCmd;
            if (ext != null)
            {
                return eq(ext);
            }
			return false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed is 1601 for tag 0 and 1523 for tag 1 (1*(1-79)+1601), and it is then
				// XORed with the payload hash. String payloads use StringImpl.hashCode and all
				// other payloads use ObjectImpl.hashCode.
				int num = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object o = value;
					num ^= ((o is string) ? StringImpl.hashCode((string)o) : ObjectImpl.hashCode(o));
				}
				else
				{
					num ^= TYPE_HASH;
				}
				// A computed zero would look like the uncached state, so TYPE_HASH replaces it.
				hash = ((num != 0) ? num : TYPE_HASH);
			}
			return hash;
		}

		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
