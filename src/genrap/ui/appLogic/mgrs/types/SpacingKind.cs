/*
 * Closed set of seven spacing kinds, numbered 0 to 6. Each kind is a shared static instance
 * returned by its create method; the constructor is private, and no other variant numbers are
 * made. A kind has no payload and no cached hash, only its variant number. Each is method tests
 * one number, while match and ToString walk the seven tests in order. eq, Equals and GetHashCode
 * compare or hash only the variant.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SpacingKind : ImmObject
    {
        /// <summary>
        /// One shared instance per kind, so the create methods hand out the same object every time.
        /// </summary>
        private static readonly SpacingKind CONST_NOCHANGES = new SpacingKind(0);
        private static readonly SpacingKind CONST_SINGLE = new SpacingKind(1);
        private static readonly SpacingKind CONST_ONEANDAHALFLINE = new SpacingKind(2);
        private static readonly SpacingKind CONST_DOUBLE = new SpacingKind(3);
        private static readonly SpacingKind CONST_MULTIPLE = new SpacingKind(4);
        private static readonly SpacingKind CONST_ACCURATE = new SpacingKind(5);
        private static readonly SpacingKind CONST_ATLEAST = new SpacingKind(6);
        /// <summary>
        /// 0 noChanges, 1 single, 2 oneAndAHalfLine, 3 double, 4 multiple, 5 accurate, 6 atLeast.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Private, so the seven static fields are the only instances built from outside a clone.
        /// </summary>
        private SpacingKind(int variant)
        {
            this.variant = variant;
        }
        public static SpacingKind createNoChanges()
        {
            return CONST_NOCHANGES;
        }
        public static SpacingKind createSingle()
        {
            return CONST_SINGLE;
        }
        public static SpacingKind createOneAndAHalfLine()
        {
            return CONST_ONEANDAHALFLINE;
        }
        public static SpacingKind createDouble()
        {
            return CONST_DOUBLE;
        }
        public static SpacingKind createMultiple()
        {
            return CONST_MULTIPLE;
        }
        public static SpacingKind createAccurate()
        {
            return CONST_ACCURATE;
        }
        public static SpacingKind createAtLeast()
        {
            return CONST_ATLEAST;
        }
        /// <summary>
        /// Returns quietly for any of the seven kinds and throws Err.errM for any other variant.
        /// </summary>
        public virtual void match()
        {
            if (!this.isNoChanges())
            {
                if (!this.isSingle())
                {
                    if (!this.isOneAndAHalfLine())
                    {
                        if (!this.isDouble())
                        {
                            if (!this.isMultiple())
                            {
                                if (!this.isAccurate())
                                {
                                    if (!this.isAtLeast())
                                    {
                                        throw Err.errM(this);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        public virtual bool isNoChanges()
        {
            return variant == 0 ? true : false;
        }
        public virtual bool isSingle()
        {
            return variant == 1 ? true : false;
        }
        public virtual bool isOneAndAHalfLine()
        {
            return variant == 2 ? true : false;
        }
        public virtual bool isDouble()
        {
            return variant == 3 ? true : false;
        }
        public virtual bool isMultiple()
        {
            return variant == 4 ? true : false;
        }
        public virtual bool isAccurate()
        {
            return variant == 5 ? true : false;
        }
        public virtual bool isAtLeast()
        {
            return variant == 6 ? true : false;
        }
        /// <summary>
        /// Returns the kind's camel-case name, for example double for variant 3.
        /// </summary>
        public override String ToString()
        {
            if (this.isNoChanges())
            {
                return "noChanges";
            }
            if (this.isSingle())
            {
                return "single";
            }
            if (this.isOneAndAHalfLine())
            {
                return "oneAndAHalfLine";
            }
            if (this.isDouble())
            {
                return "double";
            }
            if (this.isMultiple())
            {
                return "multiple";
            }
            if (this.isAccurate())
            {
                return "accurate";
            }
            if (this.isAtLeast())
            {
                return "atLeast";
            }
            // Reached only for a variant outside 0 to 6, which none of the shared instances carry.
            throw SchemaException.err();
        }
        public virtual bool eq(SpacingKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Matching variant numbers decide equality, so a cloned kind still equals the shared
            // instance of that kind.
            if (variant == obj.variant)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override bool Equals(Object obj)
        {
            if (obj is SpacingKind && this.eq((SpacingKind)obj))
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            const int TYPE_HASH = -197369257;
            // Computed on every call, not cached. The seeds run 1601, 1523, 1447, 1373, 1301,
            // 1231, 1163 for variants 0 to 6. All seven differ, so after the XOR with TYPE_HASH
            // each kind gets its own hash.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime's clone step, then returns a shallow copy: a separate object with
            // the same variant, which eq still treats as equal.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
