/*
 * Represents one command out of eight kinds, chosen by an int variant from 0 to 7. Each kind has
 * at most one payload, stored as an Object: a name string, a DataType, a boolean, selected
 * columns, a header, a result, or nothing for the close command. Factories build each kind, the is
 * methods test the variant, and the as methods check that the variant matches before casting the
 * payload back to its type. Equality and the cached hash both combine the variant and the payload.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.types
{
    // UnionColumnExtCmd =
    //     setNameExtCmd(toName:Str) |
    //     setTypeExtCmd(toType:odl.DataType) |
    //     setPrimaryKeyExtCmd(toIsPrimaryKey:Bool) |
    //     setSelectedColsExtCmd(toSelectedCols:UnionSelectedColumns) |
    //     setHeaderExtCmd(toHeader:UnionColumnHeader) |
    //     setOkEnabledExtCmd(toOkEnabled:Bool) |
    //     closeDialogExtCmd() |
    //     createUnionColumnResult(result: UnionColumnResultType)
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionColumnExtCmd
        : ImmObject
    {
        private const int TYPE_HASH = -758066530;
        /// <summary>
        /// Zero marks a hash that is not yet computed; GetHashCode fills it once.
        /// </summary>
        private int hash;

        /// <summary>
        /// closeDialogExtCmd carries no payload, so one shared instance serves every call to its
        /// factory.
        /// </summary>
        private static readonly UnionColumnExtCmd CONST_CLOSEDIALOGEXTCMD = new UnionColumnExtCmd(6);

        private readonly int variant;
        /// <summary>
        /// Null only for the close command. Every other kind stores a non-null payload, which the
        /// constructor below enforces.
        /// </summary>
        private readonly Object value;

        private UnionColumnExtCmd(int variant)
        {
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Rejects a null payload, so createSetNameExtCmd(null), or any other payload factory given
        /// null, fails here.
        /// </summary>
        private UnionColumnExtCmd(int variant, Object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }


        public static UnionColumnExtCmd createSetNameExtCmd(String value)
        {
            return new UnionColumnExtCmd(0, value);
        }

        public static UnionColumnExtCmd createSetTypeExtCmd(odl.intf.types.datatypes.DataType value)
        {
            return new UnionColumnExtCmd(1, value);
        }

        /// <summary>
        /// The bool is boxed into java.lang.Boolean so that it fits the Object payload, and
        /// asSetPrimaryKeyExtCmd unboxes it with booleanValue.
        /// </summary>
        public static UnionColumnExtCmd createSetPrimaryKeyExtCmd(bool value)
        {
            return new UnionColumnExtCmd(2, new java.lang.Boolean(value));
        }

        public static UnionColumnExtCmd createSetSelectedColsExtCmd(UnionSelectedColumns value)
        {
            return new UnionColumnExtCmd(3, value);
        }

        public static UnionColumnExtCmd createSetHeaderExtCmd(UnionColumnHeader value)
        {
            return new UnionColumnExtCmd(4, value);
        }

        public static UnionColumnExtCmd createSetOkEnabledExtCmd(bool value)
        {
            return new UnionColumnExtCmd(5, new java.lang.Boolean(value));
        }

        public static UnionColumnExtCmd createCloseDialogExtCmd()
        {
            return CONST_CLOSEDIALOGEXTCMD;
        }

        public static UnionColumnExtCmd createCreateUnionColumnResult(UnionColumnResultType value)
        {
            return new UnionColumnExtCmd(7, value);
        }

        public virtual bool isSetNameExtCmd()
        {
            return (variant == 0);
        }

        /// <summary>
        /// Checks the variant before the cast, so calling this on another kind fails through
        /// SchemaException.ensure rather than with an invalid cast. Every as method follows this
        /// pattern.
        /// </summary>
        public virtual String asSetNameExtCmd()
        {
            SchemaException.ensure(isSetNameExtCmd());
            return (String)value;
        }

        public virtual bool isSetTypeExtCmd()
        {
            return (variant == 1);
        }

        public virtual odl.intf.types.datatypes.DataType asSetTypeExtCmd()
        {
            SchemaException.ensure(isSetTypeExtCmd());
            return (odl.intf.types.datatypes.DataType)value;
        }

        public virtual bool isSetPrimaryKeyExtCmd()
        {
            return (variant == 2);
        }

        public virtual bool asSetPrimaryKeyExtCmd()
        {
            SchemaException.ensure(isSetPrimaryKeyExtCmd());
            return ((java.lang.Boolean)value).booleanValue();
        }

        public virtual bool isSetSelectedColsExtCmd()
        {
            return (variant == 3);
        }

        public virtual UnionSelectedColumns asSetSelectedColsExtCmd()
        {
            SchemaException.ensure(isSetSelectedColsExtCmd());
            return (UnionSelectedColumns)value;
        }

        public virtual bool isSetHeaderExtCmd()
        {
            return (variant == 4);
        }

        public virtual UnionColumnHeader asSetHeaderExtCmd()
        {
            SchemaException.ensure(isSetHeaderExtCmd());
            return (UnionColumnHeader)value;
        }

        public virtual bool isSetOkEnabledExtCmd()
        {
            return (variant == 5);
        }

        public virtual bool asSetOkEnabledExtCmd()
        {
            SchemaException.ensure(isSetOkEnabledExtCmd());
            return ((java.lang.Boolean)value).booleanValue();
        }

        public virtual bool isCloseDialogExtCmd()
        {
            return (variant == 6);
        }

        public virtual bool isCreateUnionColumnResult()
        {
            return (variant == 7);
        }

        public virtual UnionColumnResultType asCreateUnionColumnResult()
        {
            SchemaException.ensure(isCreateUnionColumnResult());
            return (UnionColumnResultType)value;
        }

        /// <summary>
        /// The branches are empty. The method only verifies that the variant is one of the eight
        /// known kinds, and throws through Err.errM otherwise.
        /// </summary>
        public virtual void match()
        {
            if (isSetNameExtCmd())
            {
            }
            else if (isSetTypeExtCmd())
            {
            }
            else if (isSetPrimaryKeyExtCmd())
            {
            }
            else if (isSetSelectedColsExtCmd())
            {
            }
            else if (isSetHeaderExtCmd())
            {
            }
            else if (isSetOkEnabledExtCmd())
            {
            }
            else if (isCloseDialogExtCmd())
            {
            }
            else if (isCreateUnionColumnResult())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Works like match but also calls the matching as method, which runs its variant check and
        /// its cast on the payload. The close command has nothing to unpack.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSetNameExtCmd())
            {
                asSetNameExtCmd();
            }
            else if (isSetTypeExtCmd())
            {
                asSetTypeExtCmd();
            }
            else if (isSetPrimaryKeyExtCmd())
            {
                asSetPrimaryKeyExtCmd();
            }
            else if (isSetSelectedColsExtCmd())
            {
                asSetSelectedColsExtCmd();
            }
            else if (isSetHeaderExtCmd())
            {
                asSetHeaderExtCmd();
            }
            else if (isSetOkEnabledExtCmd())
            {
                asSetOkEnabledExtCmd();
            }
            else if (isCloseDialogExtCmd())
            {
            }
            else if (isCreateUnionColumnResult())
            {
                asCreateUnionColumnResult();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Names the kind and wraps the payload in parentheses, as in setNameExtCmd(Total) or
        /// setPrimaryKeyExtCmd(true), with bools in lowercase. The close command prints without
        /// parentheses.
        /// </summary>
        public override String ToString()
        {
            if (isSetNameExtCmd())
            {
                return "setNameExtCmd(" + asSetNameExtCmd() + ")";
            }
            else if (isSetTypeExtCmd())
            {
                return "setTypeExtCmd(" + asSetTypeExtCmd() + ")";
            }
            else if (isSetPrimaryKeyExtCmd())
            {
                return "setPrimaryKeyExtCmd(" + (asSetPrimaryKeyExtCmd() ? "true" : "false") + ")";
            }
            else if (isSetSelectedColsExtCmd())
            {
                return "setSelectedColsExtCmd(" + asSetSelectedColsExtCmd() + ")";
            }
            else if (isSetHeaderExtCmd())
            {
                return "setHeaderExtCmd(" + asSetHeaderExtCmd() + ")";
            }
            else if (isSetOkEnabledExtCmd())
            {
                return "setOkEnabledExtCmd(" + (asSetOkEnabledExtCmd() ? "true" : "false") + ")";
            }
            else if (isCloseDialogExtCmd())
            {
                return "closeDialogExtCmd";
            }
            else if (isCreateUnionColumnResult())
            {
                return "createUnionColumnResult(" + asCreateUnionColumnResult() + ")";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Returns true at once for the same reference. Otherwise the variants must match and the
        /// payloads must be equal by Equals, with two null payloads counting as equal.
        /// </summary>
        public virtual bool eq(UnionColumnExtCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Because payloads are compared through Equals, two boxed Booleans or two strings with
            // the same content match. Other payload types compare however their Equals is defined.
            return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(Object obj)
        {
            return (obj is UnionColumnExtCmd) && eq((UnionColumnExtCmd)obj);
        }

        /// <summary>
        /// The variant term is variant * (variant - 79) + 1601, which gives 1601 for setNameExtCmd
        /// and 6 * (6 - 79) + 1601 = 1163 for closeDialogExtCmd. This term is then XORed with the
        /// payload's hash, or with TYPE_HASH when there is no payload.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    // Strings go through StringImpl.hashCode, and all other payloads go through
                    // ObjectImpl.hashCode.
                    result ^= (value is String) ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                // A zero result would look uncomputed, so TYPE_HASH is cached in its place.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Calls ObjectImpl.clone on this instance, then returns the shallow copy from the base
        /// MemberwiseClone. The copy shares the same payload reference and cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
