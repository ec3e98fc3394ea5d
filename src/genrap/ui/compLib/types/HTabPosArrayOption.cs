/*
 * Immutable optional HTabPosStyle, stored as a tagged union. Variant 0 is none with no value, and
 * variant 1 carries an HTabPosStyle in the untyped value field. Callers test the case with isNone
 * or isHTabPosStyle before reading it with asHTabPosStyle, which fails through
 * SchemaException.ensure on the wrong case. The none case is one shared instance, while each style
 * is wrapped in a new object. Equality and hashing combine the variant number with the payload's
 * own Equals and hash.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.compLib.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.compLib.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HTabPosArrayOption : ImmObject
    {
        private const System.Int32 TYPE_HASH = -1685654329;
        private int hash;
        /// <summary>
        /// Shared none instance; createNone always returns this same object, so the reference check
        /// in eq matches it at once.
        /// </summary>
        private static readonly genrap.ui.compLib.types.HTabPosArrayOption CONST_NONE = new genrap.ui.compLib.types.HTabPosArrayOption(0);
        private readonly System.Int32 variant;
        private readonly System.Object value;
        private HTabPosArrayOption(System.Int32 variant)
            : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// This constructor requires a non-null value, so only the none variant ever holds null.
        /// </summary>
        private HTabPosArrayOption(System.Int32 variant, System.Object value)
            : base()
        {
            this.hash = 0;
            SchemaException.ensure(null != value);
            this.variant = variant;
            this.value = value;
        }
        public static genrap.ui.compLib.types.HTabPosArrayOption createNone()
        {
            return CONST_NONE;
        }
        public static genrap.ui.compLib.types.HTabPosArrayOption createHTabPosStyle(genrap.ui.compLib.types.HTabPosStyle value)
        {
            return new genrap.ui.compLib.types.HTabPosArrayOption(1, value);
        }
        /// <summary>
        /// Convenience form that builds the HTabPosStyle from its two fields and wraps it;
        /// HTabPosStyle.create rejects a null firstParTabPos.
        /// </summary>
        public static genrap.ui.compLib.types.HTabPosArrayOption mkHTabPosStyle(genrap.ui.compLib.types.HTabPosArray firstParTabPos, System.Boolean equalInAllPar)
        {
            return createHTabPosStyle(genrap.ui.compLib.types.HTabPosStyle.create(firstParTabPos, equalInAllPar));
        }
        public virtual System.Boolean isNone()
        {
            return 0 == this.variant;
        }
        public virtual System.Boolean isHTabPosStyle()
        {
            return 1 == this.variant;
        }
        public virtual genrap.ui.compLib.types.HTabPosStyle asHTabPosStyle()
        {
            SchemaException.ensure(isHTabPosStyle());
            return (genrap.ui.compLib.types.HTabPosStyle)this.value;
        }
        /// <summary>
        /// Checks that the variant is one of the known cases and throws Err.errM otherwise;
        /// matchUnpack also performs the cast of the payload.
        /// </summary>
        public virtual void match()
        {
            if (isNone())
                return;
            if (isHTabPosStyle())
                return;
            throw Err.errM(this);
        }
        public virtual void matchUnpack()
        {
            if (isNone())
                return;
            if (isHTabPosStyle())
            {
                asHTabPosStyle();
            }
            else
            {
                throw Err.errM(this);
            }
        }
        public override System.String ToString()
        {
            if (isNone())
                return "none";
            if (isHTabPosStyle())
                return new StringBuffer().append("hTabPosStyle(").append(asHTabPosStyle()).append(")").ToString();
            throw SchemaException.err();
        }
        public virtual System.Boolean eq(genrap.ui.compLib.types.HTabPosArrayOption obj)
        {
            if (null == obj)
                return false;
            if (this == obj)
                return true;
            if (this.variant == obj.variant && (null == this.value ? null == obj.value : this.value.Equals(obj.value)))
                return true;
            return false;
        }
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is genrap.ui.compLib.types.HTabPosArrayOption && eq((genrap.ui.compLib.types.HTabPosArrayOption)obj));
        }
        public override int GetHashCode()
        {
            if (0 == this.hash)
            {
                // The seed depends on the variant: variant 0 gives 1601, and variant 1 gives
                // 1*(1-79)+1601 = 1523, so the two cases start from different values.
                System.Int32 _h = this.variant * (this.variant - 79) + 1601;
                if (null != this.value)
                {
                    _h ^= this.value is System.String ? StringImpl.hashCode((System.String)this.value) : ObjectImpl.hashCode(this.value);
                }
                else
                {
                    // With no payload, as for none, the seed is mixed with TYPE_HASH instead,
                    // giving 1601 ^ TYPE_HASH.
                    _h ^= TYPE_HASH;
                }
                this.hash = 0 != _h ? _h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
