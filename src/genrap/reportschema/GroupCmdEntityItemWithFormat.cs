/*
 * Pairs a GroupCmdEntityItem with a document.ExprFormat in an immutable value, rejecting null for
 * either field in create and in the setters. Each setter returns a new instance and leaves the
 * receiver unchanged. eq compares the entity with GroupCmdEntityItem.eq and the format with
 * ExprFormat.eq. GetHashCode mixes both field hashes into a value that is computed on first use
 * and then cached in hash.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.reportschema {
	public class GroupCmdEntityItemWithFormat : ImmObject {
		/// <summary>
		/// Filled lazily by GetHashCode; 0 marks a hash that has not been computed yet.
		/// </summary>
		private Int32 hash;
		private readonly GroupCmdEntityItem entity;
		private readonly document.ExprFormat format;
		private GroupCmdEntityItemWithFormat(GroupCmdEntityItem entity, document.ExprFormat format) {
			hash = 0; this.entity = entity; this.format = format;
		}
		public static GroupCmdEntityItemWithFormat create(GroupCmdEntityItem entity, document.ExprFormat format) {
			schema.runtime.err.SchemaException.ensure(entity != null);
			schema.runtime.err.SchemaException.ensure(format != null);
			return new GroupCmdEntityItemWithFormat(entity, format);
		}
		public virtual GroupCmdEntityItem getEntity() 		{
			return this.entity;
		}
		public virtual document.ExprFormat getFormat() 		{
			return this.format;
		}
		public virtual GroupCmdEntityItemWithFormat setEntity(GroupCmdEntityItem entity) {
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new GroupCmdEntityItemWithFormat(entity, this.format);
		}
		public virtual GroupCmdEntityItemWithFormat setFormat(document.ExprFormat format) {
			schema.runtime.err.SchemaException.ensure(format != null);
			return new GroupCmdEntityItemWithFormat(this.entity, format);
		}
		public override Boolean Equals(Object obj) {
			return ((obj is GroupCmdEntityItemWithFormat) &&this.eq((GroupCmdEntityItemWithFormat)obj));
		}
		/// <summary>
		/// Reference identity short-circuits before the field checks, and a null argument is never
		/// equal.
		/// </summary>
		public virtual Boolean eq(GroupCmdEntityItemWithFormat obj) {			if (obj == null)
              return false;
			if (this==obj)
			    return true;
			if (GroupCmdEntityItemWithFormat.eqEntity(this, obj) && GroupCmdEntityItemWithFormat.eqFormat(this, obj))
			    return true;
			return false;
		}
		private static Boolean eqEntity(GroupCmdEntityItemWithFormat o1, GroupCmdEntityItemWithFormat o2) {
			GroupCmdEntityItem v1 = o1.getEntity();
			GroupCmdEntityItem v2 = o2.getEntity();
			{
				if (v1 == null) {
					if (! (v2 == null))
						return false;
				} else if (! v1.eq(v2))
					return false;}
			return true;
		}
		/// <summary>
		/// Two null formats would count as equal, but the non-null checks in create and setFormat
		/// mean ExprFormat.eq normally decides.
		/// </summary>
		private static Boolean eqFormat(GroupCmdEntityItemWithFormat o1, GroupCmdEntityItemWithFormat o2) {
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
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("entity=");
			sb.Append(this.getEntity());
			sb.Append(", ");
			sb.Append("format=");
			sb.Append(this.getFormat());
			sb.Append("}");
			return sb.ToString();
		}
		private static readonly Int32 TYPE_HASH = -694954610;
		/// <summary>
		/// XORs each field hash plus its constant into TYPE_HASH, with unchecked wraparound. A zero
		/// result is swapped for TYPE_HASH, since zero would look uncomputed.
		/// </summary>
		public override Int32 GetHashCode() {if (hash == 0) {Int32 h = TYPE_HASH;
					unchecked {h ^=this.entity.GetHashCode() +1672228147;
						h ^=this.format.GetHashCode() +1701724487;}
					hash = h != 0 ? h : TYPE_HASH;}
			return hash;
		}
		public new virtual Object MemberwiseClone() {com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();}
	}

}
