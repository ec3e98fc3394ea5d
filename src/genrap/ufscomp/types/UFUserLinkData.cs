/*
 * Joins a UFLinkData with a userDefRelId string in one immutable value. create, setLink and
 * setUserDefRelId all check their argument through SchemaException.ensure and build a new
 * instance, leaving the receiver unchanged. Equality first compares the links with UFLinkData.eq
 * and then the id strings ordinally. The hash mixes both fields and is cached after the first
 * call.
 */
using System;
using schema.runtime;
using schema.runtime.err;
namespace genrap.ufscomp.types {
	public class UFUserLinkData : schema.runtime.datatypes.ImmObject {
		//{{{ Constants .................................
		private const int TYPE_HASH = 1503914208;
		//}}} Constants .................................
		//{{{ Variables .................................
		private int hash;
		private readonly UFLinkData link;
		private readonly System.String userDefRelId;
		//}}} Variables .................................
		//{{{ Factory methods ...........................
		private UFUserLinkData(UFLinkData link, System.String userDefRelId) {
			hash = 0;
			this.link = link;
			this.userDefRelId = userDefRelId;
		}
		public static UFUserLinkData create(UFLinkData link, System.String userDefRelId) {
			SchemaException.ensure(link != null);
			SchemaException.ensure(userDefRelId != null);
			return new UFUserLinkData(link, userDefRelId);
		}
		//}}} Factory methods ...........................
		//{{{ Getters ...................................
		public virtual UFLinkData getLink() {
			return link;
		}
		public virtual System.String getUserDefRelId() {
			return userDefRelId;
		}
		//}}} Getters ...................................
		//{{{ Set .......................................
		public virtual UFUserLinkData setLink(UFLinkData link) {
			// Only the link changes; the new instance keeps the current userDefRelId.
			SchemaException.ensure(link != null);
			return new UFUserLinkData(link, userDefRelId);
		}
		public virtual UFUserLinkData setUserDefRelId(System.String userDefRelId) {
			// Only the id changes; the new instance keeps the current link.
			SchemaException.ensure(userDefRelId != null);
			return new UFUserLinkData(link, userDefRelId);
		}
		//}}} Set .......................................
		//{{{ Equals ....................................
		public override bool Equals(Object obj) {
			return (obj is UFUserLinkData) && eq(((UFUserLinkData)obj));
		}
		//}}} Equals ....................................
		//{{{ Eq ........................................
		public virtual bool eq(UFUserLinkData obj) {
			if (obj == null) return false;
			if (this == obj) return true;

			// The link is compared first, so a link mismatch skips the string comparison.
			return eqLink(this, obj) && eqUserDefRelId(this, obj);
		}
		private static bool eqLink(UFUserLinkData o1, UFUserLinkData o2) {
			UFLinkData v1 = o1.getLink();
			UFLinkData v2 = o2.getLink();
			// Two nulls count as equal and a single null as unequal; otherwise UFLinkData.eq
			// decides.
			if (v1 == null) {
				if (v2 != null) return false;
			} else {
				if (v2 == null) return false;
				if (!v1.eq(v2)) return false;
			}
			return true;
		}
		private static bool eqUserDefRelId(UFUserLinkData o1, UFUserLinkData o2) {
			System.String v1 = o1.getUserDefRelId();
			System.String v2 = o2.getUserDefRelId();
			if (v1 == null) {
				if (v2 != null) return false;
			} else {
				if (v2 == null) return false;
				// String.Equals with a string argument compares ordinally and is case-sensitive,
				// so ids that differ only in case are unequal.
				if (!v1.Equals(v2)) return false;
			}
			return true;
		}
		//}}} Eq ........................................
		//{{{ toString ..................................
		public override System.String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("link=");
			// StringBuilder.Append prints each field through its ToString, giving "{link=...,
			// userDefRelId=...}".
			sb.Append(getLink());
			sb.Append(", ");
			sb.Append("userDefRelId=");
			sb.Append(getUserDefRelId());
			sb.Append("}");
			return sb.ToString();
		}
		//}}} toString ..................................
		//{{{ hashCode ..................................
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				// Each field gets its own offset before the XOR. String hashes can differ between
				// processes on runtimes that randomize them, so this value should not be kept
				// across runs.
				result = result ^ (link.GetHashCode() + -605876918);
				result = result ^ (userDefRelId.GetHashCode() + 1428990154);
				// If the combined XOR is exactly 0, TYPE_HASH is stored instead, so the next call
				// does not recompute.
				hash = result == 0 ? TYPE_HASH : result;
			}
			return hash;
		}
		//}}} hashCode ..................................
		//{{{ clone .....................................
		public virtual Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		//}}} clone .....................................
	}
}
