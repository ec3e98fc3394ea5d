#pragma warning disable 108

namespace oracle.sql {
    using System;
    using com.ms.vjsharp.cor;

    using oracle.jdbc2;


    /// <summary> The ARRAY class holds data of an SQL type "ARRAY" or "VARRAY",
    /// typically retrieved from a particular row and column in a ResultSet object.
    /// A call to the method getARRAY <b>materializes</b> the array data on the 
    /// client as a Datum[].
    ///
    /// <dl><dt> <b>Hierarchy of array data: </b></dt></dl>
    /// <pre>
    /// ARRAY --> Datum[] --> Datum
    /// </pre>
    ///
    /// <dl><dt> <b>Hierarchy of type class: </b></dt></dl>
    /// <pre>
    /// TypeDescriptor --> StructDescriptor   
    ///                  |-> ArrayDescriptor
    /// </pre>
    ///
    /// Example: Array array = rs.getARRAY(column_index);     // materializes ARRAY
    ///          Datum[] eList = array.getOracleArray();      // get ARRAY as Datum[]
    ///          int     n    = eList[0].intValue();          // get the 1st element 
    /// 
    /// An ARRAY may be passed to a PreparedStatement as input using the method
    /// setOracleObject.
    ///
    /// Data layout:
    ///
    /// ARRAY:
    /// DatumWithConnection.m_binaryData is the VARRAY header section only
    /// ArrayDescriptor.m_binaryData is the TDS
    /// ARRAY.m_datumArray is an array of Datum objects representing the elements
    ///
    /// As retrieved from database:
    ///
    /// - For arrays retrieved from a stream, binary data (VARRAY header
    /// section only) is stored in oracle.sql.ARRAY.m_binaryData.
    /// TDS is stored in oracle.sql.StructDescriptor.m_binaryData. This is
    /// set/cleared in method oracle.jdbc.driver.T4C8Oall.setupBindBuffers and
    /// oracle.jdbc.driver.T4CTTIoall.receive
    ///
    /// - For arrays instantiated from an object or empty arrays, TDS and image (
    /// both in binary format) are null. oracle.sql.ARRAY.m_datumArray will
    /// contain individual Datum objects.
    ///
    /// As input to database:
    /// - Handled in oracle.jdbc.driver.T4C8Oall.marshal
    /// </summary>

    [JavaInterfaces("1;oracle/jdbc2/Array;")]
    public class ARRAY:oracle.sql.DatumWithConnection, oracle.jdbc2.Array
    {
        /// <summary>
        /// This is the bit tested in the prefix flag by isInline.
        /// </summary>
        [JavaFlags(24)]
		internal const sbyte KOPUP_INLINE_COLL = (sbyte)(1);
        
        [JavaFlags(0)]
		internal oracle.sql.ArrayDescriptor m_descriptor;
        
        // array of elements as a Java object
        [JavaFlags(0)]
		internal System.Object m_objArray;
        
        // array of elements as an array of Datum
        [JavaFlags(0)]
		internal oracle.sql.Datum[] m_datumArray;
        
        [JavaFlags(0)]
		internal sbyte[] m_locator;
        
        // flag in the prefix of flags
        [JavaFlags(0)]
		internal sbyte m_prefixFlag;
        
        /// prefix of flag in the collection, the last one.
		[JavaFlags(0)]
		internal sbyte[] m_prefixSegment;
        
        // number of elements in the Datum array
        [JavaFlags(0)]
		internal int m_numElems = -1;
        
        // flag to indicate if the data or index will be buffered 
        [JavaFlags(0)]
		internal bool m_enableBuffering = false;
        
        // flag to indicate if the offset will be cached for indexing
        [JavaFlags(0)]
		internal bool m_enableIndexing = false;
        
        public const int ACCESS_FORWARD = 1;
        
        public const int ACCESS_REVERSE = 2;
        
        public const int ACCESS_UNKNOWN = 3;
        
        /// <summary>
        /// Both indexing flags start off, and the direction starts unknown until setAutoIndexing
        /// runs.
        /// </summary>
        [JavaFlags(0)]
		internal int m_accessDirection = ACCESS_UNKNOWN;
        
