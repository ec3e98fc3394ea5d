/*
 * Immutable description of one node shown in a tree view: identifier, display text, edit option,
 * icon, optional tooltip, optional UFSTreeNode payload and its TreeChildren. Instances come from
 * create, which rejects null for every field except tooltip and data. Each set method returns a
 * new node that differs in one field and checks the same rule. Equality compares all seven fields,
 * and the hash is computed on first request and cached in the mutable hash field.
 */
using System;
using schema.runtime.err;
using schema.runtime;
using java.io;
using java.lang;
using java.math;
using java.util;
using schema.runtime.datatypes;
using genrap.ufn.intf.types;

namespace genrap.ufscomp.types
{
	public class TreeViewNode : ImmObject
	{
		private const int TYPE_HASH = -12963803;
		/// <summary>
		/// Cache for GetHashCode; 0 means not computed yet, and this is the only field that changes
		/// after construction.
		/// </summary>
		private int hash;

		private readonly string id;
		private readonly string textToDisplay;
		private readonly EditableOption editableOption;
		private readonly Icon icon;
		private readonly string tooltip;
		private readonly UFSTreeNode data;
		private readonly TreeChildren children;

		/// <summary>
		/// Performs no checks; only create and the set methods call it, and they enforce the
		/// non-null fields.
		/// </summary>
		private TreeViewNode(string id, string textToDisplay, EditableOption editableOption, Icon icon, string tooltip, UFSTreeNode data, TreeChildren children)
		{
			hash = 0;
			this.id = id;
			this.textToDisplay = textToDisplay;
			this.editableOption = editableOption;
			this.icon = icon;
			this.tooltip = tooltip;
			this.data = data;
			this.children = children;
		}

		public static TreeViewNode create(string id, string textToDisplay, EditableOption editableOption, Icon icon, string tooltipOrNull, UFSTreeNode dataOrNull, TreeChildren children)
		{
			SchemaException.ensure(id != null);
			SchemaException.ensure(textToDisplay != null);
			SchemaException.ensure(editableOption != null);
			SchemaException.ensure(icon != null);
			SchemaException.ensure(children != null);
			return new TreeViewNode(id, textToDisplay, editableOption, icon, tooltipOrNull, dataOrNull, children);
		}

		public virtual string getId()
		{
			return id;
		}

		public virtual string getTextToDisplay()
		{
			return textToDisplay;
		}

		public virtual EditableOption getEditableOption()
		{
			return editableOption;
		}

		public virtual Icon getIcon()
		{
			return icon;
		}

		public virtual string tryGetTooltip()
		{
			return tooltip;
		}

		public virtual UFSTreeNode tryGetData()
		{
			return data;
		}

		public virtual TreeChildren getChildren()
		{
			return children;
		}

		public virtual TreeViewNode setId(string id)
		{
			SchemaException.ensure(id != null);
			return new TreeViewNode(id, textToDisplay, editableOption, icon, tooltip, data, children);
		}

		public virtual TreeViewNode setTextToDisplay(string textToDisplay)
		{
			SchemaException.ensure(textToDisplay != null);
			return new TreeViewNode(id, textToDisplay, editableOption, icon, tooltip, data, children);
		}

		public virtual TreeViewNode setEditableOption(EditableOption editableOption)
		{
			SchemaException.ensure(editableOption != null);
			return new TreeViewNode(id, textToDisplay, editableOption, icon, tooltip, data, children);
		}

		public virtual TreeViewNode setIcon(Icon icon)
		{
			SchemaException.ensure(icon != null);
			return new TreeViewNode(id, textToDisplay, editableOption, icon, tooltip, data, children);
		}

		/// <summary>
		/// Null is accepted here and clears the tooltip, unlike the required fields.
		/// </summary>
		public virtual TreeViewNode setTooltip(string tooltipOrNull)
		{
			return new TreeViewNode(id, textToDisplay, editableOption, icon, tooltipOrNull, data, children);
		}

		/// <summary>
		/// Passing null removes the payload; tryGetData then returns null.
		/// </summary>
		public virtual TreeViewNode setData(UFSTreeNode dataOrNull)
		{
			return new TreeViewNode(id, textToDisplay, editableOption, icon, tooltip, dataOrNull, children);
		}

