/*
 * Enumeration-like value with three cases, DSN, driver and file DSN, stored as variant 0, 1 and 2.
 * The factories return shared constants, and the private constructor is called only for those
 * three. Because of this, isDsn, isDriver and isFileDsn between them classify every instance.
 * match and ToString throw when the variant is none of the three.
 */
namespace genrap.odl.intf.types.server
{
    #region Using Directives


    #endregion

    public class ODBCDriverKind : schema.runtime.datatypes.ImmObject
    {

        private const int TYPE_HASH = -1675612846;
        /// <summary>
        /// Shared instances returned by the create methods: variant 0 is DSN, 1 is driver and 2 is
        /// file DSN.
        /// </summary>
        private static readonly ODBCDriverKind CONST_DSN = new ODBCDriverKind(0);
        private static readonly ODBCDriverKind CONST_DRIVER = new ODBCDriverKind(1);
        private static readonly ODBCDriverKind CONST_FILEDSN = new ODBCDriverKind(2);

        private readonly int variant;

        private ODBCDriverKind(int variant)
        {

            this.variant = variant;
        }



        public static ODBCDriverKind createDsn()
        {

            return CONST_DSN;
        }

        public static ODBCDriverKind createDriver()
        {

            return CONST_DRIVER;
        }

        public static ODBCDriverKind createFileDsn()
        {

            return CONST_FILEDSN;
        }

        public virtual void match()
        {

            if (this.isDsn())
            {
            }
            else
            {

                if (this.isDriver())
                {
                }
                else
                {

                    if (this.isFileDsn())
                    {
                    }
                    else
                    {

                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }


        public virtual bool isDsn()
        {

            return variant == 0;
        }


        public virtual bool isDriver()
        {

            return variant == 1;
        }


        public virtual bool isFileDsn()
        {

            return variant == 2;
        }


        /// <exclude/>
        public override string ToString()
        {

            if (this.isDsn())
            {

                return "dsn";
            }
            else
            {

                if (this.isDriver())
                {

                    return "driver";
                }
                else
                {

                    if (this.isFileDsn())
                    {

                        return "fileDsn";
                    }

                    // Throws a SchemaException when the variant matches none of the three cases.
                    throw schema.runtime.err.SchemaException.err();
                }
            }
        }


        /// <summary>
        /// Compares variants only, with no reference check. Because the instances are shared
        /// constants, equal variants also mean the same object.
        /// </summary>
        public virtual bool eq(ODBCDriverKind obj)
        {

            if ((obj) == null)
            {

                return false;
            }

            return this.variant == obj.variant ? true : false;
        }


        public override bool Equals(object obj)
        {

            return obj is ODBCDriverKind && this.eq((ODBCDriverKind)obj);
        }



        /// <exclude/>
        public override int GetHashCode()
        {

            // Not cached; it is recomputed on each call as the variant term XOR TYPE_HASH. The
            // variant terms are 1601 for DSN, 1*(1-79)+1601 = 1523 for driver and 2*(2-79)+1601 =
            // 1447 for file DSN, so the three hashes differ.
            return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
        }

    }
}