        // last accessed index
        [JavaFlags(0)]
		internal long m_lastIndex;
        
        // last accessed offset
        [JavaFlags(0)]
		internal long m_lastOffset;
        
        // index array of javaobject array
        [JavaFlags(0)]
		internal long[] m_indexArray;				    
        
        // boundary of an array
        [JavaFlags(0)]
		internal long m_imgOffset;
        
        /// <summary>
        /// Together with m_imgOffset, this bounds the array's part of the shared image set by
        /// setImage.
        /// </summary>
        [JavaFlags(0)]
		internal long m_imgLength;
        
        
        ///	Standard constructor
        /// 
        ///	@param descriptor a descriptor of the ARRAY type
        ///	@param conn a connection through which the type's info is obtained
        ///	@param elements an array of Java objects that will be converted in an
        ///	array of datum and then into an sql ARRAY format
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public ARRAY(oracle.sql.ArrayDescriptor descriptor, java.sql.Connection conn, System.Object elements)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.ARRAY( type=").append((object) descriptor).append(" conn=").append((object) conn).append("elements=").append(elements).append(")").ToString());
			// Both arguments are required; the sharing check below dereferences descriptor.
			assertNotNull(descriptor);
			assertNotNull(conn);
			// The descriptor must belong to a connection that can share it with the physical
			// connection inside conn; otherwise construction fails before any field is set.
			if (!descriptor.getInternalConnection().isDescriptorSharable(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn)))
			{
				java.sql.SQLException e = new java.sql.SQLException("Cannot construct ARRAY instance, invalid connection");
				throw e;
			}
			
