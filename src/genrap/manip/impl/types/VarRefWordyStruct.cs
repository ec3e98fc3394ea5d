/*
 * An immutable record of a main id string and three VarRef values named value, major and minor.
 * create checks every part for null. Each set method checks its one field and returns a fresh copy
 * with the other three carried over. Equality compares the id with StringImpl.equals and the
 * references with their eq methods, stopping at the first mismatch. The hash is mixed from all
 * four parts once and cached. VarRefOption.mkWordy builds instances through create.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VarRefWordyStruct : ImmObject {
        /// <summary>
        /// The hash seed. It is also used as the stored hash when mixing yields 0, so the zero
        /// marker in hash is never cached.
        /// </summary>
        private const int TYPE_HASH = -845464648;
        private int hash;
        private readonly System.String mainId;
        private readonly genrap.reportschema.document.VarRef value;
        private readonly genrap.reportschema.document.VarRef major;
        private readonly genrap.reportschema.document.VarRef minor;
        private VarRefWordyStruct(System.String mainId, genrap.reportschema.document.VarRef value, genrap.reportschema.document.VarRef major, genrap.reportschema.document.VarRef minor) {
            this.hash = 0;
            this.mainId = mainId;
            this.value = value;
            this.major = major;
            this.minor = minor;
        }
        /// <summary>
        /// All four parts are required. A null in any of them fails the ensure check before any
        /// object is built.
        /// </summary>
        public static VarRefWordyStruct create(System.String mainId, genrap.reportschema.document.VarRef value, genrap.reportschema.document.VarRef major, genrap.reportschema.document.VarRef minor) {
            SchemaException.ensure(mainId != null);
            SchemaException.ensure(value != null);
            SchemaException.ensure(major != null);
            SchemaException.ensure(minor != null);
            return new VarRefWordyStruct(mainId, value, major, minor);
        }
        public virtual System.String getMainId() {
            return mainId;
        }
        public virtual genrap.reportschema.document.VarRef getValue() {
            return value;
        }
        public virtual genrap.reportschema.document.VarRef getMajor() {
            return major;
        }
        public virtual genrap.reportschema.document.VarRef getMinor() {
            return minor;
        }
        /// <summary>
        /// Each setter copies the other three fields into a new instance. The receiver stays
        /// unchanged, so its cached hash remains valid.
        /// </summary>
        public virtual VarRefWordyStruct setMainId(System.String mainId) {
            SchemaException.ensure(mainId != null);
            return new VarRefWordyStruct(mainId, value, major, minor);
        }
        public virtual VarRefWordyStruct setValue(genrap.reportschema.document.VarRef value) {
            SchemaException.ensure(value != null);
            return new VarRefWordyStruct(mainId, value, major, minor);
        }
        public virtual VarRefWordyStruct setMajor(genrap.reportschema.document.VarRef major) {
            SchemaException.ensure(major != null);
            return new VarRefWordyStruct(mainId, value, major, minor);
        }
        public virtual VarRefWordyStruct setMinor(genrap.reportschema.document.VarRef minor) {
            SchemaException.ensure(minor != null);
            return new VarRefWordyStruct(mainId, value, major, minor);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is VarRefWordyStruct && eq((VarRefWordyStruct) obj);
        }
        public virtual System.Boolean eq(VarRefWordyStruct obj) {
            if (obj == null) {
                return false;
            }
            if (((object) this) == ((object) obj)) {
                return true;
            }
            // Fields are compared in declaration order, and the && chain stops at the first
            // difference.
            return eqMainId(this, obj) && eqValue(this, obj) && eqMajor(this, obj) && eqMinor(this, obj);
        }
        /// <summary>
        /// Compares the ids as strings through StringImpl.equals rather than by reference.
        /// </summary>
        private static System.Boolean eqMainId(VarRefWordyStruct o1, VarRefWordyStruct o2) {
            var c = o1.getMainId();
            var c1 = o2.getMainId();
            if (c == null) {
                return c1 == null;
            }
            return c1 != null && StringImpl.equals(c, (System.Object) c1);
        }
        /// <summary>
        /// This helper and the two that follow use one pattern: null on both sides counts as a
        /// match, and otherwise VarRef.eq decides.
        /// </summary>
        private static System.Boolean eqValue(VarRefWordyStruct o1, VarRefWordyStruct o2) {
            var c = o1.getValue();
            var c1 = o2.getValue();
            if (c == null) {
                return c1 == null;
            }
            return c1 != null && c.eq(c1);
        }
        private static System.Boolean eqMajor(VarRefWordyStruct o1, VarRefWordyStruct o2) {
            var c = o1.getMajor();
            var c1 = o2.getMajor();
            if (c == null) {
                return c1 == null;
            }
            return c1 != null && c.eq(c1);
        }
        private static System.Boolean eqMinor(VarRefWordyStruct o1, VarRefWordyStruct o2) {
            var c = o1.getMinor();
            var c1 = o2.getMinor();
            if (c == null) {
                return c1 == null;
            }
            return c1 != null && c.eq(c1);
        }
        /// <summary>
        /// Lists all four fields as {mainId=..., value=..., major=..., minor=...}. The id is
        /// appended as a string and the references by their own string forms.
        /// </summary>
        public override System.String ToString() {
            var c = new java.lang.StringBuffer();
            c.append("{");
            c.append("mainId=");
            c.append((System.String) getMainId());
            c.append(", ");
            c.append("value=");
            c.append((System.Object) getValue());
            c.append(", ");
            c.append("major=");
            c.append((System.Object) getMajor());
            c.append(", ");
            c.append("minor=");
            c.append((System.Object) getMinor());
            c.append("}");
            return (System.String) c.ToString();
        }
        /// <summary>
        /// Adds a distinct fixed offset to each field's hash and XORs the sum into TYPE_HASH.
        /// Because the offsets differ, swapping major and minor usually changes the hash. The hash
        /// is computed on the first call and then read back from hash.
        /// </summary>
        public override System.Int32 GetHashCode() {
            if (hash == 0) {
                var i = TYPE_HASH;
                i ^= StringImpl.hashCode(mainId) + 1888931332;
                i ^= value.GetHashCode() + -1593319903;
                i ^= major.GetHashCode() + -1601633687;
                i ^= minor.GetHashCode() + -1601391515;
                hash = i != 0 ? i : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Makes a shallow copy through base.MemberwiseClone after ObjectImpl.clone is called on
        /// this. The copy shares the four parts rather than duplicating them.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }
    }
}
