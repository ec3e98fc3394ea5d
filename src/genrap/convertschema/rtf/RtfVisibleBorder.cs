/*
 * Holds an immutable border description made of a style, an int width, an int spacing and a color.
 * create requires a non-null style and color and accepts any width and spacing. The set methods
 * return new instances with one field changed. eq compares style, width, spacing and color in that
 * order, and GetHashCode combines all four once and caches the result in the hash field.
 */
using genrap.reportschema.@base;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;

namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfVisibleBorder : ImmObject {
        
        private const int TYPE_HASH = 1043885914;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly RtfBorderStyle style;
        private readonly int width;
        private readonly int spacing;
        private readonly Color color;
        
        private RtfVisibleBorder(RtfBorderStyle style, int width, int spacing, Color color) {
            this.hash = 0;
            this.style = style;
            this.width = width;
            this.spacing = spacing;
            this.color = color;
        }
        
        /// <summary>
        /// Width and spacing are checked only against the constant true, so zero and negative
        /// values pass.
        /// </summary>
        public static RtfVisibleBorder create(RtfBorderStyle style, int width, int spacing, Color color) {
            { SchemaException.ensure((style) != (null)); }
            { SchemaException.ensure(true);}
            { SchemaException.ensure(true);}
            { SchemaException.ensure((color) != (null)); }
            return new RtfVisibleBorder(style, width, spacing, color);
        }
        
        public virtual RtfBorderStyle getStyle() {
            return this.style;
        }
        
        public virtual int getWidth() {
            return this.width;
        }
        
        public virtual int getSpacing() {
            return this.spacing;
        }
        
        public virtual Color getColor() {
            return this.color;
        }
        
        /// <summary>
        /// Returns a copy with the new style; the receiver keeps its old one.
        /// </summary>
        public virtual RtfVisibleBorder setStyle(RtfBorderStyle style) {
            { SchemaException.ensure((style) != (null)); }
            return new RtfVisibleBorder(style, this.width, this.spacing, this.color);
        }
        
        public virtual RtfVisibleBorder setWidth(int width) {
            { SchemaException.ensure(true);}
            return new RtfVisibleBorder(this.style, width, this.spacing, this.color);
        }
        
        public virtual RtfVisibleBorder setSpacing(int spacing) {
            { SchemaException.ensure(true);}
            return new RtfVisibleBorder(this.style, this.width, spacing, this.color);
        }
        
        /// <summary>
        /// Applies the same non-null rule for color as create, so the copy keeps create's
        /// guarantee.
        /// </summary>
        public virtual RtfVisibleBorder setColor(Color color) {
            { SchemaException.ensure((color) != (null)); }
            return new RtfVisibleBorder(this.style, this.width, this.spacing, color);
        }
        
        public override bool Equals(System.Object obj) {
            // Null and non-border objects are unequal; everything else goes to eq.
            return ((obj) is RtfVisibleBorder) && (this.eq(((RtfVisibleBorder)(obj))));
        }
        
        public virtual bool eq(RtfVisibleBorder obj) {
            if ((obj) == (null)) {
                return false;
            }
            // An identical reference is equal without any field checks.
            if ((this) == ((obj))) {
                return true;
            }
            // Stops at the first differing field, checking style first.
            return (RtfVisibleBorder.eqStyle(this, obj)) && ((RtfVisibleBorder.eqWidth(this, obj)) && ((RtfVisibleBorder.eqSpacing(this, obj)) && (RtfVisibleBorder.eqColor(this, obj))));
        }
        
        private static bool eqStyle(RtfVisibleBorder o1, RtfVisibleBorder o2) {
            RtfBorderStyle a = o1.getStyle();
            RtfBorderStyle b = o2.getStyle();
            // Both null counts as equal, and one null as unequal.
            return (a) == null ? (b) == null : (b) != null && a.eq(b);
        }
        
        private static bool eqWidth(RtfVisibleBorder o1, RtfVisibleBorder o2) {
            int a = o1.getWidth();
            int b = o2.getWidth();
            return (a) == (b);
        }
        
        private static bool eqSpacing(RtfVisibleBorder o1, RtfVisibleBorder o2) {
            int a = o1.getSpacing();
            int b = o2.getSpacing();
            return (a) == (b);
        }
        
        private static bool eqColor(RtfVisibleBorder o1, RtfVisibleBorder o2) {
            Color a = o1.getColor();
            Color b = o2.getColor();
            return (a) == null ? (b) == null : (b) != null && a.eq(b);
        }
        
        public override System.String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("style=");
            buf.append((System.Object)this.getStyle());
            buf.append(", ");
            buf.append("width=");
            buf.append(this.getWidth());
            buf.append(", ");
            buf.append("spacing=");
            buf.append(this.getSpacing());
            buf.append(", ");
            buf.append("color=");
            buf.append((System.Object)this.getColor());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Style and color are dereferenced without null checks, relying on create and the set
        /// methods to keep them non-null.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash) == (0)) {
                unchecked {
                    int h = 1043885914;
                    h ^= this.getStyle().GetHashCode() + -1595512223;
                    // Width and spacing enter as plain ints plus their constants under wrapping
                    // arithmetic. For example, a width of 1 adds -1592165769.
                    h ^= this.getWidth() + -1592165770;
                    h ^= this.getSpacing() + -120863501;
                    h ^= this.getColor().GetHashCode() + -1610449901;
                    // A result of 0 is swapped for TYPE_HASH, because 0 in hash means the value
                    // has not been computed yet.
                    this.hash = (h) != (0) ? h : RtfVisibleBorder.TYPE_HASH;
                }
            }
            return this.hash;
        }
    }
}
