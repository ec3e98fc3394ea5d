/*
 * Represents the eight commands a tree component sends outward as a variant code plus a required
 * payload: content changes, accepted nodes, drag start, expand and collapse, context menu,
 * renaming and key presses. Unlike the other command types here, every variant carries a value, so
 * the only constructor takes one and rejects null. The is and as accessors read the payload back,
 * match and matchUnpack walk the variants, and equality and a cached hash combine variant and
 * payload. MMConv converts between a single-method receiver that takes whole commands and an
 * interface with one method per command, with renaming carried as a Rename pair on the command
 * side and as two arguments on the interface side.
 */
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using seeshell.tree.intf.types;
using seeshell.types;

namespace genrap.ui.compLib.types {

	public class TreeExtMMCmd : System.Object, schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Used as the hash whenever the computed value comes out as zero.
		/// </summary>
		private const System.Int32 TYPE_HASH = 1242262487;

		/// <summary>
		/// Cached hash. Zero means not computed yet.
		/// </summary>
		private System.Int32 hash;

		/// <summary>
		/// Variant codes: 0 setContent, 1 accept, 2 startDrag, 3 expand, 4 showContextMenu, 5
		/// setName, 6 keyPressed, 7 collapse.
		/// </summary>
		private readonly System.Int32 variant;

		private readonly System.Object value;