			// The descriptor is rebound to conn before it is kept, so it converts the elements
			// through this connection.
			descriptor.setConnection(conn);
			m_descriptor = descriptor;
			setPhysicalConnectionOf(conn);
			if (elements == null)
				m_datumArray = new oracle.sql.Datum[0];
			else
				m_datumArray = m_descriptor.toOracleArray(elements, 1L, (int) m_numElems);
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.ARRAY: return");
        }
        
        ///	Standard constructor for vector input
        ///   
        ///	@param descriptor a descriptor of the ARRAY type
        ///   
        ///	@param bytes a vector or referenced elements
        ///   
        ///	@param conn Must be passed. It is used to perform type fixup during a
        ///	setObjectXXX operation. Without a connection type fixup can only partially
        ///	succeed leaving these parameters in the unfixed state.
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public ARRAY(oracle.sql.ArrayDescriptor descriptor, sbyte[] bytes, java.sql.Connection conn):base(bytes)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.ARRAY( descriptor=").append((object) descriptor).append(" bytes=").append((object) bytes).append("conn=").append((object) conn).append(") -- after super() --").ToString());
			assertNotNull(conn);
			assertNotNull(descriptor);
			// This is the same sharing rule as in the object constructor, but it runs after
			// base(bytes) has already stored the image bytes.
			if (!descriptor.getInternalConnection().isDescriptorSharable(oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn)))
			{
				java.sql.SQLException e = new java.sql.SQLException("Cannot construct ARRAY instance, invalid connection");
				throw e;
			}
			
			descriptor.setConnection(conn);
			setPhysicalConnectionOf(conn);
			m_descriptor = descriptor;
			// Datum and locator are cleared, so element data comes only from the byte image passed
			// to the base constructor.
			m_datumArray = null;
			m_locator = null;
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.ARRAY: return");
        }
        
        /// 
        /// returns an ARRAY instance that has the same contents as the object
        /// 
        /// @params: Object :: inputObj; Connection conn
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public static oracle.sql.ARRAY toARRAY(System.Object obj, oracle.jdbc.OracleConnection conn)
        {

            if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 64, 16, new java.lang.StringBuffer("ARRAY.toARRAY( obj=").append(obj).append(", conn=").append((object) conn).append(")").ToString());
			
			ARRAY result = null;
			// A null obj returns null, with no error.
			if (obj != null)
			{
				if (obj is oracle.sql.ARRAY)
					result = (ARRAY) obj;
				else if (obj is oracle.sql.ORAData)
					result = (ARRAY) ((oracle.sql.ORAData) obj).toDatum(conn);
				else if (obj is oracle.sql.CustomDatum)
					result = (ARRAY)(object)((CustomDatum) obj).toDatum((oracle.jdbc.driver.OracleConnection)(object) conn);
				else
				{
					if (oracle.jdbc.driver.OracleLog.TRACE)
						oracle.jdbc.driver.OracleLog.print(null, 64, 2, "ARRAY.toARRAY: Conversion error. 'obj' should be an instance of  ARRAY" + " or ORAData or CustomDatum or SQLData. An exception is thrown.");
					// Any other type reports error 59. The SQLData named in the trace text has no
					// branch here, so such an object also ends up in this error.
					oracle.jdbc.dbaccess.DBError.check_error(59, obj);
				}
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 64, 16, "ARRAY.toARRAY: return");
			return result;
        }
        
        ///	Retrieves the SQL type name of the array elements.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getBaseTypeName()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getBaseTypeName()");
			System.String value_Renamed = m_descriptor.getBaseName();
			
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getBaseTypeName: return: ").append(value_Renamed).ToString());
			return value_Renamed;
        }
        
        ///	Retrieves the SQL type of the array elements.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getBaseType()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getBaseType() -- no return trace --");
			return m_descriptor.getBaseType();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual System.Object getArray()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getArray() -- no return trace --");
			// The whole array is converted from element 1 with a count of -1, meaning all, using
			// the connection's type map and the current buffering setting.
			return m_descriptor.toJavaArray(this, 1L, -1, getMap(), m_enableBuffering);
        }

        /// Returns the Java array that this ARRAY points to. 
        /// This method does not customarily return object's of type
        /// NUMBER in the Java array -  it translate simple NUMBERs into
        /// the appropriate Java types, like int, float and such.  Object's
        /// that are morphed into System.Object's (through a CustomOracleTypeMap)
        /// could be NUMBER if the specified type in the type map is NUMBER.
        /// @params: Map map - specifies the standard mapping
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object getArray(java.util.Dictionary map)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getArray( map=").append((object) map).append(") -- no return trace --").ToString());
			// This is the same whole-array conversion, but with the caller's map in place of the
			// connection type map.
			return m_descriptor.toJavaArray(this, 1L, -1, map, m_enableBuffering);
        }
        
        ///Given a starting index and a count, return the specified number of elements starting at the index. 
        ///@params: long index - starting index 
        ///		int count -  how many elements
        ///
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object getArray(long index, int count)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getArray( index=").append(index).append(", count=").append(count).append(") -- no return trace --").ToString());
			// Indices are 1-based, and a count of 0 is allowed here. Only the whole-array
			// overloads pass -1, meaning all elements.
			if (index < 1 || count < 0)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
							oracle.jdbc.driver.OracleLog.print(this, 64, 2, "ARRAY.getArray: Invalid arguments, 'index' should be >= 1"
					+ " and 'count' >= 0. An exception is thrown.");

				oracle.jdbc.dbaccess.DBError.check_error(68, "getArray()");
			}
			
            // Ranged reads always pass false for buffering, so m_enableBuffering affects only the
            // whole-array getters.
            return m_descriptor.toJavaArray(this, index, count, getMap(), false);
        }
        
        /// Returns the Java array that this ARRAY points to. 
        /// This method does not customarily return object's of type
        /// NUMBER in the Java array -  it translate simple NUMBERs into
        /// the appropriate Java types, like int, float and such.  Object's
        /// that are morphed into System.Object's (through a CustomOracleTypeMap)
        /// could be NUMBER if the specified type in the type map is NUMBER.
        /// @params: Map map - specifies the standard mapping
        /// 
        /// @params: long index - starting index 
        /// int count -  how many elements
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object getArray(long index, int count, java.util.Dictionary map)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getArray( index=").append(index).append(", count=").append(count).append(", map=").append((object) map).append(")").append(" -- no return trace --").ToString());
			if (index < 1 || count < 0)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
							oracle.jdbc.driver.OracleLog.print(this, 64, 2, "ARRAY.getArray: Invalid arguments, 'index' should be >= 1" 
					+ " and 'count' >= 0. An exception is thrown.");

				oracle.jdbc.dbaccess.DBError.check_error(68, "getArray()");
			}
            
            return m_descriptor.toJavaArray(this, index, count, map, false);
        }
        
        /// Returns a result set  the Java array that this ARRAY points to. 
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getResultSet()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getResultSet() -- no return trace --");
			// The connection's type map is used when the caller gives none.
			return getResultSet(getInternalConnection().getTypeMap());
        }
        
        /// Returns a result set Datum over the Java array that this ARRAY
        /// points to. 
        /// 
        /// @params: Map map - specifies the standard mapping
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getResultSet(java.util.Dictionary map)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getResultSet( map=").append((object) map).append(") -- no return trace --").ToString());

		    // A whole-array row set keeps the buffering setting; the ranged overloads do not.
		    return m_descriptor.toResultSet(this, 1L, -1, map, m_enableBuffering);
        }
        
        ///Given a starting index and a count, return the
        ///specified number of elements starting at the index. 
        ///
        ///@params: long index - starting index 
        ///int count -  how many elements
        ///
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getResultSet(long index, int count)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getResultSet( index=").append(index).append(", count=").append(count).append(")").append(" -- no return trace --").ToString());
			return getResultSet(index, count, getInternalConnection().getTypeMap());
        }
        
        /// Returns a result set over the Java array that this ARRAY points to. 
        ///  @params: Map map - specifies the standard mapping
        ///  
        /// @params: long index - starting index 
        /// int count -  how many elements
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getResultSet(long index, int count, java.util.Dictionary map)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getResultSet( index=").append(index).append(", count=").append(count).append(", map=").append((object) map).append(")").append(" -- no return trace --").ToString());
			// Unlike getArray, this check allows a count of -1, so a caller can ask for every
			// element from index onward.
			if (index < 1 || count < -1)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
							oracle.jdbc.driver.OracleLog.print(this, 64, 2, "ARRAY.getResultSet: Invalid arguments, 'index' should be >= 1" + " and 'count' >= -1. An exception is thrown.");
				oracle.jdbc.dbaccess.DBError.check_error(68, "getResultSet()");
			}
			
            // Ranged row sets never buffer, whatever m_enableBuffering is.
            return m_descriptor.toResultSet(this, index, count, map, false);
        }
        
        /// Returns the Oracle Datum array that this ARRAY points to. 
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.Datum[] getOracleArray()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getOracleArray() -- no return trace --");
			// Whole-array Datum reads honor m_enableBuffering.
			return m_descriptor.toOracleArray(this, 1L, -1, m_enableBuffering);
        }
        
        /// Return the total number of elements in this array
        /// @return int - the total number of elements. 
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int length()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.length() -- no return trace --");
			// The descriptor works out the length from this array, not from m_numElems.
			return m_descriptor.toLength(this);
        }
        
        /// Given a starting index and a count, return the specified number of elements, 
        /// as an Oracle Datum array,  starting at the index.
        /// 
        /// @params: long start - index of starting pos,
        /// int count - how many to return.
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.Datum[] getOracleArray(long index, int count)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getOracleArray( index=").append(index).append(", count=").append(count).append(")").append(" -- no return trace --").ToString());
			// Indices are 1-based, and the count must be 0 or more.
			if (index < 1 || count < 0)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
							oracle.jdbc.driver.OracleLog.print(this, 64, 2, "ARRAY.getOracleArray: Invalid arguments, 'index' should be >= 1" + " and 'coun't >= 0. An exception is thrown.");
				oracle.jdbc.dbaccess.DBError.check_error(68, "getOracleArray()");
			}
			
			// Buffering is off for ranged reads, as in the other ranged getters.
			return m_descriptor.toOracleArray(this, index, count, false);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getSQLTypeName()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getSQLTypeName()");
			
            System.String name = null;
            // A null descriptor reports error 61 instead of throwing a null dereference.
            if (m_descriptor != null)
                name = m_descriptor.getName();
            else
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, "ARRAY.getSQLTypeName: The ArrayDescriptor object is " + "null. An exception is thrown.");
			    
                oracle.jdbc.dbaccess.DBError.check_error(61, "ARRAY");
            }
			
            if (oracle.jdbc.driver.OracleLog.TRACE)
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getSQLTypeName: return: ").append(name).ToString());
            return name;
        }
        
        /// returns the type-map to be used when trying to decode incoming values of database type.
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.util.Dictionary getMap()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getMap() -- no return trace --");
			
			// The map is read from the internal connection on every call, not cached.
			return getInternalConnection().getTypeMap();
        }
        
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ArrayDescriptor getDescriptor()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getDescriptor(): return");
			return m_descriptor;
        }
        
        /// returns the raw byte array.
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] toBytes()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.toBytes() -- no return trace --");
			// Raw bytes come through the descriptor, honoring buffering.
			return m_descriptor.toBytes(this, m_enableBuffering);
        }
        
        /// constructs a VARRAY
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public virtual void  setDatumArray(oracle.sql.Datum[] datum)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setDatumArray( darray=").append((object) datum).append("): return").ToString());
            // The array is stored by reference; changes the caller makes later show through.
            this.m_datumArray = datum;
        }
        
        ///used by the oracle.jdbc driver.
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setObjArray(System.Object objArray)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setObjArray( oarray=").append(objArray).append(")").ToString());
			if (objArray == null)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE)
							oracle.jdbc.driver.OracleLog.print(this, 64, 2, "ARRAY.setObjArray: Invalid argument, 'oarray' should not be null." + " An exception is thrown.");
				// A null array reports error 1, so m_objArray is never set to null through this
				// method.
				oracle.jdbc.dbaccess.DBError.throwSqlException(1);
			}
			
			m_objArray = objArray;
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.setObjArray: return");
        }
        
        ///
        /// Input: array of bytes with a 'chunk reference' in it (hence 'chunk locat')
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public virtual void  setLocator(sbyte[] ary)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setLocator( pseg_bytes=").append((object) ary).append("): return").ToString());
			// Null or empty input is ignored, so any earlier locator is kept.
			if (ary != null && ary.Length > 0)
				m_locator = ary;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public virtual void  setPrefixSegment(sbyte[] ary)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setPrefixSegment ( pseg_bytes=").append((object) ary).append("): return").ToString());
			// Null or empty input leaves the earlier prefix segment as it was.
			if (ary != null && ary.Length > 0)
				m_prefixSegment = ary;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public virtual void  setPrefixFlag(sbyte pseg_flag)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setPrefixFlag ( psegFlag=").append((int) pseg_flag).append("): return").ToString());
			m_prefixFlag = pseg_flag;
        }
        
        public virtual sbyte[] getLocator()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getLocator(): return");
			return m_locator;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public virtual void setLength(int len)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setLength( len=").append(len).append("): return").ToString());
            // This also sets the size of the index cache, which is allocated on the first
            // setIndexOffset.
            m_numElems = len;
        }
        
        ///
        /// If the locator is null, the data is stored as Datum.
        /// 
        public virtual bool hasDataSeg()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.hasDataSeg(): return: ").append(m_locator != null?"false":"true").ToString());
			
			// This returns true only when no locator has been set, meaning the elements are held
			// as Datum.
			return (m_locator != null)?false:true;
        }
        
        ///
        /// test if the data is inline
        /// 
        public virtual bool isInline()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.isInline (): return: ").append(((m_prefixFlag & 1) == 1)).ToString());
			// Only bit 0 of the prefix flag is tested, the bit of KOPUP_INLINE_COLL.
			return ((m_prefixFlag & 1) == 1);
        }
        
        /// allows conversion of instances of ORAData-subclasses into 
        /// corresponding JDBC counterparts. ARRAY.toJdbc() returns 'this'   
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public  override System.Object toJdbc()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.toJdbc(): return");
			
			// ARRAY already is the JDBC-level form, so this returns the same instance with no
			// conversion.
			return this;
        }

        /// ARRAY.toJdbc() returns the ARRAY itself, so arrays of it are ARRAY[].
        public  override System.Object makeJdbcArray(int arraySize)
        {
			if (arraySize <= -1)
				throw new java.lang.NegativeArraySizeException();
			return new ARRAY[arraySize];
        }
        
        public  override bool isConvertibleTo(java.lang.Class jClass)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.isConvertibleTo( jClass=").append((object) jClass).append("): return: false (always)").ToString());
			
			// This always returns false, whatever class is asked for.
			return false;
        }
        
         /// This method returns a Java int[] array that this ARRAY points to. 
			///
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int[] getIntArray()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getIntArray() -- no return trace --");
			
			// The code 4 picks the int form; the getters below use 5 for double, 8 for short, 7
			// for long and 6 for float. Whole-array reads start at 1 with a count of -1.
			return (int[])m_descriptor.toNumericArray(this, 1, -1, 4, m_enableBuffering);
        }
        
         /// This method returns a Java int[] array that this ARRAY points to. 
			///
			/// given a starting index and a count, return the specified number of elements 
        /// starting at the index. 
         /// 
        /// @params: long start - index of starting pos,
        /// int count - how many to return.
        /// 
         ///
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int[] getIntArray(long index, int count)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getIntArray( index=").append(index).append(", count").append(count).append(") -- no return trace --").ToString());
			
			// Unlike getArray, the numeric ranged getters do not check index or count here; that
			// is left to the descriptor.
			return (int[])m_descriptor.toNumericArray(this, index, count, 4, false);
        }

		/// This method returns a Java double[] array that this ARRAY points to. 
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual double[] getDoubleArray()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getDoubleArray() -- no return trace --");
			return (double[])m_descriptor.toNumericArray(this, 1, -1, 5, m_enableBuffering);
        }

        /// This method returns a Java double[] array that this ARRAY points to. 
			///
			/// given a starting index and a count, return the specified number of elements 
        /// starting at the index. 
			///
        /// @params: long start - index of starting pos,
        /// int count - how many to return.
			///
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual double[] getDoubleArray(long index, int count)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getDoubleArray( index=").append(index).append(", count=").append(count).append(") -- no return trace --").ToString());
			
			return (double[])m_descriptor.toNumericArray(this, index, count, 5, false);
        }
        
        /// This method returns a Java short[] array that this ARRAY points to. 
        ///
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual short[] getShortArray()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getShortArray() -- no return trace --");
			
			return (short[])m_descriptor.toNumericArray(this, 1, -1, 8, m_enableBuffering);
        }

        /// This method returns a Java short[] array that this ARRAY points to. 
			///
			/// given a starting index and a count, return the specified number of elements 
        /// starting at the index. 
        /// 
        /// @params: long start - index of starting pos,
        /// int count - how many to return.
        /// 
        ///
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual short[] getShortArray(long index, int count)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getShortArray( index=").append(index).append(", count=").append(count).append(") -- no return trace --").ToString());
			
			return (short[])m_descriptor.toNumericArray(this, index, count, 8, false);
        }

       /// This method returns a Java long[] array that this ARRAY points to. 
       /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long[] getLongArray()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getLongArray() -- no return trace --");
			
			return (long[])m_descriptor.toNumericArray(this, 1, -1, 7, m_enableBuffering);
        }

       /// This method returns a Java long[] array that this ARRAY points to. 
			///
        /// given a starting index and a count, return the specified number of elements 
        /// starting at the index. 
        /// 
        /// @params: long start - index of starting pos,
        /// int count - how many to return.
        /// 
       ///
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long[] getLongArray(long index, int count)
        {
			
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getLongArray( index=").append(index).append(", count=").append(count).append(") -- no return trace --").ToString());
			
			return (long[])m_descriptor.toNumericArray(this, index, count, 7, false);
        }
        
        /// This method returns a Java float[] array that this ARRAY points to. 
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual float[] getFloatArray()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.getFloatArray() -- no return trace --");	
			
			return (float[])m_descriptor.toNumericArray(this, 1, -1, 6, m_enableBuffering);
        }

        /// This method returns a Java float[] array that this ARRAY points to. 
			///
        /// given a starting index and a count, return the specified number of elements 
        /// starting at the index. 
        /// 
        /// @params: long start - index of starting pos,
        /// int count - how many to return.
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual float[] getFloatArray(long index, int count)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getFloatArray( index=").append(index).append(", count=").append(count).append(") -- no return trace --").ToString());
			
			return (float[])m_descriptor.toNumericArray(this, index, count, 6, false);
        }

        /// Control if data or index is buffered at client.
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setAutoBuffering(bool enable)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setAutoBuffering( enable=").append(enable).append("): return").ToString());
			
			m_enableBuffering = enable;
        }
        
        /// Return if data or index is buffered at client.
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getAutoBuffering()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getAutoBuffering(): return: ").append(m_enableBuffering).ToString());
			return m_enableBuffering;
        }
        
        /// Control index cache and random access
        /// direction is one of ACCESS_FORWARD, ACCESS_REVERSE, and ACCESS_UNKNOWN
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setAutoIndexing(bool enable, int direction)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setAutoIndexing( enable=").append(enable).append(", direction=").append(direction).append("): return").ToString());
			
			m_enableIndexing = enable;
			// The direction is stored without checking, so any int is kept, not only the three
			// ACCESS_ constants.
			m_accessDirection = direction;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setAutoIndexing(bool enable)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setAutoIndexing( enable=").append(enable).append("): return").ToString());
			
			m_enableIndexing = enable;
			// The one-argument form always resets the direction to ACCESS_UNKNOWN.
			m_accessDirection = ACCESS_UNKNOWN;
        }
        
        /// Return if the index is cached at client.
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getAutoIndexing()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getAutoIndexing(): return: ").append(m_enableIndexing).ToString());
			return m_enableIndexing;
        }
        
        /// Return the direction of random access
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getAccessDirection()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getAccessDirection(): return: ").append(m_accessDirection).ToString());
			return m_accessDirection;
        }
        
        /// Keep the last access index and offset
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setLastIndexOffset(long index, long offset)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setLastIndexOffset( index=").append(index).append(", offset=").append(offset).append("): return").ToString());
			
			m_lastIndex = index;
			m_lastOffset = offset;
        }
        
        /// Keep the offset of index in jdk array
        /// 
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setIndexOffset(long index, long offset)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setIndexOffset( index=").append(index).append(", offset=").append(offset).append(") -- no return trace --").ToString());
			if (m_indexArray == null)
				m_indexArray = new long[m_numElems];
			
			// Indices are 1-based, so element 1 goes in slot 0; the index is cast to int, so it
			// must fit in an int and lie in 1..m_numElems. For example, index 3 with offset 40
			// stores 40 in slot 2.
			m_indexArray[((System.Int32) index) - 1] = offset;
        }
        
        /// Return the last accessed index
        ///
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getLastIndex()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getLastIndex(): return: ").append(m_lastIndex).ToString());
			return m_lastIndex;
        }
        
        /// Return the offset of last accessed index
        ///
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getLastOffset()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getLastOffset(): return: ").append(m_lastOffset).ToString());
			return m_lastOffset;
        }
        
        ///
        /// Return the offset of cached index
        ///
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getOffset(long index)
        {
			
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getOffset( index=").append(index).append(")").ToString());
			
			// -1 means no offset is cached, returned when setIndexOffset has never run. A slot
			// that exists but was never set reads as 0, not -1.
			long value_Renamed = - 1;
			if (m_indexArray != null)
				value_Renamed = m_indexArray[((System.Int32) index) - 1];

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getOffset: return: ").append(value_Renamed).ToString());
			return value_Renamed;
        }
        
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setImage(sbyte[] image, long offset, long len)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setImage( image=").append((object) image).append(", offset=").append(offset).append(" length=").append(len).append(")").ToString());

			// The image is shared rather than copied through setShareBytes; offset and length mark
			// this array's bounds inside it.
			setShareBytes(image);
			m_imgOffset = offset;
			m_imgLength = len;

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, "ARRAY.setImage: return");
        }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setImageLength(long len)
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.setImageLength( length=").append(len).append("): return").ToString());
			// Only the length changes; the offset and image stay as they were.
			m_imgLength = len;
        }
        
        public virtual long getImageOffset()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getImageOffset(): return: ").append(m_imgOffset).ToString());
			return m_imgOffset;
        }
        
        public virtual long getImageLength()
        {
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 64, 16, new java.lang.StringBuffer("ARRAY.getImageLength(): return: ").append(m_imgLength).ToString());
			return m_imgLength;
        }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override java.sql.Connection getJavaSqlConnection()
		{
			return base.getJavaSqlConnection();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc.driver.OracleConnection getConnection()
		{
			return base.getConnection();
		}

    }

}
