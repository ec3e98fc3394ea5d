/*
 * Represents a prompt-set list error as an immutable tagged union that holds one of two cases: an
 * InvalidFromList under tag 0 or an InvalidNewDefault under tag 1. Callers build it through the
 * two static factories. They test the case with the is methods and read the payload with the
 * matching as method, which fails on the wrong case. Equality and hashing both combine the tag
 * with the payload, and the hash is computed once and then cached.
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
	public class PromptSetListError : ImmObject
	{
		private const int TYPE_HASH = 1769310572;

		private int hash;

		/// <summary>
		/// Tag that selects the case: 0 for invalidDefault and 1 for invalidNewDefault. The as
		/// methods cast value according to it.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private PromptSetListError(int variant, object value)
		{
			hash = 0;
			// The payload is required, so every instance carries a non-null value.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static PromptSetListError createInvalidDefault(InvalidFromList value)
		{
			return new PromptSetListError(0, value);
		}

		public static PromptSetListError createInvalidNewDefault(InvalidNewDefault value)
		{
			return new PromptSetListError(1, value);
		}

		public virtual bool isInvalidDefault()
		{
			return variant == 0;
		}

		public virtual InvalidFromList asInvalidDefault()
		{
			SchemaException.ensure(isInvalidDefault());
			return (InvalidFromList)value;
		}

		public virtual bool isInvalidNewDefault()
		{
			return variant == 1;
		}

		public virtual InvalidNewDefault asInvalidNewDefault()
		{
			SchemaException.ensure(isInvalidNewDefault());
			return (InvalidNewDefault)value;
		}

		/// <summary>
		/// Returns for either known tag and raises Err.errM for any other tag. It checks the case
		/// without reading the payload.
		/// </summary>
		public virtual void match()
		{
			if (isInvalidDefault())
			{
				return;
			}
			if (isInvalidNewDefault())
			{
                return;
            }
			throw Err.errM((object)this);
		}

		/// <summary>
		/// Works like match, but also reads the payload through the checked as accessor for the
		/// case it finds.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isInvalidDefault())
			{
				asInvalidDefault();
				return;
			}
			if (isInvalidNewDefault())
			{
				asInvalidNewDefault();
				return;
			}
			throw Err.errM((object)this);
		}

		public override string ToString()
		{
			if (isInvalidDefault())
			{
				return new StringBuffer().append("invalidDefault(").append((object)asInvalidDefault()).append(")").ToString();
			}
			if (isInvalidNewDefault())
			{
				return new StringBuffer().append("invalidNewDefault(").append((object)asInvalidNewDefault()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(PromptSetListError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Two errors are equal only when both the tag and the payload match, so equal payloads
			// under different tags stay unequal.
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
			PromptSetListError prompt = obj as PromptSetListError;

            if (prompt != null)
            {
                return eq(prompt);
            }            
			return false;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag-dependent seed: tag 0 gives 0*(0-79)+1601 = 1601 and tag 1 gives
				// 1*(1-79)+1601 = 1523, so the same payload hashes differently in each case.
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
				// Zero marks the hash as not yet computed, so a computed zero is replaced by
				// TYPE_HASH to keep the cache working.
				hash = ((num != 0) ? num : TYPE_HASH);
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
