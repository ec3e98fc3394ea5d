/*
 * Describes a group-by entry reached through a link as an immutable value made of a core number, a
 * table name and the LinkExpr. create and the setters check tbl and link for null with
 * SchemaException.ensure. Each setter returns a new instance with one field changed. Equality
 * compares core, then table name, then link, and the hash is built from all three once and then
 * cached.
 */
using System;
using System.Text;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvLinkGBItem : ImmObject {
		const int TYPE_HASH = -404474798;
		int hash = 0;
		readonly int core;
		readonly String tbl;
		readonly LinkExpr link;

		/// <summary>
		/// Private; create and the three setters build every instance, and they check tbl and link
		/// beforehand.
		/// </summary>
		CEnvLinkGBItem(int core, String tbl, LinkExpr link) {
			this.core = core;
			this.tbl = tbl;
			this.link = link;
		}

		public static CEnvLinkGBItem create(int core, String tbl, LinkExpr link) {
			SchemaException.ensure(true);
			SchemaException.ensure(tbl != null);
			SchemaException.ensure(link != null);
			return new CEnvLinkGBItem(core, tbl, link);
		}

		public virtual int getCore() {
			return core;
		}

		public virtual String getTbl() {
			return tbl;
		}

		public virtual LinkExpr getLink() {
			return link;
		}

		public virtual CEnvLinkGBItem setCore(int core) {
			SchemaException.ensure(true);
			return new CEnvLinkGBItem(core, tbl, link);
		}

		public virtual CEnvLinkGBItem setTbl(String tbl) {
			SchemaException.ensure(tbl != null);
			return new CEnvLinkGBItem(core, tbl, link);
		}

		public virtual CEnvLinkGBItem setLink(LinkExpr link) {
			SchemaException.ensure(link != null);
			return new CEnvLinkGBItem(core, tbl, link);
		}

		public override bool Equals(Object obj) {
			return ((obj is CEnvLinkGBItem)&&eq((CEnvLinkGBItem)obj));
		}

		public virtual bool eq(CEnvLinkGBItem obj) {
			if(obj == null) {
				return false;
			}
			if(this == obj) {
				return true;
			}
			if(eqCore(this, obj)
			   &&eqTbl(this, obj)
				&&eqLink(this, obj)
			) {
				return true;
			}
			return false;
		}

		static bool eqCore(CEnvLinkGBItem o1, CEnvLinkGBItem o2) {
			int f1 = o1.getCore(),
			f2 = o2.getCore();
			return (f1 == f2);
		}

		static bool eqTbl(CEnvLinkGBItem o1, CEnvLinkGBItem o2) {
			String f1 = o1.getTbl(),
			f2 = o2.getTbl();
			// Table names are compared with string Equals, which is ordinal and case-sensitive.
			return ((f1 == null)? f2 == null:f1.Equals(f2));
		}

		static bool eqLink(CEnvLinkGBItem o1, CEnvLinkGBItem o2) {
			LinkExpr f1 = o1.getLink(),
			f2 = o2.getLink();
			return ((f1 == null)? f2 == null:f1.eq(f2));
		}

		public override String ToString() {
			var sb = new StringBuilder();
			sb.Append("{");
			sb.Append("core=");
			sb.Append(getCore());
			sb.Append(", ");
			sb.Append("tbl=");
			sb.Append(getTbl());
			sb.Append(", ");
			sb.Append("link=");
			sb.Append(getLink());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			// 0 marks an uncomputed hash. tbl and link are read without null checks, which relies
			// on the checks in create and the setters.
			if(hash == 0) {
				int h = TYPE_HASH;
				h ^= core-606139153;
				h ^= tbl.GetHashCode()+0x4928786e;
				h ^= link.GetHashCode()-605876918;
				// A 0 result is replaced by TYPE_HASH so that the cache is still used on the next
				// call.
				hash = ((h != 0)? h:TYPE_HASH);
			}
			return hash;
		}
	}
}
