/*
 * Tagged union for a position inside a paragraph. Variant 0 is the paragraph end with no payload,
 * 1 is a text element carrying an RSSelTextPtr, and 2 is another element carrying a boxed int. The
 * paragraph-end case is one shared static instance, and the factories for the other two pass a
 * non-null payload. asTextElem and asOtherElem check the variant through SchemaException.ensure.
 * Equality, ToString and hashing branch on the variant the same way RSSelElemPtr does.
 */
namespace genrap.reportschema.document
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using System;
	using ocean.common;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSelParPtr : schema.runtime.datatypes.ImmObject
	{
		private  int       hash          = 0;
		private  const int TYPE_HASH     = -767015354;

		/// <summary>
		/// Shared instance that createParEnd always returns, so paragraph ends are also
		/// reference-equal.
		/// </summary>
		private static readonly RSSelParPtr CONST_PAREND = new RSSelParPtr(0);

		private readonly int variant;

		private readonly Object value;

		private RSSelParPtr(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		private RSSelParPtr(int variant, Object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RSSelParPtr createParEnd()
		{
			return CONST_PAREND;
		}

		public static RSSelParPtr createTextElem(RSSelTextPtr value)
		{
			return new RSSelParPtr(1, value);
		}

		public static RSSelParPtr createOtherElem(int value)
		{
			return new RSSelParPtr(2, new java.lang.Integer(value));
		}

		/// <summary>
		/// Builds the RSSelTextPtr first and then wraps it; mkTextElem(2, 5) prints as
		/// "textElem({parElemPos=2, charPos=5})".
		/// </summary>
		public static RSSelParPtr mkTextElem(int parElemPos, int charPos)
		{
			return createTextElem(RSSelTextPtr.create(parElemPos, charPos));
		}

		public virtual bool isParEnd()
		{
			return 0 == this.variant;
		}

		public virtual bool isTextElem()
		{
			return 1 == this.variant;
		}

		public virtual RSSelTextPtr asTextElem()
		{
			SchemaException.ensure(this.isTextElem());
			return (RSSelTextPtr)this.value;
		}

		public virtual bool isOtherElem()
		{
			return 2 == this.variant;
		}

		public virtual int asOtherElem()
		{
			SchemaException.ensure(this.isOtherElem());
			return ((java.lang.Integer)this.value).intValue();
		}

		public virtual void match()
		{
			if (this.isParEnd()) {
			} else if (this.isTextElem()) {
			} else if (this.isOtherElem()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but it also unpacks the payloads of the text and other-element cases through
		/// their checked accessors.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isParEnd()) {
			} else if (this.isTextElem()) {
				RSSelTextPtr textElem = this.asTextElem();
			} else if (this.isOtherElem()) {
				int otherElem = this.asOtherElem();
			} else {
				throw ocean.common.Err.errM(this);
			}
		}

		public override String ToString()
		{
			if (this.isParEnd()) {
				return "parEnd";
			} else if (this.isTextElem()) {
				return "textElem(" + this.asTextElem() + ")";
			} else if (this.isOtherElem()) {
				return "otherElem(" + this.asOtherElem() + ")";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(RSSelParPtr obj)
		{
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The variant must match first. A paragraph end equals only another paragraph end, and
			// text payloads compare through RSSelTextPtr.Equals, which compares both positions.
			if (this.variant != obj.variant) {
				return false;
			}
			if (this.value == null) {
				return obj.value == null;
			}
			return obj.value != null && this.value.Equals(obj.value);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSSelParPtr && this.eq((RSSelParPtr)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0) {
				// Variant 0 seeds 1601 and, having no payload, XORs in TYPE_HASH; variant 2 seeds
				// 2*(2-79)+1601 = 1447 and XORs in the boxed int's hash.
				int result = this.variant * (this.variant - 79) + 1601;
				if (null != this.value) {
					result ^= (!((Object)(this.value) is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((String)this.value));
				} else {
					result ^= TYPE_HASH;
				}
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
