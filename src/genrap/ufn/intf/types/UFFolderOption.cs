/*
 * Represents either a folder or none as a tagged value, where variant holds the tag and value
 * holds the folder or null. None is a single shared instance, while each folder option wraps a
 * non-null UFFolder. Callers test isFolder or isNone before calling asFolder, which fails in the
 * none case. Equality compares the tag and then the wrapped folder.
 */
using com.ms.vjsharp.lang;
using System;
using System.Text;

namespace genrap.ufn.intf.types {

    using ocean.common;
    using schema.runtime.err;
    using UFFolderOptionJ = genrap.ufn.intf.types.UFFolderOption;
    using UFFolderJ = genrap.ufn.intf.types.UFFolder;

    public partial class UFFolderOption : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = -243788876;

        /// <summary>
        /// Tags for the two cases; GetHashCode mixes the tag number in, so changing these values
        /// changes hashes.
        /// </summary>
        private const int CON_FOLDER = 0;
        private const int CON_NONE = 1;

        private int hash;
        /// <summary>
        /// Returned by every createNone call, so all none options are this one instance.
        /// </summary>
        private static readonly UFFolderOption CONST_NONE = new UFFolderOption(CON_NONE);
        private readonly int variant;
        private readonly Object value;

        private UFFolderOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Refuses a null value, so createFolder(null) fails here rather than later in asFolder.
        /// </summary>
        private UFFolderOption(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static UFFolderOption createFolder(UFFolderJ value) {
            return new UFFolderOption(CON_FOLDER, value);
        }

        public static UFFolderOption createNone() {
            return CONST_NONE;
        }

        /// <summary>
        /// Builds the folder through UFFolder.create, so its null checks apply before wrapping.
        /// </summary>
        public static UFFolderOption mkFolder(String tmpIdent, String name, genrap.odl.intf.types.expr.EntityRef parent, AttrRefArray children) {
            return createFolder(UFFolder.create(tmpIdent, name, parent, children));
        }

        public bool isFolder() {
            return variant == CON_FOLDER;
        }

        /// <summary>
        /// Valid only in the folder case; for none the ensure check fails.
        /// </summary>
        public UFFolderJ asFolder() {
            SchemaException.ensure(isFolder());
            return (UFFolderJ)value;
        }

        public bool isNone() {
            return variant == CON_NONE;
        }

        /// <summary>
        /// The branches are empty; the method only throws, via Err.errM, when the tag is neither
        /// known case.
        /// </summary>
        public void match() {
            if (isFolder()) {
            } else if (isNone()) {
            } else {
                throw Err.errM(this);
            }
        }

        public void matchUnpack() {
            if (isFolder()) {
                UFFolderJ asFolderRes = asFolder();
            } else if (isNone()) {
            } else {
                throw Err.errM(this);
            }
        }

        public override String ToString() {
            if (isFolder())
                return new StringBuilder().Append("folder").Append("(").Append(asFolder()).Append(")").ToString();
            if (isNone())
                return "none";
            // Reached only if variant holds a tag other than the two constants.
            throw SchemaException.err();
        }

        public bool eq(UFFolderOptionJ obj) {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            // Tags must match; the folder values are then compared with Equals, which for UFFolder
            // compares all four fields.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(Object obj) {
            return obj is UFFolderOption && eq((UFFolderOption)obj);
        }

        override public int GetHashCode() {
            if (hash == 0) {
                // Seed that depends on the tag: folder (0) gives 0*(0-79)+1601 = 1601, and none
                // (1) gives 1*(1-79)+1601 = 1523.
                int h0 = variant * (variant - 79) + 1601;
                if (value != null) {
                    Object o1 = value;
                    h0 ^= o1 is String ? StringImpl.hashCode((String)o1) : o1.GetHashCode();
                } else {
                    // None has no value, so TYPE_HASH is mixed in instead, giving 1523 XOR
                    // TYPE_HASH.
                    h0 ^= TYPE_HASH;
                }
                hash = h0 == 0 ? TYPE_HASH : h0;
            }

            return hash;
        }

    }
}
