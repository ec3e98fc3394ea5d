/*
 * Pairs a required string key with a chooseNewElem flag in an immutable value. create and setKey
 * reject a null key, and each setter returns a new instance with one field replaced. eq compares
 * the key with string Equals and then the flag. ToString and the cached GetHashCode use the same
 * two fields, keeping hashing consistent with eq.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityDecision : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -695029505;
        /// <summary>
        /// Cached hash where 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly String key;
        private readonly bool chooseNewElem;

        private EntityDecision(String key, bool chooseNewElem) {
            this.key=key;
            this.chooseNewElem=chooseNewElem;
        }

        /// <summary>
        /// Only the key is really checked. The ensure(true) always passes, since a bool cannot be
        /// null.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.EntityDecision create(String key, bool chooseNewElem) {
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.EntityDecision(key, chooseNewElem);
        }

        public virtual String getKey() {
            return key;
        }

        public virtual bool getChooseNewElem() {
            return chooseNewElem;
        }

        /// <summary>
        /// Returns a new decision with the key replaced and the flag kept. The receiver is left
        /// unchanged.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.EntityDecision setKey(String key) {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new genrap.ui.appLogic.mgrs.types.EntityDecision(key, chooseNewElem);
        }

        public virtual genrap.ui.appLogic.mgrs.types.EntityDecision setChooseNewElem(bool chooseNewElem) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.EntityDecision(key, chooseNewElem);
        }

        public override bool Equals(Object obj) {
            return obj is EntityDecision && eq((EntityDecision)obj);
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.EntityDecision obj) {
            if(obj==null) {
                return false;
            }

            if(this==obj) {
                return true;
            }

            // The key is compared first, and the flag is checked only when the keys match.
            return eqKey(this, obj) && eqChooseNewElem(this, obj);
        }        

        /// <summary>
        /// Null-tolerant string comparison: two nulls are equal, exactly one null is unequal, and
        /// otherwise case-sensitive Equals decides.
        /// </summary>
        private static bool eqKey(genrap.ui.appLogic.mgrs.types.EntityDecision o1, genrap.ui.appLogic.mgrs.types.EntityDecision o2) {
            String t1 = o1.getKey();
            String t2 = o2.getKey();
            return t1 == null ? t2 == null : t2 != null && t1.Equals(t2);
        }

        private static bool eqChooseNewElem(genrap.ui.appLogic.mgrs.types.EntityDecision o1, genrap.ui.appLogic.mgrs.types.EntityDecision o2) {
            bool t1 = o1.getChooseNewElem();
            bool t2 = o2.getChooseNewElem();
            return t1 == t2;
        }        

        /// <summary>
        /// For example, key "k1" with chooseNewElem true renders as {key=k1, chooseNewElem=true}.
        /// </summary>
        public override String ToString() {
            return "{" +
                "key=" + getKey() + ", " +
                "chooseNewElem=" + (getChooseNewElem() ? "true" : "false") +
                "}";
        }

        /// <summary>
        /// TYPE_HASH is XORed with the key's J# string hash plus an offset, then with one of two
        /// constants chosen by the flag. A zero result is replaced by TYPE_HASH so that it stays
        /// cached.
        /// </summary>
        public override int GetHashCode() {
            if ( hash == 0 ) {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
                h ^= !chooseNewElem ? 1896488983 : -1896488984;
                hash = h == 0 ? TYPE_HASH : h;
            }            
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            // Public shallow copy: the J# clone helper is called with its result dropped, then
            // base.MemberwiseClone copies the key reference, the flag and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
