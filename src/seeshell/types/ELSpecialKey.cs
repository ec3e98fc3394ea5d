/*
 * Holds an immutable key chord: three modifier flags plus a SpecialKey, which create requires to
 * be non-null. Each setter returns a fresh instance with one field replaced and leaves the
 * receiver untouched. Equality compares the flags directly and hands the key to SpecialKey.eq.
 * GetHashCode works the same four fields into a value on its first call and caches it in hash, the
 * only field that changes after construction.
 */
namespace seeshell.types{
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ELSpecialKey : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seeds the hash and stands in for a computed zero, because a zero in hash means the value
        /// has not been computed yet.
        /// </summary>
        private const int TYPE_HASH = unchecked((int)(-2112061715));
        /// <summary>
        /// Starts at zero in the constructor and is filled in by GetHashCode on its first call.
        /// </summary>
        private int hash;
        private readonly bool alt;
        private readonly bool ctrl;
        private readonly bool shift;
        private readonly SpecialKey key;
        /// <summary>
        /// Private, so instances come only from create or the setters, and each of those runs the
        /// non-null check on key first.
        /// </summary>
        private ELSpecialKey(bool alt,bool ctrl,bool shift,SpecialKey key){
            this.hash = 0;
            this.alt = alt;
            this.ctrl = ctrl;
            this.shift = shift;
            this.key = key;
        }
        /// <summary>
        /// Only the key is validated; any combination of the three modifier flags is allowed.
        /// </summary>
        public static ELSpecialKey create(bool alt,bool ctrl,bool shift,SpecialKey key){
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(!(key == (SpecialKey)null));
            return new ELSpecialKey(alt, ctrl, shift, key);
        }
        public virtual bool getAlt(){
            return alt;
        }
        public virtual bool getCtrl(){
            return ctrl;
        }
        public virtual bool getShift(){
            return shift;
        }
        public virtual SpecialKey getKey(){
            return key;
        }
        /// <summary>
        /// The copy gets a new zero hash and so recomputes its own value. The receiver's cached
        /// hash stays valid because its fields do not change.
        /// </summary>
        public virtual ELSpecialKey setAlt(bool alt){
            schema.runtime.err.SchemaException.ensure(true);
            return new ELSpecialKey(alt, ctrl, shift, key);
        }
        public virtual ELSpecialKey setCtrl(bool ctrl){
            schema.runtime.err.SchemaException.ensure(true);
            return new ELSpecialKey(alt, ctrl, shift, key);
        }
        public virtual ELSpecialKey setShift(bool shift){
            schema.runtime.err.SchemaException.ensure(true);
            return new ELSpecialKey(alt, ctrl, shift, key);
        }
        /// <summary>
        /// Re-checks the new key so that the non-null rule on key holds for every instance the
        /// setters produce.
        /// </summary>
        public virtual ELSpecialKey setKey(SpecialKey key){
            schema.runtime.err.SchemaException.ensure(!(key == (SpecialKey)null));
            return new ELSpecialKey(alt, ctrl, shift, key);
        }
        /// <summary>
        /// Null or any object of another type gives false before eq runs.
        /// </summary>
        public override bool Equals(Object obj){
            return (obj is ELSpecialKey) && eq((ELSpecialKey)obj);
        }
        /// <summary>
        /// Two chords are equal only when all three modifiers match and the keys compare equal
        /// through SpecialKey.eq.
        /// </summary>
        public virtual bool eq(ELSpecialKey obj){
            if (obj == null) {
                return false;
            }
            // Identical references match without comparing any fields.
            if (this == obj) {
                return true;
            }
            return eqAlt(this, obj) && eqCtrl(this, obj) && eqShift(this, obj) && eqKey(this, obj);
        }
        private static bool eqAlt(ELSpecialKey o1,ELSpecialKey o2){
            {bool v1 = o1.getAlt();
            bool v2 = o2.getAlt();
            return (v1 == v2);
            }
        }
        private static bool eqCtrl(ELSpecialKey o1,ELSpecialKey o2){
            {bool v1 = o1.getCtrl();
            bool v2 = o2.getCtrl();
            return (v1 == v2);
            }
        }
        private static bool eqShift(ELSpecialKey o1,ELSpecialKey o2){
            {bool v1 = o1.getShift();
            bool v2 = o2.getShift();
            return (v1 == v2);
            }
        }
        private static bool eqKey(ELSpecialKey o1,ELSpecialKey o2){
            {SpecialKey v1 = o1.getKey();
            SpecialKey v2 = o2.getKey();
            // By the create and setKey checks both keys are non-null, so this reaches v1.eq(v2);
            // the null branches only decide the result for a null key.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            }
        }
        public override string ToString(){
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("alt=");
            sb.Append(this.getAlt() ? "true" : "false");
            sb.Append(", ");
            sb.Append("ctrl=");
            sb.Append(this.getCtrl() ? "true" : "false");
            sb.Append(", ");
            sb.Append("shift=");
            sb.Append(this.getShift() ? "true" : "false");
            sb.Append(", ");
            sb.Append("key=");
            // The cast makes StringBuilder use the key's own ToString, giving text such as
            // "{alt=true, ctrl=false, shift=false, key=...}".
            sb.Append((System.Object)(this.getKey()));
            sb.Append("}");
            return (sb.ToString());
        }
        /// <summary>
        /// Zero marks an uncomputed hash, so a result of zero is stored as TYPE_HASH instead.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0) {
                int hashCode = TYPE_HASH;
                // Each modifier contributes one of two distinct constants, so toggling any single
                // modifier changes the hash.
                hashCode ^= (!this.alt ? unchecked((int)(-1227371098)) : unchecked((int)(1227371097)));
                hashCode ^= (!this.ctrl ? unchecked((int)(606134340)) : unchecked((int)(-606134341)));
                hashCode ^= (!this.shift ? unchecked((int)(1595885261)) : unchecked((int)(-1595885262)));
                // Key is non-null by the create and setKey checks, so no null guard is needed
                // here.
                hashCode ^= this.key.GetHashCode() + unchecked((int)(1227380495));
                // Caching happens here; later calls skip the computation because hash is no longer
                // zero.
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return (this.hash);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
