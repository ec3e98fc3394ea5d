/*
 * Pairs a document.ExprFormat with BodyItems in an immutable value; both are required to be
 * non-null through ensure in create and in the setters. Each setter copies the untouched field
 * into a fresh instance rather than changing this one. Equality delegates field by field to
 * ExprFormat.eq and BodyItems.eq. The hash is built from both field hashes on first request and
 * then cached.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.reportschema {
	public class GroupCmdItem : ImmObject {
		private Int32 hash;
		private readonly document.ExprFormat format;
		private readonly BodyItems body;
		/// <summary>
		/// Skips validation; only create and the setters reach it, after their checks.
		/// </summary>
		private GroupCmdItem(document.ExprFormat format, BodyItems body) {
			hash = 0; this.format = format; this.body = body;
		}
		public static GroupCmdItem create(document.ExprFormat format, BodyItems body) {
			schema.runtime.err.SchemaException.ensure(format != null);
			schema.runtime.err.SchemaException.ensure(body != null);
			return new GroupCmdItem(format, body);
		}
		public virtual document.ExprFormat getFormat() 		{
			return this.format;
		}
		public virtual BodyItems getBody() 		{
			return this.body;
		}
		public virtual GroupCmdItem setFormat(document.ExprFormat format) {
			schema.runtime.err.SchemaException.ensure(format != null);
			return new GroupCmdItem(format, this.body);
		}
		public virtual GroupCmdItem setBody(BodyItems body) {
			schema.runtime.err.SchemaException.ensure(body != null);
			return new GroupCmdItem(this.format, body);
		}
		public override Boolean Equals(Object obj) {
			return ((obj is GroupCmdItem) &&this.eq((GroupCmdItem)obj));
		}
		/// <summary>
		/// Equal when both fields match under their own eq; reference equality returns early.
		/// </summary>
		public virtual Boolean eq(GroupCmdItem obj) {			if (obj == null)
              return false;
			if (this==obj)
			    return true;
			if (GroupCmdItem.eqFormat(this, obj) && GroupCmdItem.eqBody(this, obj))
			    return true;
			return false;
		}
		private static Boolean eqFormat(GroupCmdItem o1, GroupCmdItem o2) {
			document.ExprFormat v1 = o1.getFormat();
			document.ExprFormat v2 = o2.getFormat();
			{
				if (v1 == null) {
					if (! (v2 == null))
						return false;
				} else if (! v1.eq(v2))
					return false;}
			return true;
		}
		private static Boolean eqBody(GroupCmdItem o1, GroupCmdItem o2) {
			BodyItems v1 = o1.getBody();
			BodyItems v2 = o2.getBody();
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
			sb.Append("format=");
			sb.Append(this.getFormat());
			sb.Append(", ");
			sb.Append("body=");
			sb.Append(this.getBody());
			sb.Append("}");
			return sb.ToString();
		}
		private static readonly Int32 TYPE_HASH = 698661902;
		/// <summary>
		/// The format hash is offset by +1701724487 before the XOR, the same constant
		/// GroupCmdEntityItemWithFormat uses for its format field, and the body hash by -606169358.
		/// All arithmetic wraps under unchecked, and a zero result maps to TYPE_HASH to keep the
		/// lazy cache valid.
		/// </summary>
		public override Int32 GetHashCode() {if (hash == 0) {Int32 h = TYPE_HASH;
					unchecked {h ^=this.format.GetHashCode() +1701724487;
						h ^=this.body.GetHashCode() -606169358;}
					hash = h != 0 ? h : TYPE_HASH;}
			return hash;
		}
		public new virtual Object MemberwiseClone() {com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();}
	}
}
