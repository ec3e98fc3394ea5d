/*
 * Enumerates seven value kinds as fixed shared instances: string, date, time, dateTime, decimal,
 * boolean and integer, numbered 0 to 6 by their variant. Each create method returns its shared
 * constant, and each is method tests one variant number, which ToString turns back into the
 * matching name. Equality and the hash depend only on the variant, and the hash is recomputed on
 * every call rather than cached.
 */
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{
    public class XMLType : ImmObject
    {
        private const int TYPE_HASH = -1226800175;

        /// <summary>
        /// The constructor is private, so apart from MemberwiseClone these seven constants are the
        /// only way to obtain an XMLType.
        /// </summary>
        private static readonly XMLType CONST_STRING = new XMLType(0);

        private static readonly XMLType CONST_DATE = new XMLType(1);

        private static readonly XMLType CONST_TIME = new XMLType(2);

        private static readonly XMLType CONST_DATETIME = new XMLType(3);

        private static readonly XMLType CONST_DECIMAL = new XMLType(4);

        private static readonly XMLType CONST_BOOLEAN = new XMLType(5);

        private static readonly XMLType CONST_INTEGER = new XMLType(6);

        /// <summary>
        /// Kind number, 0 to 6, set once by the constructor; all tests, equality and hashing read
        /// only this value.
        /// </summary>
        private readonly int variant;

        private XMLType(int variant)
        {
            {
                this.variant = variant;
            }
        }

        public static XMLType createString()
        {
            return CONST_STRING;
        }

        public static XMLType createDate()
        {
            return CONST_DATE;
        }

        public static XMLType createTime()
        {
            return CONST_TIME;
        }

        public static XMLType createDateTime()
        {
            return CONST_DATETIME;
        }

        public static XMLType createDecimal()
        {
            return CONST_DECIMAL;
        }

        public static XMLType createBoolean()
        {
            return CONST_BOOLEAN;
        }

        public static XMLType createInteger()
        {
            return CONST_INTEGER;
        }

        /// <summary>
        /// Throws Err.errM only for a variant outside 0 to 6, and otherwise does nothing.
        /// </summary>
        public virtual void match()
        {
            if (isString())
            {
            }
            else
            {
                if (isDate())
                {
                }
                else
                {
                    if (isTime())
                    {
                    }
                    else
                    {
                        if (isDateTime())
                        {
                        }
                        else
                        {
                            if (isDecimal())
                            {
                            }
                            else
                            {
                                if (isBoolean())
                                {
                                }
                                else
                                {
                                    if (!isInteger())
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

        public virtual bool isString()
        {
            return variant == 0;
        }

        public virtual bool isDate()
        {
            return variant == 1;
        }

        public virtual bool isTime()
        {
            return variant == 2;
        }

        public virtual bool isDateTime()
        {
            return variant == 3;
        }

        public virtual bool isDecimal()
        {
            return variant == 4;
        }

        public virtual bool isBoolean()
        {
            return variant == 5;
        }

        public virtual bool isInteger()
        {
            return variant == 6;
        }


        /// <summary>
        /// The names are those of XML Schema built-in datatypes; any variant outside 0 to 6 ends in
        /// SchemaException.err.
        /// </summary>
        public override string ToString()
        {
            if (isString())
            {
                return "string";
            }
            if (isDate())
            {
                return "date";
            }
            if (isTime())
            {
                return "time";
            }
            if (isDateTime())
            {
                return "dateTime";
            }
            if (isDecimal())
            {
                return "decimal";
            }
            if (isBoolean())
            {
                return "boolean";
            }
            if (isInteger())
            {
                return "integer";
            }
            throw SchemaException.err();
        }


        /// <summary>
        /// Compares variant numbers rather than references, so a cloned instance still equals its
        /// constant; null gives false.
        /// </summary>
        public virtual bool eq(XMLType obj)
        {
            if (obj == null)
            {
                return false;
            }
            return (variant == obj.variant);
        }


        /// <summary>
        /// The is test rejects null and other types before eq runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is XMLType) || !eq((XMLType)obj))
            {
                return false;
            }
            return true;
        }


        public override int GetHashCode()
        {
            {
                // For example, string gives 0*(0-79)+1601 = 1601, date gives 1*(1-79)+1601 = 1523
                // and integer gives 6*(6-79)+1601 = 1163, each then XORed with TYPE_HASH. The
                // seven seeds all differ, so each kind gets its own hash.
                return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
            }
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
