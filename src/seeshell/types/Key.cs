/*
 * Represents a tagged union of two key kinds. Variant 0 holds an ordinary string and variant 1 an
 * ELSpecialKey, both kept in the single value field. The factories set the tag, and asOrdinary and
 * asSpecial check it before casting, so callers test isOrdinary or isSpecial first. match,
 * matchUnpack and ToString branch on the same two tests and raise an error for any other tag.
 * Equality compares the tag and then the payload, and the hash is seeded from the tag and cached.
 */
namespace seeshell.types{
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Key : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int)(75327));
        private int hash;
        /// <summary>
        /// 0 for ordinary and 1 for special; the factories only set these two values.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        private Key(int variant,Object value){
            this.hash = 0;
            // Runs for both factories, so createOrdinary(null) and createSpecial(null) fail here
            // before any field is set.
            schema.runtime.err.SchemaException.ensure(!(value == (Object)null));
            this.variant = variant;
            this.value = value;
        }
        public static Key createOrdinary(string value){
            return new Key(0, value);
        }
        public static Key createSpecial(ELSpecialKey value){
            return new Key(1, value);
        }
        /// <summary>
        /// Builds both layers in one call. ELSpecialKey.create rejects a null SpecialKey before the
        /// Key constructor runs.
        /// </summary>
        public static Key mkSpecial(bool alt,bool ctrl,bool shift,SpecialKey key){
            return seeshell.types.Key.createSpecial(ELSpecialKey.create(alt, ctrl, shift, key));
        }
        public virtual bool isOrdinary(){
            return this.variant == 0;
        }
        /// <summary>
        /// Fails unless this is the ordinary variant, so callers must check isOrdinary first.
        /// </summary>
        public virtual string asOrdinary(){
            schema.runtime.err.SchemaException.ensure(this.isOrdinary());
            return (string)this.value;
        }
        public virtual bool isSpecial(){
            return this.variant == 1;
        }
        public virtual ELSpecialKey asSpecial(){
            schema.runtime.err.SchemaException.ensure(this.isSpecial());
            return (ELSpecialKey)this.value;
        }
        /// <summary>
        /// Checks only that the tag is one of the two known values, without reading the payload.
        /// </summary>
        public virtual void match(){
            if (this.isOrdinary()) {
            } else if (this.isSpecial()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Runs the accessor for the current variant, including its tag check, and discards the
        /// payload.
        /// </summary>
        public virtual void matchUnpack(){
            if (this.isOrdinary()) {
                this.asOrdinary();
            } else if (this.isSpecial()) {
                this.asSpecial();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        public override string ToString(){
            if (this.isOrdinary()) {
                // For example, createOrdinary("a") prints as "ordinary(a)".
                return "ordinary(" + this.asOrdinary() + ")";
            } else if (this.isSpecial()) {
                return "special(" + this.asSpecial() + ")";
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        /// <summary>
        /// The start value depends on the variant. Variant 0 starts at 1601 and variant 1 at
        /// 1*(1-79)+1601 = 1523, so the same payload under different tags tends to hash
        /// differently.
        /// </summary>
        public override int GetHashCode(){
            if (hash == 0) {
                int hashCode = this.variant * (this.variant - 79) + 1601;
                // value is non-null by the constructor check, so this branch is the one taken.
                if (this.value != null) {
                    int previous = hashCode;
                    Object o = this.value;
                    // String payloads use StringImpl.hashCode and ELSpecialKey payloads use
                    // ObjectImpl.hashCode; the result is XORed into the tag seed.
                    hashCode = previous ^ (o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
                } else {
                    hashCode ^= unchecked((int)(75327));
                }
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return (this.hash);
        }
        public virtual bool eq(Key obj){
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The variant is compared first, so an ordinary key and a special key are never equal.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
        }
        public override bool Equals(Object obj){
            return (obj is Key) && eq((Key)obj);
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy sharing the same payload object.
            return base.MemberwiseClone();
        }
    }
}
