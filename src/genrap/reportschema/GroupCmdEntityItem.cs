/*
 * Holds an immutable pair of a LinkPath and an AttrRef, both required to be non-null by create and
 * by each setter. The setters never modify the receiver; each builds a new instance with one field
 * replaced. Equality compares both fields through their own eq methods, and the hash combines both
 * field hashes once and caches the result.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.reportschema {
	public class GroupCmdEntityItem : ImmObject {
		private Int32 hash;
		private readonly genrap.odl.intf.types.expr.LinkPath linkPath;
		private readonly genrap.odl.intf.types.expr.AttrRef attr;
		/// <summary>
		/// Performs no checks of its own; create and the setters validate before calling it.
		/// </summary>
		private GroupCmdEntityItem(genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl.intf.types.expr.AttrRef attr) {
			hash = 0; this.linkPath = linkPath; this.attr = attr;
		}
		public static GroupCmdEntityItem create(genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl.intf.types.expr.AttrRef attr) {
			schema.runtime.err.SchemaException.ensure(linkPath != null);
			schema.runtime.err.SchemaException.ensure(attr != null);
			return new GroupCmdEntityItem(linkPath, attr);
		}
		public virtual genrap.odl.intf.types.expr.LinkPath getLinkPath() 		{
			return this.linkPath;
		}
		public virtual genrap.odl.intf.types.expr.AttrRef getAttr() 		{
			return this.attr;
		}
		public virtual GroupCmdEntityItem setLinkPath(genrap.odl.intf.types.expr.LinkPath linkPath) {
			schema.runtime.err.SchemaException.ensure(linkPath != null);
			return new GroupCmdEntityItem(linkPath, this.attr);
		}
		public virtual GroupCmdEntityItem setAttr(genrap.odl.intf.types.expr.AttrRef attr) {
			schema.runtime.err.SchemaException.ensure(attr != null);
			return new GroupCmdEntityItem(this.linkPath, attr);
		}
		public override Boolean Equals(Object obj) {
			return ((obj is GroupCmdEntityItem) &&this.eq((GroupCmdEntityItem)obj));
		}
		public virtual Boolean eq(GroupCmdEntityItem obj) {			if (obj == null)
              return false;
			if (this==obj)
			    return true;
			if (GroupCmdEntityItem.eqLinkPath(this, obj) && GroupCmdEntityItem.eqAttr(this, obj))
			    return true;
			return false;
		}
		/// <summary>
		/// Null-aware comparison: two nulls match, a single null does not, and otherwise
		/// LinkPath.eq decides. The fields are non-null by construction, so in practice the eq
		/// branch is the one taken.
		/// </summary>
		private static Boolean eqLinkPath(GroupCmdEntityItem o1, GroupCmdEntityItem o2) {
			genrap.odl.intf.types.expr.LinkPath v1 = o1.getLinkPath();
			genrap.odl.intf.types.expr.LinkPath v2 = o2.getLinkPath();
			{
				if (v1 == null) {
					if (! (v2 == null))
						return false;
				} else if (! v1.eq(v2))
					return false;}
			return true;
		}
		private static Boolean eqAttr(GroupCmdEntityItem o1, GroupCmdEntityItem o2) {
			genrap.odl.intf.types.expr.AttrRef v1 = o1.getAttr();
			genrap.odl.intf.types.expr.AttrRef v2 = o2.getAttr();
			{
				if (v1 == null) {
					if (! (v2 == null))
						return false;
				} else if (! v1.eq(v2))
					return false;}
			return true;
		}
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("linkPath=");
			sb.Append(this.getLinkPath());
			sb.Append(", ");
			sb.Append("attr=");
			sb.Append(this.getAttr());
			sb.Append("}");
			return sb.ToString();
		}
		private static readonly Int32 TYPE_HASH = 458588753;
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field hash offset by its constant; subtraction
		/// binds before ^=, and unchecked lets the sums wrap. A result of 0 is replaced by
		/// TYPE_HASH so the hash == 0 cache test keeps working. Both fields are dereferenced here,
		/// which relies on the null checks in create.
		/// </summary>
		public override Int32 GetHashCode() {if (hash == 0) {Int32 h = TYPE_HASH;
					unchecked {h ^=this.linkPath.GetHashCode() -305319793;
						h ^=this.attr.GetHashCode() -606193855;}
					hash = h != 0 ? h : TYPE_HASH;}
			return hash;
		}
		public new virtual Object MemberwiseClone() {com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();}
	}

}
