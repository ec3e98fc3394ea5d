/*
 * An enumeration-like type whose only instances are three shared constants, for no underline,
 * single and double. Each holds a variant of 0, 1 or 2, and is returned by createNone,
 * createSingle and createDouble. All tests, printing, equality and hashing read that integer
 * alone. The private constructor keeps any other variant out.
 */
namespace genrap.convertschema {
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ConvertUnderline : ImmObject {
        const int /* final field */ TYPE_HASH = 1064486521;
        /// <summary>
        /// Singletons for variants 0, 1 and 2. Every create call returns one of these, so no
        /// allocation happens after type initialisation.
        /// </summary>
        static readonly ConvertUnderline /* final field */ CONST_NONE = new ConvertUnderline(0);
        static readonly ConvertUnderline /* final field */ CONST_SINGLE = new ConvertUnderline(1);
        static readonly ConvertUnderline /* final field */ CONST_DOUBLE = new ConvertUnderline(2);
        readonly int variant;
        
        private ConvertUnderline(int variant) {
            this.variant = variant;
        }
        
        public static ConvertUnderline createNone() {
            return genrap.convertschema.ConvertUnderline.CONST_NONE;
        }
        
        public static ConvertUnderline createSingle() {
            return genrap.convertschema.ConvertUnderline.CONST_SINGLE;
        }
        
        public static ConvertUnderline createDouble() {
            return genrap.convertschema.ConvertUnderline.CONST_DOUBLE;
        }
        
        /// <summary>
        /// Succeeds without effect for variants 0, 1 and 2, and throws Err.errM(this) for anything
        /// else, which none of the three constants can trigger.
        /// </summary>
        public virtual void match() {
            if (this.isNone() == false) {
                if (this.isSingle() == false) {
                    if (this.isDouble() == false) {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        public virtual bool isNone() {
            return this.variant == 0;
        }
        
        public virtual bool isSingle() {
            return this.variant == 1;
        }
        
        public virtual bool isDouble() {
            return this.variant == 2;
        }
        
        /// <summary>
        /// Maps 0, 1 and 2 to "none", "single" and "double". SchemaException.err is thrown only for
        /// a variant outside that range.
        /// </summary>
        public override string ToString() {
            if (this.isNone()) {
                return "none";
            }
            if (this.isSingle()) {
                return "single";
            }
            if (this.isDouble()) {
                return "double";
            }
            throw SchemaException.err();
        }
        
        /// <summary>
        /// A null argument yields false. Otherwise only the variant numbers are compared.
        /// </summary>
        public virtual bool eq(ConvertUnderline obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }
        
        public override bool Equals(object obj) {
            return obj is ConvertUnderline && this.eq((ConvertUnderline)obj);
        }
        
        public override int GetHashCode() {
            // Parsed as (variant*(variant-79)+1601) ^ TYPE_HASH. This gives 1601, 1523 and 1447
            // for none, single and double before the XOR. Because TYPE_HASH differs from
            // ConvertSubSup's, equal variants of the two types hash differently.
            return this.variant * (this.variant - 79) + 1601 ^ genrap.convertschema.ConvertUnderline.TYPE_HASH;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
