/*
 * Represents an Oracle server description as one of two cases, a thin JDBC descriptor or an Oracle
 * client descriptor, held as a tagged value. An integer tag picks the case and a single object
 * field holds the payload. The factories set the tag, the is methods test it, and the as methods
 * check it before casting the payload back. Equality, hashing and text all branch on the tag, and
 * OracleServer stores one of these as its descriptor.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.server;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.server
{
	
	public class OracleServerDescriptor : ImmObject
	{
		// *** Fields *******************************
		
        private int hash;
        
        /// <summary>
        /// 0 for jdbcThin and 1 for oracleClient, set once by a factory; it decides which as method
        /// may be called.
        /// </summary>
        private readonly int variant;
        
        private readonly System.Object value_Renamed;
		
		
		// *** Constructor **************************
		
        private OracleServerDescriptor(int variant, System.Object value_Renamed)
        {
            this.hash = 0;
            // Both factories pass through here, so a null payload is caught for either case.
            SchemaException.ensure(value_Renamed != null);
            this.variant = variant;
            this.value_Renamed = value_Renamed;
        }
		
		
		// *** Factory Methods **********************
		
        public static OracleServerDescriptor createJdbcThin(OracleJdbcThinDescriptor value_Renamed)
        {
            return new OracleServerDescriptor(CONST_JDBCTHIN, value_Renamed);
        }
        
        public static OracleServerDescriptor createOracleClient(OracleClientDescriptor value_Renamed)
        {
            return new OracleServerDescriptor(CONST_ORACLECLIENT, value_Renamed);
        }
		
        /// <summary>
        /// Descriptor by address and database
        /// </summary>
        public static OracleServerDescriptor mkJdbcThin(System.String address, System.String database)
        {
            // Builds the thin descriptor from the two strings with
            // OracleJdbcThinDescriptor.create, then tags it as jdbcThin.
            return createJdbcThin(OracleJdbcThinDescriptor.create(address, database));
        }
		
		
		// *** Observers ****************************
		
        public virtual bool isJdbcThin()
        {
            return this.variant == CONST_JDBCTHIN;
        }
        
        public virtual OracleJdbcThinDescriptor asJdbcThin()
        {
            // Calling this on an oracleClient descriptor fails the ensure rather than reaching the
            // cast.
            SchemaException.ensure(isJdbcThin());
            return (OracleJdbcThinDescriptor) this.value_Renamed;
        }
        
        public virtual bool isOracleClient()
        {
            return this.variant == CONST_ORACLECLIENT;
        }
        
        public virtual OracleClientDescriptor asOracleClient()
        {
            SchemaException.ensure(isOracleClient());
            return (OracleClientDescriptor) this.value_Renamed;
        }
        
        public virtual void match()
        {
            if (isJdbcThin()){return;}
            if (isOracleClient()){return;}
            // Reached only when the tag is neither known value. matchUnpack does the same walk but
            // also runs the as method for the current case.
            throw ocean.common.Err.errM(this);
        }
        
        public virtual void matchUnpack()
        {
            if (isJdbcThin()){asJdbcThin();}
            else if (isOracleClient()){asOracleClient();}
            else throw ocean.common.Err.errM(this);
        }
        
        public  override System.String ToString()
        {
            if (isJdbcThin()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("jdbcThin(")).Append(this.asJdbcThin())).Append(")").ToString();}
            if (isOracleClient()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("oracleClient(")).Append(this.asOracleClient())).Append(")").ToString();}
            throw SchemaException.err();
        }
        
        public virtual bool eq(OracleServerDescriptor obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            if (this == obj)
            {
                return true;
            }
            
            // Equal means the same tag and payloads equal by their Equals, so a jdbcThin and an
            // oracleClient descriptor never compare equal, whatever their payloads.
            return this.variant == obj.variant && (this.value_Renamed == null
                ? obj.value_Renamed == null
                : obj.value_Renamed != null && this.value_Renamed.Equals(obj.value_Renamed));
        }
		
        public  override bool Equals(System.Object obj)
        {
            return obj is OracleServerDescriptor && this.eq((OracleServerDescriptor) obj);
        }

        public  override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds from the tag with 0x4f = 79 and 0x641 = 1601. Tag 0 gives 0*(0-79)+1601 =
                // 1601 and tag 1 gives 1*(1-79)+1601 = 1523, so the two cases start apart before
                // the payload hash is XORed in.
                int a = this.variant * (this.variant - 0x4f) + 0x641;
                if (this.value_Renamed != null)
                {
                    int __temp0 = a;
                    System.Object value_Renamed_ = this.value_Renamed;
                    // String payloads hash through StringImpl.hashCode and all other payloads
                    // through ObjectImpl.hashCode.
                    a = __temp0 ^ (!(value_Renamed_ is System.String) ? ObjectImpl.hashCode((System.Object) value_Renamed_) : StringImpl.hashCode((System.String) value_Renamed_));
                }
                else
                {
                    a ^= TYPE_HASH;
                }
                // 0 is reserved as the not-computed marker, so a 0 result becomes TYPE_HASH.
                this.hash = a != 0 ? a : TYPE_HASH;
            }
            return this.hash;
        }
        
		// *** JavaObj Methods **********************

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		
		
        // *** Constants ****************************

        private const int CONST_JDBCTHIN = 0;
        
        private const int CONST_ORACLECLIENT = 1;
        
        private const int TYPE_HASH = -380561200;
	}
}
