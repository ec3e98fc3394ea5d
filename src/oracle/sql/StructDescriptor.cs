/*
 * Describes an Oracle object (STRUCT) type for one connection and converts a STRUCT's attribute
 * values between Java objects, Datum arrays and a linear byte image. The conversions go through
 * the pickler inherited from TypeDescriptor, which is cast to OracleTypeADT wherever attribute
 * types or type flags are needed. createDescriptor caches one descriptor per name key on the
 * connection, and isInHierarchyOf and descType reuse that cache when they move to supertypes or
 * nested types. The pickler does not supply the catalog facts: instantiability, supertype, local
 * attribute count, subtypes and Java attribute names. These are loaded lazily on first use by
 * three initMetaData groups. Each group is guarded by a sentinel field that is checked again under
 * the connection lock and then the descriptor lock. Connections reporting a version number below
 * 9000 get fixed defaults instead of catalog queries.
 */
using System;
using System.Runtime.CompilerServices;

using java.sql;
using oracle.jdbc;
using oracle.jdbc.driver;
using oracle.jdbc.oracore;

namespace oracle.sql
{
	/// <summary>
	/// Summary description for StructDescriptor.
	/// </summary>
	public class StructDescriptor : TypeDescriptor, java.io.Serializable
	{
		//	 for debugging
		
		internal const bool DEBUG = false;

		internal const long serialVersionUID = 1013921343538311063L;
		
		// upper-level structure type info
		
		[NonSerialized]
		internal java.lang.Boolean m_isInstanciable;
		/// <summary>
		/// Supertype stored as owner.name text from the catalog; it is only read when isSubtype is
		/// true, and initMetaData1 loads it if it is still null.
		/// </summary>
		[NonSerialized]
		internal string m_supertype;
		/// <summary>
		/// Every constructor sets this to -1, the sentinel that initMetaData1_9_0 checks under its
		/// locks; it only leaves -1 once a catalog row has been read, so a failed query is tried
		/// again on the next call.
		/// </summary>
		[NonSerialized]
		internal int  m_numLocalAttrs;
		/// <summary>
		/// Qualified names of direct subtypes; stays null until initMetaData2, which stores an
		/// array even when there are no rows so the query runs only once.
		/// </summary>
		[NonSerialized]
		internal string[] m_subtypes;
		
		// attribute JAVA names
		[NonSerialized]
		internal string[] m_attrJavaNames;
		
		/// <summary> create an instance of StructDescriptor. This method will cache 
		/// the descriptor for re-use of it.
		/// 
		/// </summary>
		/// <param name="conn">: connection instance
		/// @exception SQLException: DataBase access error
		/// </param>
		public static	StructDescriptor createDescriptor(string name, Connection conn) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( null, 64, 16, "StructDescriptor.createDescriptor( name="
					+name+", conn="+conn+")" );
   
			// Rejects a null or empty name and a null connection before the connection is cast or
			// used; the error is raised through DBError.check_error.
			if (name == null || name.Length == 0 || conn == null) 
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print( null, 64, 2, 
						"StructDescriptor.createDescriptor: Invalid arguments, 'name' should not be an empty string and conn should not be null. An exception is thrown." );

				oracle.jdbc.dbaccess.DBError.check_error(
					60, "Invalid arguments" );
			}

			SQLName sqlName = new SQLName(name, (oracle.jdbc.OracleConnection)conn);

			// The cache key is the name as SQLName reports it, not the raw argument, so lookups
			// and stores both use that form.
			string key = sqlName.getName();

			// The descriptor cache belongs to the connection; on a miss a new descriptor is built
			// from the SQLName and stored, so later calls with the same key share one instance.
			StructDescriptor sdesc = (StructDescriptor) ((oracle.jdbc.OracleConnection)conn).getDescriptor( key );
			if (sdesc == null)
			{
				sdesc = new StructDescriptor( sqlName, conn );
				((oracle.jdbc.OracleConnection)conn).putDescriptor( key, sdesc );
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( null, 64, 16, 
					"StructDescriptor.createDescriptor: return" );

			return sdesc;
		}


		// public constructor, overloaded
		public StructDescriptor(string name, Connection conn) //throws SQLException
			: base(name, conn)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.StructDescriptor( name="+name+
					", connection="+conn+")"+ " -- after super() -- no return trace --" );

