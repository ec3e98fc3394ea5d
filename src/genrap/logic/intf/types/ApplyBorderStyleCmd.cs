/*
 * Holds an immutable command value made of a user id, a border style array and a border thickness
 * modifier. Instances come from create or from the set methods. Each of these checks its argument
 * is non-null with SchemaException.ensure and builds a new object rather than changing this one.
 * Equality compares the three fields, using eq on the two nested values. The hash code is computed
 * on first call and cached in the hash field.
 */
using ocean.common;
using java.lang;
using java.util;
using genrap.manip.intf.types;
namespace genrap.logic.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ApplyBorderStyleCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash computation, and the value cached in place of a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = 1131916547;
        /// <summary>
        /// Zero means the hash has not been computed yet; GetHashCode fills it lazily, and it is
        /// the one field that can change after construction.
        /// </summary>
        private int hash;
        private readonly string userId;
        private readonly BordersStyleArray borderStyle;
        private readonly AddBorderThicknessModifier addBorderThickness;
    
        /// <summary>
        /// Stores the arguments without checks, so every caller inside the class validates them
        /// first.
        /// </summary>
        private ApplyBorderStyleCmd( string userId, BordersStyleArray borderStyle, AddBorderThicknessModifier addBorderThickness) {
            this.userId = userId;
            this.borderStyle = borderStyle;
            this.addBorderThickness = addBorderThickness;
        }
    
        public static ApplyBorderStyleCmd create( string userId, BordersStyleArray borderStyle, AddBorderThicknessModifier addBorderThickness) {
            schema.runtime.err.SchemaException.ensure(userId != null);
            schema.runtime.err.SchemaException.ensure(borderStyle != null);
            schema.runtime.err.SchemaException.ensure(addBorderThickness != null);
            return new ApplyBorderStyleCmd(userId, borderStyle, addBorderThickness);
        }
    
        public virtual string getUserId() {
            return userId;
        }
    
        public virtual BordersStyleArray getBorderStyle() {
            return borderStyle;
        }
    
        public virtual AddBorderThicknessModifier getAddBorderThickness() {
            return addBorderThickness;
        }
    
        /// <summary>
        /// Returns a new command with only the user id replaced; this instance and its cached hash
        /// stay unchanged.
        /// </summary>
        public virtual ApplyBorderStyleCmd setUserId(string userId) {
            schema.runtime.err.SchemaException.ensure(userId != null);
            return new ApplyBorderStyleCmd(userId, borderStyle, addBorderThickness);
        }
    
        public virtual ApplyBorderStyleCmd setBorderStyle(BordersStyleArray borderStyle) {
            schema.runtime.err.SchemaException.ensure(borderStyle != null);
            return new ApplyBorderStyleCmd(userId, borderStyle, addBorderThickness);
        }
    
        public virtual ApplyBorderStyleCmd setAddBorderThickness(AddBorderThicknessModifier addBorderThickness) {
            schema.runtime.err.SchemaException.ensure(addBorderThickness != null);
            return new ApplyBorderStyleCmd(userId, borderStyle, addBorderThickness);
        }

    
        public override bool Equals(object obj) {
            return (obj is ApplyBorderStyleCmd && eq((ApplyBorderStyleCmd) obj));
        }
    
        /// <summary>
        /// Checks identity first, then joins the three field comparisons with &amp;&amp;, so the
        /// first mismatch skips the rest.
        /// </summary>
        public virtual bool eq(ApplyBorderStyleCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
    
            return eqUserId(this, obj) &&
                   eqBorderStyle(this, obj) &&
                   eqAddBorderThickness(this, obj);

        }
    
        private static bool eqUserId(ApplyBorderStyleCmd o1, ApplyBorderStyleCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // Two null ids count as equal, while a null and a non-null id do not; non-null ids
            // compare with ordinal string equality.
            return (v1 == null ? v2 == null : (v2 != null && v1.Equals(v2)));
        }
    
        private static bool eqBorderStyle(ApplyBorderStyleCmd o1, ApplyBorderStyleCmd o2) {
            BordersStyleArray v1 = o1.getBorderStyle();
            BordersStyleArray v2 = o2.getBorderStyle();
            return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
        }
    
        private static bool eqAddBorderThickness(ApplyBorderStyleCmd o1, ApplyBorderStyleCmd o2) {
            AddBorderThicknessModifier v1 = o1.getAddBorderThickness();
            AddBorderThicknessModifier v2 = o2.getAddBorderThickness();
            return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
        }
    
        /// <summary>
        /// Produces text such as {userId=u1, borderStyle=..., addBorderThickness=...}, where the
        /// nested parts come from their own ToString.
        /// </summary>
        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("userId" + "=");
            b.append(getUserId());
            b.append(", ");
            b.append("borderStyle" + "=");
            b.append((object) getBorderStyle());
            b.append(", ");
            b.append("addBorderThickness" + "=");
            b.append((object) getAddBorderThickness());
            b.append("}");
            return b.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Each field's hash plus a fixed per-field constant is XORed into TYPE_HASH; the
                // user id uses StringImpl.hashCode, the Java string hash, instead of the .NET
                // string hash.
                h ^= (userId == null ? 0 : com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598;
                h ^= (borderStyle == null ? 0 : borderStyle.GetHashCode()) + 234126741;
                h ^= (addBorderThickness == null ? 0 : addBorderThickness.GetHashCode()) + -1606209769;
                // A result of 0 is stored as TYPE_HASH so the cache never holds the not-computed
                // marker; if the XOR chain ends at 0, later calls return TYPE_HASH without
                // recomputing.
                hash = (h == 0 ? TYPE_HASH : h);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077),
com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }
    }
}
