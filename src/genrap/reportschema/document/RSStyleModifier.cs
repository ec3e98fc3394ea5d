/*
 * Holds an immutable style override made of a required font modifier plus an optional alignment,
 * margin and hidden flag. A null in an optional field means that part is not set. Instances come
 * only from create, and each set method returns a new object with one field replaced while the
 * receiver keeps its values. Equality runs from Equals to eq and then to one null-aware helper per
 * field. GetHashCode folds all four fields into one value and caches it in the only field that is
 * written after construction.
 */
namespace genrap.reportschema.document {
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSStyleModifier : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1586963737;
        
        /// <summary>
        /// Cached hash code, where 0 means it has not been computed yet; this is why GetHashCode
        /// never stores a computed 0.
        /// </summary>
        private int hash;
        
        private readonly RSFontModifier fontStyle;
        
        private readonly RSHAlign align;
        
        private readonly RSMargin margin;
        
        private readonly java.lang.Boolean isHidden;
        
        /// <summary>
        /// Stores the arguments as given, without checks; create and setFontStyle assert the
        /// non-null font style before reaching it.
        /// </summary>
        private RSStyleModifier(RSFontModifier fontStyle, RSHAlign align, RSMargin margin, java.lang.Boolean isHidden) {
            this.hash = 0;
            this.fontStyle = fontStyle;
            this.align = align;
            this.margin = margin;
            this.isHidden = isHidden;
        }
        
