/*
 * Holds an immutable link between two table selection pointers plus its LinkData, with value
 * equality and a cached hash. Instances come only from create, which rejects null parts. Each
 * setter returns a new TableLink with one part replaced, so the fields stay non-null for the
 * object's whole life. Equals delegates to eq, which compares the three parts through their own eq
 * methods. GetHashCode combines the three part hashes on first use and stores the result.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.reportschema.document;
namespace genrap.geom.converter.helper.links.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableLink : ImmObject {
		/// <summary>
		/// Starting value for GetHashCode, also used in place of a combined result of zero.
		/// </summary>
		private const int TYPE_HASH = 15198408;
		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly RSTableSelPtr begin;
		private readonly RSTableSelPtr end;
		private readonly LinkData data;
		/// <summary>
		/// Private so that every instance has passed the null checks in create or in a setter.
		/// </summary>
		private TableLink(RSTableSelPtr begin, RSTableSelPtr end, LinkData data) {
			this.hash = 0;
			this.begin = begin;
			this.end = end;
			this.data = data;
		}
		public static TableLink create(RSTableSelPtr begin, RSTableSelPtr end, LinkData data) {
			SchemaException.ensure(begin != null);
			SchemaException.ensure(end != null);
			SchemaException.ensure(data != null);
			return new TableLink(begin, end, data);
		}
		public virtual RSTableSelPtr getBegin() {
			return this.begin;
		}
		public virtual RSTableSelPtr getEnd() {
			return this.end;
		}
		public virtual LinkData getData() {
			return this.data;
		}
		/// <summary>
		/// Copy-on-write: this link is left untouched, and the new one starts with hash 0 and
		/// computes its own hash.
		/// </summary>
		public virtual TableLink setBegin(RSTableSelPtr begin) {
			SchemaException.ensure(begin != null);
			return new TableLink(begin, this.end, this.data);
		}
		public virtual TableLink setEnd(RSTableSelPtr end) {
			SchemaException.ensure(end != null);
			return new TableLink(this.begin, end, this.data);
		}
		public virtual TableLink setData(LinkData data) {
			SchemaException.ensure(data != null);
			return new TableLink(this.begin, this.end, data);
		}
		public override Boolean Equals(Object obj) {
			return obj is TableLink && this.eq((TableLink)obj);
		}
		/// <summary>
		/// The reference check is a shortcut; otherwise all three parts must match, and evaluation
		/// stops at the first mismatch.
		/// </summary>
		public virtual Boolean eq(TableLink obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqBegin(this, obj) && eqEnd(this, obj) && eqData(this, obj);
		}
		private static Boolean eqBegin(TableLink o1, TableLink o2) {
			RSTableSelPtr v1 = o1.getBegin();
			RSTableSelPtr v2 = o2.getBegin();
			// True when both are null, or both are non-null and v1.eq(v2) holds; with the non-null
			// invariant, only the eq call decides in practice.
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		private static Boolean eqEnd(TableLink o1, TableLink o2) {
			RSTableSelPtr v1 = o1.getEnd();
			RSTableSelPtr v2 = o2.getEnd();
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		private static Boolean eqData(TableLink o1, TableLink o2) {
			LinkData v1 = o1.getData();
			LinkData v2 = o2.getData();
			return !((v1 == null) ? (((Object)v2) != null) : (((Object)v2) == null || !v1.eq(v2)));
		}
		 /// <summary>
		 /// Produces a string such as "{begin=B, end=E, data=D}", using each part's own string
		 /// form.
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
				int result = TableLink.TYPE_HASH;
				// Each part's hash is offset by its own constant before the XOR, so swapping begin
				// and end usually changes the result.
				result = result ^ (-1611676327 + this.begin.GetHashCode());
				result = result ^ (1227374987 + this.end.GetHashCode());
				result = result ^ (-606122758 + this.data.GetHashCode());
				// A combined value of 0 is replaced by TYPE_HASH so that the cache test above
				// treats it as computed.
				this.hash = ((result == 0) ? TableLink.TYPE_HASH : result);
			}
			return this.hash;
		}
		/// <summary>
		/// Hides Object.MemberwiseClone with a public virtual one; the return value of
		/// ObjectImpl.clone is discarded, and the shallow copy from base is returned with the
		/// cached hash included.
		/// </summary>
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
