/*
 * Represents one of five commands for a tree component as a tagged value: an integer variant picks
 * the kind, and an optional payload object carries its argument. Static create methods build
 * instances, the is methods test the variant, and the as methods return the payload after checking
 * that the variant matches. Equality and hashing use the variant and the payload together, and the
 * hash is cached after it is first computed. The nested MMConv adapters translate between a
 * receiver that takes whole commands through invoke and one that has a separate method per kind,
 * so either style can be plugged into the other.
 */
using schema.runtime.err;
using seeshell.tree.intf.types;

namespace genrap.ui.compLib.types {

	public class TrCmd : System.Object, schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Mixed into the hash of payload-free variants, and used as the hash whenever the computed
		/// value comes out as zero.
		/// </summary>
		private const System.Int32 TYPE_HASH = 81039804;

		/// <summary>
		/// Cached hash. Zero means not computed yet, so GetHashCode never stores zero here.
		/// </summary>
		private System.Int32 hash;

		/// <summary>
		/// Shared instance for the payload-free requestFocus variant, so every requestFocus command
		/// is this same object.
		/// </summary>
		private static readonly TrCmd CONST_REQUESTFOCUS = new TrCmd(2);

		/// <summary>
		/// Variant codes: 0 setContent, 1 enable, 2 requestFocus, 3 dragStart, 4 setIsEditabel.
		/// </summary>
		private readonly System.Int32 variant;

		private readonly System.Object value;

		private TrCmd(System.Int32 variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload-carrying variants must pass a non-null value, as the ensure call demands.
		/// </summary>
		private TrCmd(System.Int32 variant, System.Object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static TrCmd createSetContent(TreeContent value) {
			return new TrCmd(0, value);
		}

		public static TrCmd createEnable(System.Boolean value) {
			// The flag is boxed as java.lang.Boolean because the payload field holds an object and
			// may not be null.
			return new TrCmd(1, new java.lang.Boolean(value));
		}

		public static TrCmd createRequestFocus() {
			return TrCmd.CONST_REQUESTFOCUS;
		}

		public static TrCmd createDragStart(System.Boolean value) {
			return new TrCmd(3, new java.lang.Boolean(value));
		}

		public static TrCmd createSetIsEditabel(System.Boolean value) {
			return new TrCmd(4, new java.lang.Boolean(value));
		}

		public virtual System.Boolean isSetContent() {
			return this.variant == 0;
		}

		public virtual TreeContent asSetContent() {
			// Reading a payload through the wrong accessor fails this ensure check instead of
			// returning a miscast value.
			SchemaException.ensure(this.isSetContent());
			return (TreeContent)this.value;
		}

		public virtual System.Boolean isEnable() {
			return this.variant == 1;
		}

		public virtual System.Boolean asEnable() {
			SchemaException.ensure(this.isEnable());
			return ((java.lang.Boolean)this.value).booleanValue();
		}

		public virtual System.Boolean isRequestFocus() {
			return this.variant == 2;
		}

		public virtual System.Boolean isDragStart() {
			return this.variant == 3;
		}

		public virtual System.Boolean asDragStart() {
			SchemaException.ensure(this.isDragStart());
			return ((java.lang.Boolean)this.value).booleanValue();
		}

		public virtual System.Boolean isSetIsEditabel() {
			return this.variant == 4;
		}

		public virtual System.Boolean asSetIsEditabel() {
			SchemaException.ensure(this.isSetIsEditabel());
			return ((java.lang.Boolean)this.value).booleanValue();
		}

		/// <summary>
		/// Walks the five variants in order without touching any payload; a code outside them
		/// reaches the errM throw.
		/// </summary>
		public virtual void match() {
			if (this.isSetContent()) {
			}
			else if (this.isEnable()) {
			}
			else if (this.isRequestFocus()) {
			}
			else if (this.isDragStart()) {
			}
			else if (this.isSetIsEditabel()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Calls each payload accessor and discards the result, so its variant check and cast both
		/// run; requestFocus has nothing to unpack.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isSetContent()) {
				this.asSetContent();
			}
			else if (this.isEnable()) {
				this.asEnable();
			}
			else if (this.isRequestFocus()) {
			}
			else if (this.isDragStart()) {
				this.asDragStart();
			}
			else if (this.isSetIsEditabel()) {
				this.asSetIsEditabel();
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}

		public override System.String ToString() {
			if (this.isSetContent()) {
				return new java.lang.StringBuffer().append("setContent(").append((System.Object)this.asSetContent()).append(")").ToString();
			}
			if (this.isEnable()) {
				return new java.lang.StringBuffer().append("enable(").append(this.asEnable()).append(")").ToString();
			}
			if (this.isRequestFocus()) {
				return "requestFocus";
			}
			if (this.isDragStart()) {
				return new java.lang.StringBuffer().append("dragStart(").append(this.asDragStart()).append(")").ToString();
			}
			if (this.isSetIsEditabel()) {
				return new java.lang.StringBuffer().append("setIsEditabel(").append(this.asSetIsEditabel()).append(")").ToString();
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Two commands are equal when their variants match and their payloads are both null or
		/// equal by Equals, so enable(true) equals another enable(true) even though each call boxes
		/// a new Boolean.
		/// </summary>
		public virtual System.Boolean eq(TrCmd obj) {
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
			return obj is TrCmd && this.eq((TrCmd)obj);
		}

		/// <summary>
		/// Example: requestFocus has variant 2 and no payload, so num = 2 * (2 - 79) + 1601 = 1447,
		/// which is then XORed with TYPE_HASH. Payload variants XOR in the payload's hash instead,
		/// using the Java-style string hash when the payload is a string.
		/// </summary>
		public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				System.Int32 num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					System.Object obj = this.value;
					num = num ^ (!(obj is System.String) ? obj.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)obj));
				}
				else {
					num = num ^ TrCmd.TYPE_HASH;
				}
				this.hash = (num == 0 ? TrCmd.TYPE_HASH : num);
			}
			return this.hash;
		}

