/*
 * Enumerates three kinds of union column error, emptyName, existingName and differentTypes, stored
 * as an int variant of 0, 1 or 2. The constructor is private and each create method returns one
 * shared instance, so each kind exists only once. Callers test the kind with the is methods or eq.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.types
{
    //   UnionColumnErrorHeader =
    //     emptyName () |
    //     existingName () |
    //     differentTypes ()
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionColumnErrorHeader
        : ImmObject
    {
        private const int TYPE_HASH = -1385780592;
        /// <summary>
        /// Built once when the class loads. Because the factories return these instances, two
        /// headers of the same kind are also the same reference.
        /// </summary>
        private static readonly UnionColumnErrorHeader CONST_EMPTYNAME = new UnionColumnErrorHeader(0);
        private static readonly UnionColumnErrorHeader CONST_EXISTINGNAME = new UnionColumnErrorHeader(1);
        private static readonly UnionColumnErrorHeader CONST_DIFFERENTTYPES = new UnionColumnErrorHeader(2);

        private readonly int variant;

        private UnionColumnErrorHeader(int variant)
        {
            this.variant = variant;
        }

        public static UnionColumnErrorHeader createEmptyName()
        {
            return CONST_EMPTYNAME;
        }

        public static UnionColumnErrorHeader createExistingName()
        {
            return CONST_EXISTINGNAME;
        }

        public static UnionColumnErrorHeader createDifferentTypes()
        {
            return CONST_DIFFERENTTYPES;
        }

        /// <summary>
        /// The branches are empty. The method's only effect is to throw through Err.errM when
        /// variant is none of the three known values.
        /// </summary>
        public virtual void match()
        {
            if (isEmptyName())
            {
            }
            else if (isExistingName())
            {
            }
            else if (isDifferentTypes())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isEmptyName()
        {
            return (variant == 0);
        }

        public virtual bool isExistingName()
        {
            return (variant == 1);
        }

        public virtual bool isDifferentTypes()
        {
            return (variant == 2);
        }

        public override string ToString()
        {
            if (isEmptyName())
            {
                return "emptyName";
            }
            else if (isExistingName())
            {
                return "existingName";
            }
            else if (isDifferentTypes())
            {
                return "differentTypes";
            }
            else
            {
                // Reached for any variant other than 0, 1 or 2.
                throw SchemaException.err();
            }
        }

        public virtual bool eq(UnionColumnErrorHeader obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Compares variants only, so any two headers of the same kind are equal.
            return variant == obj.variant;
        }

        public override bool Equals(Object obj)
        {
            return (obj is UnionColumnErrorHeader) && eq((UnionColumnErrorHeader)obj);
        }

        public override int GetHashCode()
        {
            // Variant 0 gives 1601, variant 1 gives 1 * (1 - 79) + 1601 = 1523, and variant 2
            // gives 2 * (2 - 79) + 1601 = 1447, each before the XOR with TYPE_HASH.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
