/*
 * Wraps a binary large object as a locator (the byte array held by the base datum) plus a
 * BlobDBAccess that carries out every read, write, search, trim, open/close and temporary-lob
 * operation against the database. The public constructor binds a connection and creates that
 * access object at once; getDBAccess creates it lazily for objects built without one and rejects
 * the empty-lob locator made by empty_lob. getChunkSize caches the database chunk size, and
 * getBufferSize rounds it into the buffer size used for every stream this class opens. Static
 * helpers check arguments and resolve the physical connection before creating, freeing or testing
 * temporary lobs. The setBytes, setBinaryStream and truncate members always throw an
 * unsupported-feature exception.
 */
using System;

namespace oracle.sql
{
    /// <summary>
    /// Holds no data of its own beyond the locator and two cached fields; each operation forwards
    /// this object to the access object, which reads the locator to identify the lob.
    /// </summary>
    public class BLOB : DatumWithConnection, oracle.jdbc2.Blob
    {
        /// <summary>
        /// Upper bound on stream buffer size; getBufferSize never returns more than this and falls
        /// back to it when the chunk size is unknown or too large.
        /// </summary>
        public const int MAX_CHUNK_SIZE    = 32768;
        /// <summary>
        /// Duration codes accepted by createTemporary; any other value, after the remapping below,
        /// is rejected with DB_INVALID_ARGS.
        /// </summary>
        public const int DURATION_SESSION  = 10;
        public const int DURATION_CALL     = 12;
    
        /// <summary>
        /// Legacy duration codes that createTemporary silently maps to DURATION_SESSION and
        /// DURATION_CALL before validation.
        /// </summary>
        internal const int OLD_WRONG_DURATION_SESSION = 1;
        internal const int OLD_WRONG_DURATION_CALL    = 2;
    
        /// <summary>
        /// Mode values meant for open; open forwards the value to the access object without
        /// checking it here.
        /// </summary>
        public const int MODE_READONLY  = 0;
        public const int MODE_READWRITE = 1;
    
        /// <summary>
        /// Access object that performs all database work for this lob; null until a constructor or
        /// getDBAccess assigns it.
        /// </summary>
        internal BlobDBAccess m_dbaccess;
        /// <summary>
        /// Cached chunk size; any value of 0 or below means not yet fetched, so getChunkSize
        /// queries the database until it holds a positive value.
        /// </summary>
        internal int          m_dbChunkSize;
    
        /// <summary>
        /// Leaves m_dbaccess null and m_dbChunkSize at 0, so the first getDBAccess call must build
        /// the access object and the first getChunkSize call must query the database.
        /// </summary>
        protected internal BLOB()
        {
        }
    
        /// <summary>
        /// Delegates with a null locator, so the object is bound to a connection but has no locator
        /// until setLocator is called.
        /// </summary>
        public BLOB(oracle.jdbc.OracleConnection conn) :  //throws java.sql.SQLException
            this(conn, (sbyte[])null)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.BLOB( conn=" + conn + 
                "): return -- after this() --");
        }
    
        /// <summary>
        /// The connection must be recorded before the access object is created, because
        /// createBlobDBAccess is reached through getPhysicalConnection.
        /// </summary>
        public BLOB(oracle.jdbc.OracleConnection conn, sbyte[] lob_descriptor) :  //throws java.sql.SQLException
            base(lob_descriptor)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.BLOB( conn=" + conn + 
                ", lob_descriptor=" + lob_descriptor +
                ") -- no return trace --");
    
            // Rejects a null connection before anything is stored, so no half-initialised object
            // with a null connection is produced.
            DatumWithConnection.assertNotNull(conn);
    
            setPhysicalConnectionOf(conn);
    
            m_dbaccess = getPhysicalConnection().createBlobDBAccess();
    
