/*
 * Describes why setting a server failed, as a tagged union of nine cases. connErr wraps a
 * ConnectionError, and unsupportedDataSource, invalidDSName and other each wrap a string.
 * invalidServer, invalidXml, invalidResultSet, invalidLotus and invalidLotusLibrary carry nothing
 * and are shared singletons set up by the static constructor. The is methods test the integer tag,
 * the as methods check it and cast the payload, and match and matchUnpack walk all cases and throw
 * on an unknown tag. SetServerResult wraps one of these values in its error case.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.server;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.server
{
	
	public class SetServerError : ImmObject
	{
        // *** Class fields *************************
        
        private static readonly SetServerError CONST_INVALIDSERVER;
        
        /// <summary>
        /// Shared instance for a payload-free case: createInvalidXml returns this field, so every
        /// invalidXml error from that factory is the same object.
        /// </summary>
        private static readonly SetServerError CONST_INVALIDXML = new SetServerError(CONST_INVALIDXML_);
        
        private static readonly SetServerError CONST_INVALIDRESULTSET = new SetServerError(CONST_INVALIDRESULTSET_);
        
        private static readonly SetServerError CONST_INVALIDLOTUS = new SetServerError(CONST_INVALIDLOTUS_);
        
        private static readonly SetServerError CONST_INVALIDLOTUSLIBRARY = new SetServerError(CONST_INVALIDLOTUSLIBRARY_);
        
        // *** Fields *******************************
        
        private int hash;
        
        /// <summary>
        /// Tag from the constants at the end, from 0 to 8.
        /// </summary>
        private readonly int variant;
        
        private readonly System.Object value_Renamed;
		
		
		// *** Constructor **************************
		
        private SetServerError(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value_Renamed = null;
        }
        
        private SetServerError(int variant, System.Object value_Renamed)
        {
            this.hash = 0;
            // Every payload factory reaches this check, so createOther(null) or
            // createConnErr(null) is caught here.
            SchemaException.ensure(value_Renamed != null);
            this.variant = variant;
            this.value_Renamed = value_Renamed;
        }
		
		
		// *** Factory Methods **********************
		
        public static SetServerError createInvalidServer()
        {
            // CONST_INVALIDSERVER has no initializer and gets its value in the static constructor,
            // which runs before any static method such as this one.
            return CONST_INVALIDSERVER;
        }
        
        public static SetServerError createConnErr(ConnectionError value_Renamed)
        {
            return new SetServerError(CONST_CONNERR_, value_Renamed);
        }
        
        public static SetServerError createInvalidXml()
        {
            return CONST_INVALIDXML;
        }
        
        public static SetServerError createInvalidResultSet()
        {
            return CONST_INVALIDRESULTSET;
        }
        
        public static SetServerError createInvalidLotus()
        {
            return CONST_INVALIDLOTUS;
        }
        
        public static SetServerError createInvalidLotusLibrary()
        {
            return CONST_INVALIDLOTUSLIBRARY;
        }
        
        public static SetServerError createUnsupportedDataSource(System.String value_Renamed)
        {
            // The string is stored as given and comes back unchanged from asUnsupportedDataSource.
            return new SetServerError(CONST_UNSUPPORTEDDATASOURCE_, value_Renamed);
        }
        
        public static SetServerError createInvalidDSName(System.String value_Renamed)
        {
            return new SetServerError(CONST_INVALIDDSNAME_, value_Renamed);
        }
        
        public static SetServerError createOther(System.String value_Renamed)
        {
            return new SetServerError(CONST_OTHER_, value_Renamed);
        }
		
		
		// *** Observers ****************************
		
        public virtual bool isInvalidServer()
        {
            return this.variant == CONST_INVALIDSERVER_;
        }
        
        public virtual bool isConnErr()
        {
            return this.variant == CONST_CONNERR_;
        }
        
        public virtual ConnectionError asConnErr()
        {
            // Checks the tag before the cast, so asConnErr on an invalidXml error fails the
            // ensure.
            SchemaException.ensure(isConnErr());
            return (ConnectionError) this.value_Renamed;
        }
        
        public virtual bool isInvalidXml()
        {
            return this.variant == CONST_INVALIDXML_;
        }
        
        public virtual bool isInvalidResultSet()
        {
            return this.variant == CONST_INVALIDRESULTSET_;
        }
        
        public virtual bool isInvalidLotus()
        {
            return this.variant == CONST_INVALIDLOTUS_;
        }
        
        public virtual bool isInvalidLotusLibrary()
        {
            return this.variant == CONST_INVALIDLOTUSLIBRARY_;
        }
        
        public virtual bool isUnsupportedDataSource()
        {
            return this.variant == CONST_UNSUPPORTEDDATASOURCE_;
        }
        
        public virtual System.String asUnsupportedDataSource()
        {
            SchemaException.ensure(isUnsupportedDataSource());
            return ((System.String) this.value_Renamed);
        }
        
        public virtual bool isInvalidDSName()
        {
            return this.variant == CONST_INVALIDDSNAME_;
        }
        
        public virtual System.String asInvalidDSName()
        {
            SchemaException.ensure(isInvalidDSName());
            return ((System.String) this.value_Renamed);
        }
        
        public virtual bool isOther()
        {
            return this.variant == CONST_OTHER_;
        }
        
        public virtual System.String asOther()
        {
            SchemaException.ensure(isOther());
            return ((System.String) this.value_Renamed);
        }
        
        public virtual void match()
        {
            // Tags are tested in numeric order, so the throw below is reached only for a tag
            // outside 0 to 8.
            if (isInvalidServer()){return;}
            if (isConnErr()){return;}
            if (isInvalidXml()){return;}
            if (isInvalidResultSet()){return;}
            if (isInvalidLotus()){return;}
            if (isInvalidLotusLibrary()){return;}
            if (isUnsupportedDataSource()){return;}
            if (isInvalidDSName()){return;}
            if (isOther()){return;}
            throw ocean.common.Err.errM(this);
        }
        
        public virtual void matchUnpack()
        {
            // Payload cases also run their as method so its check and cast take place; the five
            // payload-free cases do nothing.
            if (isInvalidServer()){}
            else if (isConnErr()){asConnErr();}
            else if (isInvalidXml()){}
            else if (isInvalidResultSet()){}
            else if (isInvalidLotus()){}
            else if (isInvalidLotusLibrary()){}
            else if (isUnsupportedDataSource()){asUnsupportedDataSource();}
            else if (isInvalidDSName()){asInvalidDSName();}
            else if (isOther()){asOther();}
            else throw ocean.common.Err.errM(this);
        }
        
        public  override System.String ToString()
        {
            // Payload-free cases print their name and the rest print name(payload), for example
            // other(text), or connErr(...) using ConnectionError's ToString.
            if (isInvalidServer()){return "invalidServer";}
            if (isConnErr()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("connErr(")).Append(this.asConnErr())).Append(")").ToString();}
            if (isInvalidXml()){return "invalidXml";}
            if (isInvalidResultSet()){return "invalidResultSet";}
            if (isInvalidLotus()){return "invalidLotus";}
            if (isInvalidLotusLibrary()){return "invalidLotusLibrary";}
            if (isUnsupportedDataSource()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("unsupportedDataSource(")).Append(this.asUnsupportedDataSource())).Append(")").ToString();}
            if (isInvalidDSName()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("invalidDSName(")).Append(this.asInvalidDSName())).Append(")").ToString();}
            if (isOther()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("other(")).Append(this.asOther())).Append(")").ToString();}
            throw SchemaException.err();
        }
        
        public virtual bool eq(SetServerError obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            if (this == obj)
            {
                return true;
            }
            
            // Equal when tags match and the payloads are both null or equal by Equals, so two
            // separate other errors holding equal strings compare equal.
            return this.variant == obj.variant && (this.value_Renamed == null
                ? obj.value_Renamed == null
                : obj.value_Renamed != null && this.value_Renamed.Equals(obj.value_Renamed));
        }
		
        public  override bool Equals(System.Object obj)
        {
            return obj is SetServerError && this.eq((SetServerError) obj);
        }

        public  override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds from the tag with 0x4f = 79 and 0x641 = 1601: invalidServer (0) starts at
                // 1601, connErr (1) at 1*(1-79)+1601 = 1523 and other (8) at 1033, before the
                // payload hash or TYPE_HASH is XORed in.
                int a = this.variant * (this.variant - 0x4f) + 0x641;
                if (this.value_Renamed != null)
                {
                    int __temp0 = a;
                    System.Object value_Renamed_ = this.value_Renamed;
                    // The three string cases hash through StringImpl.hashCode, and the
                    // ConnectionError payload goes through ObjectImpl.hashCode.
                    a = __temp0 ^ (!(value_Renamed_ is System.String) ? ObjectImpl.hashCode((System.Object) value_Renamed_) : StringImpl.hashCode((System.String) value_Renamed_));
                }
                else
                {
                    // The five payload-free cases mix in TYPE_HASH, so each gets a different value
                    // from its own tag seed.
                    a ^= TYPE_HASH;
                }
                // Keeps 0 free as the not-computed marker.
                this.hash = a != 0 ? a : TYPE_HASH;
            }
            return this.hash;
        }
        
		// *** JavaObj Methods **********************

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // Returns a shallow copy from object.MemberwiseClone that shares the payload and keeps
            // any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		
		
        // *** Constants ****************************

        private const int CONST_INVALIDSERVER_ = 0;

        private const int CONST_CONNERR_ = 1;

        private const int CONST_INVALIDXML_ = 2;

        private const int CONST_INVALIDRESULTSET_ = 3;

        private const int CONST_INVALIDLOTUS_ = 4;

        private const int CONST_INVALIDLOTUSLIBRARY_ = 5;

        private const int CONST_UNSUPPORTEDDATASOURCE_ = 6;
        
        private const int CONST_INVALIDDSNAME_ = 7;
        
        private const int CONST_OTHER_ = 8;
        
        private const int TYPE_HASH = 98323171;

		static SetServerError()
		{
			// Sets up all five payload-free instances before any create method can return them;
			// CONST_INVALIDSERVER gets its only value here.
			CONST_INVALIDSERVER = new SetServerError(CONST_INVALIDSERVER_);
			CONST_INVALIDXML = new SetServerError(CONST_INVALIDXML_);
			CONST_INVALIDRESULTSET = new SetServerError(CONST_INVALIDRESULTSET_);
			CONST_INVALIDLOTUS = new SetServerError(CONST_INVALIDLOTUS_);
			CONST_INVALIDLOTUSLIBRARY = new SetServerError(CONST_INVALIDLOTUSLIBRARY_);
		}
	}
}
