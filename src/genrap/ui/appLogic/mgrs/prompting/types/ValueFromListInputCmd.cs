/*
 * Wraps a command as a tagged union whose one variant, staticList, carries a
 * ValueFromStaticListInputCmd. The private constructor stores an integer tag together with a
 * payload that must be non-null, and createStaticList is its only caller. Callers test the tag
 * with isStaticList and read the payload with asStaticList. Equality requires the same tag and
 * Equals on the payloads, and the hash is cached after the first call.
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
	public class ValueFromListInputCmd : ImmObject
	{
		private const int TAG_staticList = 0;

		public static ValueFromListInputCmd createStaticList(ValueFromStaticListInputCmd value)
		{
			return new ValueFromListInputCmd(TAG_staticList, value);
		}

		public virtual bool isStaticList()
		{
			return this.variant == TAG_staticList;
		}

		/// <summary>
		/// Checks the tag before the cast, so a call on any other variant stops at the ensure check
		/// rather than at the cast.
		/// </summary>
		public virtual ValueFromStaticListInputCmd asStaticList()
		{
			SchemaException.ensure(isStaticList());
			return (ValueFromStaticListInputCmd)this.value;
		}

		/// <summary>
		/// Only checks that the tag is a known variant, and throws Err.errM(this) when none
		/// matches.
		/// </summary>
		public virtual void match()
		{
			bool success = false;
			if (isStaticList())
			{
				success = true;
			}
			if (!success)
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Unlike match, this also calls asStaticList, so the tag check and the cast both run for
		/// the staticList variant.
		/// </summary>
		public virtual void matchUnpack()
		{
			bool success = false;
			if (isStaticList())
			{
				asStaticList();
				success = true;
			}
			if (!success)
			{
				throw Err.errM(this);
			}
		}
        /// <summary>
        /// Renders the command as staticList(payload), and a tag outside the known set throws
        /// SchemaException.err().
        /// </summary>
        public override String ToString()
		{
			if (variant == TAG_staticList)
			{
				return new StringBuffer().append("staticList(").append(asStaticList()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(ValueFromListInputCmd obj)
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
			return (obj is ValueFromListInputCmd && eq((ValueFromListInputCmd)obj));
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the tag. For the staticList tag 0 this gives 0 * (0 - 79) +
				// 1601 = 1601, which is then XORed with the hash of the payload.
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
				// A computed zero is stored as TYPE_HASH, because zero means the hash has not been
				// computed yet.
				hash = value == 0 ? TYPE_HASH : value;
			}
			return hash;
		}
		
		private int hash = 0;
		
		private ValueFromListInputCmd(int variant, Object value)
		{
			SchemaException.ensure(value != null ? true : false);
			this.variant = variant;
			this.value = value;
		}
		
		private const int TYPE_HASH = unchecked((int)0x2461C09);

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
