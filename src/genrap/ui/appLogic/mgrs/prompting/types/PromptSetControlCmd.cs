/*
 * A tagged union of three prompt control commands. Tag 0 holds a SingleValueControlCmd, tag 1 a
 * ListValueSettingsCmd and tag 2 a PromptSetBasicCompCmd, all kept in one object field. Each
 * factory sets the tag, isX tests it, and asX checks the tag before casting the payload. match and
 * matchUnpack walk the same three cases and throw for any other tag. Equality needs the same tag
 * and an equal payload, and the hash is cached lazily as in the other record types.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetControlCmd : ImmObject
	{
		private const int TYPE_HASH = -310914693;
		private int hash;
		private readonly int variant;
		private readonly object value;

		private PromptSetControlCmd(int variant, object value)
		{
			hash = 0;
			// Checking here covers all three factories, so every instance carries a non-null
			// payload.
			SchemaException.ensure((value != null));
			this.variant = variant;
			this.value = value;
		}

		public static PromptSetControlCmd createSingle(SingleValueControlCmd value)
		{
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetControlCmd(0, value));
		}

		public static PromptSetControlCmd createList(ListValueSettingsCmd value)
		{
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetControlCmd(1, value));
		}

		public static PromptSetControlCmd createBasic(PromptSetBasicCompCmd value)
		{
			return (new genrap.ui.appLogic.mgrs.prompting.types.PromptSetControlCmd(2, value));
		}

		public virtual bool isSingle()
		{
			return (variant == 0);
		}

		/// <summary>
		/// A wrong-variant call fails in SchemaException.ensure before the cast is tried.
		/// </summary>
		public virtual SingleValueControlCmd asSingle()
		{
			SchemaException.ensure(isSingle());
			return ((SingleValueControlCmd)value);
		}

		public virtual bool isList()
		{
			return (variant == 1);
		}

		public virtual ListValueSettingsCmd asList()
		{
			SchemaException.ensure(isList());
			return ((ListValueSettingsCmd)value);
		}

		public virtual bool isBasic()
		{
			return (variant == 2);
		}

		public virtual PromptSetBasicCompCmd asBasic()
		{
			SchemaException.ensure(isBasic());
			return ((PromptSetBasicCompCmd)value);
		}

		public virtual void match()
		{
			if (isSingle())
			{
			}
			else if (isList())
			{
			}
			else if (isBasic())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Calls the accessor for the current variant and discards the result; the only lasting
		/// effect is the error thrown for an unknown tag.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isSingle())
			{
				asSingle();
			}
			else if (isList())
			{
				asList();
			}
			else if (isBasic())
			{
				asBasic();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Wraps the payload's text in its variant name, e.g. "list(…)" for tag 1.
		/// </summary>
		public override string ToString()
		{
			if (isSingle())
			{
				return (new StringBuffer().append("single(").append(asSingle()).append(")")).ToString();
			}
			else if (isList())
			{
				return (new StringBuffer().append("list(").append(asList()).append(")")).ToString();
			}
			else if (isBasic())
			{
				return (new StringBuffer().append("basic(").append(asBasic()).append(")")).ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(PromptSetControlCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Same tag and payload Equals are both required, so the payload type's Equals decides
			// equality within a variant.
			if ((variant == obj.variant) && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
			{
				return (true);
			}
			return (false);
		}

		public override bool Equals(object obj)
		{
			if (!((obj is genrap.ui.appLogic.mgrs.prompting.types.PromptSetControlCmd) && eq((genrap.ui.appLogic.mgrs.prompting.types.PromptSetControlCmd)obj)))
				return (false);
			return (true);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The tag contributes 1601, 1523 or 1447 for tags 0, 1 and 2, which is then XORed
				// with the payload hash. A zero result is stored as TYPE_HASH so that zero keeps
				// meaning "not computed".
				int hashcode = (variant*(variant - 79)+1601);
				if (value != null)
				{
					object val = value;
					hashcode ^= (val is string) ? (StringImpl.hashCode((string)val)) : (ObjectImpl.hashCode(val));
				}
				else
				{
					hashcode ^= TYPE_HASH;
				}
				hash = (hashcode == 0) ? (TYPE_HASH) : (hashcode);
			}
			return (hash);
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
