/*
 * Holds an immutable link between two text selection pointers plus its LinkData, with value
 * equality and a cached hash. Instances come only from create, which rejects null parts. Each
 * setter returns a fresh TextLink with one part swapped, so the fields are never null. eq compares
 * begin, end and data through their own eq methods. GetHashCode mixes those part hashes once and
 * keeps the result.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.reportschema.document;
namespace genrap.geom.converter.helper.links.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TextLink : ImmObject {
		/// <summary>
		/// Starting value for GetHashCode, also substituted when the combined result is zero.
		/// </summary>
		private const int TYPE_HASH = -939233561;
		/// <summary>
		/// Lazily filled hash, where 0 marks "not computed yet"; it is the only field that is not
		/// readonly.
		/// </summary>
		private int hash;
		private readonly RSSelTextPtr begin;
		private readonly RSSelTextPtr end;
		private readonly LinkData data;
		/// <summary>
		/// Private so that every instance has passed the null checks in create or in a setter.
		/// </summary>
		private TextLink(RSSelTextPtr begin, RSSelTextPtr end, LinkData data) {
			this.hash = 0;
			this.begin = begin;
			this.end = end;
			this.data = data;
		}
		public static TextLink create(RSSelTextPtr begin, RSSelTextPtr end, LinkData data) {
			SchemaException.ensure(begin != null);
			SchemaException.ensure(end != null);
			SchemaException.ensure(data != null);
			return new TextLink(begin, end, data);
		}
		public virtual RSSelTextPtr getBegin() {
			return this.begin;
		}
		public virtual RSSelTextPtr getEnd() {
			return this.end;
		}
		public virtual LinkData getData() {
			return this.data;
		}
		/// <summary>
		/// Builds a new link rather than changing this one; the copy begins with hash 0.
		/// </summary>
		public virtual TextLink setBegin(RSSelTextPtr begin) {
			SchemaException.ensure(begin != null);
			return new TextLink(begin, this.end, this.data);
		}
		public virtual TextLink setEnd(RSSelTextPtr end) {
			SchemaException.ensure(end != null);
			return new TextLink(this.begin, end, this.data);
		}
		public virtual TextLink setData(LinkData data) {
			SchemaException.ensure(data != null);
			return new TextLink(this.begin, this.end, data);
		}
		public override Boolean Equals(Object obj) {
			return obj is TextLink && this.eq((TextLink)obj);
		}
		/// <summary>
		/// Same object returns true at once; otherwise begin, end and data must all match, checked
		/// in that order.
		/// </summary>
		public virtual Boolean eq(TextLink obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqBegin(this, obj) && eqEnd(this, obj) && eqData(this, obj);
		}
		private static Boolean eqBegin(TextLink o1, TextLink o2) {
			RSSelTextPtr v1 = o1.getBegin();
			RSSelTextPtr v2 = o2.getBegin();
			// Equal when both are null, or both are present and v1.eq(v2) holds; since the fields
			// are never null, the eq call is what decides.
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		private static Boolean eqEnd(TextLink o1, TextLink o2) {
			RSSelTextPtr v1 = o1.getEnd();
			RSSelTextPtr v2 = o2.getEnd();
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		private static Boolean eqData(TextLink o1, TextLink o2) {
			LinkData v1 = o1.getData();
			LinkData v2 = o2.getData();
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		 /// <summary>
		 /// Output looks like "{begin=B, end=E, data=D}", with each part printed through its own
		 /// string form.
		 /// </summary>
		 public override String ToString() {
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("begin");
			result.append("=");
			result.append((Object)(this.getBegin()));
			result.append(", ");
			result.append("end");
			result.append("=");
			result.append((Object)(this.getEnd()));
			result.append(", ");
			result.append("data");
			result.append("=");
			result.append((Object)(this.getData()));
			result.append("}");
			return result.ToString();
		}
		public override Int32 GetHashCode() {
			if (this.hash == 0) {
				int result = TextLink.TYPE_HASH;
				// Each part is offset by a distinct constant before XOR, so identical begin and
				// end hashes do not cancel each other out.
				result = result ^ (-1611676327 + this.begin.GetHashCode());
				result = result ^ (1227374987 + this.end.GetHashCode());
				result = result ^ (-606122758 + this.data.GetHashCode());
				// Storing TYPE_HASH instead of 0 keeps the cache check above from recomputing on
				// every call.
				this.hash = ((result == 0) ? TextLink.TYPE_HASH : result);
			}
			return this.hash;
		}
		/// <summary>
		/// Public virtual replacement for Object.MemberwiseClone that returns base's shallow copy,
		/// which shares the parts and the cached hash.
		/// </summary>
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
