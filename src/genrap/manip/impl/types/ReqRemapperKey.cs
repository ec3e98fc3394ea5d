/*
 * Bundles a RemapperKey, a cut LinkPath, a maximum Qty and an allowIterGroup flag into one
 * immutable value for use as a comparable key. The three object fields must be non-null on every
 * path to the private constructor; the flag has no restriction. Each setter copies the other three
 * fields into a new instance. Equality requires all four parts to match, and the hash mixes all
 * four and is cached after the first call.
 */
using schema.runtime.err;
using genrap.reportschema;
using genrap.odl.intf.types.expr;
using genrap.reportschema.clipboard;
using java.lang;
using schema.runtime.datatypes;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReqRemapperKey : ImmObject
	{
		private const int TYPE_HASH = 1366506541;
		/// <summary>
		/// Holds the cached hash, with 0 meaning not yet computed.
		/// </summary>
		private int hash;
		private readonly RemapperKey key;
		private readonly LinkPath cutLink;
		private readonly Qty maxQty;
		private readonly bool allowIterGroup;
		private ReqRemapperKey(RemapperKey key, LinkPath cutLink, Qty maxQty, bool allowIterGroup)
		{
			this.hash = 0;
			this.key = key;
			this.cutLink = cutLink;
			this.maxQty = maxQty;
			this.allowIterGroup = allowIterGroup;
		}
		/// <summary>
		/// The three reference arguments are rejected when null; allowIterGroup may take either
		/// value.
		/// </summary>
		public static ReqRemapperKey create(RemapperKey key, LinkPath cutLink, Qty maxQty, bool allowIterGroup)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(cutLink != null);
			SchemaException.ensure(maxQty != null);
			SchemaException.ensure(true);
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}
		public virtual RemapperKey getKey()
		{
			return key;
		}
		public virtual LinkPath getCutLink()
		{
			return cutLink;
		}
		public virtual Qty getMaxQty()
		{
			return maxQty;
		}
		public virtual bool getAllowIterGroup()
		{
			return allowIterGroup;
		}
		public virtual ReqRemapperKey setKey(RemapperKey key)
		{
			SchemaException.ensure(key != null);
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}
		public virtual ReqRemapperKey setCutLink(LinkPath cutLink)
		{
			SchemaException.ensure(cutLink != null);
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}
		public virtual ReqRemapperKey setMaxQty(Qty maxQty)
		{
			SchemaException.ensure(maxQty != null);
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}
		public virtual ReqRemapperKey setAllowIterGroup(bool allowIterGroup)
		{
			SchemaException.ensure(true);
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}
		public override bool Equals(object obj)
		{
			return (obj is ReqRemapperKey) ? this.eq((ReqRemapperKey)obj) : false;
		}
		/// <summary>
		/// Identity is checked first as a shortcut. After that, all four comparisons run in full
		/// and are combined with AND, so a single differing field makes the keys unequal.
		/// </summary>
		public virtual bool eq(ReqRemapperKey obj)
		{
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			bool eqKey = ReqRemapperKey.eqKey(this, obj);
			bool eqCutLink = ReqRemapperKey.eqCutLink(this, obj);
			bool eqMaxQty = ReqRemapperKey.eqMaxQty(this, obj);
			bool eqAllowIterGroup = ReqRemapperKey.eqAllowIterGroup(this, obj);
			return eqKey && eqCutLink && eqMaxQty && eqAllowIterGroup;
		}
		private static bool eqKey(ReqRemapperKey o1, ReqRemapperKey o2)
		{
			RemapperKey v1 = o1.getKey();
			RemapperKey v2 = o2.getKey();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		private static bool eqCutLink(ReqRemapperKey o1, ReqRemapperKey o2)
		{
			LinkPath v1 = o1.getCutLink();
			LinkPath v2 = o2.getCutLink();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		private static bool eqMaxQty(ReqRemapperKey o1, ReqRemapperKey o2)
		{
			Qty v1 = o1.getMaxQty();
			Qty v2 = o2.getMaxQty();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		/// <summary>
		/// The flag is a plain bool, so it is compared by value; the other fields use their types'
		/// eq.
		/// </summary>
		private static bool eqAllowIterGroup(ReqRemapperKey o1, ReqRemapperKey o2)
		{
			bool v1 = o1.getAllowIterGroup();
			bool v2 = o2.getAllowIterGroup();
			return v1 == v2;
		}
		/// <summary>
		/// Produces text such as "{key=K, cutLink=L, maxQty=Q, allowIterGroup=true}", where the
		/// object fields appear in their own string forms.
		/// </summary>
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("key=");
			s.append((object)this.getKey());
			s.append(", ");
			s.append("cutLink=");
			s.append((object)this.getCutLink());
			s.append(", ");
			s.append("maxQty=");
			s.append((object)this.getMaxQty());
			s.append(", ");
			s.append("allowIterGroup=");
			s.append(this.getAllowIterGroup());
			s.append("}");
			return s.ToString();
		}
		/// <summary>
		/// Each reference field's hash gets a distinct offset before the XOR, so swapping values
		/// between fields tends to change the result. The flag contributes one of two different
		/// constants, so keys that differ only in allowIterGroup get different hashes unless other
		/// terms cancel.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (key).GetHashCode() + 1227380495;
				h ^= (cutLink).GetHashCode() + -1276013044;
				h ^= (maxQty).GetHashCode() + 1889351682;
				h ^= (allowIterGroup ? 732877390 : -732877391);
				// A mixed result of 0 is stored as TYPE_HASH so that the hash == 0 test keeps
				// meaning uncomputed.
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
