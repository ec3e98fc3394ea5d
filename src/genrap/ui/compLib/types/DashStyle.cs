/*
 * Represents one of five line dash styles as an integer variant from 0 to 4, with one shared
 * static instance per variant returned by the createX methods. The isX tests, ToString, match,
 * equality and hashing all work from that number, so two DashStyle values are equal whenever their
 * variants match.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.compLib.types
{
    public class DashStyle : ImmObject
    {
        const int TYPE_HASH = 942426399;
        /// <summary>
        /// These are the only instances the class creates. The private constructor keeps variant
        /// within 0 to 4, in the order none, solid, dotted, dashed, dotdash.
        /// </summary>
        static readonly DashStyle CONST_NONE = new DashStyle(0);
        static readonly DashStyle CONST_SOLID = new DashStyle(1);
        static readonly DashStyle CONST_DOTTED = new DashStyle(2);
        static readonly DashStyle CONST_DASHED = new DashStyle(3);
        static readonly DashStyle CONST_DOTDASH = new DashStyle(4);
        readonly int variant;
        DashStyle(int variant) { this.variant = variant; }
        public static DashStyle createNone() { return CONST_NONE; }
        public static DashStyle createSolid() { return CONST_SOLID; }
        public static DashStyle createDotted() { return CONST_DOTTED; }
        public static DashStyle createDashed() { return CONST_DASHED; }
        public static DashStyle createDotdash() { return CONST_DOTDASH; }
        /// <summary>
        /// Does nothing for a known variant and throws through ocean.common.Err.errM only when
        /// variant lies outside 0 to 4.
        /// </summary>
        public void match()
        {
            if (isNone()) { }
            else if (isSolid()) { }
            else if (isDotted()) { }
            else if (isDashed()) { }
            else if (isDotdash()) { }
            else throw ocean.common.Err.errM(this);
        }
        public bool isNone() { return variant == 0; }
        public bool isSolid() { return variant == 1; }
        public bool isDotted() { return variant == 2; }
        public bool isDashed() { return variant == 3; }
        public bool isDotdash() { return variant == 4; }
        /// <summary>
        /// Maps each variant to its lowercase name, so variant 4 gives "dotdash"; any other value
        /// throws.
        /// </summary>
        public override String ToString()
        {
            if (isNone()) return "none";
            else if (isSolid()) return "solid";
            else if (isDotted()) return "dotted";
            else if (isDashed()) return "dashed";
            else if (isDotdash()) return "dotdash";
            else throw SchemaException.err();
        }
        /// <summary>
        /// Compares variant numbers rather than references, so clones stay equal to their source;
        /// null gives false.
        /// </summary>
        public bool eq(DashStyle obj)
        {
            if (obj == null) return false;
            return variant == obj.variant;
        }
        public override bool Equals(Object obj) { return obj is DashStyle && eq((DashStyle)obj); }
        /// <summary>
        /// Uses the same formula as ComboBoxKeyCommand with a different TYPE_HASH; variant 2 gives
        /// 2 × (2 − 79) + 1601 = 1447 before the XOR.
        /// </summary>
        public override int GetHashCode()
        {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
