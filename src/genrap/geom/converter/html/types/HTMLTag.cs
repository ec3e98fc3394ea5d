/*
 * Describes an HTML tag as an immutable value made of a name, its HTMLTagParams and an
 * HTMLTagKind. create and every setter reject null, and setters return a new tag, so all three
 * fields stay non-null. eq checks the name by string content and the params and kind through their
 * own eq. GetHashCode mixes the three hashes once and caches them.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.geom.converter.html.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HTMLTag : ImmObject {
		/// <summary>
		/// Starting value for GetHashCode and the substitute when the combined value is zero.
		/// </summary>
		private const int TYPE_HASH = 1954063343;
		/// <summary>
		/// Lazily computed hash; 0 marks "not yet computed".
		/// </summary>
		private int hash;
		private readonly String name;
		/// <summary>
		/// Verbatim identifier, because params is a C# keyword.
		/// </summary>
		private readonly HTMLTagParams @params;
		private readonly HTMLTagKind kind;
		/// <summary>
		/// Private so that every tag passes through the null checks in create or a setter.
		/// </summary>
		private HTMLTag(String name, HTMLTagParams @params, HTMLTagKind kind) {
			this.hash = 0;
			this.name = name;
			this.@params = @params;
			this.kind = kind;
		}
		public static HTMLTag create(String name, HTMLTagParams @params, HTMLTagKind kind) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(@params != null);
			SchemaException.ensure(kind != null);
			return new HTMLTag(name, @params, kind);
		}
		public virtual String getName() {
			return this.name;
		}
		public virtual HTMLTagParams getParams() {
			return this.@params;
		}
		public virtual HTMLTagKind getKind() {
			return this.kind;
		}
		/// <summary>
		/// Copy-on-write: returns a tag with the new name and the same params and kind, leaving
		/// this one unchanged.
		/// </summary>
		public virtual HTMLTag setName(String name) {
			SchemaException.ensure(name != null);
			return new HTMLTag(name, this.@params, this.kind);
		}
		public virtual HTMLTag setParams(HTMLTagParams @params) {
			SchemaException.ensure(@params != null);
			return new HTMLTag(this.name, @params, this.kind);
		}
		public virtual HTMLTag setKind(HTMLTagKind kind) {
			SchemaException.ensure(kind != null);
			return new HTMLTag(this.name, this.@params, kind);
		}
		public override Boolean Equals(Object obj) {
			return obj is HTMLTag && this.eq((HTMLTag)obj);
		}
		/// <summary>
		/// Same reference returns true; otherwise name, params and kind must all match, checked in
		/// that order and stopping at the first difference.
		/// </summary>
		public virtual Boolean eq(HTMLTag obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqName(this, obj) && eqParams(this, obj) && eqKind(this, obj);
		}
		private static Boolean eqName(HTMLTag o1, HTMLTag o2) {
			String v1 = o1.getName();
			String v2 = o2.getName();
			// Name equality is by characters via StringImpl.equals, not by reference.
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, ((Object)v2))));
		}
		private static Boolean eqParams(HTMLTag o1, HTMLTag o2) {
			HTMLTagParams v1 = o1.getParams();
			HTMLTagParams v2 = o2.getParams();
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		private static Boolean eqKind(HTMLTag o1, HTMLTag o2) {
			HTMLTagKind v1 = o1.getKind();
			HTMLTagKind v2 = o2.getKind();
			// True for both null, or both present and v1.eq(v2); since kind is never null, only
			// the eq call matters.
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		 /// <summary>
		 /// Renders as "{name=N, params=P, kind=K}".
		 /// </summary>
		 public override String ToString() {
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("name");
			result.append("=");
			result.append(this.getName());
			result.append(", ");
			result.append("params");
			result.append("=");
			result.append((Object)(this.getParams()));
			result.append(", ");
			result.append("kind");
			result.append("=");
			result.append((Object)(this.getKind()));
			result.append("}");
			return result.ToString();
		}
		public override Int32 GetHashCode() {
			if (this.hash == 0) {
				int result = HTMLTag.TYPE_HASH;
				// Hashes the name through StringImpl.hashCode to match the content comparison in
				// eqName, then offsets it by a constant before XOR.
				result = result ^ (-605825061 + com.ms.vjsharp.lang.StringImpl.hashCode(this.name));
				result = result ^ (1975075542 + this.@params.GetHashCode());
				result = result ^ (-605906716 + this.kind.GetHashCode());
				// Substituting TYPE_HASH for 0 lets the cache test treat a zero outcome as already
				// computed.
				this.hash = ((result == 0) ? HTMLTag.TYPE_HASH : result);
			}
			return this.hash;
		}
		/// <summary>
		/// Public virtual replacement for Object.MemberwiseClone that returns base's shallow copy,
		/// sharing name, params, kind and the cached hash.
		/// </summary>
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
