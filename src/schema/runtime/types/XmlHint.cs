/*
 * Models a tagged union of seven XML hints as an int tag plus an optional payload. The conversion
 * and rename hints carry a String and defaultValue carries a SchemaValue; the other four have no
 * payload and exist only as shared singletons. Each isX method tests the tag, and each asX method
 * checks that tag before casting the payload. match, matchUnpack and ToString all walk the same
 * tag chain and throw on an unknown tag. Equality compares the tag and the payload, and the hash
 * mixes the tag with the payload's hash, so the two agree.
 */
using System;
using System.Runtime.CompilerServices;

using ocean.common;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace schema.runtime.types
{
	/// <remarks>
	/// Schema union: xmlHint
	/// </remarks>
	public class XmlHint : ImmObject
	{
		private static readonly int TYPE_HASH = -281487586;
		private int hash = 0;

		/// <summary>
		/// Consts are compile-time values, so these singletons can use tags declared further down.
		/// </summary>
		private static readonly XmlHint CONST_NOINLINE = new XmlHint(XNOINLINE);
		private static readonly XmlHint CONST_INLINE = new XmlHint(XINLINE);
		private static readonly XmlHint CONST_NOATTR = new XmlHint(XNOATTR);
		private static readonly XmlHint CONST_DEFAULTTYPEVALUE = new XmlHint(XDEFAULTTYPEVALUE);

		/// <summary>
		/// Variant tags, also used by the singleton constructors above.
		/// </summary>
		private const int XCONVERSION = 0;
		private const int XRENAME = 1;
		private const int XNOINLINE = 2;
		private const int XINLINE = 3;
		private const int XNOATTR = 4;
		private const int XDEFAULTVALUE = 5;
		private const int XDEFAULTTYPEVALUE = 6;

		private readonly int variant;
		private readonly Object value;

		/// <summary>
		/// Only used for the four payload-free singletons, so every such hint is one of them.
		/// </summary>
		private XmlHint(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload variants must carry a value, so asConversion, asRename and asDefaultValue never
		/// return null.
		/// </summary>
		private XmlHint(int variant, Object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static XmlHint createConversion(String value)
		{
			return new XmlHint(XCONVERSION, value);
		}

		public static XmlHint createRename(String value)
		{
			return new XmlHint(XRENAME, value);
		}

		public static XmlHint createNoInline()
		{
			return CONST_NOINLINE;
		}

		public static XmlHint createInline()
		{
			return CONST_INLINE;
		}

		public static XmlHint createNoAttr()
		{
			return CONST_NOATTR;
		}

		public static XmlHint createDefaultValue(SchemaValue value)
		{
			return new XmlHint(XDEFAULTVALUE, value);
		}

		public static XmlHint createDefaultTypeValue()
		{
			return CONST_DEFAULTTYPEVALUE;
		}

		public virtual bool isConversion()
		{
			return variant == XCONVERSION;
		}

		public virtual String asConversion()
		{
			SchemaException.ensure(isConversion());
			return ((String) value);
		}

		public virtual bool isRename()
		{
			return variant == XRENAME;
		}

		public virtual String asRename()
		{
			SchemaException.ensure(isRename());
			return ((String) value);
		}

		public virtual bool isNoInline()
		{
			return variant == XNOINLINE;
		}

		public virtual bool isInline()
		{
			return variant == XINLINE;
		}

		public virtual bool isNoAttr()
		{
			return variant == XNOATTR;
		}

		public virtual bool isDefaultValue()
		{
			return variant == XDEFAULTVALUE;
		}

		public virtual SchemaValue asDefaultValue()
		{
			SchemaException.ensure(isDefaultValue());
			return ((SchemaValue) value);
		}

		public virtual bool isDefaultTypeValue()
		{
			return variant == XDEFAULTTYPEVALUE;
		}

		/// <summary>
		/// Only validates that the tag is one of the seven known ones; anything else is reported
		/// through Err.errM with this hint.
		/// </summary>
		public virtual void match()
		{
			if (isConversion())
				;
			else
				if (isRename())
					;
				else
					if (isNoInline())
						;
					else
						if (isInline())
							;
						else
							if (isNoAttr())
								;
							else
								if (isDefaultValue())
									;
								else
									if (isDefaultTypeValue())
										;
									else
										throw Err.errM(this);
		}

		/// <summary>
		/// Like match, but also calls the accessor on payload variants, which rechecks the tag and
		/// performs the cast.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isConversion())
				asConversion();
			else
				if (isRename())
					asRename();
				else
					if (isNoInline())
						;
					else
						if (isInline())
							;
						else
							if (isNoAttr())
								;
							else
								if (isDefaultValue())
									asDefaultValue();
								else
									if (isDefaultTypeValue())
										;
									else
										throw Err.errM(this);
		}

		public override String ToString()
		{
			String result;
			// e.g. a rename hint with payload "x" prints as rename(x).
			if (isConversion())
				result = "conversion(" + asConversion() + ")";
			else
				if (isRename())
					result = "rename(" + asRename() + ")";
				else
					if (isNoInline())
						result = "noInline";
					else
						if (isInline())
							result = "inline";
						else
							if (isNoAttr())
								result = "noAttr";
							else
								if (isDefaultValue())
									result = "defaultValue(" + asDefaultValue() + ")";
								else
									if (isDefaultTypeValue())
										result = "defaultTypeValue";
									else
										throw SchemaException.err();
			return result;
		}

		public virtual bool eq(XmlHint obj)
		{
			// Equal when the tags match and the payloads are both null or Equals each other.
			return obj != null && (this == obj || (variant == obj.variant && ((value == null) ? (obj.value == null) : (value.Equals(obj.value)))));
		}

		public override bool Equals(Object obj)
		{
			return obj is XmlHint
				&& eq((XmlHint) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag-dependent seed, e.g. tag 0 gives 1601, tag 1 gives 1*(-78)+1601 = 1523, tag
				// 2 gives 1447.
				int hashTemp = variant * (variant - 79) + 1601;
				if (value != null)
				{
					Object v = value;
					// String payloads use javaStringHash, so equal strings always hash alike;
					// other payloads use their own GetHashCode.
					hashTemp = hashTemp ^ (v is String ? javaStringHash((string)v) : v.GetHashCode());
				}
				else
					hashTemp = hashTemp ^ TYPE_HASH;
				// Avoids caching 0, which GetHashCode treats as not yet computed.
				hash = hashTemp != 0 ? hashTemp : TYPE_HASH;
			}
			return hash;
		}

		private static int javaStringHash(String s)
		{
			int h = 0;
			for(int i = 0; i < s.Length; i++)
				h = 31 * h + s[i];
			return h;
		}
	}
}
