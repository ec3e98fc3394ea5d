using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl.intf.types.datatypes
{
    /// <summary>
    /// Payload-free tagged value for column types; each of the six variants has exactly one shared
    /// instance from its create method.
    /// </summary>
    public class SqlDataType: ImmObject
    {
        private const int TYPE_HASH = 367864274;

        private readonly int variant;

        private SqlDataType(int variant)
        {
            this.variant = variant;
        }

        private static readonly SqlDataType CONST_STRING = /*PROTECTED REGION ID(SqlDataType_wreg_const_init0) ENABLED START*/
            new SqlDataType(0);

        private static readonly SqlDataType CONST_BOOLEAN = /*PROTECTED REGION ID(SqlDataType_wreg_const_init1) ENABLED START*/
            new SqlDataType(1);

        private static readonly SqlDataType CONST_INTEGER = /*PROTECTED REGION ID(SqlDataType_wreg_const_init2) ENABLED START*/
            new SqlDataType(2);

        private static readonly SqlDataType CONST_DECIMAL = /*PROTECTED REGION ID(SqlDataType_wreg_const_init3) ENABLED START*/
            new SqlDataType(3);

        private static readonly SqlDataType CONST_DATE = /*PROTECTED REGION ID(SqlDataType_wreg_const_init4) ENABLED START*/
            new SqlDataType(4);

        private static readonly SqlDataType CONST_DATETIME = /*PROTECTED REGION ID(SqlDataType_wreg_const_init5) ENABLED START*/
            new SqlDataType(5);


        public static SqlDataType createString()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.createString) ENABLED START*/
            return CONST_STRING;
        }/*PROTECTED REGION END*/

        public static SqlDataType createBoolean()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.createBoolean) ENABLED START*/
            return CONST_BOOLEAN;
        }/*PROTECTED REGION END*/

        public static SqlDataType createInteger()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.createInteger) ENABLED START*/
            return CONST_INTEGER;
        }/*PROTECTED REGION END*/

        public static SqlDataType createDecimal()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.createDecimal) ENABLED START*/
            return CONST_DECIMAL;
        }/*PROTECTED REGION END*/

        public static SqlDataType createDate()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.createDate) ENABLED START*/
            return CONST_DATE;
        }/*PROTECTED REGION END*/

        public static SqlDataType createDatetime()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.createDatetime) ENABLED START*/
            return CONST_DATETIME;
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Throws for any variant outside 0 to 5; update it together with the is methods when a
        /// type is added.
        /// </summary>
        public virtual void match()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.match) ENABLED START*/
            if (isString()) { } else if (isBoolean()) { } else if (isInteger()) { } else if (isDecimal()) { } else if (isDate()) { } else if (isDatetime()) { } else {
                throw ocean.common.Err.errM(this);
            }
        }/*PROTECTED REGION END*/

        public virtual bool isString()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.isString) ENABLED START*/
            return variant == 0;
        }/*PROTECTED REGION END*/

        public virtual bool isBoolean()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.isBoolean) ENABLED START*/
            return variant == 1;
        }/*PROTECTED REGION END*/

        public virtual bool isInteger()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.isInteger) ENABLED START*/
            return variant == 2;
        }/*PROTECTED REGION END*/

        public virtual bool isDecimal()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.isDecimal) ENABLED START*/
            return variant == 3;
        }/*PROTECTED REGION END*/

        public virtual bool isDate()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.isDate) ENABLED START*/
            return variant == 4;
        }/*PROTECTED REGION END*/

        public virtual bool isDatetime()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType.isDatetime) ENABLED START*/
            return variant == 5;
        }/*PROTECTED REGION END*/

        /*PROTECTED REGION ID(schema.odl.types.datatypes.SqlDataType._members) ENABLED START*/

        public override string ToString()
        {
            if (isString())
            {
                return "string";
            }
            if (isBoolean())
            {
                return "boolean";
            }
            if (isInteger())
            {
                return "integer";
            }
            if (isDecimal())
            {
                return "decimal";
            }
            if (isDate())
            {
                return "date";
            }
            if (isDatetime())
            {
                return "datetime";
            }

            // Unreachable while only the six constants exist, since the constructor is private.
            throw SchemaException.err();
        }

        public virtual bool eq(SqlDataType obj1)
        {
            if (obj1 == null) return false;
            if (this == obj1) return true;
            // No payload, so the variant alone decides equality.
            if (variant == obj1.variant) return true;
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is SqlDataType && eq((SqlDataType) obj);
        }

        /// <summary>
        /// No cache is kept because the value is cheap and needs no payload; variant 0 gives 1601 ^
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
	        int h = variant * (variant-79) + 1601;

            h ^= TYPE_HASH;
            return h;
        }
        /*PROTECTED REGION END*/
    }
}
