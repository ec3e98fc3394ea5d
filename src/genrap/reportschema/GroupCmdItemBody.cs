/*
 * Tagged union whose case is either a ValueExpr (tag 0, via createExpr) or a GroupCmdEntityItem
 * (tag 1, via createEntity, or via mkEntity from a link path and an attribute). The private
 * constructor refuses a null payload. Callers test isExpr or isEntity and then unwrap with the
 * matching accessor, which throws through ensure on the wrong case. Equality needs the same tag
 * and Equals-equal payloads. The hash mixes a tag-based seed with the payload hash and is cached.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.reportschema {
	public class GroupCmdItemBody : ImmObject {
		private static readonly Int32 TYPE_HASH = 298562256;
		private Int32 hash;
		private readonly Int32 variant;
		private readonly Object value;
		private GroupCmdItemBody(Int32 variant, Object value) {
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;}
		public static GroupCmdItemBody createExpr(genrap.odl.intf.types.expr.ValueExpr value) {
			return new GroupCmdItemBody(0, value);
		}
		public static GroupCmdItemBody createEntity(GroupCmdEntityItem value) {
			return new GroupCmdItemBody(1, value);
		}
		public virtual bool isExpr() 		{
			return variant == 0;
		}
		/// <summary>
		/// The cast is reached only after ensure confirms tag 0, and createExpr only stores a
		/// ValueExpr under that tag.
		/// </summary>
		public virtual genrap.odl.intf.types.expr.ValueExpr asExpr() 		{
			schema.runtime.err.SchemaException.ensure(this.isExpr());
			return (genrap.odl.intf.types.expr.ValueExpr)value;
		}
		public virtual bool isEntity() 		{
			return variant == 1;
		}
		public virtual GroupCmdEntityItem asEntity() 		{
			schema.runtime.err.SchemaException.ensure(this.isEntity());
			return (GroupCmdEntityItem)value;
		}
		public virtual void match() 		{
			if (isExpr())
				return;
			if (isEntity())
				return;
			throw Err.errM(this);
		}
		public virtual void matchUnpack() 		{
			if (isExpr()) {
				this.asExpr();
			} else if (isEntity()) {
				this.asEntity();
			} else {
				throw Err.errM(this);
			}
		}
		/// <summary>
		/// Shortcut that validates linkPath and attr through GroupCmdEntityItem.create before
		/// wrapping them.
		/// </summary>
		public static GroupCmdItemBody mkEntity(genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl.intf.types.expr.AttrRef attr) {
			return createEntity(GroupCmdEntityItem.create(linkPath, attr));
		}
		public override String ToString() {
			if (this.isExpr()) {
				return new StringBuilder().Append("expr(" + this.asExpr() ).Append(")").ToString();
			} else		if (this.isEntity()) {
				return new StringBuilder().Append("entity(" + this.asEntity() ).Append(")").ToString();
			} else
				throw schema.runtime.err.SchemaException.err();
		}
		public virtual Boolean eq(GroupCmdItemBody obj) {
			if (obj == null)
              return false;
			if (this==obj)
			    return true;
			// Payloads are compared through Object.Equals, so a GroupCmdEntityItem payload is
			// compared by its eq override.
			if (this.variant==obj.variant &&
			(this.value==null ? obj.value==null : this.value.Equals(obj.value)))
			    return true;
			return false;
		}
		public override Boolean Equals(Object obj) {
			return ((obj is GroupCmdItemBody) &&this.eq((GroupCmdItemBody)obj));
		}
		public override Int32 GetHashCode() {
			if (hash == 0) {
				// Tag 0 seeds 1601 and tag 1 seeds 1523; the seed is XORed with the payload hash,
				// and a result of 0 becomes TYPE_HASH.
				unchecked {Int32 h =  (this.variant * (this.variant - 79) + 1601);
					if (this.value != null) {
						h^=  this.value.GetHashCode();
					} else {
						h^=TYPE_HASH;
					}
					hash = h != 0 ? h : TYPE_HASH;}}
			return hash;
		}
		public new virtual Object MemberwiseClone() {com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();}
	}
}
