/*
 * Holds one group-by entry as a tagged union of two cases: an expression entry (CEnvExprGBItem,
 * tag 0) or a link entry (CEnvLinkGBItem, tag 1). Instances come from createExpr/createLink or the
 * mkExpr/mkLink shortcuts, which first build the payload from a core number, a name and an
 * expression. isExpr/isLink report the case, and asExpr/asLink check the tag with
 * SchemaException.ensure before casting. Equality and the cached hash combine the tag with the
 * payload's own Equals and GetHashCode.
 */
using System;
using System.Text;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvGBItem : ImmObject {
		const int TYPE_HASH = 0x677830b8;
		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		int hash = 0;
		readonly int variant;
		readonly Object value;

		/// <summary>
		/// Private, so createExpr and createLink are the only callers and the tag set here is 0 or
		/// 1.
		/// </summary>
		CEnvGBItem(int variant, Object value) {
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static CEnvGBItem createExpr(CEnvExprGBItem value) {
			return new CEnvGBItem(0, value);
		}

		public static CEnvGBItem createLink(CEnvLinkGBItem value) {
			return new CEnvGBItem(1, value);
		}

		///
		///   @return true if this is expr
		///
		public virtual bool isExpr() {
			return (variant == 0);
		}

		///
		///   @return The value as expr
		///
		public virtual CEnvExprGBItem asExpr() {
			SchemaException.ensure(isExpr());
			return ((CEnvExprGBItem)value);
		}

		///
		///   @return true if this is link
		///
		public virtual bool isLink() {
			return (variant == 1);
		}

		///
		///   @return The value as link
		///
		public virtual CEnvLinkGBItem asLink() {
			SchemaException.ensure(isLink());
			return ((CEnvLinkGBItem)value);
		}

		///
		///   Match over all possible cases, however can not access the value.
		///
		public virtual void match() {
			if(isExpr()) {
				return;
			}
			if(isLink()) {
				return;
			}
			throw Err.errM(this);
		}

		///
		///   Match over all possible cases and unapply the value.
		///
		public virtual void matchUnpack() {
			if(isExpr()) {
				asExpr();
				return;
			}
			if(isLink()) {
				asLink();
				return;
			}
			throw Err.errM(this);
		}

		public static CEnvGBItem mkExpr(int core, String val, ValueExpr expr) {
			return createExpr(CEnvExprGBItem.create(core, val, expr));
		}

		public static CEnvGBItem mkLink(int core, String tbl, LinkExpr link) {
			return createLink(CEnvLinkGBItem.create(core, tbl, link));
		}

		public override String ToString() {
			if(isExpr()) {
				return new StringBuilder("expr(").Append(asExpr()).Append(")").ToString();
			}
			if(isLink()) {
				return new StringBuilder("link(").Append(asLink()).Append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(CEnvGBItem obj) {
			if(obj == null) {
				return false;
			}
			if(this == obj) {
				return true;
			}
			// Both the tag and the payload must match, so an expr entry and a link entry are never
			// equal, even if their payloads compare equal.
			if((variant == obj.variant)&&(
				(value == null)? (obj.value == null):value.Equals(obj.value))
			) {
				return true;
			}
			return false;
		}

		public override bool Equals(Object obj) {
			return ((obj is CEnvGBItem)&&eq((CEnvGBItem)obj));
		}

		public override int GetHashCode() {
			if(hash == 0) {
				// Seed per tag: expr gives 0*(0-79)+1601 = 1601, link gives 1*(1-79)+1601 = 1523,
				// so the two cases start apart before the payload hash is XORed in.
				int h = variant*(variant-79)+1601;
				if(value != null) {
					h ^= ((value is String)? ((String)value).GetHashCode():value.GetHashCode());
				} else {
					h ^= TYPE_HASH;
				}
				// A computed 0 is swapped for TYPE_HASH, because 0 marks an empty cache and would
				// force recomputation on every call.
				hash = ((h != 0)? h:TYPE_HASH);
			}
			return hash;
		}
	}
}
