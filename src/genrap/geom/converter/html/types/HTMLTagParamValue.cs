/*
 * Holds an HTML tag parameter value as one of two variants: 0 carries a string and 1 carries a
 * CSSParams. The factories choose the variant number, and the shared constructor requires a
 * non-null payload. Callers check isText or isCssParams before calling the matching as-method,
 * which checks the variant again and casts. Equality, hashing and ToString all branch on the
 * variant.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;

namespace genrap.geom.converter.html.types {

	public class HTMLTagParamValue : ImmObject {

		private const int TYPE_HASH = unchecked((int)0x6f197a33);
		private int hash;
		private readonly int variant;
		private readonly System.Object value;

		HTMLTagParamValue(int variant, System.Object value) {
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}


		public static HTMLTagParamValue createText(System.String value) {
			return new HTMLTagParamValue(0, value);
		}

		public static HTMLTagParamValue createCssParams(CSSParams value) {
			return new HTMLTagParamValue(1, value);
		}

		public virtual bool isText() {
			return variant == 0;
		}


		public virtual System.String asText() {
			SchemaException.ensure(isText());
			return (System.String) value;
		}


		public virtual bool isCssParams() {
			return variant == 1;
		}


		public virtual CSSParams asCssParams() {
			SchemaException.ensure(isCssParams());
			return (CSSParams) value;
		}


		/// <summary>
		/// Returns for the two known variants and throws Err.errM for any other number. matchUnpack
		/// also reads the payload through the matching as-method.
		/// </summary>
		public virtual void match() {
			if (isText()) {
				return;
			}
			if (isCssParams()) {
				return;
			}
			throw Err.errM(this);
		}


		public virtual void matchUnpack() {
			if (isText()) {
				asText();
				return;
			}
			if (isCssParams()) {
				asCssParams();
				return;
			}
			throw Err.errM(this);
		}


		/// <summary>
		/// Wraps the payload, so createText("red") prints as text(red). The CSS variant writes the
		/// CSSParams ToString inside cssParams(...).
		/// </summary>
		public override System.String ToString() {
			if (isText()) {
				return new java.lang.StringBuffer().append("text(").append(asText()).append(")").ToString();
			}
			if (isCssParams()) {
				return new java.lang.StringBuffer().append("cssParams(").append(asCssParams()).append(")").ToString();
			}
			throw SchemaException.err();
		}


		public virtual bool eq(HTMLTagParamValue obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Payloads are compared with Equals, so two text values with equal strings are equal
			// even when created separately.
			return variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(System.Object obj) {
			return obj is HTMLTagParamValue && eq((HTMLTagParamValue) obj);
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// Variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523. String payloads
				// are hashed through StringImpl and other payloads through ObjectImpl.
				int h = (variant * (variant - 79) + 1601);
				if (value != null) {
					h = h ^ ((value is System.String) ? StringImpl.hashCode((System.String) value) : ObjectImpl.hashCode(value));
				} else {
					h ^= TYPE_HASH;
				}
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public new virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
