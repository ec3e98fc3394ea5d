/*
 * RelError is an immutable tagged value with six relation-error variants, picked by an integer
 * code: the four without a payload come from shared constants, while codes 2 and 3 are built fresh
 * around a non-null value. Callers test the code with an is* method and only then call the
 * matching as* accessor, which checks the code through ensure before casting. match, matchUnpack
 * and ToString walk the codes in the same order and throw on an unknown code. Equality uses both
 * code and value, and the hash is computed on first use and then cached.
 */
namespace genrap.odl.intf.types.misc { 
/*
* Using JavaThrownExceptions
*/
using System;

using SchemaException = schema.runtime.err.SchemaException;
using Err = ocean.common.Err;
using StringBuffer = java.lang.StringBuffer;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using VerifierFix = com.ms.vjsharp.lang.VerifierFix;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelError: schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for value-less variants, and the replacement for a hash of zero.
        /// </summary>
        private const int TYPE_HASH = - 515701489;
        /// <summary>
        /// Zero means the hash has not been computed yet; caching is possible because variant and
        /// value are readonly.
        /// </summary>
        private int hash;
        /// <summary>
        /// Any two instances of the same value-less code compare equal whether or not they are
        /// shared, since both values are null.
        /// </summary>
        private static readonly RelError CONST_MAPPLACK = new RelError(0);
        private static readonly RelError CONST_DEFLACK = new RelError(1);
        private static readonly RelError CONST_MISSINGEQCONDS = new RelError(4);
        private static readonly RelError CONST_MANYTOMANY = new RelError(5);
        /// <summary>
        /// The code alone picks the variant; it is never checked against the set of known codes at
        /// construction.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// Value-less variants are 0 mappLack, 1 defLack, 4 missingEqConds and 5 manyToMany, and
        /// each is served from a shared constant.
        /// </summary>
        private  RelError(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Variant 2 carries a String entity name and variant 3 carries a RelErrorEqConds; both
        /// must be non-null.
        /// </summary>
        private  RelError(int variant, Object value)
        {
            // The null check comes before any field is set, so a failed check leaves no half-built
            // instance.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static RelError createMappLack()
        {
            return CONST_MAPPLACK;
        }
        public static RelError createDefLack()
        {
            return CONST_DEFLACK;
        }
        /// <summary>
        /// Each call builds a new instance, so two calls with equal strings give objects that are
        /// equal by eq but not the same reference.
        /// </summary>
        public static RelError createMissingEnt(String value)
        {
            return new RelError(2, value);
        }
        public static RelError createWrongEqConds(genrap.odl.intf.types.misc.RelErrorEqConds value)
        {
            return new RelError(3, value);
        }
        public static RelError createMissingEqConds()
        {
            return CONST_MISSINGEQCONDS;
        }
        public static RelError createManyToMany()
        {
            return CONST_MANYTOMANY;
        }
        
        /// <summary>
        /// The ternary reduces to variant == 0, and the other is* tests follow the same form.
        /// </summary>
        public virtual bool isMappLack()
        {
            return ((variant == 0)?1:0) != 0;
        }
        public virtual bool isDefLack()
        {
            return ((variant == 1)?1:0) != 0;
        }
        public virtual bool isMissingEnt()
        {
            return ((variant == 2)?1:0) != 0;
        }
        /// <summary>
        /// Throws through ensure unless the variant is 2.
        /// </summary>
        public virtual String asMissingEnt()
        {
            schema.runtime.err.SchemaException.ensure(isMissingEnt());
            return ((String)value);
        }
        public virtual bool isWrongEqConds()
        {
            return ((variant == 3)?1:0) != 0;
        }
        /// <summary>
        /// Throws through ensure unless the variant is 3.
        /// </summary>
        public virtual genrap.odl.intf.types.misc.RelErrorEqConds asWrongEqConds()
        {
            schema.runtime.err.SchemaException.ensure(isWrongEqConds());
            return ((genrap.odl.intf.types.misc.RelErrorEqConds)value);
        }
        public virtual bool isMissingEqConds()
        {
            return ((variant == 4)?1:0) != 0;
        }
        public virtual bool isManyToMany()
        {
            return ((variant == 5)?1:0) != 0;
        }
        /// <summary>
        /// The codes exclude each other, so the order of the tests does not change the result; only
        /// an unknown code reaches the throw.
        /// </summary>
        public virtual void match()
        {
            if (((isMappLack())
                    || (isDefLack())
                    || (isMissingEnt())
                    || (isWrongEqConds())
                    || (isMissingEqConds())
                    || (isManyToMany())))
            {}
            else
            {
                
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Only variants 2 and 3 have a payload to unpack; the others just confirm that their code
        /// is known.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isMappLack())
                {}
            else if (isDefLack())
                {}
            else if (isMissingEnt())
                this.asMissingEnt();
            else if (isWrongEqConds())
                this.asWrongEqConds();
            else if (isMissingEqConds())
                {}
            else if (isManyToMany())
                {}
            else
                
                throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// A payload variant embeds its value's own text, so a missingEnt built from "Order" prints
        /// "missingEnt(Order)". Unlike match, an unknown code here throws SchemaException.err.
        /// </summary>
        public override String ToString()
        {
            if (isMappLack())
                return "mappLack";
            else if (isDefLack())
                return "defLack";
            else if (isMissingEnt())
                return "missingEnt(" + this.asMissingEnt() + ")";
            else if (isWrongEqConds())
                return "wrongEqConds(" + this.asWrongEqConds() + ")";
            else if (isMissingEqConds())
                return "missingEqConds";
            else if (isManyToMany())
                return "manyToMany";
            else
                throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Identity short-circuits; otherwise variant and value must match, with null values equal
        /// only to null.
        /// </summary>
        public virtual bool eq(RelError obj)
        {
            // Equals(variant, obj.variant) boxes both ints, so it compares their values. A String
            // value is compared by content.
            return ((obj != null)
                     && ((((object)this) == ((object)obj))
                     || (Equals(variant, obj.variant)
                     && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value))))));
        }
        /// <summary>
        /// A null or a non-RelError argument fails the type test and gives false without calling
        /// eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is RelError) && eq(((RelError)obj)));
        }
        public override int GetHashCode()
        {
            { if (this.hash == 0) {
                        // Example: variant 5 gives 5*(5-79)+1601 = 1231; a value-less variant then
                        // XORs in TYPE_HASH.
                        int h = this.variant * (this.variant - 79) + 1601;
                        // Only codes 2 and 3 take this branch. Example: code 3 starts from
                        // 3*(3-79)+1601 = 1373 and then XORs in the hash of its RelErrorEqConds.
                        if (this.value != null) {
                            Object v = this.value;
                            // Strings are hashed through StringImpl and any other value through
                            // ObjectImpl, so equal strings give equal hashes.
                            h ^= (((v is String))?com.ms.vjsharp.lang.StringImpl.hashCode(((String)v)):com.ms.vjsharp.lang.ObjectImpl.hashCode(v));
                        }
                        else
                            h ^= TYPE_HASH;
                        // Zero marks "not yet cached", so it is replaced by TYPE_HASH.
                        this.hash = ((h != 0)?h:TYPE_HASH); }
                // Later calls return the cached value without recomputing it.
                return this.hash; }  }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // The result of ObjectImpl.clone is discarded. The object returned is the shallow copy
            // from base.MemberwiseClone, which shares value and keeps any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
