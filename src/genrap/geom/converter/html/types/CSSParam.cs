/*
 * Pairs a CSS parameter name with its Values as an immutable value object. create and the setters
 * refuse null, and each setter returns a new CSSParam, so both fields stay set. The name is
 * compared and hashed by string content through StringImpl, not by reference. Values is compared
 * through its own eq. The combined hash is computed on first request and cached.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.geom.converter.html.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CSSParam : ImmObject {
		/// <summary>
		/// Starting value for GetHashCode and the replacement for a zero result.
		/// </summary>
		private const int TYPE_HASH = -389326742;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly String name;
		private readonly Values values;
		/// <summary>
		/// Private so that only create and the setters, all of which check for null, can build
		/// instances.
		/// </summary>
		private CSSParam(String name, Values values) {
			this.hash = 0;
			this.name = name;
			this.values = values;
		}
		public static CSSParam create(String name, Values values) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(values != null);
			return new CSSParam(name, values);
		}
		public virtual String getName() {
			return this.name;
		}
		public virtual Values getValues() {
			return this.values;
		}
		/// <summary>
		/// Returns a new parameter with the same values; the original is unchanged, and the copy
		/// recomputes its hash.
		/// </summary>
		public virtual CSSParam setName(String name) {
			SchemaException.ensure(name != null);
			return new CSSParam(name, this.values);
		}
		public virtual CSSParam setValues(Values values) {
			SchemaException.ensure(values != null);
			return new CSSParam(this.name, values);
		}
		public override Boolean Equals(Object obj) {
			return obj is CSSParam && this.eq((CSSParam)obj);
		}
		/// <summary>
		/// The reference shortcut comes first; otherwise the name and values must both match.
		/// </summary>
		public virtual Boolean eq(CSSParam obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqName(this, obj) && eqValues(this, obj);
		}
		private static Boolean eqName(CSSParam o1, CSSParam o2) {
			String v1 = o1.getName();
			String v2 = o2.getName();
			// Compares string content via StringImpl.equals; two distinct string objects with the
			// same characters count as equal.
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, ((Object)v2))));
		}
		private static Boolean eqValues(CSSParam o1, CSSParam o2) {
			Values v1 = o1.getValues();
			Values v2 = o2.getValues();
			// Both null, or both present with v1.eq(v2); the non-null fields make the eq call the
			// deciding case.
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		 /// <summary>
		 /// Renders as "{name=N, values=V}"; the name is appended directly as a string.
		 /// </summary>
		 public override String ToString() {
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("name");
			result.append("=");
			result.append(this.getName());
			result.append(", ");
			result.append("values");
			result.append("=");
			result.append((Object)(this.getValues()));
			result.append("}");
			return result.ToString();
		}
		public override Int32 GetHashCode() {
			if (this.hash == 0) {
				int result = CSSParam.TYPE_HASH;
				// The name hash uses StringImpl.hashCode so that it agrees with the content-based
				// comparison in eqName.
				result = result ^ (-605825061 + com.ms.vjsharp.lang.StringImpl.hashCode(this.name));
				result = result ^ (2146690674 + this.values.GetHashCode());
				// A zero result becomes TYPE_HASH, keeping 0 free to mean "not computed".
				this.hash = ((result == 0) ? CSSParam.TYPE_HASH : result);
			}
			return this.hash;
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
