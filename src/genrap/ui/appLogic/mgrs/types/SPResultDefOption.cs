/*
 * Optional ResultDef: either none (variant 0, no payload) or resultDef (variant 1, holding a
 * ResultDef). The none case is a single shared instance that createNone returns. Each
 * createResultDef call builds a new instance, and its private two-argument constructor requires a
 * non-null payload. mkResultDef first wraps an SPResultDef through ResultDef.create and then takes
 * the same path. Callers check isNone or isResultDef and read the payload with asResultDef, which
 * fails for none.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SPResultDefOption : ImmObject
    {
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared none instance. None carries no payload, so any two none values compare equal and
        /// hash alike.
        /// </summary>
        private static readonly SPResultDefOption CONST_NONE = new SPResultDefOption(0);
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// Used only for none, so value stays null here.
        /// </summary>
        private SPResultDefOption(int variant) {
            this.variant = variant;
            this.value = null;
        }
        private SPResultDefOption(int variant, Object value)
        {
            // A resultDef without a ResultDef is rejected here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static SPResultDefOption createNone() {
            return CONST_NONE;
        }
        public static SPResultDefOption createResultDef(ResultDef value)
        {
            return new SPResultDefOption(1, value);
        }
        public static SPResultDefOption mkResultDef(genrap.odl.intf.types.erschema.SPResultDef result)
        {
            // Converts through ResultDef.create and then wraps the result; a null from that
            // conversion fails in the constructor.
            return createResultDef(ResultDef.create(result));
        }
        public virtual bool isNone() {
            return variant == 0 ? true : false;
        }
        public virtual bool isResultDef()
        {
            return variant == 1 ? true : false;
        }
        public virtual ResultDef asResultDef()
        {
            // Calling this on none fails here instead of returning null.
            SchemaException.ensure(this.isResultDef());
            return (ResultDef)value;
        }
        public virtual void match()
        {
            if (!this.isNone()) {
                if (!this.isResultDef()) {
                    throw Err.errM(this);
                }
            }
        }
        /// <summary>
        /// The none branch has nothing to unpack. A resultDef is read through the checked accessor,
        /// and any other variant throws Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNone()) {
            }
            else if (this.isResultDef())
            {
                asResultDef();
            }
            else {
                throw Err.errM(this);
            }
        }
        public override String ToString()
        {
            if (this.isNone()) {
                // Printed as the bare word none, while resultDef prints as resultDef(...) with the
                // payload's text.
                return "none";
            }
            if (this.isResultDef())
            {
                return (new java.lang.StringBuffer()).append("resultDef(").append((Object)asResultDef()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq(SPResultDefOption obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // For none, value is null on both sides, so the null branch decides. For resultDef,
            // the payloads must be the same object or equal by Equals.
            if (variant == obj.variant &&
                (this.value == null ? obj.value == null : this.value == obj.value || this.value.Equals(obj.value))) {
                return true;
            }
            else {
                return false;
            }
        }
        public override bool Equals(Object obj)
        {
            if (obj is SPResultDefOption && this.eq((SPResultDefOption)obj))
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            const int TYPE_HASH = -1288744672;
            if (this.hash == 0)
            {
                // none: seed 1601, then XOR with TYPE_HASH because value is null. resultDef: seed
                // 1*(1-79)+1601 = 1523, XOR the ResultDef's object hash.
                int h = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    h ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A result of 0 is stored as TYPE_HASH, keeping 0 free to mean "not computed".
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime's clone step, then returns a shallow copy; a clone of none is a
            // separate object that still compares equal.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
