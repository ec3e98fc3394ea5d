/*
 * Bundles twelve values under list-related names (icons, content, preferred and actual viewport
 * size, viewport location, overall size, selection kind, enabled and focus flags, look settings,
 * an optional tool tip and a fixed-cell-size flag) into one object whose fields are set only at
 * construction. Instances come from create, which rejects null references, and each set method
 * builds a fresh copy with one field replaced through the private constructor. Equality walks the
 * twelve fields in declaration order. GetHashCode mixes the same twelve fields once and caches the
 * result in the one field not marked readonly.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using seeshell.types;

namespace seeshell.list.intf.types {
    public class ListState: ImmObject {
        /// <summary>
        /// Seed for GetHashCode, and the value stored instead when the mixed hash comes out zero.
        /// </summary>
        private const int  TYPE_HASH = unchecked(768800371);
        /// <summary>
        /// Lazily filled hash cache, where zero means not yet computed. Every constructor call
        /// starts it at zero, so a copy made by a set method never carries the old hash.
        /// </summary>
        private int hash;

        private readonly Icons icons;
        private readonly ListContent content;
        private readonly Size preferredViewportSize;
        private readonly Size viewportSize;
        private readonly Point viewportLoc;
        private readonly Size size;
        private readonly SelectionKind selectionKind;
        private readonly bool enabled;
        private readonly bool hasFocus;
        private readonly ListLookSettings lookSettings;
        /// <summary>
        /// May be null: it is the only reference field that create and setActualToolTip store
        /// without a null check, and its getter is named tryGet to match.
        /// </summary>
        private readonly String actualToolTip;
        private readonly bool hasFixedCellSize;
        /// <summary>
        /// Private, so every instance is built through create or a set method, and those do the
        /// null checks; the constructor itself stores its arguments as given.
        /// </summary>
        private ListState(Icons icons, ListContent content, Size preferredViewportSize, Size viewportSize, Point viewportLoc, Size size, SelectionKind selectionKind, bool enabled, bool hasFocus, ListLookSettings lookSettings, String actualToolTip, bool hasFixedCellSize): base() {
            hash = 0;
            this.icons = icons;
            this.content = content;
            this.preferredViewportSize = preferredViewportSize;
            this.viewportSize = viewportSize;
            this.viewportLoc = viewportLoc;
            this.size = size;
            this.selectionKind = selectionKind;
            this.enabled = enabled;
            this.hasFocus = hasFocus;
            this.lookSettings = lookSettings;
            this.actualToolTip = actualToolTip;
            this.hasFixedCellSize = hasFixedCellSize;
        }
        /// <summary>
        /// Each SchemaException.ensure fails on a null reference argument before anything is built.
        /// The ensure(true) lines sit at the positions of enabled, hasFocus and the tool tip, which
        /// accept any value.
        /// </summary>
        public static ListState create(Icons icons, ListContent content, Size preferredViewportSize, Size viewportSize, Point viewportLoc, Size size, SelectionKind selectionKind, bool enabled, bool hasFocus, ListLookSettings lookSettings, String actualToolTipOrNull, bool hasFixedCellSize) {
            SchemaException.ensure(icons != null);
            SchemaException.ensure(content != null);
            SchemaException.ensure(preferredViewportSize != null);
            SchemaException.ensure(viewportSize != null);
            SchemaException.ensure(viewportLoc != null);
            SchemaException.ensure(size != null);
            SchemaException.ensure(selectionKind != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(lookSettings != null);
            SchemaException.ensure(true);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTipOrNull, hasFixedCellSize);
        }
        /// <summary>
        /// Getters return the stored references directly, so the held objects are shared with every
        /// copy the set methods make.
        /// </summary>
        public virtual Icons getIcons() {
            return icons;
        }
        public virtual ListContent getContent() {
            return content;
        }
        public virtual Size getPreferredViewportSize() {
            return preferredViewportSize;
        }
        public virtual Size getViewportSize() {
            return viewportSize;
        }
        public virtual Point getViewportLoc() {
            return viewportLoc;
        }
        public virtual Size getSize() {
            return size;
        }
        public virtual SelectionKind getSelectionKind() {
            return selectionKind;
        }
        public virtual bool getEnabled() {
            return enabled;
        }
        public virtual bool getHasFocus() {
            return hasFocus;
        }
        public virtual ListLookSettings getLookSettings() {
            return lookSettings;
        }
        /// <summary>
        /// Returns null when the state holds no tool tip.
        /// </summary>
        public virtual String tryGetActualToolTip() {
            return actualToolTip;
        }
        public virtual bool getHasFixedCellSize() {
            return hasFixedCellSize;
        }
        /// <summary>
        /// Each set method returns a new ListState that keeps every other field of this one and
        /// leaves the receiver unchanged. A chain such as s.setEnabled(false).setHasFocus(false)
        /// builds one object per call, and each new object starts with an empty hash cache.
        /// </summary>
        public virtual ListState setIcons(Icons icons) {
            SchemaException.ensure(icons != null);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        public virtual ListState setContent(ListContent content) {
            SchemaException.ensure(content != null);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        public virtual ListState setPreferredViewportSize(Size preferredViewportSize) {
            SchemaException.ensure(preferredViewportSize != null);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        public virtual ListState setViewportSize(Size viewportSize) {
            SchemaException.ensure(viewportSize != null);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        public virtual ListState setViewportLoc(Point viewportLoc) {
            SchemaException.ensure(viewportLoc != null);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        public virtual ListState setSize(Size size) {
            SchemaException.ensure(size != null);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        public virtual ListState setSelectionKind(SelectionKind selectionKind) {
            SchemaException.ensure(selectionKind != null);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        /// <summary>
        /// The boolean setters check nothing, since a bool cannot be null.
        /// </summary>
        public virtual ListState setEnabled(bool enabled) {
            SchemaException.ensure(true);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        public virtual ListState setHasFocus(bool hasFocus) {
            SchemaException.ensure(true);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        public virtual ListState setLookSettings(ListLookSettings lookSettings) {
            SchemaException.ensure(lookSettings != null);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        /// <summary>
        /// Passing null clears the tool tip, which is why this setter alone has no ensure call.
        /// </summary>
        public virtual ListState setActualToolTip(String actualToolTipOrNull) {
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTipOrNull, hasFixedCellSize);
        }
        public virtual ListState setHasFixedCellSize(bool hasFixedCellSize) {
            SchemaException.ensure(true);
            return new ListState(icons, content, preferredViewportSize, viewportSize, viewportLoc, size, selectionKind, enabled, hasFocus, lookSettings, actualToolTip, hasFixedCellSize);
        }
        /// <summary>
        /// Accepts any ListState, subclasses included, and hands off to eq. Anything else, null
        /// included, fails the is test and gives false.
        /// </summary>
        public override bool Equals(Object obj) {
            return (obj is ListState) && eq((ListState) obj);
        }
        /// <summary>
        /// Null gives false, and the same reference gives true without reading any field.
        /// </summary>
        public virtual bool eq(ListState obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Compares fields in declaration order and stops at the first mismatch, so a
            // difference in icons never reaches the content comparison. Reference fields use their
            // own eq; booleans use ==.
            return eqIcons(this, obj) && eqContent(this, obj) && eqPreferredViewportSize(this, obj) && eqViewportSize(this, obj) && eqViewportLoc(this, obj) && eqSize(this, obj) && eqSelectionKind(this, obj) && eqEnabled(this, obj) && eqHasFocus(this, obj) && eqLookSettings(this, obj) && eqActualToolTip(this, obj) && eqHasFixedCellSize(this, obj);
        }
        /// <summary>
        /// Two nulls count as equal, and a null against a non-null as unequal; otherwise the
        /// field's own eq decides.
        /// </summary>
        private static bool eqIcons(ListState o1, ListState o2) {
            Icons o1Val = o1.getIcons();
            Icons o2Val = o2.getIcons();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        private static bool eqContent(ListState o1, ListState o2) {
            ListContent o1Val = o1.getContent();
            ListContent o2Val = o2.getContent();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        private static bool eqPreferredViewportSize(ListState o1, ListState o2) {
            Size o1Val = o1.getPreferredViewportSize();
            Size o2Val = o2.getPreferredViewportSize();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        private static bool eqViewportSize(ListState o1, ListState o2) {
            Size o1Val = o1.getViewportSize();
            Size o2Val = o2.getViewportSize();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        private static bool eqViewportLoc(ListState o1, ListState o2) {
            Point o1Val = o1.getViewportLoc();
            Point o2Val = o2.getViewportLoc();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        private static bool eqSize(ListState o1, ListState o2) {
            Size o1Val = o1.getSize();
            Size o2Val = o2.getSize();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        private static bool eqSelectionKind(ListState o1, ListState o2) {
            SelectionKind o1Val = o1.getSelectionKind();
            SelectionKind o2Val = o2.getSelectionKind();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        private static bool eqEnabled(ListState o1, ListState o2) {
            bool o1Val = o1.getEnabled();
            bool o2Val = o2.getEnabled();
            return o1Val == o2Val;
        }
        private static bool eqHasFocus(ListState o1, ListState o2) {
            bool o1Val = o1.getHasFocus();
            bool o2Val = o2.getHasFocus();
            return o1Val == o2Val;
        }
        private static bool eqLookSettings(ListState o1, ListState o2) {
            ListLookSettings o1Val = o1.getLookSettings();
            ListLookSettings o2Val = o2.getLookSettings();
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && o1Val.eq(o2Val));
        }
        private static bool eqActualToolTip(ListState o1, ListState o2) {
            String o1Val = o1.tryGetActualToolTip();
            String o2Val = o2.tryGetActualToolTip();
            // String.Equals compares ordinally, so tool tips that differ only in letter case are
            // unequal, while two null tool tips are equal.
            return (o1Val == null) ? (o2Val == null) : ((o2Val != null) && String.Equals(o1Val, (String) o2Val));
        }
        private static bool eqHasFixedCellSize(ListState o1, ListState o2) {
            bool o1Val = o1.getHasFixedCellSize();
            bool o2Val = o2.getHasFixedCellSize();
            return o1Val == o2Val;
        }
        /// <summary>
        /// Builds text of the form {icons=..., content=..., ..., hasFixedCellSize=...}, with fields
        /// in declaration order and each reference field in its own string form.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("icons=");
            buf.append((Object) getIcons());
            buf.append(", ");
            buf.append("content=");
            buf.append((Object) getContent());
            buf.append(", ");
            buf.append("preferredViewportSize=");
            buf.append((Object) getPreferredViewportSize());
            buf.append(", ");
            buf.append("viewportSize=");
            buf.append((Object) getViewportSize());
            buf.append(", ");
            buf.append("viewportLoc=");
            buf.append((Object) getViewportLoc());
            buf.append(", ");
            buf.append("size=");
            buf.append((Object) getSize());
            buf.append(", ");
            buf.append("selectionKind=");
            buf.append((Object) getSelectionKind());
            buf.append(", ");
            buf.append("enabled=");
            buf.append(getEnabled());
            buf.append(", ");
            buf.append("hasFocus=");
            buf.append(getHasFocus());
            buf.append(", ");
            buf.append("lookSettings=");
            buf.append((Object) getLookSettings());
            buf.append(", ");
            buf.append("actualToolTip=");
            buf.append(tryGetActualToolTip());
            buf.append(", ");
            buf.append("hasFixedCellSize=");
            buf.append(getHasFixedCellSize());
            buf.append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Computes the hash on the first call and caches it, which relies on the fields never
        /// changing after construction. It dereferences every reference field except the tool tip,
        /// so it depends on the non-null checks in create and the setters.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int theHash = TYPE_HASH;
                // Each field's hash plus its own constant is XORed in. Because XOR is commutative,
                // the order of these lines does not change the result.
                theHash ^= icons.GetHashCode() + unchecked(-1605263414);
                theHash ^= content.GetHashCode() + unchecked(-1452141271);
                theHash ^= preferredViewportSize.GetHashCode() + unchecked(929897880);
                theHash ^= viewportSize.GetHashCode() + unchecked(1934137111);
                theHash ^= viewportLoc.GetHashCode() + unchecked(1724952938);
                theHash ^= size.GetHashCode() + unchecked(-605668015);
                theHash ^= selectionKind.GetHashCode() + unchecked(-1924392976);
                // Booleans contribute one of two fixed constants rather than a field hash.
                theHash ^= (enabled) ? unchecked(281701361) : unchecked(-281701362);
                theHash ^= (hasFocus) ? unchecked(-1381787730) : unchecked(1381787729);
                theHash ^= lookSettings.GetHashCode() + unchecked(1766909234);
                // A null tool tip contributes the constant alone; otherwise the string's hash is
                // added to the constant first.
                theHash ^= (actualToolTip != null? (com.ms.vjsharp.lang.StringImpl.hashCode(actualToolTip) + unchecked(-434723035)): unchecked(-434723035));
                theHash ^= (hasFixedCellSize) ? unchecked(1606942957) : unchecked(-1606942958);
                // A stored zero would look like an empty cache and be recomputed on every call, so
                // zero is replaced by TYPE_HASH. For example, if the XORs cancel to 0, hash
                // becomes 768800371.
                hash = (theHash != 0)? theHash: TYPE_HASH;
            }
            return hash;
        }

    }
}