		public virtual TreeViewNode setChildren(TreeChildren children)
		{
			SchemaException.ensure(children != null);
			return new TreeViewNode(id, textToDisplay, editableOption, icon, tooltip, data, children);
		}

		public override bool Equals(object obj)
		{
			return ((obj is TreeViewNode) && eq((TreeViewNode)obj));
		}

		public virtual bool eq(TreeViewNode obj)
		{
			if (obj == null)
			{
				return false; // (optimization)
			}

			if (this == obj)
			{
				return true; // (copy)
			}

			// Fields are compared in declaration order and evaluation stops at the first mismatch;
			// strings use value Equals, the other fields their own eq.
			return (eqId(this, obj) && eqTextToDisplay(this, obj) && eqEditableOption(this, obj) && eqIcon(this, obj) && eqTooltip(this, obj) && eqData(this, obj) && eqChildren(this, obj));
		}

		private static bool eqId(TreeViewNode o1, TreeViewNode o2)
		{
			string v1 = o1.getId();
			string v2 = o2.getId();
			// Two nulls match and a single null does not; for required fields both values are
			// non-null because create and the setters reject null.
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.Equals(v2)));
		}

		private static bool eqTextToDisplay(TreeViewNode o1, TreeViewNode o2)
		{
			string v1 = o1.getTextToDisplay();
			string v2 = o2.getTextToDisplay();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.Equals(v2)));
		}

		private static bool eqEditableOption(TreeViewNode o1, TreeViewNode o2)
		{
			EditableOption v1 = o1.getEditableOption();
			EditableOption v2 = o2.getEditableOption();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqIcon(TreeViewNode o1, TreeViewNode o2)
		{
			Icon v1 = o1.getIcon();
			Icon v2 = o2.getIcon();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqTooltip(TreeViewNode o1, TreeViewNode o2)
		{
			string v1 = o1.tryGetTooltip();
			string v2 = o2.tryGetTooltip();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.Equals(v2)));
		}

		private static bool eqData(TreeViewNode o1, TreeViewNode o2)
		{
			UFSTreeNode v1 = o1.tryGetData();
			UFSTreeNode v2 = o2.tryGetData();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqChildren(TreeViewNode o1, TreeViewNode o2)
		{
			TreeChildren v1 = o1.getChildren();
			TreeChildren v2 = o2.getChildren();
			return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			// Produces {id=..., textToDisplay=..., editableOption=..., icon=..., tooltip=...,
			// data=..., children=...}, with each value in its own ToString form.
			sb.append("{");
			sb.append("id=");
			sb.append(getId());
			sb.append(", ");
			sb.append("textToDisplay=");
			sb.append(getTextToDisplay());
			sb.append(", ");
			sb.append("editableOption=");
			sb.append(getEditableOption());
			sb.append(", ");
			sb.append("icon=");
			sb.append(getIcon());
			sb.append(", ");
			sb.append("tooltip=");
			sb.append(tryGetTooltip());
			sb.append(", ");
			sb.append("data=");
			sb.append(tryGetData());
			sb.append(", ");
			sb.append("children=");
			sb.append(getChildren());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int temp = TYPE_HASH;
				// Required fields are dereferenced directly, relying on create and the setters
				// having rejected null. Each field's hash is offset by its own constant before the
				// XOR, so the same hash in two different fields does not simply cancel out.
				temp ^= (id.GetHashCode() + -1345880469);
				temp ^= (textToDisplay.GetHashCode() + 1614834634);
				// The hashes of EditableOption, Icon, UFSTreeNode and TreeChildren must agree with
				// their eq methods, or equal nodes could hash differently.
				temp ^= (editableOption.GetHashCode() + 340721993);
				temp ^= (icon.GetHashCode() + -605972023);
				// A null tooltip or data contributes only its constant, so the hash stays defined
				// for the two optional fields.
				temp ^= ((tooltip != null) ? (tooltip.GetHashCode() + 751218867) : 751218867);
				temp ^= ((data != null) ? (data.GetHashCode() + -606122758) : -606122758);
				temp ^= (children.GetHashCode() + 160142159);
				// A zero result is swapped for TYPE_HASH so that 0 keeps meaning "not computed".
				hash = (temp != 0) ? temp : TYPE_HASH;
			}

			return hash;
		}
	}
}
