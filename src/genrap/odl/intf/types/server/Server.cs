/*
 * Models where data comes from as a tagged union of eleven cases. Five cases carry a server
 * description (SQLServer, OracleServer, DB2Server, XMLServer, LotusServer), multi carries a
 * DataSources value and named carries a string. The other four (externalOracle, externalXml,
 * externalResultSets, none) carry nothing and are shared singletons. Payload cases are built fresh
 * by the create methods, or by the mk methods, which first build the payload from plain arguments.
 * Callers test the case with an is method and unpack it with the matching as method, which checks
 * the tag before casting; equality, hashing and text all branch on the integer tag.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.server;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.server
{
	
	public class Server : ImmObject
	{
        // *** Class fields *************************
        
        private static readonly Server CONST_EXTERNALORACLE = new Server(CONST_EXTERNALORACLE_);
        
        /// <summary>
        /// Each payload-free case has one shared instance handed out by its create method, so those
        /// cases also match by reference in eq.
        /// </summary>
        private static readonly Server CONST_EXTERNALXML = new Server(CONST_EXTERNALXML_);
        
        private static readonly Server CONST_EXTERNALRESULTSETS = new Server(CONST_EXTERNALRESULTSETS_);
        
        private static readonly Server CONST_NONE = new Server(CONST_NONE_);
        
        // *** Fields *******************************
		
        private int hash;
        
        /// <summary>
        /// Tag from the constants at the end, from 0 to 10 with one value per case.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Null for the four cases built by the one-argument constructor; otherwise it holds the
        /// payload checked in the two-argument constructor.
        /// </summary>
        private readonly System.Object value_Renamed;
		
		
		// *** Constructor **************************
		
        private Server(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value_Renamed = null;
        }
        
        private Server(int variant, System.Object value_Renamed)
        {
            this.hash = 0;
            // Every payload factory passes through this check, so createNamed(null) or
            // createServer(null) is caught here rather than stored.
            SchemaException.ensure(value_Renamed != null);
            this.variant = variant;
            this.value_Renamed = value_Renamed;
        }
		
		
		// *** Factory Methods **********************
		
        public static Server createServer(SQLServer value_Renamed)
        {
            return new Server(CONST_SERVER, value_Renamed);
        }
        
        public static Server createOracle(OracleServer value_Renamed)
        {
            return new Server(CONST_ORACLE, value_Renamed);
        }
        
        public static Server createDb2(DB2Server value_Renamed)
        {
            return new Server(CONST_DB2, value_Renamed);
        }
        
        public static Server createXml(XMLServer value_Renamed)
        {
            return new Server(CONST_XML, value_Renamed);
        }
        
        public static Server createLotus(LotusServer value_Renamed)
        {
            return new Server(CONST_LOTUS, value_Renamed);
        }
        
        public static Server createExternalOracle()
        {
            // Returns the shared instance, not a new one.
            return CONST_EXTERNALORACLE;
        }
        
        public static Server createExternalXml()
        {
            return CONST_EXTERNALXML;
        }
        
        public static Server createExternalResultSets()
        {
            return CONST_EXTERNALRESULTSETS;
        }
        
        public static Server createNone()
        {
            return CONST_NONE;
        }
        
        public static Server createMulti(DataSources value_Renamed)
        {
            return new Server(CONST_MULTI, value_Renamed);
        }
        
        public static Server createNamed(System.String value_Renamed)
        {
            return new Server(CONST_NAMED, value_Renamed);
        }
        
        /// <summary>
        /// SQLServer by <c>address, database, trusted, user, password, commands</c>
        /// </summary>
        public static Server mkServer(System.String address, System.String database, bool trusted, System.String user, System.String password, SQLCommands commands)
        {
            // Builds the SQLServer from its six arguments, then tags it as the server case;
            // mkOracle, mkDb2, mkXml and mkLotus follow the same two steps.
            return createServer(SQLServer.create(address, database, trusted, user, password, commands));
        }
        
        /// <summary>
        /// Oracle by <c>descriptor, user, password, commands</c>
        /// </summary>
        public static Server mkOracle(OracleServerDescriptor descriptor, System.String user, System.String password, SQLCommands commands)
        {
            return createOracle(OracleServer.create(descriptor, user, password, commands));
        }
        
        /// <summary>
        /// Db2 by <c>address, database, user, password, commands</c>
        /// </summary>
        public static Server mkDb2(System.String address, System.String database, System.String user, System.String password, SQLCommands commands)
        {
            return createDb2(DB2Server.create(address, database, user, password, commands));
        }
        
        /// <summary>
        /// XML by <c>uri, xsd</c>
        /// </summary>
        public static Server mkXml(System.String uri, System.String xsd)
        {
            return createXml(XMLServer.create(uri, xsd));
        }
        
        /// <summary>
        /// Lotus by dbFileName, serverName
        /// </summary>
        public static Server mkLotus(System.String dbFileName, System.String serverName)
        {
            return createLotus(LotusServer.create(dbFileName, serverName));
        }
		
		
		// *** Observers ****************************
		
        public virtual bool isServer()
        {
            return this.variant == CONST_SERVER;
        }
        
        public virtual SQLServer asServer()
        {
            // The ensure stops an as call on the wrong case before the cast, for example asServer
            // on an oracle value.
            SchemaException.ensure(isServer());
            return (SQLServer) this.value_Renamed;
        }
        
        public virtual bool isOracle()
        {
            return this.variant == CONST_ORACLE;
        }
        
        public virtual OracleServer asOracle()
        {
            SchemaException.ensure(isOracle());
            return (OracleServer) this.value_Renamed;
        }
        
        public virtual bool isDb2()
        {
            return this.variant == CONST_DB2;
        }
        
        public virtual DB2Server asDb2()
        {
            SchemaException.ensure(isDb2());
            return (DB2Server) this.value_Renamed;
        }
        
        public virtual bool isXml()
        {
            return this.variant == CONST_XML;
        }
        
        public virtual XMLServer asXml()
        {
            SchemaException.ensure(isXml());
            return (XMLServer) this.value_Renamed;
        }
        
        public virtual bool isLotus()
        {
            return this.variant == CONST_LOTUS;
        }
        
        public virtual LotusServer asLotus()
        {
            SchemaException.ensure(isLotus());
            return (LotusServer) this.value_Renamed;
        }
        
        public virtual bool isExternalOracle()
        {
            // A payload-free case has no as method, so the tag alone carries the meaning.
            return this.variant == CONST_EXTERNALORACLE_;
        }
        
        public virtual bool isExternalXml()
        {
            return this.variant == CONST_EXTERNALXML_;
        }
        
        public virtual bool isExternalResultSets()
        {
            return this.variant == CONST_EXTERNALRESULTSETS_;
        }
        
        public virtual bool isNone()
        {
            return this.variant == CONST_NONE_;
        }
        
        public virtual bool isMulti()
        {
            return this.variant == CONST_MULTI;
        }
        
        public virtual DataSources asMulti()
        {
            SchemaException.ensure(isMulti());
            return (DataSources) this.value_Renamed;
        }
        
        public virtual bool isNamed()
        {
            return this.variant == CONST_NAMED;
        }
        
        public virtual System.String asNamed()
        {
            SchemaException.ensure(isNamed());
            // The payload for this case is the string given to createNamed.
            return ((System.String) this.value_Renamed);
        }
        
        public virtual void match()
        {
            if (isServer()){return;}
            if (isOracle()){return;}
            if (isDb2()){return;}
            if (isXml()){return;}
            if (isLotus()){return;}
            if (isExternalOracle()){return;}
            if (isExternalXml()){return;}
            if (isExternalResultSets()){return;}
            if (isNone()){return;}
            if (isMulti()){return;}
            if (isNamed()){return;}
            // The checks run in tag order and return at the first hit, so this throw is reached
            // only for a tag outside 0 to 10.
            throw ocean.common.Err.errM(this);
        }
        
        public virtual void matchUnpack()
        {
            // Like match, but it also runs the as method for each payload case, so that method's
            // tag check and cast take place; payload-free cases do nothing.
            if (isServer()){asServer();}
            else if (isOracle()){asOracle();}
            else if (isDb2()){asDb2();}
            else if (isXml()){asXml();}
            else if (isLotus()){asLotus();}
            else if (isExternalOracle()){}
            else if (isExternalXml()){}
            else if (isExternalResultSets()){}
            else if (isNone()){}
            else if (isMulti()){asMulti();}
            else if (isNamed()){asNamed();}
            else throw ocean.common.Err.errM(this);
        }
        
        public  override System.String ToString()
        {
            // Payload cases print as name(payload) using the payload's own ToString, for example
            // oracle({descriptor=..., ...}), while payload-free cases print just their name.
            if (isServer()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("server(")).Append(this.asServer())).Append(")").ToString();}
            if (isOracle()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("oracle(")).Append(this.asOracle())).Append(")").ToString();}
            if (isDb2()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("db2(")).Append(this.asDb2())).Append(")").ToString();}
            if (isXml()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("xml(")).Append(this.asXml())).Append(")").ToString();}
            if (isLotus()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("lotus(")).Append(this.asLotus())).Append(")").ToString();}
            if (isExternalOracle()){return "externalOracle";}
            if (isExternalXml()){return "externalXml";}
            if (isExternalResultSets()){return "externalResultSets";}
            if (isNone()){return "none";}
            if (isMulti()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("multi(")).Append(this.asMulti())).Append(")").ToString();}
            if (isNamed()){return ((System.Text.StringBuilder)((System.Text.StringBuilder)new System.Text.StringBuilder().Append("named(")).Append(this.asNamed())).Append(")").ToString();}
            // Only for a tag that no branch above recognises.
            throw SchemaException.err();
        }
        
        public virtual bool eq(Server obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            if (this == obj)
            {
                return true;
            }
            
            // Requires the same tag and equal payloads. Two oracle values compare through
            // OracleServer.Equals and then its eq, field by field, while two payload-free values
            // of the same case both hold null and compare equal.
            return this.variant == obj.variant && (this.value_Renamed == null
                ? obj.value_Renamed == null
                : obj.value_Renamed != null && this.value_Renamed.Equals(obj.value_Renamed));
        }
		
        public  override bool Equals(System.Object obj)
        {
            return obj is Server && this.eq((Server) obj);
        }

        public  override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds from the tag with 0x4f = 79 and 0x641 = 1601: tag 1 (oracle) gives
                // 1*(1-79)+1601 = 1523, and tag 8 (none) gives 8*(8-79)+1601 = 1033.
                int a = this.variant * (this.variant - 0x4f) + 0x641;
                if (this.value_Renamed != null)
                {
                    int __temp0 = a;
                    System.Object value_Renamed_ = this.value_Renamed;
                    // Named payloads are strings and go through StringImpl.hashCode; every other
                    // payload goes through ObjectImpl.hashCode.
                    a = __temp0 ^ (!(value_Renamed_ is System.String) ? ObjectImpl.hashCode((System.Object) value_Renamed_) : StringImpl.hashCode((System.String) value_Renamed_));
                }
                else
                {
                    // Payload-free cases mix in TYPE_HASH instead, so none hashes as 1033 ^
                    // TYPE_HASH.
                    a ^= TYPE_HASH;
                }
                // A 0 result would look uncomputed on the next call, so it is replaced by
                // TYPE_HASH.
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

        private const int CONST_SERVER = 0;
        
        private const int CONST_ORACLE = 1;
        
        private const int CONST_DB2 = 2;
        
        private const int CONST_XML = 3;
        
        private const int CONST_LOTUS = 4;
        
        private const int CONST_EXTERNALORACLE_ = 5;
        
        private const int CONST_EXTERNALXML_ = 6;
        
        private const int CONST_EXTERNALRESULTSETS_ = 7;
        
        private const int CONST_NONE_ = 8;
        
        private const int CONST_MULTI = 9;
        
        private const int CONST_NAMED = 10;
        
        private const int TYPE_HASH = -1821959325;
        
		/// <summary>
		/// Assigns the four shared instances that the payload-free create methods return, before
		/// any static method can hand them out.
		/// </summary>
		static Server() 
		{
            CONST_EXTERNALORACLE = new Server(CONST_EXTERNALORACLE_);
            CONST_EXTERNALXML = new Server(CONST_EXTERNALXML_);
            CONST_EXTERNALRESULTSETS = new Server(CONST_EXTERNALRESULTSETS_);
            CONST_NONE = new Server(CONST_NONE_);
        }
	}
}
