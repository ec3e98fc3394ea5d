/*
 * Holds an immutable name and value pair for an HTML tag parameter, where the value is an
 * HTMLTagParamValue. Instances come from create, which rejects null arguments. setName and
 * setValue return a new pair with one field replaced rather than changing this one. Equality
 * compares names by string content and values through eq, and the hash code is computed once and
 * then cached.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using genrap.geom.converter.html.types;
using com.ms.vjsharp;
using java.lang;


namespace genrap.geom.converter.html.types {

    public class HTMLTagParam : ImmObject {

		private const int TYPE_HASH = unchecked((int)0x58e0a1de);
		private int hash;

		private readonly System.String name;
		private readonly HTMLTagParamValue value;

		/// <summary>
		/// Does no null checks itself; create and both setters do them before calling it.
		/// </summary>
		HTMLTagParam(System.String name, HTMLTagParamValue value) {
			hash = 0;
			this.name = name;
			this.value = value;
		} 

		
		public static HTMLTagParam create(System.String name, HTMLTagParamValue value) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(value != null);
			return new HTMLTagParam(name, value);
		}

		
		public virtual System.String getName() {
			return name;
		}
		
		public virtual HTMLTagParamValue getValue() {
			return value;
		}
		

		public virtual HTMLTagParam setName(System.String name) {
			SchemaException.ensure(name != null);
			return new HTMLTagParam(name, value);
		}

		
		public virtual HTMLTagParam setValue(HTMLTagParamValue value) {
			SchemaException.ensure(value != null);
			return new HTMLTagParam(name, value);
		}


		

		public override bool Equals(System.Object obj) {
			return obj is HTMLTagParam && eq((HTMLTagParam) obj);
		}


		public virtual bool eq(HTMLTagParam obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Both fields must match. eqName and eqValue treat two nulls as equal and a null
			// against a non-null as unequal.
			return eqName(this, obj) && eqValue(this, obj);
		}


		private static bool eqName(HTMLTagParam o1, HTMLTagParam o2) {
			System.String value1 = o1.getName();
			System.String value2 = o2.getName();
			return (value1 == null) ? value2 == null : (value2 != null && StringImpl.equals(value1, value2));
		}


		private static bool eqValue(HTMLTagParam o1, HTMLTagParam o2) {
			HTMLTagParamValue value1 = o1.getValue();
			HTMLTagParamValue value2 = o2.getValue();
			return (value1 == null) ? value2 == null : (value2 != null && value1.eq(value2));
		}
		

		/// <summary>
		/// Produces text such as {name=href, value=text(x)}, with the value written by its own
		/// ToString.
		/// </summary>
		public override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("name=");
			buf.Append(getName());
			buf.Append(", ");
			buf.Append("value=");
			buf.Append(getValue());
			buf.Append("}");
			return buf.ToString();
		}

	

		public override int GetHashCode() {
			if (hash == 0) {
				// The local hash shadows the field. The type constant is XORed with each field's
				// hash plus its own offset, and a result of 0 is stored as the type constant so
				// the cache test above keeps working.
				int hash = TYPE_HASH;
				hash ^= StringImpl.hashCode(name) + unchecked((int)0xdbe3d7db);
				hash ^= value.GetHashCode() + unchecked((int)0xa107de21);
				
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}

		
		public new virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
