/*
 * Wraps one optional java.lang.Boolean, so the setting has three states: unset (null), true or
 * false. Both create and the setter accept null, and the setter returns a new instance. Equality
 * and the cached hash both treat null as a value of its own.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.intf.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AddBorderThicknessModifier : ImmObject {
        private const int TYPE_HASH = 133016030;
        private int hash;
        /// <summary>
        /// This may be null. Read it through tryGetAddBorderThickness and test for null before
        /// unboxing.
        /// </summary>
        private readonly java.lang.Boolean addBorderThickness;
        private AddBorderThicknessModifier(java.lang.Boolean addBorderThickness) {
            this.hash = 0;
            this.addBorderThickness = addBorderThickness;
        }
        public static AddBorderThicknessModifier create(java.lang.Boolean addBorderThicknessOrNull) {
            return new AddBorderThicknessModifier(addBorderThicknessOrNull);
        }
        public virtual java.lang.Boolean tryGetAddBorderThickness() {
            return addBorderThickness;
        }
        public virtual AddBorderThicknessModifier setAddBorderThickness(java.lang.Boolean addBorderThicknessOrNull) {
            return new AddBorderThicknessModifier(addBorderThicknessOrNull);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is AddBorderThicknessModifier && eq((AddBorderThicknessModifier) obj);
        }
        public virtual System.Boolean eq(AddBorderThicknessModifier obj) {
            if (obj == null) {
                return false;
            }
            if (((object) this) == ((object) obj)) {
                return true;
            }
            return eqAddBorderThickness(this, obj);
        }
        /// <summary>
        /// Two nulls are equal, and a null never equals a non-null. Two set values are compared
        /// with Boolean.Equals.
        /// </summary>
        private static System.Boolean eqAddBorderThickness(AddBorderThicknessModifier o1, AddBorderThicknessModifier o2) {
            var c = o1.tryGetAddBorderThickness();
            var c1 = o2.tryGetAddBorderThickness();
            if (((object) c) == null) {
                return ((object) c1) == null;
            }
            return ((object) c1) != null && c.Equals((System.Object) c1);
        }
        /// <summary>
        /// Prints {addBorderThickness=...}, with the boxed flag appended as an object.
        /// </summary>
        public override System.String ToString() {
            var c = new java.lang.StringBuffer();
            c.append("{");
            c.append("addBorderThickness=");
            c.append((System.Object) tryGetAddBorderThickness());
            c.append("}");
            return (System.String) c.ToString();
        }
        /// <summary>
        /// An unset flag contributes only the offset -1606209769, while a set flag adds its own
        /// hash to that offset, so the three states normally hash differently. The hash is computed
        /// once and cached, with TYPE_HASH stored in place of 0.
        /// </summary>
        public override System.Int32 GetHashCode() {
            if (hash == 0) {
                var i = TYPE_HASH;
                i ^= ((object) addBorderThickness) != null ? addBorderThickness.GetHashCode() + -1606209769 : -1606209769;
                hash = i != 0 ? i : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Makes a shallow copy through base.MemberwiseClone after ObjectImpl.clone. The boxed flag
        /// is shared with the copy.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }
    }
}
