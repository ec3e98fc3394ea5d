/*
 * Holds one node of a tree view as an immutable value: an id, display text, an editable option,
 * icons for the expanded and collapsed states, an optional tooltip, optional attached data and a
 * TreeChildren collection. Instances come only from create, which rejects null for every field
 * except tooltip and data. Each set method keeps that rule and returns a new node that copies
 * every other field, leaving the receiver as it was. Equality compares all eight fields in a fixed
 * order, and the hash is computed once and cached in the class's one mutable field.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.ui.framework.types;
using Image = genrap.ui.framework.types.Image;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace genrap.ui.compLib.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeViewNode : ImmObject {
        /// <summary>
        /// Seed for the field-by-field hash, and also the value stored in place of a zero result so
        /// that zero can keep meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -12963803;
        /// <summary>
        /// Cached hash, where zero means not yet computed; it is not readonly because GetHashCode
        /// fills it in on first use.
        /// </summary>
        private int hash;

        private readonly string id;
        private readonly string textToDisplay;
        private readonly EditableOption editableOption;
        private readonly Image expandedIcon;
        private readonly Image collapsedIcon;
        /// <summary>
        /// May be null; it and data are the only fields that create and the set methods accept as
        /// null.
        /// </summary>
        private readonly string tooltip;
        /// <summary>
        /// Optional payload of any ImmObject type, possibly null; it is compared with Equals rather
        /// than a typed eq because its concrete type is not fixed here.
        /// </summary>
        private readonly ImmObject data;
        private readonly TreeChildren children;

        /// <summary>
        /// Private, so every node passes through create or a set method, which enforce the non-null
        /// rules; this constructor stores its arguments without checks.
        /// </summary>
        private TreeViewNode(string id,
                             string textToDisplay,
                             EditableOption editableOption,
                             Image expandedIcon,
                             Image collapsedIcon,
                             string tooltip,
                             ImmObject data,
                             TreeChildren children) {
            this.id = id;
            this.textToDisplay = textToDisplay;
            this.editableOption = editableOption;
            this.expandedIcon = expandedIcon;
            this.collapsedIcon = collapsedIcon;
            this.tooltip = tooltip;
            this.data = data;
            this.children = children;
        }

        /// <summary>
        /// Checks the six required arguments in order with SchemaException.ensure, and the first
        /// null one stops construction; tooltipOrNull and dataOrNull are stored as given.
        /// </summary>
        public static TreeViewNode create(
            string id,
            string textToDisplay,
            EditableOption editableOption,
            Image expandedIcon,
            Image collapsedIcon,
            string tooltipOrNull,
            ImmObject dataOrNull,
            TreeChildren children) {
            SchemaException.ensure(id != null);
            SchemaException.ensure(textToDisplay != null);
            SchemaException.ensure(editableOption != null);
            SchemaException.ensure(expandedIcon != null);
            SchemaException.ensure(collapsedIcon != null);
            SchemaException.ensure(children != null);
            return new TreeViewNode(id, textToDisplay, editableOption, expandedIcon, collapsedIcon, tooltipOrNull, dataOrNull,
                children);
        }

        public virtual string getId() {
            return id;
        }

        public virtual string getTextToDisplay() {
            return textToDisplay;
        }

        public virtual EditableOption getEditableOption() {
            return editableOption;
        }

        public virtual Image getExpandedIcon() {
            return expandedIcon;
        }

        public virtual Image getCollapsedIcon() {
            return collapsedIcon;
        }

        /// <summary>
        /// Returns null when no tooltip was set, unlike the get methods, whose fields can never be
        /// null on a constructed node.
        /// </summary>
        public virtual string tryGetTooltip() {
            return tooltip;
        }

        public virtual ImmObject tryGetData() {
            return data;
        }

        public virtual TreeChildren getChildren() {
            return children;
        }

        /// <summary>
        /// Each set method returns a fresh node with one field replaced and its hash cache starting
        /// at zero; the receiver keeps its own values.
        /// </summary>
        public virtual TreeViewNode setId(string id) {
            SchemaException.ensure(id != null);
            return new TreeViewNode(id, this.textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon,
                this.tooltip, this.data, this.children);
        }

        public virtual TreeViewNode setTextToDisplay(string textToDisplay) {
            SchemaException.ensure(textToDisplay != null);
            return new TreeViewNode(this.id, textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon,
                this.tooltip, this.data, this.children);
        }

        public virtual TreeViewNode setEditableOption(EditableOption editableOption) {
            SchemaException.ensure(editableOption != null);
            return new TreeViewNode(this.id, this.textToDisplay, editableOption, this.expandedIcon, this.collapsedIcon,
                this.tooltip, this.data, this.children);
        }

        public virtual TreeViewNode setExpandedIcon(Image expandedIcon) {
            SchemaException.ensure(expandedIcon != null);
            return new TreeViewNode(this.id, this.textToDisplay, this.editableOption, expandedIcon, this.collapsedIcon,
                this.tooltip, this.data, this.children);
        }

        public virtual TreeViewNode setCollapsedIcon(Image collapsedIcon) {
            SchemaException.ensure(collapsedIcon != null);
            return new TreeViewNode(this.id, this.textToDisplay, this.editableOption, this.expandedIcon, collapsedIcon,
                this.tooltip, this.data, this.children);
        }

        /// <summary>
        /// There is no null check, so passing null clears the tooltip on the returned node.
        /// </summary>
        public virtual TreeViewNode setTooltip(string tooltipOrNull) {
            return new TreeViewNode(this.id, this.textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon,
                tooltipOrNull, this.data, this.children);
        }

        /// <summary>
        /// This also accepts null, which drops the attached data on the returned node.
        /// </summary>
        public virtual TreeViewNode setData(ImmObject dataOrNull) {
            return new TreeViewNode(this.id, this.textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon,
                this.tooltip, dataOrNull, this.children);
        }

        public virtual TreeViewNode setChildren(TreeChildren children) {
            SchemaException.ensure(children != null);
            return new TreeViewNode(this.id, this.textToDisplay, this.editableOption, this.expandedIcon, this.collapsedIcon,
                this.tooltip, this.data, children);
        }

        /// <summary>
        /// Only another TreeViewNode can be equal; any other type, or null, yields false before eq
        /// runs.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is TreeViewNode) && eq((TreeViewNode)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference without looking at the fields;
        /// otherwise the field helpers run in declaration order and the first mismatch ends the
        /// check.
        /// </summary>
        public virtual bool eq(TreeViewNode obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqId(this, obj) && eqTextToDisplay(this, obj) && eqEditableOption(this, obj) && eqExpandedIcon(this, obj)
                   && eqCollapsedIcon(this, obj) && eqTooltip(this, obj) && eqData(this, obj) && eqChildren(this, obj);
        }

        /// <summary>
        /// All field helpers follow one pattern: two nulls are equal, a single null is unequal, and
        /// otherwise the values themselves are compared. For id, text, the option and the icons,
        /// create and the setters keep null out, so only the final comparison decides.
        /// </summary>
        private static bool eqId(TreeViewNode o1, TreeViewNode o2) {
            string x1 = o1.getId();
            string x2 = o2.getId();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                // Compares string contents, not references.
                if ((x2 == null) || !StringImpl.equals(x1, x2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqTextToDisplay(TreeViewNode o1, TreeViewNode o2) {
            string x1 = o1.getTextToDisplay();
            string x2 = o2.getTextToDisplay();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                if ((x2 == null) || !StringImpl.equals(x1, x2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqEditableOption(TreeViewNode o1, TreeViewNode o2) {
            EditableOption x1 = o1.getEditableOption();
            EditableOption x2 = o2.getEditableOption();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                if ((x2 == null) || !x1.eq(x2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqExpandedIcon(TreeViewNode o1, TreeViewNode o2) {
            Image x1 = o1.getExpandedIcon();
            Image x2 = o2.getExpandedIcon();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                if ((x2 == null) || !x1.eq(x2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqCollapsedIcon(TreeViewNode o1, TreeViewNode o2) {
            Image x1 = o1.getCollapsedIcon();
            Image x2 = o2.getCollapsedIcon();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                if ((x2 == null) || !x1.eq(x2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqTooltip(TreeViewNode o1, TreeViewNode o2) {
            string x1 = o1.tryGetTooltip();
            string x2 = o2.tryGetTooltip();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                if ((x2 == null) || !StringImpl.equals(x1, x2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqData(TreeViewNode o1, TreeViewNode o2) {
            ImmObject x1 = o1.tryGetData();
            ImmObject x2 = o2.tryGetData();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                // Goes through Equals so the data's own override decides equality.
                if ((x2 == null) || !x1.Equals(x2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqChildren(TreeViewNode o1, TreeViewNode o2) {
            TreeChildren x1 = o1.getChildren();
            TreeChildren x2 = o2.getChildren();
            if (x1 == null) {
                if (x2 != null) {
                    return false;
                }
            }
            else {
                if ((x2 == null) || !x1.eq(x2)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Renders as {id=..., textToDisplay=..., ...} in field order; nested values contribute
        /// their own ToString, and an absent tooltip or data is printed as null by
        /// StringBuffer.append.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("id=");
            sb.append(this.getId());
            sb.append(", ");
            sb.append("textToDisplay=");
            sb.append(this.getTextToDisplay());
            sb.append(", ");
            sb.append("editableOption=");
            sb.append(this.getEditableOption());
            sb.append(", ");
            sb.append("expandedIcon=");
            sb.append(this.getExpandedIcon());
            sb.append(", ");
            sb.append("collapsedIcon=");
            sb.append(this.getCollapsedIcon());
            sb.append(", ");
            sb.append("tooltip=");
            sb.append(this.tryGetTooltip());
            sb.append(", ");
            sb.append("data=");
            sb.append(this.tryGetData());
            sb.append(", ");
            sb.append("children=");
            sb.append(this.getChildren());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed lazily. The first call adds a fixed per-field constant to each field's hash,
        /// folds the results into TYPE_HASH with XOR and stores the total; later calls return the
        /// stored value.
        /// </summary>
        public override int GetHashCode() {
            int h = this.hash;
            if (h != 0) {
                return h;
            }
            h = TYPE_HASH;
            {
                // The required fields are hashed directly because create guarantees they are
                // non-null.
                h ^= StringImpl.hashCode(this.id) + -1345880469;
                h ^= StringImpl.hashCode(this.textToDisplay) + 1614834634;
                h ^= this.editableOption.GetHashCode() + 340721993;
                h ^= this.expandedIcon.GetHashCode() + 1047356962;
                h ^= this.collapsedIcon.GetHashCode() + -681534432;
                // An absent tooltip still contributes its constant, so a null tooltip and a
                // present one fold in different values.
                h ^= (this.tooltip != null) ? (StringImpl.hashCode(this.tooltip) + 751218867) : 751218867;
                ImmObject v = this.data;
                // String data is hashed through StringImpl.hashCode and any other data through
                // ObjectImpl.hashCode; null data contributes only its constant.
                h ^= ((v == null) ? -606122758
                    : (((v is string) ? StringImpl.hashCode((string)(object)v) : ObjectImpl.hashCode(v)) + -606122758));
                h ^= this.children.GetHashCode() + 160142159;
            }
            // If the XOR chain lands exactly on zero, TYPE_HASH is stored instead, so the cache
            // check at the top still sees a computed value.
            this.hash = (h != 0) ? h : TYPE_HASH;
            return this.hash;
        }

        /// <summary>
        /// Passes the node to ObjectImpl.clone and then returns a shallow copy from
        /// base.MemberwiseClone. The copy shares every field reference and carries over any cached
        /// hash, which stays valid because the fields are the same.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