        /// <summary>
        /// Only fontStyle must be non-null, asserted through SchemaException.ensure; the alignment,
        /// margin and hidden flag may be null and are stored as they are.
        /// </summary>
        public static RSStyleModifier create(RSFontModifier fontStyle, RSHAlign alignOrNull, RSMargin marginOrNull, java.lang.Boolean isHiddenOrNull) {
            int tmp;
            if ((fontStyle == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSStyleModifier(fontStyle, alignOrNull, marginOrNull, isHiddenOrNull);
        }
        
        public virtual RSFontModifier getFontStyle() {
            return this.fontStyle;
        }
        
        /// <summary>
        /// The try prefix marks the getters that can return null, unlike getFontStyle, which create
        /// keeps non-null.
        /// </summary>
        public virtual RSHAlign tryGetAlign() {
            return this.align;
        }
        
        public virtual RSMargin tryGetMargin() {
            return this.margin;
        }
        
        public virtual java.lang.Boolean tryGetIsHidden() {
            return this.isHidden;
        }
        
        /// <summary>
        /// Repeats the non-null rule from create, so no reachable path builds an instance with a
        /// null font style; GetHashCode relies on this when it dereferences fontStyle.
        /// </summary>
        public virtual RSStyleModifier setFontStyle(RSFontModifier fontStyle) {
            int tmp;
            if ((fontStyle == null)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp != 0));
            return new RSStyleModifier(fontStyle, this.align, this.margin, this.isHidden);
        }
        
        /// <summary>
        /// Null is accepted here and clears the alignment in the returned copy, leaving the other
        /// three fields shared with the receiver.
        /// </summary>
        public virtual RSStyleModifier setAlign(RSHAlign alignOrNull) {
            return new RSStyleModifier(this.fontStyle, alignOrNull, this.margin, this.isHidden);
        }
        
        public virtual RSStyleModifier setMargin(RSMargin marginOrNull) {
            return new RSStyleModifier(this.fontStyle, this.align, marginOrNull, this.isHidden);
        }
        
        public virtual RSStyleModifier setIsHidden(java.lang.Boolean isHiddenOrNull) {
            return new RSStyleModifier(this.fontStyle, this.align, this.margin, isHiddenOrNull);
        }
        
        /// <summary>
        /// The type test comes first, so a null or non-RSStyleModifier argument gives false before
        /// eq is called.
        /// </summary>
        public override bool Equals(object obj) {
            int tmp;
            if ((!((obj is RSStyleModifier)) 
                        || !this.eq(((RSStyleModifier)(obj))))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without any field work; otherwise the
        /// four helpers run in field order and the || chain stops at the first mismatch.
        /// </summary>
        public virtual bool eq(RSStyleModifier obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            int tmp;
            if ((((!RSStyleModifier.eqFontStyle(this, obj) 
                        || !RSStyleModifier.eqAlign(this, obj)) 
                        || !RSStyleModifier.eqMargin(this, obj)) 
                        || !RSStyleModifier.eqIsHidden(this, obj))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// Two nulls count as equal, a null against a value counts as unequal, and two values are
        /// compared with the field type's own eq.
        /// </summary>
        private static bool eqFontStyle(RSStyleModifier o1, RSStyleModifier o2) {
            RSFontModifier a = o1.getFontStyle();
            RSFontModifier b = o2.getFontStyle();
            int tmp;
            if ((a == null)) {
                if ((b != null)) {
                    tmp = 0;
                }
                else {
                    tmp = 1;
                }
            }
            else if (((b == null) 
                        || !a.eq(b))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        private static bool eqAlign(RSStyleModifier o1, RSStyleModifier o2) {
            RSHAlign a = o1.tryGetAlign();
            RSHAlign b = o2.tryGetAlign();
            int tmp;
            if ((a == null)) {
                if ((b != null)) {
                    tmp = 0;
                }
                else {
                    tmp = 1;
                }
            }
            else if (((b == null) 
                        || !a.eq(b))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        private static bool eqMargin(RSStyleModifier o1, RSStyleModifier o2) {
            RSMargin a = o1.tryGetMargin();
            RSMargin b = o2.tryGetMargin();
            int tmp;
            if ((a == null)) {
                if ((b != null)) {
                    tmp = 0;
                }
                else {
                    tmp = 1;
                }
            }
            else if (((b == null) 
                        || !a.eq(b))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// Follows the same null pattern as the other helpers, but two present Boolean values are
        /// compared with Equals because Boolean has no eq here.
        /// </summary>
        private static bool eqIsHidden(RSStyleModifier o1, RSStyleModifier o2) {
            java.lang.Boolean a = o1.tryGetIsHidden();
            java.lang.Boolean b = o2.tryGetIsHidden();
            int tmp;
            if ((a == null)) {
                if ((b != null)) {
                    tmp = 0;
                }
                else {
                    tmp = 1;
                }
            }
            else if (((b == null) 
                        || !a.Equals(b))) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// Unset optional fields go through StringBuffer.append(Object), which in Java writes the
        /// text null, so every key still appears, for example margin=null.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("fontStyle=");
            buf.append(this.getFontStyle());
            buf.append(", ");
            buf.append("align=");
            buf.append(this.tryGetAlign());
            buf.append(", ");
            buf.append("margin=");
            buf.append(this.tryGetMargin());
            buf.append(", ");
            buf.append("isHidden=");
            buf.append(this.tryGetIsHidden());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Each field's hash plus a constant for that field is XORed into the running value. An
        /// unset optional field contributes the constant alone, so no null is dereferenced, while
        /// fontStyle is dereferenced directly because it is never null.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = RSStyleModifier.TYPE_HASH;
                h = (h ^ (this.fontStyle.GetHashCode() 
                            + -787222702));
                h = (h ^ ((this.align != null) 
                                ? (this.align.GetHashCode() + -1612389451) 
                                : -1612389451));
                h = (h ^ ((this.margin != null) 
                                ? (this.margin.GetHashCode() + 1889193726) 
                                : 1889193726));
                h = (h ^ ((this.isHidden != null) 
                                ? (this.isHidden.GetHashCode() + -2042837820) 
                                : -2042837820));
                // A fold that lands exactly on 0 is stored as TYPE_HASH instead, so the 0 marker
                // always means not computed.
                this.hash = ((h != 0) 
                                ? h 
                                : RSStyleModifier.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// base.MemberwiseClone returns a shallow copy that shares all four field objects and the
        /// cached hash with this instance; the attribute declares that CloneNotSupportedException
        /// may be thrown.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), 
         com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
