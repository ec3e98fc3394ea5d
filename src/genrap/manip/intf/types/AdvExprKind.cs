/*
 * Selects one of seven aggregation kinds. One is a folio sum that carries a FolioSumKind; the
 * other six carry no payload: sum, avg, min, max, exists and count. The payload-free kinds are
 * shared static instances, so their create methods allocate nothing and return the same object on
 * every call. createFolioSum makes a new object each time. The is methods test the integer tag,
 * and asFolioSum checks the tag before reading the payload. Equality and the cached hash cover
 * both tag and payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.intf.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AdvExprKind : ImmObject {
        private const int TYPE_HASH = 594708700;
        private int hash;
        /// <summary>
        /// Shared instances built with the one-argument constructor, which leaves value null. Tags
        /// 1 to 6 match the tests isSum through isCount.
        /// </summary>
        private static readonly AdvExprKind CONST_SUM = new AdvExprKind(1);
        private static readonly AdvExprKind CONST_AVG = new AdvExprKind(2);
        private static readonly AdvExprKind CONST_MIN = new AdvExprKind(3);
        private static readonly AdvExprKind CONST_MAX = new AdvExprKind(4);
        private static readonly AdvExprKind CONST_EXISTS = new AdvExprKind(5);
        private static readonly AdvExprKind CONST_COUNT = new AdvExprKind(6);
        private readonly System.Int32 variant;
        private readonly System.Object value;
        /// <summary>
        /// Used only for payload-free kinds. value stays null here, and eq and GetHashCode rely on
        /// that.
        /// </summary>
        private AdvExprKind(System.Int32 variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Used for the folio sum, whose payload must be present.
        /// </summary>
        private AdvExprKind(System.Int32 variant, System.Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static AdvExprKind createFolioSum(genrap.reportschema.document.FolioSumKind value) {
            return new AdvExprKind(0, value);
        }
        public static AdvExprKind createSum() {
            return CONST_SUM;
        }
        public static AdvExprKind createAvg() {
            return CONST_AVG;
        }
        public static AdvExprKind createMin() {
            return CONST_MIN;
        }
        public static AdvExprKind createMax() {
            return CONST_MAX;
        }
        public static AdvExprKind createExists() {
            return CONST_EXISTS;
        }
        public static AdvExprKind createCount() {
            return CONST_COUNT;
        }
        public virtual System.Boolean isFolioSum() {
            return variant == 0;
        }
        public virtual genrap.reportschema.document.FolioSumKind asFolioSum() {
            SchemaException.ensure(isFolioSum());
            return ((genrap.reportschema.document.FolioSumKind) value);
        }
        public virtual System.Boolean isSum() {
            return variant == 1;
        }
        public virtual System.Boolean isAvg() {
            return variant == 2;
        }
        public virtual System.Boolean isMin() {
            return variant == 3;
        }
        public virtual System.Boolean isMax() {
            return variant == 4;
        }
        public virtual System.Boolean isExists() {
            return variant == 5;
        }
        public virtual System.Boolean isCount() {
            return variant == 6;
        }
        public virtual void match() {
            if (isFolioSum() || isSum() || isAvg() || isMin() || isMax() || isExists() || isCount()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        /// <summary>
        /// Only the folio sum has a payload to unpack. The six constant kinds return without work,
        /// and any other tag is reported through Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if (isFolioSum()) {
                asFolioSum();
                return;
            }
            if (isSum() || isAvg() || isMin() || isMax() || isExists() || isCount()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        /// <summary>
        /// Constant kinds print as bare names such as sum. The folio sum prints as folioSum(...)
        /// around its payload.
        /// </summary>
        public override System.String ToString() {
            if (isFolioSum()) {
                return new java.lang.StringBuffer().append("folioSum(").append((System.Object) asFolioSum()).append(")").ToString();
            }
            if (isSum()) {
                return "sum";
            }
            if (isAvg()) {
                return "avg";
            }
            if (isMin()) {
                return "min";
            }
            if (isMax()) {
                return "max";
            }
            if (isExists()) {
                return "exists";
            }
            if (isCount()) {
                return "count";
            }
            throw SchemaException.err();
        }
        /// <summary>
        /// Shared constants usually match on the identity test. Otherwise the tags must agree, then
        /// the payloads, and two null payloads count as equal.
        /// </summary>
        public virtual System.Boolean eq(AdvExprKind obj) {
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
            return obj is AdvExprKind && eq((AdvExprKind) obj);
        }
        /// <summary>
        /// The seed comes from the tag as variant*(variant-79)+1601, which gives 1601 for folioSum,
        /// 1523 for sum and 1163 for count. Payload-free kinds XOR the seed with TYPE_HASH. The
        /// folio sum XORs in ObjectImpl.hashCode of its FolioSumKind. The result is cached, with
        /// TYPE_HASH stored in place of 0.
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
        /// Makes a shallow copy through base.MemberwiseClone after ObjectImpl.clone. A clone of a
        /// constant kind is a separate object that still equals the original by tag.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }
    }
}
