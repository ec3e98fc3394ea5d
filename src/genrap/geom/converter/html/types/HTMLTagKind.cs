/*
 * Represents a tagged value with four variants, numbered 0 to 3: three carry no payload and are
 * shared as static singletons, and the text variant carries a string. Both constructors are
 * private, so callers get instances through the static factories. They then test the variant with
 * the is-methods before calling asText. Equality and hashing compare the variant number and the
 * payload, so two separately created text instances with equal strings compare equal.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.geom.converter.html.types {

	public class HTMLTagKind : ImmObject {

		private const int TYPE_HASH = unchecked((int)0x7ebac423);
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;
		private static readonly HTMLTagKind CONST_BEGIN = new HTMLTagKind(0);

		private static readonly HTMLTagKind CONST_END = new HTMLTagKind(1);

		private static readonly HTMLTagKind CONST_EMPTY = new HTMLTagKind(2);

		private readonly int variant;
		private readonly System.Object value;

		HTMLTagKind(int variant) {
			hash = 0;
			this.variant = variant;
			value = null;
		} 
			
		

		/// <summary>
		/// Used only for the text variant, and the payload must be non-null.
		/// </summary>
		HTMLTagKind(int variant, System.Object value) {
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}



		public static HTMLTagKind createBegin() {
			return CONST_BEGIN;
		}

		public static HTMLTagKind createEnd() {
			return CONST_END;
		}

		public static HTMLTagKind createEmpty() {
			return CONST_EMPTY;
		}

		public static HTMLTagKind createText(System.String value) {
			return new HTMLTagKind(3, value);
		}


		public virtual bool isBegin() {
			return variant == 0;
		}


		public virtual bool isEnd() {
			return variant == 1;
		}


		public virtual bool isEmpty() {
			return variant == 2;
		}


		public virtual bool isText() {
			return variant == 3;
		}


		public virtual System.String asText() {
			SchemaException.ensure(isText());
			return (System.String) value;
		}


		/// <summary>
		/// Returns for variants 0 to 3 and throws Err.errM for any other number. matchUnpack below
		/// does the same but also reads the text payload through asText.
		/// </summary>
		public virtual void match() {
			if (isBegin()) {
				return;
			}
			if (isEnd()) {
				return;
			}
			if (isEmpty()) {
				return;
			}
			if (isText()) {
				return;
			}
			throw Err.errM(this);
		}


		public virtual void matchUnpack() {
			if (isBegin()) {
				return;
			}
			if (isEnd()) {
				return;
			}
			if (isEmpty()) {
				return;
			}
			if (isText()) {
				asText();
				return;
			}
			throw Err.errM(this);
		}


	public override System.String ToString() {
			if (isBegin()) {
				return "begin";
			}
			if (isEnd()) {
				return "end";
			}
			if (isEmpty()) {
				return "empty";
			}
			if (isText()) {
				return new java.lang.StringBuffer().append("text(").append(asText()).append(")").ToString();
			}
			throw SchemaException.err();
		}


		public virtual bool eq(HTMLTagKind obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
		}

		public override bool Equals(System.Object obj) {
			return obj is HTMLTagKind && eq((HTMLTagKind) obj);
		}

		public override int GetHashCode() {
			if (hash == 0) {
				// The base value comes from the variant: for 0, 1, 2 and 3 it is 1601, 1523, 1447
				// and 1373 (for example 1*(1-79)+1601 = 1523). The payload's hash is XORed in, or
				// the type constant when there is no payload.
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

		/// <summary>
		/// Hides the inherited MemberwiseClone: it calls ObjectImpl.clone on this first and then
		/// returns the base class's shallow copy.
		/// </summary>
		public new virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
