/*
 * Enumerates four kinds of relationship conflict as variants without any payload, each backed by
 * one shared instance returned from its create method. The constructor is private and only the
 * four static fields call it, so there is exactly one instance per variant. eq still compares
 * variant numbers rather than references. The hash is derived directly from the variant on every
 * call, with no caching.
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
    public class RelConflictDescr: schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1993836374;
        /// <summary>
        /// Variants 0 to 3 map to newRel, entConflict, qTyConflict and eqColsConflict, matching the
        /// is* tests and ToString below.
        /// </summary>
        private static readonly RelConflictDescr CONST_NEWREL = new RelConflictDescr(0);
        private static readonly RelConflictDescr CONST_ENTCONFLICT = new RelConflictDescr(1);
        private static readonly RelConflictDescr CONST_QTYCONFLICT = new RelConflictDescr(2);
        private static readonly RelConflictDescr CONST_EQCOLSCONFLICT = new RelConflictDescr(3);
        private readonly int variant;
        private  RelConflictDescr(int variant)
        {
            this.variant = variant;
        }
        
        public static RelConflictDescr createNewRel()
        {
            return CONST_NEWREL;
        }
        public static RelConflictDescr createEntConflict()
        {
            return CONST_ENTCONFLICT;
        }
        public static RelConflictDescr createQTyConflict()
        {
            return CONST_QTYCONFLICT;
        }
        public static RelConflictDescr createEqColsConflict()
        {
            return CONST_EQCOLSCONFLICT;
        }
        
        /// <summary>
        /// Accepts any of the four variants and throws via Err.errM for anything else.
        /// </summary>
        public virtual void match()
        {
            if (((isNewRel())
                    || (isEntConflict())
                    || (isQTyConflict())
                    || (isEqColsConflict())))
            {}
            else
            {
                
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual bool isNewRel()
        {
            return ((variant == 0)?1:0) != 0;
        }
        public virtual bool isEntConflict()
        {
            return ((variant == 1)?1:0) != 0;
        }
        public virtual bool isQTyConflict()
        {
            return ((variant == 2)?1:0) != 0;
        }
        public virtual bool isEqColsConflict()
        {
            return ((variant == 3)?1:0) != 0;
        }
        
        public override String ToString()
        {
            if (isNewRel())
                return "newRel";
            else if (isEntConflict())
                return "entConflict";
            else if (isQTyConflict())
                return "qTyConflict";
            else if (isEqColsConflict())
                return "eqColsConflict";
            else
                throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Compares only the variant number, and a null argument yields false rather than an
        /// exception.
        /// </summary>
        public virtual bool eq(RelConflictDescr obj)
        {
            return ((obj != null)
                     && (Equals(variant, obj.variant)));
        }
        public override bool Equals(object obj)
        {
            return ((obj is RelConflictDescr) && eq(((RelConflictDescr)obj)));
        }
        public override int GetHashCode()
        {
            // Addition binds tighter than XOR, so this computes (variant * (variant - 79) + 1601)
            // ^ TYPE_HASH; for variant 3 the left side is 3 * (-76) + 1601 = 1373.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