		/// <summary>
		/// Every factory passes a payload, so each instance holds a non-null value once the ensure
		/// check passes.
		/// </summary>
		private TreeExtMMCmd(System.Int32 variant, System.Object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static TreeExtMMCmd createSetContent(TreeContent value) {
			return new TreeExtMMCmd(0, value);
		}

		public static TreeExtMMCmd createAccept(TreeNodePtrs value) {
			return new TreeExtMMCmd(1, value);
		}

		public static TreeExtMMCmd createStartDrag(Drag value) {
			return new TreeExtMMCmd(2, value);
		}

		/// <summary>
		/// Expand and collapse both carry a TreeNodePtr but use different variant codes, so an
		/// expand and a collapse for the same node are not equal.
		/// </summary>
		public static TreeExtMMCmd createExpand(global::seeshell.tree.intf.types.TreeNodePtr value) {
			return new TreeExtMMCmd(3, value);
		}

		public static TreeExtMMCmd createShowContextMenu(global::seeshell.types.Point value) {
			return new TreeExtMMCmd(4, value);
		}

		public static TreeExtMMCmd createSetName(Rename value) {
			return new TreeExtMMCmd(5, value);
		}

		public static TreeExtMMCmd createKeyPressed(global::seeshell.types.TreeKey value) {
			return new TreeExtMMCmd(6, value);
		}

		public static TreeExtMMCmd createCollapse(global::seeshell.tree.intf.types.TreeNodePtr value) {
			return new TreeExtMMCmd(7, value);
		}

		/// <summary>
		/// Shortcut for createSetName that packs the new text and the target node into a Rename.
		/// </summary>
		public static TreeExtMMCmd mkSetName(System.String text, global::seeshell.tree.intf.types.TreeNodePtr ptr) {
			return TreeExtMMCmd.createSetName(Rename.create(text, ptr));
		}

		public virtual System.Boolean isSetContent() {
			return this.variant == 0;
		}

		/// <summary>
		/// Each as accessor checks the variant first, so reading the payload of another variant
		/// fails before the cast.
		/// </summary>
		public virtual TreeContent asSetContent() {
			SchemaException.ensure(this.isSetContent());
			return (TreeContent)this.value;
		}

		public virtual System.Boolean isAccept() {
			return this.variant == 1;
		}

		public virtual TreeNodePtrs asAccept() {
			SchemaException.ensure(this.isAccept());
			return (TreeNodePtrs)this.value;
		}

		public virtual System.Boolean isStartDrag() {
			return this.variant == 2;
		}

		public virtual Drag asStartDrag() {
			SchemaException.ensure(this.isStartDrag());
			return (Drag)this.value;
		}

		public virtual System.Boolean isExpand() {
			return this.variant == 3;
		}

		public virtual global::seeshell.tree.intf.types.TreeNodePtr asExpand() {
			SchemaException.ensure(this.isExpand());
			return (global::seeshell.tree.intf.types.TreeNodePtr)this.value;
		}

		public virtual System.Boolean isShowContextMenu() {
			return this.variant == 4;
		}

		public virtual global::seeshell.types.Point asShowContextMenu() {
			SchemaException.ensure(this.isShowContextMenu());
			return (global::seeshell.types.Point)this.value;
		}

		public virtual System.Boolean isSetName() {
			return this.variant == 5;
		}

		public virtual Rename asSetName() {
			SchemaException.ensure(this.isSetName());
			return (Rename)this.value;
		}

		public virtual System.Boolean isKeyPressed() {
			return this.variant == 6;
		}

		public virtual global::seeshell.types.TreeKey asKeyPressed() {
			SchemaException.ensure(this.isKeyPressed());
			return (global::seeshell.types.TreeKey)this.value;
		}

		public virtual System.Boolean isCollapse() {
			return this.variant == 7;
		}

		public virtual global::seeshell.tree.intf.types.TreeNodePtr asCollapse() {
			SchemaException.ensure(this.isCollapse());
			return (global::seeshell.tree.intf.types.TreeNodePtr)this.value;
		}

		/// <summary>
		/// Confirms the variant is one of the eight known codes and throws otherwise, without
		/// touching the payload.
		/// </summary>
		public virtual void match() {
			if (this.isSetContent()) {
			}
			else if (this.isAccept()) {
			}
			else if (this.isStartDrag()) {
			}
			else if (this.isExpand()) {
			}
			else if (this.isShowContextMenu()) {
			}
			else if (this.isSetName()) {
			}
			else if (this.isKeyPressed()) {
			}
			else if (this.isCollapse()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but also calls the accessor for each variant, so its variant check and cast
		/// both run.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isSetContent()) {
				this.asSetContent();
			}
			else if (this.isAccept()) {
				this.asAccept();
			}
			else if (this.isStartDrag()) {
				this.asStartDrag();
			}
			else if (this.isExpand()) {
				this.asExpand();
			}
			else if (this.isShowContextMenu()) {
				this.asShowContextMenu();
			}
			else if (this.isSetName()) {
				this.asSetName();
			}
			else if (this.isKeyPressed()) {
				this.asKeyPressed();
			}
			else {
				if (!this.isCollapse()) {
					throw ocean.common.Err.errM(this);
				}
				this.asCollapse();
			}
		}

		/// <summary>
		/// Renders the variant name followed by the payload's own string form in parentheses, for
		/// example expand(...) around the node pointer.
		/// </summary>
		public override System.String ToString() {
			if (this.isSetContent()) {
				return new java.lang.StringBuffer().append("setContent(").append((System.Object)this.asSetContent()).append(")").ToString();
			}
			if (this.isAccept()) {
				return new java.lang.StringBuffer().append("accept(").append((System.Object)this.asAccept()).append(")").ToString();
			}
			if (this.isStartDrag()) {
				return new java.lang.StringBuffer().append("startDrag(").append((System.Object)this.asStartDrag()).append(")").ToString();
			}
			if (this.isExpand()) {
				return new java.lang.StringBuffer().append("expand(").append((System.Object)this.asExpand()).append(")").ToString();
			}
			if (this.isShowContextMenu()) {
				return new java.lang.StringBuffer().append("showContextMenu(").append((System.Object)this.asShowContextMenu()).append(")").ToString();
			}
			if (this.isSetName()) {
				return new java.lang.StringBuffer().append("setName(").append((System.Object)this.asSetName()).append(")").ToString();
			}
			if (this.isKeyPressed()) {
				return new java.lang.StringBuffer().append("keyPressed(").append((System.Object)this.asKeyPressed()).append(")").ToString();
			}
			if (this.isCollapse()) {
				return new java.lang.StringBuffer().append("collapse(").append((System.Object)this.asCollapse()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Equal when both variants match and the payloads are equal by Equals; the reference check
		/// short-circuits identical instances.
		/// </summary>
		public virtual System.Boolean eq(TreeExtMMCmd obj) {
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
			return obj is TreeExtMMCmd && this.eq((TreeExtMMCmd)obj);
		}

		/// <summary>
		/// Example: setName has variant 5, so num = 5 * (5 - 79) + 1601 = 1231, which is then XORed
		/// with the Rename payload's hash, or with the Java-style string hash if the payload is a
		/// string. A zero result is stored as TYPE_HASH so the cache is not recomputed on every
		/// call.
		/// </summary>
		public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				System.Int32 num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					System.Object obj = this.value;
					num = num ^ (!(obj is System.String) ? obj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)obj));
				}
				else {
					num = num ^ TreeExtMMCmd.TYPE_HASH;
				}
				this.hash = (num == 0 ? TreeExtMMCmd.TYPE_HASH : num);
			}
			return this.hash;
		}

		/// <summary>
		/// Adapters between MM and MMIntf. Each call creates a new wrapper and never unwraps an
		/// existing one.
		/// </summary>
		public class MMConv {

			public static TreeExtMMCmd.MMIntf asIntf(TreeExtMMCmd.MM mm) {
				return new TreeExtMMCmd.MMConv.MyMMIntf(mm);
			}

			public static TreeExtMMCmd.MM asSimple(TreeExtMMCmd.MMIntf mm) {
				return new TreeExtMMCmd.MMConv.MyMM(mm);
			}

			private class MyMM : TreeExtMMCmd.MM
			{
				private readonly TreeExtMMCmd.MMIntf mm;

				/// <summary>
				/// Dispatches a command to the per-kind method and unpacks each payload; a variant
				/// outside the eight reaches the err throw.
				/// </summary>
				public virtual void invoke(TreeExtMMCmd cmd) {
					if (cmd.isSetContent()) {
						this.mm.setContent(cmd.asSetContent());
					}
					else if (cmd.isAccept()) {
						this.mm.accept(cmd.asAccept());
					}
					else if (cmd.isStartDrag()) {
						this.mm.startDrag(cmd.asStartDrag());
					}
					else if (cmd.isExpand()) {
						this.mm.expand(cmd.asExpand());
					}
					else if (cmd.isShowContextMenu()) {
						this.mm.showContextMenu(cmd.asShowContextMenu());
					}
					else if (cmd.isSetName()) {
						// The Rename payload is split into its text and node pointer because
						// MMIntf.setName takes them as two separate arguments.
						Rename rename = cmd.asSetName();
						this.mm.setName(rename.getText(), rename.getPtr());
					}
					else if (cmd.isKeyPressed()) {
						this.mm.keyPressed(cmd.asKeyPressed());
					}
					else {
						if (!cmd.isCollapse()) {
							throw ocean.common.Err.err();
						}
						this.mm.collapse(cmd.asCollapse());
					}
				}

				public MyMM(TreeExtMMCmd.MMIntf mm)
				{
					this.mm = mm;
				}
			}

			/// <summary>
			/// Wraps each per-kind call into a command and forwards it through invoke, the reverse
			/// of MyMM.
			/// </summary>
			private class MyMMIntf : TreeExtMMCmd.MMIntf
			{
				private readonly TreeExtMMCmd.MM mm;

				public virtual void setContent(TreeContent value) {
					this.mm.invoke(TreeExtMMCmd.createSetContent(value));
				}

				public virtual void accept(TreeNodePtrs value) {
					this.mm.invoke(TreeExtMMCmd.createAccept(value));
				}

				public virtual void startDrag(Drag value) {
					this.mm.invoke(TreeExtMMCmd.createStartDrag(value));
				}

				public virtual void expand(global::seeshell.tree.intf.types.TreeNodePtr value) {
					this.mm.invoke(TreeExtMMCmd.createExpand(value));
				}

				public virtual void showContextMenu(global::seeshell.types.Point value) {
					this.mm.invoke(TreeExtMMCmd.createShowContextMenu(value));
				}

				/// <summary>
				/// Repacks the two arguments into a Rename, which MyMM later splits apart again.
				/// </summary>
				public virtual void setName(System.String text, global::seeshell.tree.intf.types.TreeNodePtr ptr) {
					this.mm.invoke(TreeExtMMCmd.createSetName(Rename.create(text, ptr)));
				}

				public virtual void keyPressed(global::seeshell.types.TreeKey value) {
					this.mm.invoke(TreeExtMMCmd.createKeyPressed(value));
				}

				public virtual void collapse(global::seeshell.tree.intf.types.TreeNodePtr value) {
					this.mm.invoke(TreeExtMMCmd.createCollapse(value));
				}

				public MyMMIntf(TreeExtMMCmd.MM mm)
				{
					this.mm = mm;
				}
			}
		}

		/// <summary>
		/// Receiver that handles every command through one entry point.
		/// </summary>
		public interface MM {

			void invoke(TreeExtMMCmd cmd);
		}

		/// <summary>
		/// Receiver with one method per command kind; setName takes the text and the node pointer
		/// separately.
		/// </summary>
		public interface MMIntf {

			void setContent(TreeContent value);

			void accept(TreeNodePtrs value);

			void startDrag(Drag value);

			void expand(global::seeshell.tree.intf.types.TreeNodePtr value);

			void showContextMenu(global::seeshell.types.Point value);

			void setName(System.String text, global::seeshell.tree.intf.types.TreeNodePtr ptr);

			void keyPressed(global::seeshell.types.TreeKey value);

			void collapse(global::seeshell.tree.intf.types.TreeNodePtr value);
		}
	}
}
