/*
 * Describes the child state of a tree node as one of three variants: none, lazy, or an explicit
 * list of child nodes. None and lazy carry no payload and are shared singletons, while children
 * wraps a TreeViewNodes value that must be non-null. Equality compares variant and payload, and
 * the hash is computed once and cached.
 */
using schema.runtime.err;
using seeshell.tree.intf.types;

namespace genrap.ui.compLib.types {

	public class TreeChildren : System.Object, schema.runtime.datatypes.ImmObject {

		private const System.Int32 TYPE_HASH = 450890717;

		private System.Int32 hash;

		/// <summary>
		/// Shared instances for the payload-free variants. createNone and createLazy always return
		/// these, so comparing two of them hits the reference check in eq.
		/// </summary>
		private static readonly TreeChildren CONST_NONE = new TreeChildren(0);

		private static readonly TreeChildren CONST_LAZY = new TreeChildren(1);

		/// <summary>
		/// Variant codes: 0 none, 1 lazy, 2 children.
		/// </summary>
		private readonly System.Int32 variant;

		private readonly System.Object value;

		private TreeChildren(System.Int32 variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private TreeChildren(System.Int32 variant, System.Object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static TreeChildren createNone() {
			return TreeChildren.CONST_NONE;
		}

		public static TreeChildren createLazy() {
			return TreeChildren.CONST_LAZY;
		}

		public static TreeChildren createChildren(TreeViewNodes value) {
			return new TreeChildren(2, value);
		}

		public virtual System.Boolean isNone() {
			return this.variant == 0;
		}

		public virtual System.Boolean isLazy() {
			return this.variant == 1;
		}

		public virtual System.Boolean isChildren() {
			return this.variant == 2;
		}

		/// <summary>
		/// Fails the ensure check unless this is the children variant.
		/// </summary>
		public virtual TreeViewNodes asChildren() {
			SchemaException.ensure(this.isChildren());
			return (TreeViewNodes)this.value;
		}

		public virtual void match() {
			if (this.isNone()) {
			}
			else if (this.isLazy()) {
			}
			else {
				if (!this.isChildren()) {
					throw ocean.common.Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Only the children variant has a payload to unpack; none and lazy pass straight through.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isNone()) {
			}
			else if (this.isLazy()) {
			}
			else {
				if (this.isChildren()) {
					this.asChildren();
				}
				else {
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public override System.String ToString() {
			if (this.isNone()) {
				return "none";
			}
			if (this.isLazy()) {
				return "lazy";
			}
			if (this.isChildren()) {
				return new java.lang.StringBuffer().append("children(").append((System.Object)this.asChildren()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual System.Boolean eq(TreeChildren obj) {
			if (obj == null) {
				return false;
			}
			if ((System.Object)this == (System.Object)obj) {
				return true;
			}
			if (this.variant == obj.variant) {
				if (this.value == null) {
					return obj.value == null;
				}
				return obj.value != null && this.value.Equals(obj.value);
			}
			return false;
		}

		public override System.Boolean Equals(System.Object obj) {
			return obj is TreeChildren && this.eq((TreeChildren)obj);
		}

		/// <summary>
		/// Example: lazy has variant 1 and no payload, giving 1 * (1 - 79) + 1601 = 1523, then
		/// XORed with TYPE_HASH; children starts from 2 * (2 - 79) + 1601 = 1447 and XORs in the
		/// node list's own hash. A zero result is replaced by TYPE_HASH so the cache field keeps
		/// zero to mean not yet computed.
		/// </summary>
		public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				System.Int32 num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					System.Object obj = this.value;
					num = num ^ (!(obj is System.String) ? obj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)obj));
				}
				else {
					num = num ^ TreeChildren.TYPE_HASH;
				}
				this.hash = (num == 0 ? TreeChildren.TYPE_HASH : num);
			}
			return this.hash;
		}
	}
}