			// -1 marks the local attribute count as not yet loaded; the lazy catalog loader relies
			// on it.
			this.m_numLocalAttrs = -1;
			// Both name-based constructors call initPickler before the descriptor is used; the two
			// constructors that receive an OracleTypeADT pass it to the base and skip this call.
			this.initPickler( );
		}
		
		/// <summary> Construct an object from StructDescriptor, get data from Database for metaData 
		/// to this type. Overloaded constructor with SQLName.
		/// </summary>
		/// <param name="name">: Name of this Structure
		/// </param>
		/// <param name="conn">: connection instance
		/// @exception SQLException: DataBase access error
		/// </param>
		public StructDescriptor(SQLName sqlName, Connection conn) //throws SQLException
			: base(sqlName, conn)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.StructDescriptor( name="+sqlName+
					", connection="+conn+")"+" -- after super() -- no return trace --" );

			this.m_numLocalAttrs = -1;
			this.initPickler( );
		}


		// public constructor, overloaded for instantiation with SQLName and OracleTypeADT
		public StructDescriptor(SQLName sqlName, OracleTypeADT type, Connection conn) //throws SQLException
			: base(sqlName, type, conn)
		{
			this.m_numLocalAttrs = -1;

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.StructDescriptor( name="+sqlName+", type="+type+", connection="+conn+"): return -- after super() --" );
		}


		// public constructor, overloaded for instantiation with OracleTypeADT
		public StructDescriptor(OracleTypeADT type, Connection conn) //throws SQLException
			: base( type, conn)
		{
			this.m_numLocalAttrs = -1;

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.StructDescriptor( type="+type+", connection="+conn+"): return -- after super() --" );
		}


		public override int getTypeCode() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getTypeCode()" );

			// Type code and version come from the pickler, not from the catalog queries in this
			// class.
			int typecode = this.m_pickler.getTypeCode( );

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getTypeCode: return: "+typecode );
			return typecode;
		}

		public virtual int getTypeVersion() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getTypeVersion()" );

			int typeversion = this.m_pickler.getTypeVersion( );

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getTypeVersion: return: "+typeversion );
			return typeversion;
		}


		internal virtual sbyte[] toBytes( STRUCT s, bool keepLocalCopy) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toBytes( s="
					+s+", keepLocalCopy="+keepLocalCopy+")" );

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 32, "StructDescriptor.toBytes: name of this =  "
					+this.getName()+" typeCode = "+this.getTypeCode() );

			// Sources are tried in order: an existing byte image, then the Datum array, then the
			// Java object array; with none of them the method raises an error.
			sbyte[] barray = s.shareBytes();

			if (barray == null)
			{
				if (s.m_datumArray != null)
				{
					barray = this.m_pickler.linearize( s );

					// Without keepLocalCopy the STRUCT's shared bytes are reset to null after
					// linearizing, so the STRUCT keeps no byte image.
					if (!keepLocalCopy)
						s.setShareBytes( (sbyte[])null );
				}
				else if (s.m_objArray != null)
				{
					// Java objects are first converted to Datums by attribute type because
					// linearize reads the STRUCT's Datum array; without keepLocalCopy that
					// temporary array is discarded again.
					s.m_datumArray = this.toOracleArray( s.m_objArray );

					barray = this.m_pickler.linearize( s );
					
					if (!keepLocalCopy)
					{
						s.m_datumArray = null;
						s.setShareBytes( (sbyte[]) null );
					}
				}
				else // imposible situation
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print( this, 64, 2, "StructDescriptor.toBytes: EOJ error. An exception is thrown." );
					oracle.jdbc.dbaccess.DBError.throwSqlException(1);
				}
			}
			else if (s.m_imgLength != 0) 
				if (s.m_imgOffset != 0 || s.m_imgLength != barray.Length)
				{
					// When the shared buffer holds more than this STRUCT's image, the slice is
					// copied out: for offset 20 and length 30 in a 100-byte buffer, bytes 20 to 49
					// become a new 30-byte array. That array is handed back to the STRUCT through
					// setImage with zero offset and length, and is returned. A zero m_imgLength
					// skips this and returns the buffer as it is.
					int dlen = (Int32) s.m_imgLength;
					sbyte[] image = new sbyte[dlen];

					System.Array.Copy(barray, (Int32) s.m_imgOffset, 
						image, 0, dlen);

					s.setImage(image, 0L, 0L);
					barray = image;
				}

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toBytes: return" );

			return barray;
		}


		internal virtual Datum[] toOracleArray( STRUCT s, bool keepLocalCopy ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toOracleArray( s="
					+s+", keepLocalCopy="+keepLocalCopy+")" );

			Datum[] result = null;
			// Prefers the Datum array the STRUCT already holds; otherwise builds one from the Java
			// objects or by unpickling the byte image.
			Datum[] memArray = s.m_datumArray;

			if (memArray == null)
			{
				if (s.m_objArray != null)
				{
					memArray = this.toOracleArray( s.m_objArray );
				}
				else if (s.shareBytes() != null)
				{
  				  // make a shallow copy of the pickler to be able to table dependent ADT information for TopLevel ADTs
				  if (((s.shareBytes()[0] & 0x80) <= 0) && ((OracleTypeADT)m_pickler).isEmbeddedADT())
					  this.m_pickler = OracleTypeADT.shallow_clone((OracleTypeADT)m_pickler);

					// The clone above replaces this.m_pickler on the descriptor itself, so later
					// calls keep using it. unlinearize with mode 1 starts at the STRUCT's image
					// offset in the shared buffer and fills s.m_datumArray, which is read back
					// next.
					m_pickler.unlinearize( s.shareBytes(), s.m_imgOffset, (Datum) s, 1, (java.util.Dictionary)null );

					memArray = s.m_datumArray;

					if (!keepLocalCopy)
						s.m_datumArray = null;
				}
				else //impossible situation
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print( this, 64, 2, "StructDescriptor.toOracleArray: EOJ error. An exception is thrown." );

					oracle.jdbc.dbaccess.DBError.throwSqlException(1);
				}
			}

			// With keepLocalCopy the array is stored on the STRUCT and the caller gets a shallow
			// Clone, so reassigning slots in the result leaves the STRUCT unchanged, though the
			// Datum objects are shared. Without it the same array is returned, and on the byte
			// path it is dropped from the STRUCT.
			if (keepLocalCopy)
			{
				s.m_datumArray = memArray;
				result = (Datum[]) memArray.Clone();
			}
			else
				result = memArray;

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toOracleArray: return" );

			return result;
		}


		internal virtual object[] toArray( STRUCT s, java.util.Dictionary map, bool saveLocalCopy ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toArray( s="
					+s+", map="+map+", saveLocalCopy="+saveLocalCopy+")" );

			object[] result = null;
			// A cached Java object array is returned as a shallow Clone; otherwise values are
			// built from the Datums or from the byte image.
			object[] attrValues = s.m_objArray;

			if (attrValues == null)
			{
				// convert from datum[]
				if ( s.m_datumArray != null )
				{
					result = new object[ s.m_datumArray.Length ];

					for ( int i = 0; i < s.m_datumArray.Length; i++ )
					{
						// Null Datums stay null in the result. Nested STRUCT attributes get the
						// type map passed on; other Datums use toJdbc without it.
						if ( s.m_datumArray[i] != null )
						{
							if ( s.m_datumArray[i] is STRUCT )
								result[i] = ((STRUCT)s.m_datumArray[i]).toJdbc( map );
							else
								result[i] = s.m_datumArray[i].toJdbc();
						}
					}
				}
				// convert from bytes
				else if (s.shareBytes() != null)
				{
  				  // make a shallow copy of the pickler to be able to table dependent ADT information for TopLevel ADTs
				  if (((s.shareBytes()[0] & 0x80) <= 0) && ((OracleTypeADT)m_pickler).isEmbeddedADT())
					  this.m_pickler = OracleTypeADT.shallow_clone((OracleTypeADT)m_pickler);

					// Mode 2 with the map makes unlinearize leave Java objects in s.m_objArray,
					// and the result takes over that array.
					m_pickler.unlinearize( s.shareBytes(), s.m_imgOffset, (Datum) s, 2, map );

					result = s.m_objArray;

					s.m_objArray = null; // make STRUCT as Internal-Mode-Conly Struct
				}
				else //impossible situation
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print( this, 64, 2, "StructDescriptor.toArray: EOJ error. An exception is thrown." );
					oracle.jdbc.dbaccess.DBError.throwSqlException(1);
				}
			}
			else
				result = (object[]) attrValues.Clone();

			if ( oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toArray: return" );

			return result;
		}


		public virtual int getLength() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.getLength()" );

			// The length is the number of attribute types the pickler reports.
			int fieldLength = this.getFieldTypes().Length;

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getLength: return: "+fieldLength );

			return fieldLength;
		}



		public virtual OracleTypeADT getOracleTypeADT()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getOracleTypeADT() -- no return trace --" );

			// Returns the live pickler object, including any shallow clone installed by the
			// byte-unpickling paths.
			return (OracleTypeADT) this.m_pickler;
		}


		private OracleType[] getFieldTypes() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getFieldTypes()" );
			
			// Positions in this array match attribute positions in the Datum and object arrays
			// built in this class.
			OracleType[] result = ((OracleTypeADT)this.m_pickler).getAttrTypes();

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getFieldTypes: return" );

			return result;
		}


		public virtual oracle.jdbc2.SQLInput toJdbc2SQLInput( STRUCT s, java.util.Dictionary map ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.toJdbc2SQLInput( s="+s+", map="+map+")" );

			// Datums are fetched with keepLocalCopy false, so when they come from bytes the STRUCT
			// is left without a cached Datum array.
			oracle.jdbc2.SQLInput result = new OracleJdbc2SQLInput( toOracleArray( s, false ), map, m_conn );

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.toJdbc2SQLInput: return" );

			return result;
		}


		public virtual oracle.jdbc2.SQLOutput toJdbc2SQLOutput() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.toJdbc2SQLOutput()" );

			oracle.jdbc2.SQLOutput result = new OracleSQLOutput( this, this.m_conn );

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.toJdbc2SQLOutput: return" );

			return result;
		}


		public virtual Datum[] toOracleArray( object[] attributes ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toOracleArray( attributes="
					+attributes+")" );

			Datum[] oraArray = null;

			// A null attributes array skips conversion, and the method returns null.
			if ( attributes != null )
			{
				OracleType[] fieldTypes = this.getFieldTypes();
				int N = fieldTypes.Length;

				// The attribute count must equal the type's attribute count; a mismatch is
				// reported through DBError.check_error before the array is built.
				if ( attributes.Length != N )
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print( this, 64, 2, "StructDescriptor.toOracleArray: Inconsistent ADT. An exception in thrown." );
					oracle.jdbc.dbaccess.DBError.check_error(49, (object) null);
				}

				oraArray = new Datum[N];

				// Each value is converted by the OracleType at the same position: for a
				// three-attribute type, attributes[0], [1] and [2] go through fieldTypes[0], [1]
				// and [2].toDatum with this connection.
				for ( int i = 0; i < N; i++ )
					oraArray[i] = fieldTypes[i].toDatum( attributes[i], this.m_conn ) ;
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toOracleArray: return" );

			return oraArray;
		}

		public virtual java.sql.ResultSetMetaData getMetaData() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.getMetaData()" );

			// StructMetaData reports columns for this descriptor; descType reads the 1-based
			// column types and names from it.
			java.sql.ResultSetMetaData result = new oracle.jdbc.driver.StructMetaData( this );

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.getMetaData: return" );

			return result;
		}

		public virtual bool isFinalType() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.isFinalType()" );

			// The final, subtype and Java-object flags all come from the OracleTypeADT pickler,
			// not from the catalog queries.
			int result = this.getOracleTypeADT().isFinalType() ? 1 : 0;

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.isFinalType: return: "+(result != 0) );

			return result != 0;
		}


		public virtual bool isSubtype() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.isSubtype()" );

			int result = this.getOracleTypeADT().isSubType() ? 1 : 0;

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.isSubtype: return: "+(result != 0) );

			return result != 0;
		}


		public override bool isInHierarchyOf( string checkThisName ) //throws java.sql.SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.isInHierarchyOf( checkThisName="+checkThisName+")" );

			// Walks up the supertype chain by name. Each step gets the supertype's descriptor
			// through createDescriptor, which uses the connection cache, and the walk stops at the
			// first exact match or when getSupertypeName returns null. Example: a type whose
			// supertype is S.B, with S.A as the supertype of S.B. Checking S.A fails on the type's
			// own name and then on S.B, loads S.B's descriptor, and matches its supertype S.A.
			StructDescriptor type = this;
			string typeName = type.getName();

			int result = 0; 
			// The comparison is exact and case-sensitive, so checkThisName must use the same form
			// as getName and the owner.name form built in initMetaData1_9_0; a null checkThisName
			// throws NullReferenceException here.
			if (checkThisName.Equals(typeName ) )
				result = 1;
			else
				while (true) 
				{
					typeName = type.getSupertypeName();

					if (typeName == null) 
					{ 
						result = 0;
						break;
					}
				
					if (checkThisName.Equals(typeName) ) 
					{ 
						result = 1;
						break;
					}

					type = StructDescriptor.createDescriptor(typeName, m_conn);
				}

			if (oracle.jdbc.driver.OracleLog.TRACE) 
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.isInHierarchyOf: return: "+(result != 0) );

			return (result != 0);
		}
		
		public virtual bool isInstantiable() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.isInstantiable()" );

			// m_isInstanciable stays null until initMetaData1 has run, and that null triggers the
			// load.
			if (m_isInstanciable == null) { 
				this.initMetaData1(); 
			}

			int result = m_isInstanciable.booleanValue() ? 1 : 0;

			if (oracle.jdbc.driver.OracleLog.TRACE) 
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.isInstantiable: return: "+(result != 0) );

			return (result != 0);
		}


		public virtual bool isJavaObject() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.isJavaObject()" );

			int result = this.getOracleTypeADT().isJavaObject() ? 1 :0 ;

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.isJavaObject: return: "+(result != 0) );

			return result != 0;
		}


		public virtual string getSupertypeName() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getSupertypeName()" );

			string result = null;

			// Non-subtypes return null without touching the catalog.
			if ( this.isSubtype() )
			{
				if (this.m_supertype == null) 
					this.initMetaData1();

				result = this.m_supertype;
			}

			if (oracle.jdbc.driver.OracleLog.TRACE) 
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getSupertypeName: return: "+result );

			return result;
		}


		public virtual int getLocalAttributeCount() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getLocalAttributeCount()" );

			int result;

			// A type without a supertype has only local attributes, so the pickler's attribute
			// count is used. Subtypes need the catalog's LOCAL_ATTRIBUTES, which is loaded once
			// while the field still holds -1.
			if ( !this.isSubtype() )
				result = this.getOracleTypeADT().getAttrTypes().Length;
			else
			{
				if (this.m_numLocalAttrs == -1) 
					this.initMetaData1();
				result = this.m_numLocalAttrs;
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.getLocalAttributeCount: return: "+result );
			
			return result;
		}
		

		public virtual string[] getSubtypeNames() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getSubtypeNames()" );

			// Loaded once; the returned array is the cached field itself, not a copy.
			if (this.m_subtypes == null) 
				this.initMetaData2();

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.getSubtypeNames: return" );
			
			return this.m_subtypes;
		}


		public virtual string getJavaClassName() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getJavaClassName()" );

			string result = null;
			// Only Java object types are looked up in all_sqlj_types; SQL types return null.
			if (this.isJavaObject()) 
				result = getJavaObjectClassName((Connection)m_conn, this );

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getJavaClassName: return: "+result );
			
			return result;
		}


		public virtual string getAttributeJavaName( int column ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getAttributeJavaName( column="+column+")" );

			string result = null;

			// column indexes the cached array from 0; non-Java types return null without a query.
			if ( this.isJavaObject() )
			{
				if (this.m_attrJavaNames == null) 
					this.initMetaData3();
				result = this.m_attrJavaNames[ column ];
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getAttributeJavaName: return: "+result );

			return result;
		}
		

		public virtual string[] getAttributeJavaNames() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getAttributeJavaNames()" );

			object result = null;

			// Non-Java types get a new empty array; Java types get the cached array itself.
			if ( this.isJavaObject() )
			{
				if (this.m_attrJavaNames == null) 
					this.initMetaData3();
				result = this.m_attrJavaNames;
			}
			else
				result = new string[ 0 ];

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getAttributeJavaNames: return: "+result );

			return (string[]) result;
		}


		public virtual string getLanguage() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getLanguage()" );

			object result = null;

			// The language follows only the Java-object flag on the ADT.
			if (this.isJavaObject())
				result = "JAVA";
			else
				result = "SQL" ;

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getLanguage: return: "+result );

			return (string) result;
		}



		public virtual java.lang.Class getClass(java.util.Dictionary map ) //throws SQLException
		{

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getClass( map="+map+")" );

			// Tries several key spellings in a fixed order and returns the first class found, or
			// null. With schema S, type T, and S equal to the connection user, the keys are
			// getName(), then T. When SQLName.s_parseAllFormat is set, they continue with "T" in
			// quotes, "S"."T", "S".T and S."T". The keys without a schema are only tried for the
			// connection user's own types.
			string nameInMap = this.getName();
			string schemaName = this.getSchemaName();
			string typeName = this.getTypeName();

			// map must not be null; a null map throws on the first get.
			java.lang.Class result = (java.lang.Class) map.get(nameInMap);

			if ( result == null && m_conn.getUserName().Equals(schemaName) ) // missed
				result = (java.lang.Class) map.get(typeName);
	
			if (SQLName.s_parseAllFormat)
			{
				if ( result == null && m_conn.getUserName().Equals(schemaName)) // missed - try it without the schema name
					result = (java.lang.Class) map.get("\""+ typeName  + "\"" ) ;

				if ( result == null )
					result = (java.lang.Class) map.get("\"" + schemaName + "\"" + '.' + "\"" +typeName+'"' ) ;

				if ( result == null )
					result = (java.lang.Class) map.get("\"" + schemaName + "\"" + '.' +typeName ) ;

				if ( result == null )
					result = (java.lang.Class) map.get(schemaName + '.' + "\"" +typeName+'"' ) ;
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.getClass: return" );

			return result;
		}


		public static string getJavaObjectClassName(Connection conn, StructDescriptor desc) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( null, 64, 16, 
					"StructDescriptor.getJavaObjectClassName( conn="+conn+", desc="+desc+")" );

			// The descriptor's schema and type name become the owner and type_name query values.
			string result = getJavaObjectClassName( conn, desc.getSchemaName(), desc.getTypeName());

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( null, 64, 16, 
					"StructDescriptor.getJavaObjectClassName: return: "+result );
							
			return result;
		}

		public static string getJavaObjectClassName(Connection conn,
			string schema,
			string typename) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
				oracle.jdbc.driver.OracleLog.print( null, 64, 16, "StructDescriptor.getJavaObjectClassName( conn="+conn+", schema="+schema+", typename="+typename+")" );

			PreparedStatement cstmt = null;
			ResultSet         rset = null;
			string            className = null;

			try
			{
				// Reads the external class name stored for the type in all_sqlj_types; only the
				// first row is used.
				cstmt = conn.prepareStatement(
					"select external_name" +
					" from all_sqlj_types" +
					" where owner = ? and type_name = ?");
				cstmt.setString(1, schema);
				cstmt.setString(2, typename);
				rset = cstmt.executeQuery();
				if (rset.next())
					className = rset.getString(1);
				else 
				{       if (oracle.jdbc.driver.OracleLog.TRACE) 
							oracle.jdbc.driver.OracleLog.print( null, 64, 2, "StructDescriptor.getJavaObjectClassName: Invalid Java object. An excption is thrown." );
						oracle.jdbc.dbaccess.DBError.throwSqlException(100);
				}
			}
			catch (java.sql.SQLException ex)
			{
				// Any java.sql.SQLException raised in the try is only logged, and className stays
				// null unless a row was already read.
				if (oracle.jdbc.driver.OracleLog.TRACE)
					oracle.jdbc.driver.OracleLog.print( null, 64, 4, 
						"StructDescriptor.getJavaObjectClassName: SQL exception caught."+ex.getMessage());
			}
			finally 
			{
				// The result set is closed before its statement, on success and failure alike.
				if( null != rset ) rset.close();
				if( null != cstmt ) cstmt.close();
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( null, 64, 16, 
					"StructDescriptor.getJavaObjectClassName: return: "+className );

			return className;
		}
		
		public virtual string descType() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.descType() -- no return trace --" );

			// Starts the recursive description at indent level 0 with a fresh buffer.
			java.lang.StringBuffer strBuf = new java.lang.StringBuffer( );

			return this.descType( strBuf, 0 );
		}

		
		internal virtual string descType( java.lang.StringBuffer strBuf, int level ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.descType( strBuf="+strBuf+", level="+level+")" );

			// The indent is two spaces per level, and attribute lines get one more step: at level
			// 1 the type name line starts with two spaces and plain attributes with four.
			string indent = "";
			
			for ( int i = 0; i < level; i++ )
				indent += "  " ;

			string tmp = indent + "  ";

			strBuf.append( indent );
			strBuf.append( this.getTypeName() );
			strBuf.append( "\n" );
			strBuf.append( indent );
			// The second line shows the three ADT flags as appended booleans.
			strBuf.append( "Subtype=" ).append( this.getOracleTypeADT().isSubType() );
			strBuf.append( " JavaObject=" ).append( this.getOracleTypeADT().isJavaObject() );
			strBuf.append( " FinalType=" ).append( this.getOracleTypeADT().isFinalType() );
			strBuf.append( "\n" );

			java.sql.ResultSetMetaData metaData = this.getMetaData();
			int columnCount = metaData.getColumnCount();

			// Metadata columns are 1-based, hence i+1 for each attribute.
			for ( int i = 0; i < columnCount; i++ )
			{
				int type = metaData.getColumnType(i+1); 

				// Nested object, collection and opaque attributes are described one level deeper
				// by their own descriptors, which write into the same buffer; STRUCT and
				// JAVA_STRUCT both go through StructDescriptor.createDescriptor and so through the
				// connection cache.
				if ( type == 2002 || type == 2008 ) // STRUCT, JAVA_STRUCT
				{
					StructDescriptor sdesc = StructDescriptor.createDescriptor( metaData.getColumnTypeName(i+1), this.m_conn );
					sdesc.descType( strBuf, level+1 );
				}
				else if ( type == 2003 ) // ARRAY
				{
					ArrayDescriptor adesc = ArrayDescriptor.createDescriptor( metaData.getColumnTypeName(i+1), this.m_conn );
					adesc.descType( strBuf, level+1 );
				}
				else if ( type == 2007 ) // OPAQUE
				{
					OpaqueDescriptor odesc = OpaqueDescriptor.createDescriptor( metaData.getColumnTypeName(i+1), this.m_conn );
					odesc.descType( strBuf, level+1 );
				}
				else
				{
					strBuf.append( tmp );
					strBuf.append( metaData.getColumnTypeName(i+1) );
					strBuf.append( "\n" );
				}
			}

			// Every level returns the whole buffer so far; the nested calls' return values are
			// ignored, and the top-level call returns the complete text.
			string result = strBuf.ToString();

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.descType: return: "+result );

			return result;
		}

		public virtual sbyte[] toBytes( object[] attributes ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.toBytes( attributes="+attributes+") -- no return trace --" );

			// Java objects are converted to Datums by attribute type first, so the count check in
			// toOracleArray applies here too.
			Datum[] bdatum = this.toOracleArray( attributes );

			return this.toBytes( bdatum );
		}



		[Obsolete]
		public virtual sbyte[] toBytes( Datum[] bdatum ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.toBytes( attributes="+bdatum+") -- DEPRECATED -- no return trace --" );

			// Pickles through a temporary STRUCT that has no byte image, only the given Datums.
			STRUCT dstruct = new STRUCT( this, (sbyte[])null, this.m_conn );
			dstruct.setDatumArray( bdatum );
			return this.m_pickler.linearize( dstruct );
		}


		public virtual Datum[] toArray( object[] attributes ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, "StructDescriptor.toArray( attributes="+attributes+") --"+" no return trace --" );

			// Same as toOracleArray(object[]), including a null result for null input.
			return this.toOracleArray( attributes );
		}


		public virtual Datum[] toArray( sbyte[] bytes ) //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.toArray( bytes="+bytes+") -- no return trace --" );

			// Wraps the bytes in a temporary STRUCT and unpickles with keepLocalCopy false, so the
			// Datum array is returned and not kept on the temporary STRUCT.
			STRUCT dstruct = new STRUCT( this, bytes, this.m_conn );

			return this.toOracleArray( dstruct, false );

		}


		private  void initMetaData1() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData1() -- no return trace --" );
			
			// Version numbers of 9000 and above query the all_types catalog view; lower ones get
			// fixed defaults.
			int version = m_conn.getVersionNumber();
			if ( version >= 9000 )
				this.initMetaData1_9_0();
			else
				this.initMetaData1_pre_9_0();

		}

		private void initMetaData1_9_0() //throws SQLException 
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData1_9_0()" );
			// The connection is locked before the descriptor, the same order used by
			// initMetaData2_9_0 and initMetaData3. The -1 check is repeated inside the locks, so
			// callers that passed the outer check at the same time run the query only once.
			lock (m_conn) 
			{
				PreparedStatement	cstmt = null;
				ResultSet	rset = null;

				lock (this) 
				{
					if (this.m_numLocalAttrs == -1)
					{
						int numLocalAttrs = -1;

						try 
						{
							cstmt = m_conn.prepareStatement(
								"select INSTANTIABLE, supertype_owner, supertype_name, LOCAL_ATTRIBUTES"
								+ " from all_types where type_name = ? and owner = ? ");

							cstmt.setString(1, getTypeName());
							cstmt.setString(2, getSchemaName());

							rset = cstmt.executeQuery();

							if (rset.next()) 
							{
								// INSTANTIABLE must equal YES exactly for true, and any other
								// value means not instantiable; the supertype is stored as
								// owner.name.
								this.m_isInstanciable = new java.lang.Boolean(rset.getString(1).Equals("YES"));
								this.m_supertype = rset.getString(2) + "." + rset.getString(3);
								numLocalAttrs = rset.getInt(4);
							}
							else 
							{
								if (oracle.jdbc.driver.OracleLog.TRACE)
									oracle.jdbc.driver.OracleLog.print( this, 64, 2, 
										"StructDescriptor.initMetaData1_9_0: Inconsistent catalog. An exception is thrown." );

								// No row for the type is reported as an inconsistent catalog, and
								// m_numLocalAttrs stays at -1.
								oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Inconsistent catalog view");
							}
						}
						finally 
						{
							if( null != rset ) rset.close();
							if( null != cstmt ) cstmt.close();
						}

						// Set last, after the statement is closed, because the -1 check alone
						// decides whether the query still has to run.
						this.m_numLocalAttrs = numLocalAttrs;
					}
				}					
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData1_9_0: return" );
		}

		/// <summary>
		/// Synchronized on this instance; gives connections below version 9000 fixed values:
		/// instantiable, empty supertype and zero local attributes, which also clears the -1
		/// sentinel.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void initMetaData1_pre_9_0() //throws SQLException
		{
			this.m_isInstanciable = new java.lang.Boolean(true);
			this.m_supertype = "";
			this.m_numLocalAttrs = 0;

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData1_pre_9_0(): return" );
		}


		private void  initMetaData2() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData2() -- no return trace --" );

			// Same version split as initMetaData1.
			int version = m_conn.getVersionNumber();
			if ( version >= 9000 )
				this.initMetaData2_9_0();
			else
				this.initMetaData2_pre_9_0();
		}

		private void initMetaData2_9_0() //throws SQLException
		{    
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData2_9_0()" );
			lock (m_conn) 
			{
				PreparedStatement	cstmt = null;
				ResultSet	rset = null;

				lock (this) 
				{
					// Checked again under both locks so that concurrent callers run the query only
					// once.
					if (this.m_subtypes == null)
					{
						string[] subtypes = null;

						try 
						{
							// Direct subtypes only: rows whose supertype is this type, each stored
							// as owner.type_name.
							cstmt = m_conn.prepareStatement(
								"select owner, type_name from all_types where supertype_name = ? and supertype_owner = ?");

							cstmt.setString(1, getTypeName());
							cstmt.setString(2, getSchemaName());
							rset = cstmt.executeQuery();

							java.util.Vector subtypesVector = new java.util.Vector();
							while (rset.next())
							{
								subtypesVector.addElement( rset.getString(1) + "." + rset.getString(2));
							}
						
							// A Vector collects the rows because their count is known only once
							// the result set ends; with no rows the array has length zero, which
							// still marks the data as loaded.
							subtypes = new string[subtypesVector.size()];
							for (int i = 0; i < subtypes.Length; i++)
								subtypes[i] = (string)subtypesVector.elementAt(i);
					
							subtypesVector.removeAllElements();
						}
						finally 
						{
							if( null != rset ) rset.close();
							if( null != cstmt ) cstmt.close();
						}

						this.m_subtypes = subtypes;
					}
				}					
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData2_9_0: return" );
		}

		private void  initMetaData2_pre_9_0() //throws SQLException
		{
			// An empty array, not null, so getSubtypeNames does not call the loader again.
			this.m_subtypes = new string[0];

			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData2_pre_9_0(): return" );
		}


		private void initMetaData3() //throws SQLException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData3()" );
			
			// Same lock order and repeated null check as the other catalog loaders.
			lock (m_conn) 
			{
				PreparedStatement	cstmt = null;
				ResultSet	rset = null;

				lock (this) 
				{
					if (this.m_attrJavaNames == null)
					{
						string[] attrJavaNames = null;

						try 
						{
							// External attribute names come from all_sqlj_type_attrs and are
							// stored in result-set order.
							cstmt = m_conn.prepareStatement(
								"select EXTERNAL_ATTR_NAME"+
								" from all_sqlj_type_attrs"+
								" where owner = ? and type_name = ?");
						
							cstmt.setString(1, getSchemaName());
							cstmt.setString(2, getTypeName());
						
							rset = cstmt.executeQuery();

							// The array is sized to the ADT's attribute count and filled row by
							// row; attributes without a row stay null.
							attrJavaNames = new string[ getOracleTypeADT().getAttrTypes().Length ] ;	

							int index = 0;
							while( rset.next() )
							{ 
								attrJavaNames[ index ] = rset.getString(1) ;	
								index++;
							}
						}
						finally 
						{
							if( null != rset ) rset.close();
							if( null != cstmt ) cstmt.close();
						}

						this.m_attrJavaNames = attrJavaNames;
					}
				}
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.initMetaData3: return" );
		}

		/*
		* customized Serialization support methods -- but do nothing
		*/

		/// <summary> customized serizlization method -- but do nothing
		/// </summary>
		private void writeObject( java.io.ObjectOutputStream stream) //throws java.io.IOException 
		{
			// Both serialization hooks only log and return; they write and read nothing.
			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.writeObject( out="+stream+"): return -- do nothing --" );
			return ;
		}
		/// <summary> customized deserizlization method -- but do nothing
		/// </summary>
		private void readObject( java.io.ObjectInputStream stream ) //throws java.io.IOException, ClassNotFoundException
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)  
				oracle.jdbc.driver.OracleLog.print( this, 64, 16, 
					"StructDescriptor.readObject( in="+stream+"): return -- do nothing --" );
			return ;
		}


	}
}
