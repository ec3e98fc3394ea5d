/*
 * Holds an immutable snapshot of a list's state: its items, its selection, a selection anchor
 * index and a focused item index. New values come from create, which requires non-null items and
 * selection. The set methods return a changed copy and leave the original as it was. Equality
 * compares all four fields, and the hash over the same fields is computed once and cached.
 */
using java.lang;
namespace genrap.ui.compLib.types {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ListContent : ImmObject {
        private const int TYPE_HASH = -1363511845;
        /// <summary>
        /// Cached hash; 0 means not yet computed, and GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly genrap.ui.compLib.types.ListItems items;
        private readonly genrap.ui.compLib.types.ListSelection selectedItems;
        /// <summary>
        /// selAnchor and focusedItem are stored as given; nothing here checks them against the size
        /// of items.
        /// </summary>
        private readonly int selAnchor;
        private readonly int focusedItem;

        private ListContent(ListItems items,
                            ListSelection selectedItems,
                            int selAnchor,
                            int focusedItem) {
            this.hash = 0;
            this.items = items;
            this.selectedItems = selectedItems;
            this.selAnchor = selAnchor;
            this.focusedItem = focusedItem;
        }

        /// <summary>
        /// items and selectedItems must be non-null, as checked by ensure; selAnchor and
        /// focusedItem accept any int, including negatives.
        /// </summary>
        public static genrap.ui.compLib.types.ListContent create(genrap.ui.compLib.types.ListItems items,
                                                                 genrap.ui.compLib.types.ListSelection selectedItems,
                                                                 int selAnchor,
                                                                 int focusedItem) {
            SchemaException.ensure(items != null);
            SchemaException.ensure(selectedItems != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new ListContent(items, selectedItems, selAnchor, focusedItem);
        }

        public virtual genrap.ui.compLib.types.ListItems getItems() {
            return items;
        }

        public virtual genrap.ui.compLib.types.ListSelection getSelectedItems() {
            return selectedItems;
        }

        public virtual int getSelAnchor() {
            return selAnchor;
        }

        public virtual int getFocusedItem() {
            return focusedItem;
        }

        /// <summary>
        /// Returns a new ListContent with only items replaced; the copy starts with hash 0, so it
        /// computes its own hash.
        /// </summary>
        public virtual genrap.ui.compLib.types.ListContent setItems(ListItems items) {
            SchemaException.ensure(items != null);
            return new ListContent(items, selectedItems, selAnchor, focusedItem);
        }

        /// <summary>
        /// Returns a copy with only the selection replaced, which must be non-null.
        /// </summary>
        public virtual genrap.ui.compLib.types.ListContent setSelectedItems(
            ListSelection selectedItems) {
            SchemaException.ensure(selectedItems != null);
            return new ListContent(items, selectedItems, selAnchor, focusedItem);
        }

        /// <summary>
        /// Returns a copy with only the anchor replaced; any int is accepted.
        /// </summary>
        public virtual genrap.ui.compLib.types.ListContent setSelAnchor(int selAnchor) {
            SchemaException.ensure(true);
            return new ListContent(items, selectedItems, selAnchor, focusedItem);
        }

        /// <summary>
        /// Returns a copy with only the focused index replaced; any int is accepted.
        /// </summary>
        public virtual genrap.ui.compLib.types.ListContent setFocusedItem(int focusedItem) {
            SchemaException.ensure(true);
            return new ListContent(items, selectedItems, selAnchor, focusedItem);
        }

        public override bool Equals(System.Object obj) {
            return obj is ListContent && this.eq((ListContent)obj);
        }

        /// <summary>
        /// The identity check comes first; otherwise the four field comparisons run in order and
        /// stop at the first mismatch. ListItems and ListSelection compare through their own eq.
        /// </summary>
        public virtual bool eq(genrap.ui.compLib.types.ListContent obj) {
            return obj != null && (this == obj || (eqItems(this,
                                                          obj) &&
                                 eqSelectedItems(this,
                                                 obj) &&
                                 eqSelAnchor(this,
                                             obj) &&
                                 eqFocusedItem(this,
                                               obj)));
        }

        private static bool eqItems(
            genrap.ui.compLib.types.ListContent o1,
            genrap.ui.compLib.types.ListContent o2) {
            genrap.ui.compLib.types.ListItems val1 = o1.getItems();
            genrap.ui.compLib.types.ListItems val2 = o2.getItems();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }

        private static bool eqSelectedItems(
            genrap.ui.compLib.types.ListContent o1,
            genrap.ui.compLib.types.ListContent o2) {
            genrap.ui.compLib.types.ListSelection val1 = o1.getSelectedItems();
            genrap.ui.compLib.types.ListSelection val2 = o2.getSelectedItems();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }

        private static bool eqSelAnchor(
            genrap.ui.compLib.types.ListContent o1,
            genrap.ui.compLib.types.ListContent o2) {
            int val1 = o1.getSelAnchor();
            int val2 = o2.getSelAnchor();
            return val1 == val2;
        }

        private static bool eqFocusedItem(
            genrap.ui.compLib.types.ListContent o1,
            genrap.ui.compLib.types.ListContent o2) {
            int val1 = o1.getFocusedItem();
            int val2 = o2.getFocusedItem();
            return val1 == val2;
        }

        /// <summary>
        /// Joins the fields' string forms; for example, an anchor of 2 and a focused item of 4 end
        /// with selAnchor=2, focusedItem=4}.
        /// </summary>
        public override System.String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("items=");
            buf.append(this.getItems());
            buf.append(", ");
            buf.append("selectedItems=");
            buf.append(this.getSelectedItems());
            buf.append(", ");
            buf.append("selAnchor=");
            buf.append(this.getSelAnchor());
            buf.append(", ");
            buf.append("focusedItem=");
            buf.append(this.getFocusedItem());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Calls GetHashCode on items and selectedItems directly, relying on create and the setters
        /// having required them to be non-null.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int hashVal = TYPE_HASH;
                // Each field gets its own offset before the XOR. Without the offsets, an equal
                // selAnchor and focusedItem would cancel out, since 5 ^ 5 is 0.
                hashVal ^= this.items.GetHashCode() + -1604766608;
                hashVal ^= this.selectedItems.GetHashCode() + -1527313771;
                hashVal ^= this.selAnchor + -1973242785;
                hashVal ^= this.focusedItem + 1723658202;
                // A computed 0 is replaced by TYPE_HASH, so the zero check above does not keep
                // recomputing it.
                hash = hashVal != 0 ? hashVal : TYPE_HASH;
            }
            return hash;
        }
    }
}