            // Marks the chunk size as unknown so getChunkSize fetches it on first use.
            m_dbChunkSize = -1;
        }
    
        public virtual long length()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.length() -- no return trace --");
    
            return getDBAccess().length(this);
        }
    
        /// <summary>
        /// Allocates a buffer of the requested size, reads into it through the three-argument
        /// overload, and trims the result to the byte count actually returned.
        /// </summary>
        public virtual sbyte[] getBytes(long pos, int length)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getBytes( pos=" + pos + 
                ", length=" + length + ")");
    
            // Positions are 1-based, so pos 0 is rejected along with a negative length; the
            // exception is raised before any buffer is allocated.
            if ((length < 0) || (pos < 1))
            {
                if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                    2,
                    "BLOB.length: Invalid argument, 'length' should be >=0 and 'pos' >=1. " +
                    "An exception is thrown.");
                    
                oracle.jdbc.dbaccess.DBError.throwSqlException(oracle.jdbc.dbaccess.DBError.DB_INVALID_ARGS, 
                    "getBytes()");
            }
             
            sbyte[] return_value = null;
    
            // A zero length returns an empty array without any database call.
            if (length == 0)
                return_value = new sbyte[0];
            else
            {
                long len = 0;
                if (length <= -1) throw new java.lang.NegativeArraySizeException();
                    sbyte[] temp_buff = new sbyte[length]; 
                // Example: asking for 100 bytes when the read returns 40 gives len 40, so a new
                // 40-byte array is filled by copying the first 40 bytes of temp_buff.
                len = getBytes(pos, length, temp_buff);
                // If the read returns 0 or less, return_value stays null, so the caller gets null
                // rather than an empty array.
                if (len > 0)
                {
                    if (len == length)
                        return_value = temp_buff;
                    else
                    {
                if (((int)len) <= -1) throw new java.lang.NegativeArraySizeException();
                        return_value = new sbyte[(int)len];
                Array.Copy((Array)(temp_buff), 0, (Array)(return_value), 0, (int)len);
                    }
                }
            }
    
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getBytes: return");
            return return_value;
        }
    
        public virtual java.io.InputStream getBinaryStream()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getBinaryStream() -- no return trace --");

            // Opens a stream from the start of the lob, with a buffer size that is a whole
            // multiple of the chunk size where possible.
            return getDBAccess().newInputStream(this, getBufferSize(), 0);
        }
    
        public virtual long position(sbyte[] pattern, long start)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.position( pattern=" + pattern + 
                ", start=" + start + ") -- no return trace --");
    
            return getDBAccess().position(this, pattern, start);
        }
    
        public virtual long position(oracle.jdbc2.Blob pattern, long start)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.position( pattern=" + pattern + 
                ", start=" + start + ") -- no return trace --");
    
            // The pattern is cast to BLOB, so passing any other Blob implementation raises an
            // InvalidCastException before the search runs.
            return getDBAccess().position(this, (BLOB)pattern, start);
        }
    
        /// <summary>
        /// Returns the number of bytes the access object wrote into buffer; the array-returning
        /// overload relies on this count to size its result.
        /// </summary>
        public virtual int getBytes(long pos, int length, sbyte[] buffer)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getBytes( pos=" + pos + ", length=" + length + 
                ", buf=" + buffer + ") -- no return trace --");
    
            return getDBAccess().getBytes(this, pos, length, buffer);
        }
    
        public virtual int putBytes(long pos, sbyte[] bytes)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.putBytes( pos=" + pos + 
                ", bytes=" + bytes + ") -- no return trace --");
    
            // A null array is forwarded with length 0, so the access object decides how to handle
            // it instead of this line throwing.
            return getDBAccess().putBytes(this, pos, bytes, (bytes == null) ? 0 : bytes.Length);
        }
    
        public virtual int putBytes(long pos, sbyte[] bytes, int length)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.putBytes( pos=" + pos + 
                ", bytes=" + bytes + ", length=" + length +
                ") -- no return trace --");
    
            return getDBAccess().putBytes(this, pos, bytes, length);
        }
    
        public virtual java.io.OutputStream getBinaryOutputStream()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getBinaryOutputStream() -- no return trace --");
    
            return getDBAccess().newOutputStream(this, getBufferSize(), 0);
        }
    
        public virtual sbyte[] getLocator()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getLocator() -- no return trace --");
    
            // The locator is the raw byte value of the base datum; setLocator replaces it through
            // the matching base setter.
            return base.getBytes();
        }
    
        public virtual void setLocator(sbyte[] locator)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE,
                "BLOB.setLocator( locator=" + locator + ") -- no return trace --");
    
            base.setBytes(locator);
        }
    
        public virtual int getChunkSize()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE,
                "BLOB.getChunkSize()");
    
            // Queries the database only while the cache is 0 or negative; once a positive size is
            // stored, later calls return it with no round trip.
            if (m_dbChunkSize <= 0)
                m_dbChunkSize = getDBAccess().getChunkSize(this);
    
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE,
                "BLOB.getChunkSize: return: " + m_dbChunkSize);
    
            return m_dbChunkSize;
        }
    
        public virtual int getBufferSize()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getBufferSize()");
            
            // Example: a chunk size of 8132 gives 32768/8132 = 4 and a buffer of 4*8132 = 32528; a
            // chunk size of 0 or 40000 gives 32768.
            int chunk_size = getChunkSize();
            int buffer_size = chunk_size;
    
            // The integer division rounds down, so the buffer is the largest multiple of the chunk
            // size not exceeding MAX_CHUNK_SIZE.
            if ((chunk_size >= MAX_CHUNK_SIZE) || (chunk_size <= 0))
            buffer_size  = MAX_CHUNK_SIZE;
            else
            buffer_size  = ((MAX_CHUNK_SIZE/chunk_size)*chunk_size);
            
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE, 
                "BLOB.getBufferSize: return: " + buffer_size);
      
            return buffer_size;
        }
    
        public static BLOB empty_lob()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(null, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE, 
                "BLOB.empty_lob()");
    
            // Builds a fixed 86-byte locator in which byte 5 holds 24; since 24 has the 16 bit
            // set, isEmptyLob reports true for the returned object.
            sbyte[] result = new sbyte[86]; result[1] = 84; result[5] = 24;
    
            BLOB emptyLob;
            // Uses the parameterless constructor, so the result has no connection or access
            // object, and getDBAccess throws DB_INVALID_EMPTY_LOB for it.
            BLOB newLob = new BLOB();
            emptyLob = newLob;
            emptyLob.setShareBytes(result);
    
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(null, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE, 
                "BLOB.empty_lob: return");
    
            return emptyLob;
        }
    
        public virtual bool isEmptyLob() 
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.isEmptyLob()");
    
            // Tests only the 16 bit of byte 5 of the locator; the locator must therefore be at
            // least six bytes long, or the indexing throws.
            int temp = ((shareBytes()[5] & 16) == 0) ? 0 : 1;
    
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.isEmptyLob(): return: " + (temp != 0));
    
            return temp != 0;
        }
    
        public virtual java.io.OutputStream getBinaryOutputStream(long pos)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getBinaryOutputStream( pos=" + pos + 
                ") -- no return trace --");
    
            // Same as the parameterless overload except that the stream starts at pos instead of
            // 0.
            return getDBAccess().newOutputStream(this, getBufferSize(), pos);
        }
    
        public virtual java.io.InputStream getBinaryStream(long pos)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getBinaryStream( pos=" + pos + ") -- no return trace --");
    
            return getDBAccess().newInputStream(this, getBufferSize(), pos);
        }
    
        public virtual void trim(long newlen)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, 
                oracle.jdbc.driver.OracleLog.TRACE_FINE,
                "BLOB.trim( newlen=" + newlen + ") -- no return trace --");
    
            // A negative length is rejected before the database is reached; zero is allowed and
            // passed through to the access object.
            if (newlen < 0)
            {
                if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, 
                    2,
                    "BLOB.trim: Invalid argument, 'newlen' should be >= 0. An exception is thrown.");
    
                oracle.jdbc.dbaccess.DBError.throwSqlException(oracle.jdbc.dbaccess.DBError.DB_INVALID_ARGS);
            } 
                
            getDBAccess().trim(this, newlen);
        }
    
        public static BLOB createTemporary(java.sql.Connection conn, bool cache, int duration)  //throws java.sql.SQLException
        {
            // Example: passing 1 becomes DURATION_SESSION (10) and 2 becomes DURATION_CALL (12);
            // 10 and 12 pass unchanged, and anything else fails the check below.
            int duration_value = duration;
    
            if (duration == OLD_WRONG_DURATION_SESSION)
                duration_value = DURATION_SESSION;
    
            if (duration == OLD_WRONG_DURATION_CALL)
                duration_value = DURATION_CALL;
    
            oracle.jdbc.@internal.OracleConnection internal_conn;
    
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(null, oracle.jdbc.driver.OracleLog.TRACE_ALL, 
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.createTemporary( conn=" + conn + 
                ", cache=" + cache + ", duration=" + duration_value + ")" +
                " -- no return trace --");
    
            // Both conditions are checked after remapping, so the trace above and this test see
            // the corrected duration.
            if ( (conn == null) ||
                 ((duration_value != DURATION_SESSION) && (duration_value != DURATION_CALL)) )
            {
                if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(null, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                    2,
                    "BLOB.createTemporary: Invalid argument, 'conn' should not be null and 'duration' " +
                    "should either be equal to DURATION_SESSION or to DURATION_CALL. An exception is thrown."    );
    
                oracle.jdbc.dbaccess.DBError.throwSqlException(oracle.jdbc.dbaccess.DBError.DB_INVALID_ARGS);
            }
            
            // Resolves the physical connection inside conn, and a fresh access object is created
            // from it just to build the temporary lob.
            internal_conn = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn);
            return getDBAccess((java.sql.Connection)internal_conn).createTemporaryBlob(internal_conn, cache, duration_value);
        }
    
        public static void freeTemporary(BLOB temp_lob)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(null, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.freeTemporary( temp_lob=" + temp_lob + ") -- no return trace --");
    
            // A null argument is ignored, so freeing a lob that was never created does not throw.
            if (temp_lob == null)
                return;
    
            temp_lob.freeTemporary();
        }
    
        public static bool isTemporary(BLOB lob)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(null, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.isTemporary( lob=" + lob + ") -- no return trace --");
    
            // A null argument is reported as not temporary instead of throwing.
            if (lob == null)
                return false;
    
            return lob.isTemporary();
        }
    
        public virtual void freeTemporary()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.freeTemporary() -- no return trace --");
    
            // Goes through getDBAccess, so calling this on an empty lob throws
            // DB_INVALID_EMPTY_LOB.
            getDBAccess().freeTemporary(this);
        }
    
        public virtual bool isTemporary()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.isTemporary() -- no return trace --");
    
            return getDBAccess().isTemporary(this);
        }
    
        public virtual void open(int mode)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE,
                "BLOB.open( mode=" + mode + ") -- no return trace --");
    
            // The mode is not validated here; MODE_READONLY and MODE_READWRITE are the values this
            // class defines for it.
            getDBAccess().open(this, mode);
        }
    
        public virtual void close()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE,
                "BLOB.close() -- no return trace --");
    
            getDBAccess().close(this);
        }
    
        public virtual bool isOpen()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL, oracle.jdbc.driver.OracleLog.TRACE_FINE,
                "BLOB.isOpen() -- no return trace --");
    
            return getDBAccess().isOpen(this);
        }
    
        /// <summary>
        /// Always throws; putBytes is the write path this class implements.
        /// </summary>
        public virtual int setBytes(long position, sbyte[] data)  //throws java.sql.SQLException
        {
            oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
            return -1;   // To support the compilers that don't understand 
                         // unreachable statements.
        }
    
        public virtual int setBytes(long position, sbyte[] data, int datalen, int dataoffset)  //throws java.sql.SQLException
        {
            oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
            return -1;   // To support the compilers that don't understand 
                         // unreachable statements.
        }
    
        public virtual java.io.OutputStream setBinaryStream(long pos)  //throws java.sql.SQLException
        {
            oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
            return null;   // To support the compilers that don't understand 
                         // unreachable statements.
        }
    
        /// <summary>
        /// Always throws; trim is the shortening path this class implements.
        /// </summary>
        public virtual void truncate(long newlen)  //throws java.sql.SQLException
        {
            oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
        }
    
        public override object toJdbc()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.toJdbc(): return");
    
            // The object itself is its own JDBC value, so no conversion or copy takes place.
            return this;
        }
    
        public override bool isConvertibleTo(java.lang.Class oClass)  
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.isConvertibleTo( jClass=" + oClass +
                ") -- no return trace --");
    
            // A null class argument throws here; names are compared ordinally, so only the two
            // exact class names return true.
            string name = oClass.getName();
    
            return (string.CompareOrdinal(name, "java.io.InputStream") == 0) || (string.CompareOrdinal(name, "java.io.Reader") == 0);
        }
    
        public override java.io.Reader characterStreamValue()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.characterStreamValue() -- no return trace --");
    
            // Obtaining the access object first means an empty lob fails with DB_INVALID_EMPTY_LOB
            // before any reader is built.
            BlobDBAccess        db_access = getDBAccess();
            BLOB                lob       = this;   
            getInternalConnection();
    
            return db_access.newConversionReader(lob, 8);
        }
    
        public override java.io.InputStream asciiStreamValue()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.asciiStreamValue() -- no return trace --");
    
            BlobDBAccess        db_access = getDBAccess();
            BLOB                lob       = this;   
            getInternalConnection();
    
            return db_access.newConversionInputStream(lob, 2);
        }
    
        public override java.io.InputStream binaryStreamValue()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.binaryStreamValue() -- no return trace --");
    
            // Reuses the positional stream from offset 0, so this and getBinaryStream return
            // equivalent streams.
            return getBinaryStream();
        }
    
        public override object makeJdbcArray(int arraySize)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.makeJdbcArray( arraySize=" + arraySize + "): return");
    
            // A negative size throws; a size of 0 gives an empty array.
            if (  arraySize <= -1) throw new java.lang.NegativeArraySizeException();
            return new BLOB[arraySize];
        }

        public virtual BlobDBAccess getDBAccess()  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getDBAccess()");
    
            // The access object is built on first use, for objects created without one, and then
            // reused on later calls.
            if (m_dbaccess == null)
            {
                // An empty lob has no database identity to operate on, so every data operation
                // routed through here fails for it.
                if (isEmptyLob())
                {
                    if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                        4,
                        "BLOB.getDBAccess: Invalid empty lob. En exception is thrown.");
                        
                    oracle.jdbc.dbaccess.DBError.throwSqlException(oracle.jdbc.dbaccess.DBError.DB_INVALID_EMPTY_LOB);
                }
    
                // Taken only when the locator is not the empty-lob marker; the connection is
                // fetched through getInternalConnection rather than getPhysicalConnection.
                m_dbaccess = getInternalConnection().createBlobDBAccess();
            }
    
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(this, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getDBAccess: return");
    
            return m_dbaccess;
        }
    
        public static BlobDBAccess getDBAccess(java.sql.Connection conn)  //throws java.sql.SQLException
        {
            if (oracle.jdbc.driver.OracleLog.TRACE) oracle.jdbc.driver.OracleLog.print(null, oracle.jdbc.driver.OracleLog.TRACE_ALL,
                oracle.jdbc.driver.OracleLog.TRACE_FINE, "BLOB.getDBAccess()  -- no return trace --");
    
            // Creates a new access object on every call; nothing is cached, unlike the instance
            // overload.
            return oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(conn).createBlobDBAccess();
        }
    
        /// <summary>
        /// Forwards to the base implementation unchanged.
        /// </summary>
        public override java.sql.Connection getJavaSqlConnection()  //throws java.sql.SQLException
        {
            return base.getJavaSqlConnection();
        }

        /// <summary>
        /// Forwards to the base implementation unchanged.
        /// </summary>
        public override oracle.jdbc.driver.OracleConnection getConnection()  //throws java.sql.SQLException
        {
            return base.getConnection();
        }
    };
}
