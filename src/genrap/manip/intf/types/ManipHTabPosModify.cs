/*
 * Represents one immutable change to a set of horizontal tab positions: an optional array of
 * positions to add and an optional set to remove. Objects come from create or from the two set
 * methods, and each of these builds a fresh instance rather than altering the receiver. Equals
 * passes to eq, which compares both parts with their own eq and treats two nulls as a match.
 * GetHashCode derives a value from both parts on first use and caches it in the one mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using java.lang;
using schema.runtime.datatypes;

namespace genrap.manip.intf.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ManipHTabPosModify : ImmObject {
        /// <summary>
        /// Starting value for the hash; each field's term is XORed into it.
        /// </summary>
        private const int TYPE_HASH = 2147322432;
        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly RSHTabPosArray posToAdd;
        private readonly HTabPosToRemove posToRemove;
        private ManipHTabPosModify(RSHTabPosArray posToAdd,
            HTabPosToRemove posToRemove) {
            this.hash = 0;
            this.posToAdd = posToAdd;
            this.posToRemove = posToRemove;
        }
        /// <summary>
        /// Neither argument is checked, so either part or both may be null.
        /// </summary>
        public static ManipHTabPosModify create(RSHTabPosArray posToAddOrNull,
            HTabPosToRemove posToRemoveOrNull) {
            return new ManipHTabPosModify(posToAddOrNull, posToRemoveOrNull);
        }
        public virtual RSHTabPosArray tryGetPosToAdd() {
            return this.posToAdd;
        }
        public virtual HTabPosToRemove tryGetPosToRemove() {
            return this.posToRemove;
        }
        /// <summary>
        /// Returns a new instance with posToAdd replaced and posToRemove carried over, leaving the
        /// receiver as it was.
        /// </summary>
        public virtual ManipHTabPosModify setPosToAdd(
            RSHTabPosArray posToAddOrNull) {
            return new ManipHTabPosModify(posToAddOrNull, this.posToRemove);
        }
        public virtual ManipHTabPosModify setPosToRemove(
            HTabPosToRemove posToRemoveOrNull) {
            return new ManipHTabPosModify(this.posToAdd, posToRemoveOrNull);
        }
        public override bool Equals(object obj) {
            // The type test makes null and objects of any other type unequal before eq is reached.
            return obj is ManipHTabPosModify &&
                   this.eq((ManipHTabPosModify) obj);
        }
        public virtual bool eq(ManipHTabPosModify obj) {
            return obj != null &&
                   (this == obj ||
                    eqPosToAdd(this, obj) && eqPosToRemove(this, obj));
        }
        private static bool eqPosToAdd(ManipHTabPosModify o1,
            ManipHTabPosModify o2) {
            RSHTabPosArray posToAdd1 = o1.tryGetPosToAdd();
            RSHTabPosArray posToAdd2 = o2.tryGetPosToAdd();
            // Two nulls match and a null against a value does not; otherwise RSHTabPosArray.eq
            // decides.
            return posToAdd1 == null
                ? posToAdd2 == null
                : posToAdd2 != null && posToAdd1.eq(posToAdd2);
        }
        private static bool eqPosToRemove(ManipHTabPosModify o1,
            ManipHTabPosModify o2) {
            HTabPosToRemove posToRemove1 = o1.tryGetPosToRemove();
            HTabPosToRemove posToRemove2 = o2.tryGetPosToRemove();
            return posToRemove1 == null
                ? posToRemove2 == null
                : posToRemove2 != null && posToRemove1.eq(posToRemove2);
        }
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("posToAdd=");
            sb.append((object) this.tryGetPosToAdd());
            sb.append(", ");
            sb.append("posToRemove=");
            sb.append((object) this.tryGetPosToRemove());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // A null part contributes only its constant, so no hash call is made on a missing
                // object.
                h = h ^ (this.posToAdd != null ? -771161214 + this.posToAdd.GetHashCode() : -771161214);
                h = h ^ (this.posToRemove != null ? 604337667 + this.posToRemove.GetHashCode() : 604337667);
                // If the terms cancel to exactly 0, TYPE_HASH is stored instead, so the cache
                // never keeps the not-computed marker after a computation.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The returned object is the shallow copy made by base.MemberwiseClone, so it shares
            // both parts and any hash already cached.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
