using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl.intf.types.datatypes
{
    /// <summary>
    /// Immutable tagged value for data-server errors. Variants 0 to 8 must match across the
    /// factories, the is/as methods, match and ToString; variants 1, 7 and 8 carry a non-null
    /// payload.
    /// </summary>
    public class SetServerErrorInfo: ImmObject
    {
        private const int TYPE_HASH = -683083215;

        /// <summary>
        /// Cached hash where 0 means not computed; see GetHashCode.
        /// </summary>
        private int hash;

        private readonly int variant;

        private readonly object value;

        private SetServerErrorInfo(int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// A payload case never holds null, so a null value always marks a payload-free variant.
        /// </summary>
        private SetServerErrorInfo(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Payload-free cases are single shared instances; variant 1 has no constant because it
        /// always carries a ConnectionError.
        /// </summary>
        private static readonly SetServerErrorInfo CONST_INVALIDSERVER = /*PROTECTED REGION ID(SetServerErrorInfo_wreg_const_init0) ENABLED START*/
            new SetServerErrorInfo(0);

        private static readonly SetServerErrorInfo CONST_INVALIDXML = /*PROTECTED REGION ID(SetServerErrorInfo_wreg_const_init2) ENABLED START*/
            new SetServerErrorInfo(2);

        private static readonly SetServerErrorInfo CONST_INVALIDRESULTSET = /*PROTECTED REGION ID(SetServerErrorInfo_wreg_const_init3) ENABLED START*/
            new SetServerErrorInfo(3);

        private static readonly SetServerErrorInfo CONST_INVALIDLOTUS = /*PROTECTED REGION ID(SetServerErrorInfo_wreg_const_init4) ENABLED START*/
            new SetServerErrorInfo(4);

        private static readonly SetServerErrorInfo CONST_INVALIDLOTUSLIBRARY = /*PROTECTED REGION ID(SetServerErrorInfo_wreg_const_init5) ENABLED START*/
            new SetServerErrorInfo(5);

        private static readonly SetServerErrorInfo CONST_UNSUPPORTEDDATASOURCE = /*PROTECTED REGION ID(SetServerErrorInfo_wreg_const_init6) ENABLED START*/
            new SetServerErrorInfo(6);


        public static SetServerErrorInfo createInvalidServer()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createInvalidServer) ENABLED START*/
            return CONST_INVALIDSERVER;
        }/*PROTECTED REGION END*/

        public static SetServerErrorInfo createConnErr(ConnectionError /*schema.odl.types.ConnectionError*/ value)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createConnErr) ENABLED START*/
            return new SetServerErrorInfo(1, value);
        }/*PROTECTED REGION END*/

        public static SetServerErrorInfo createInvalidXml()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createInvalidXml) ENABLED START*/
            return CONST_INVALIDXML;
        }/*PROTECTED REGION END*/

        public static SetServerErrorInfo createInvalidResultSet()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createInvalidResultSet) ENABLED START*/
            return CONST_INVALIDRESULTSET;
        }/*PROTECTED REGION END*/

        public static SetServerErrorInfo createInvalidLotus()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createInvalidLotus) ENABLED START*/
            return CONST_INVALIDLOTUS;
        }/*PROTECTED REGION END*/

        public static SetServerErrorInfo createInvalidLotusLibrary()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createInvalidLotusLibrary) ENABLED START*/
            return CONST_INVALIDLOTUSLIBRARY;
        }/*PROTECTED REGION END*/

        public static SetServerErrorInfo createUnsupportedDataSource()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createUnsupportedDataSource) ENABLED START*/
            return CONST_UNSUPPORTEDDATASOURCE;
        }/*PROTECTED REGION END*/

        public static SetServerErrorInfo createInvalidDSName(string /*schema.runtime.vj.datatypes.String*/ value)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createInvalidDSName) ENABLED START*/
            return new SetServerErrorInfo(7, value);
        }/*PROTECTED REGION END*/

        public static SetServerErrorInfo createOther(string /*schema.runtime.vj.datatypes.String*/ value)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.createOther) ENABLED START*/
            return new SetServerErrorInfo(8, value);
        }/*PROTECTED REGION END*/

        public virtual bool isInvalidServer()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isInvalidServer) ENABLED START*/
            return variant == 0;
        }/*PROTECTED REGION END*/

        public virtual bool isConnErr()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isConnErr) ENABLED START*/
            return variant == 1;
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Throws unless this is variant 1; the cast holds because only createConnErr creates that
        /// variant.
        /// </summary>
        public virtual ConnectionError /*schema.odl.types.ConnectionError*/ asConnErr()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.asConnErr) ENABLED START*/
            SchemaException.ensure(isConnErr());
            return (ConnectionError /*schema.odl.types.ConnectionError*/)value;
        }/*PROTECTED REGION END*/

        public virtual bool isInvalidXml()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isInvalidXml) ENABLED START*/
            return variant == 2;
        }/*PROTECTED REGION END*/

        public virtual bool isInvalidResultSet()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isInvalidResultSet) ENABLED START*/
            return variant == 3;
        }/*PROTECTED REGION END*/

        public virtual bool isInvalidLotus()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isInvalidLotus) ENABLED START*/
            return variant == 4;
        }/*PROTECTED REGION END*/

        public virtual bool isInvalidLotusLibrary()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isInvalidLotusLibrary) ENABLED START*/
            return variant == 5;
        }/*PROTECTED REGION END*/

        public virtual bool isUnsupportedDataSource()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isUnsupportedDataSource) ENABLED START*/
            return variant == 6;
        }/*PROTECTED REGION END*/

        public virtual bool isInvalidDSName()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isInvalidDSName) ENABLED START*/
            return variant == 7;
        }/*PROTECTED REGION END*/

        public virtual string /*schema.runtime.vj.datatypes.String*/ asInvalidDSName()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.asInvalidDSName) ENABLED START*/
            SchemaException.ensure(isInvalidDSName());
            // The payload was stored as a string, so converting it returns the original text.
            return (string /*schema.runtime.vj.datatypes.String*/)System.Convert.ToString(value);
        }/*PROTECTED REGION END*/

        public virtual bool isOther()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.isOther) ENABLED START*/
            return variant == 8;
        }/*PROTECTED REGION END*/

        public virtual string /*schema.runtime.vj.datatypes.String*/ asOther()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.asOther) ENABLED START*/
            SchemaException.ensure(isOther());
            return (string /*schema.runtime.vj.datatypes.String*/)System.Convert.ToString(value);
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Exhaustive check over the nine cases; an unknown variant throws. Every new case needs a
        /// branch here.
        /// </summary>
        public virtual void match()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.match) ENABLED START*/
            if (isInvalidServer()) { } else if (isConnErr()) { } else if (isInvalidXml()) { } else if (isInvalidResultSet()) { } else if (isInvalidLotus()) { } else if (isInvalidLotusLibrary()) { } else if (isUnsupportedDataSource()) { } else if (isInvalidDSName()) { } else if (isOther()) { } else {
                throw ocean.common.Err.errM(this);
            }
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Also runs the payload accessors for variants 1, 7 and 8, which verifies the payload can
        /// be read as its expected type.
        /// </summary>
        public virtual void matchUnpack()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo.matchUnpack) ENABLED START*/
            if (isInvalidServer()) { } else if (isConnErr()) { asConnErr(); } else if (isInvalidXml()) { } else if (isInvalidResultSet()) { } else if (isInvalidLotus()) { } else if (isInvalidLotusLibrary()) { } else if (isUnsupportedDataSource()) { } else if (isInvalidDSName()) { asInvalidDSName(); } else if (isOther()) { asOther(); } else {
                throw ocean.common.Err.errM(this);
            }
        }/*PROTECTED REGION END*/

        /*PROTECTED REGION ID(schema.odl.types.datatypes.SetServerErrorInfo._members) ENABLED START*/

        public override string ToString()
        {
            if (isInvalidServer())
            {
                return "invalidServer";
            }

            if (isConnErr())
            {
                return "connErr(" + asConnErr() + ")";
            }

            if (isInvalidXml())
            {
                return "invalidXml";
            }

            if (isInvalidResultSet())
            {
                return "invalidResultSet";
            }

            if (isInvalidLotus())
            {
                return "invalidLotus";
            }

            if (isInvalidLotusLibrary())
            {
                return "invalidLotusLibrary";
            }

            if (isUnsupportedDataSource())
            {
                return "unsupportedDataSource";
            }

            if (isInvalidDSName())
            {
                return "invalidDSName(" + asInvalidDSName() + ")";
            }

            if (isOther())
            {
                return "other(" + asOther() + ")";
            }

            // Only reachable with a variant outside 0 to 8.
            throw SchemaException.err();
        }

        public virtual bool eq(SetServerErrorInfo obj1)
        {
            if (obj1 == null) return false;
            if (this == obj1) return true;
            // Equality needs the same variant and payloads that are equal by Equals, or both null.
            if ((variant == obj1.variant) && ((value == null) ? (obj1.value == null) : ((obj1.value != null) && (value.Equals(obj1.value))))) return true;
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is SetServerErrorInfo && eq((SetServerErrorInfo) obj);
        }

        public override int GetHashCode()
        {
            if (hash != 0) return hash;

	        // Same mixing as the other tagged types: variant 0 gives 1601 and variant 8 gives 1033
	        // before XOR.
	        int h = variant * (variant-79) + 1601;
            if (value != null) { h ^= value.GetHashCode(); } else { h ^= TYPE_HASH; }

            // 0 is reserved as the not-computed marker, so a hash of 0 is stored as TYPE_HASH.
            hash = (h == 0) ? TYPE_HASH : h;
            return hash;
        }
        /*PROTECTED REGION END*/
    }
}
