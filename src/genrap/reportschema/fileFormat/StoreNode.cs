/*
 * Represents one node of an immutable tree: a text label, an optional clipboard payload and a
 * StoreNodes list of child nodes, so a whole tree is reached by following children recursively.
 * All three fields are required and checked non-null by create and by each setter, which returns a
 * new node rather than altering this one. Equality descends through the children list, so its cost
 * grows with the size of the subtree, and the hash is computed once and cached.
 */
using System;
using System.Text;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.fileFormat {

	public class StoreNode : schema.runtime.datatypes.ImmObject{
		private static readonly int TYPE_HASH = - 599203229;

		private int hash;

		private readonly string text;
		private readonly genrap.reportschema.fileFormat.RSClipboardOption clipboardOpt;
		/// <summary>
		/// Empty children are represented by an empty StoreNodes such as StoreNodes.EMPTY, never by
		/// null.
		/// </summary>
		private readonly genrap.reportschema.fileFormat.StoreNodes children;

		private StoreNode(string text, genrap.reportschema.fileFormat.RSClipboardOption clipboardOpt, genrap.reportschema.fileFormat.StoreNodes children) {

			hash = 0;
			this.text = text;
			this.clipboardOpt = clipboardOpt;
			this.children = children;
		}

		public static StoreNode create(string text, genrap.reportschema.fileFormat.RSClipboardOption clipboardOpt, genrap.reportschema.fileFormat.StoreNodes children) {
			SchemaException.ensure(text != null);
			SchemaException.ensure(clipboardOpt != null);
			SchemaException.ensure(children != null);
			return new StoreNode(text, clipboardOpt, children);
		}

		public virtual string getText() {
		return text;
		}

		public virtual genrap.reportschema.fileFormat.RSClipboardOption getClipboardOpt() {
		return clipboardOpt;
		}

		public virtual genrap.reportschema.fileFormat.StoreNodes getChildren() {
		return children;
		}

		public virtual StoreNode setText(string text) {
			SchemaException.ensure(text != null);
			return new StoreNode(text, clipboardOpt, children);
		} 

		public virtual StoreNode setClipboardOpt(genrap.reportschema.fileFormat.RSClipboardOption clipboardOpt) {
			SchemaException.ensure(clipboardOpt != null);
			return new StoreNode(text, clipboardOpt, children);
		} 

		public virtual StoreNode setChildren(genrap.reportschema.fileFormat.StoreNodes children) {
			SchemaException.ensure(children != null);
			return new StoreNode(text, clipboardOpt, children);
		} 

		public override bool Equals(object obj) {
		return ((obj is StoreNode) && eq((StoreNode) obj));
		} 

		/// <summary>
		/// Compares text, then clipboard option, then children, stopping at the first difference;
		/// the children comparison goes through StoreNodes.eq.
		/// </summary>
		public virtual bool eq(StoreNode obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			bool ret;
			ret = eqText(this, obj) && eqClipboardOpt(this, obj) && eqChildren(this, obj);
			return ret;
		}

		/// <summary>
		/// Text compares with string.Equals, which is ordinal and case-sensitive, so "A" and "a"
		/// differ.
		/// </summary>
		private static bool eqText(StoreNode o1, StoreNode o2) {
			string o1Text = o1.getText();
			string o2Text = o2.getText();
			bool ret;
			if (o1Text == null) {
				if (o2Text != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2Text == null) || !o1Text.Equals(o2Text)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		/// <summary>
		/// Delegates to RSClipboardOption.eq, so a none option matches only another none and a
		/// clipboard option matches on its RSClipboardOld value.
		/// </summary>
		private static bool eqClipboardOpt(StoreNode o1, StoreNode o2) {
			RSClipboardOption o1ClipboardOpt = o1.getClipboardOpt();
			RSClipboardOption o2ClipboardOpt = o2.getClipboardOpt();
			bool ret;
			if (o1ClipboardOpt == null) {
				if (o2ClipboardOpt != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2ClipboardOpt == null) || !o1ClipboardOpt.eq(o2ClipboardOpt)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		private static bool eqChildren(StoreNode o1, StoreNode o2) {
			StoreNodes o1Children = o1.getChildren();
			StoreNodes o2Children = o2.getChildren();
			bool ret;
			if (o1Children == null) {
				if (o2Children != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2Children == null) || !o1Children.eq(o2Children)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		/// <summary>
		/// Nested nodes print recursively through StoreNodes.ToString, giving for a leaf {text=a,
		/// clipboardOpt=none, children=[]}.
		/// </summary>
		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("text=");
			sb.Append(getText());
			sb.Append(", ");
			sb.Append("clipboardOpt=");
			sb.Append(getClipboardOpt());
			sb.Append(", ");
			sb.Append("children=");
			sb.Append(getChildren());
			sb.Append("}");
			return (sb.ToString());
		}

		/// <summary>
		/// Combines the three field hashes with per-field offsets; the children term comes from
		/// StoreNodes.GetHashCode, which delegates to its array. A zero total is stored as
		/// TYPE_HASH to keep zero as the not-computed marker.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int tot = TYPE_HASH;
				tot = ((tot) ^ ((text.GetHashCode()) + -605642115));
				tot = ((tot) ^ ((clipboardOpt.GetHashCode()) + -1750698355));
				tot = ((tot) ^ ((children.GetHashCode()) + 160142159));
				hash = (tot != 0)?tot:TYPE_HASH;
			}
			return hash;
		} 

	} 
} 