		/// <summary>
		/// Adapters between the two receiver shapes. Each call wraps in a new object, so
		/// asSimple(asIntf(x)) gives a two-layer wrapper that forwards back to x rather than
		/// returning x itself.
		/// </summary>
		public class MMConv {

			public static TrCmd.MMIntf asIntf(TrCmd.MM mm) {
				return new TrCmd.MMConv.MyMMIntf(mm);
			}

			public static TrCmd.MM asSimple(TrCmd.MMIntf mm) {
				return new TrCmd.MMConv.MyMM(mm);
			}

			private class MyMM : TrCmd.MM
			{
				private readonly TrCmd.MMIntf mm;

				/// <summary>
				/// Dispatches by variant to the matching MMIntf method and passes the unpacked
				/// payload; requestFocus takes no argument.
				/// </summary>
				public virtual void invoke(TrCmd cmd) {
					if (cmd.isSetContent()) {
						this.mm.setContent(cmd.asSetContent());
					}
					else if (cmd.isEnable()) {
						this.mm.enable(cmd.asEnable());
					}
					else if (cmd.isRequestFocus()) {
						this.mm.requestFocus();
					}
					else if (cmd.isDragStart()) {
						this.mm.dragStart(cmd.asDragStart());
					}
					else {
						if (!cmd.isSetIsEditabel()) {
							throw ocean.common.Err.err();
						}
						this.mm.setIsEditabel(cmd.asSetIsEditabel());
					}
				}

				public MyMM(TrCmd.MMIntf mm)
				{
					this.mm = mm;
				}
			}

			/// <summary>
			/// Turns each per-kind call back into a command object and hands it to the wrapped
			/// invoke, the reverse of MyMM.
			/// </summary>
			private class MyMMIntf : TrCmd.MMIntf
			{
				private readonly TrCmd.MM mm;

				public virtual void setContent(TreeContent value) {
					this.mm.invoke(TrCmd.createSetContent(value));
				}

				public virtual void enable(System.Boolean value) {
					this.mm.invoke(TrCmd.createEnable(value));
				}

				public virtual void requestFocus() {
					this.mm.invoke(TrCmd.createRequestFocus());
				}

				public virtual void dragStart(System.Boolean value) {
					this.mm.invoke(TrCmd.createDragStart(value));
				}

				public virtual void setIsEditabel(System.Boolean value) {
					this.mm.invoke(TrCmd.createSetIsEditabel(value));
				}

				public MyMMIntf(TrCmd.MM mm)
				{
					this.mm = mm;
				}
			}
		}

		/// <summary>
		/// Receiver that takes every command through one method.
		/// </summary>
		public interface MM {

			void invoke(TrCmd cmd);
		}

		/// <summary>
		/// Receiver with one method per command kind, each taking that kind's payload.
		/// </summary>
		public interface MMIntf {

			void setContent(TreeContent value);

			void enable(System.Boolean value);

			void requestFocus();

			void dragStart(System.Boolean value);

			void setIsEditabel(System.Boolean value);
		}
	}
}
