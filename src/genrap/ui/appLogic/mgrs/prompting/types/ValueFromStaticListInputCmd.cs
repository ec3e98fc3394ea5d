/*
 * Wraps a command as a tagged union whose one variant, transferFocus, carries a
 * PromptSetFromStaticListCtrlId. The private constructor stores an integer tag together with a
 * payload that must be non-null, and createTransferFocus is its only caller. Callers test the tag
 * with isTransferFocus and read the payload with asTransferFocus. Equality requires the same tag
 * and Equals on the payloads, and the hash is cached after the first call.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using ocean.common;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueFromStaticListInputCmd : ImmObject
	{
		private const int TAG_transferFocus = 0;

		public static ValueFromStaticListInputCmd createTransferFocus(PromptSetFromStaticListCtrlId value)
		{
			return new ValueFromStaticListInputCmd(TAG_transferFocus, value);
		}

		public virtual bool isTransferFocus()
		{
			return this.variant == TAG_transferFocus;
		}

		/// <summary>
		/// The ensure check runs before the cast, so a call on any other variant stops there and
		/// the cast is never reached.
		/// </summary>
		public virtual PromptSetFromStaticListCtrlId asTransferFocus()
		{
			SchemaException.ensure(isTransferFocus());
			return (PromptSetFromStaticListCtrlId)this.value;
		}

		public virtual void match()
		{
			bool success = false;
			if (isTransferFocus())
			{
				success = true;
			}
			if (!success)
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Also calls asTransferFocus, so both its tag check and its cast run before success is
		/// set. When no tag matches, it throws Err.errM(this).
		/// </summary>
		public virtual void matchUnpack()
		{
			bool success = false;
			if (isTransferFocus())
			{
				asTransferFocus();
				success = true;
			}
			if (!success)
			{
				throw Err.errM(this);
			}
		}
        /// <summary>
        /// Renders the command as transferFocus(payload), and a tag outside the known set throws
        /// SchemaException.err().
        /// </summary>
        public override String ToString()
		{
			if (variant == TAG_transferFocus)
			{
				return new StringBuffer().append("transferFocus(").append(asTransferFocus()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(ValueFromStaticListInputCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((Object)this == (Object)obj)
			{
				return true;
			}
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}
		public override bool Equals(Object obj)
		{
			return (obj is ValueFromStaticListInputCmd && eq((ValueFromStaticListInputCmd)obj));
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the tag. For transferFocus, tag 0, the seed is 0 * (0 - 79)
				// + 1601 = 1601, which is then XORed with the hash of the payload.
				int value = (((variant * (variant - 79)) + 1601));
				if (this.value != null)
				{
					Object obj = this.value;
					value ^= ((obj is String) ? StringImpl.hashCode((String)obj) : ObjectImpl.hashCode(obj));
				}
				else
				{
					value ^= TYPE_HASH;
				}
				// A computed zero is stored as TYPE_HASH, so the zero test above keeps meaning
				// that no hash has been computed yet.
				hash = value == 0 ? TYPE_HASH : value;
			}
			return hash;
		}
		
		private int hash = 0;
		
		/// <summary>
		/// Refuses a null payload, so every instance built here carries a payload.
		/// </summary>
		private ValueFromStaticListInputCmd(int variant, Object value)
		{
			SchemaException.ensure(value != null ? true : false);
			this.variant = variant;
			this.value = value;
		}
		
		private const int TYPE_HASH = unchecked((int)0x4FAEB157);

		private readonly int variant;
		private readonly Object value;

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
