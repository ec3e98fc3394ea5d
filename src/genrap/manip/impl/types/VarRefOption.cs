/*
 * Holds exactly one of four alternatives: a global VarRef, a folioNew VarRef, a VarRefWordyStruct,
 * or a string id. It stores them as an integer tag plus one untyped value. The create factories
 * and mkWordy set the tag, and the is methods test it. Each as accessor passes
 * SchemaException.ensure on the tag before casting, so asking for the wrong alternative fails that
 * check instead of producing a bad cast. Instances never change after construction. Equality
 * compares the tag first and then the value, and the hash is computed on first request and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VarRefOption : ImmObject {
        /// <summary>
        /// This is stored as the hash whenever the computed value comes out as 0. Without it, the
        /// cache in hash would look empty and be recomputed on every call.
        /// </summary>
        private const int TYPE_HASH = -474547295;
        private int hash;
        /// <summary>
        /// The tag selects the alternative: 0 is global, 1 is folioNew, 2 is wordy and 3 is id.
        /// Read value only through the accessor that matches the tag.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private VarRefOption(int variant, object value) {
            this.hash = 0;
            // Every alternative carries a payload, so all four factories get a null value rejected
            // here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static VarRefOption createGlobal(genrap.reportschema.document.VarRef value) {
            return new VarRefOption(0, value);
        }
        public static VarRefOption createFolioNew(genrap.reportschema.document.VarRef value) {
            return new VarRefOption(1, value);
        }
        public static VarRefOption createWordy(VarRefWordyStruct value) {
            return new VarRefOption(2, value);
        }
        public static VarRefOption createId(System.String value) {
            return new VarRefOption(3, value);
        }
        /// <summary>
        /// Builds the struct first. VarRefWordyStruct.create rejects any null part before the
        /// option is wrapped around it.
        /// </summary>
        public static VarRefOption mkWordy(System.String mainId, genrap.reportschema.document.VarRef value, genrap.reportschema.document.VarRef major, genrap.reportschema.document.VarRef minor) {
            return createWordy(VarRefWordyStruct.create(mainId, value, major, minor));
        }
        public virtual System.Boolean isGlobal() {
            return variant == 0;
        }
        public virtual genrap.reportschema.document.VarRef asGlobal() {
            SchemaException.ensure(isGlobal());
            return ((genrap.reportschema.document.VarRef) value);
        }
        public virtual System.Boolean isFolioNew() {
            return variant == 1;
        }
        public virtual genrap.reportschema.document.VarRef asFolioNew() {
            SchemaException.ensure(isFolioNew());
            return ((genrap.reportschema.document.VarRef) value);
        }
        public virtual System.Boolean isWordy() {
            return variant == 2;
        }
        public virtual VarRefWordyStruct asWordy() {
            SchemaException.ensure(isWordy());
            return ((VarRefWordyStruct) value);
        }
        public virtual System.Boolean isId() {
            return variant == 3;
        }
        public virtual System.String asId() {
            SchemaException.ensure(isId());
            return ((System.String) value);
        }
        public virtual void match() {
            if (isGlobal() || isFolioNew() || isWordy() || isId()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        /// <summary>
        /// Runs the accessor that matches the current tag and throws away its result. A tag outside
        /// 0 to 3 is reported through Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if (isGlobal()) {
                asGlobal();
            } else if (isFolioNew()) {
                asFolioNew();
            } else if (isWordy()) {
                asWordy();
            } else if (isId()) {
                asId();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Wraps the payload's text in the tag name, so an id option holding x prints as id(x).
        /// </summary>
        public override System.String ToString() {
            if (isGlobal()) {
                return new java.lang.StringBuffer().append("global(").append((System.Object) asGlobal()).append(")").ToString();
            }
            if (isFolioNew()) {
                return new java.lang.StringBuffer().append("folioNew(").append((System.Object) asFolioNew()).append(")").ToString();
            }
            if (isWordy()) {
                return new java.lang.StringBuffer().append("wordy(").append((System.Object) asWordy()).append(")").ToString();
            }
            if (isId()) {
                return new java.lang.StringBuffer().append("id(").append((System.String) asId()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        /// <summary>
        /// Two options are equal only when their tags match and their payloads are Equal. The
        /// constructor forbids a null payload, so the null branches below only guard the
        /// comparison.
        /// </summary>
        public virtual System.Boolean eq(VarRefOption obj) {
            if (obj == null) {
                return false;
            }
            if (((object) this) == ((object) obj)) {
                return true;
            }
            if (variant != obj.variant) {
                return false;
            }
            if (value == null) {
                return obj.value == null;
            }
            return obj.value != null && value.Equals(obj.value);
        }
        public override System.Boolean Equals(System.Object obj) {
            return obj is VarRefOption && eq((VarRefOption) obj);
        }
        /// <summary>
        /// The seed comes from the tag as variant*(variant-79)+1601. That gives 1601 for global,
        /// 1523 for folioNew, 1447 for wordy and 1373 for id. The payload's hash is then XORed in:
        /// string ids go through StringImpl.hashCode and other payloads through
        /// ObjectImpl.hashCode.
        /// </summary>
        public override System.Int32 GetHashCode() {
            if (hash == 0) {
                System.Int32 result = variant * (variant - 79) + 1601;
                if (value == null) {
                    result ^= TYPE_HASH;
                } else {
                    System.Object current = this.value;
                    result ^= !(current is System.String) ? ObjectImpl.hashCode(current) : StringImpl.hashCode((System.String) current);
                }
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }
        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone after ObjectImpl.clone is called on
        /// this. The copy shares the payload and keeps the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }
    }
}
