using System;
using com.ms.vjsharp.lang;

namespace oracle.sql {

    /// <summary>
    /// A BFILE wraps a locator for a read-only file held outside the database. All data and file
    /// operations go to a connection-specific accessor, and tracing happens only when the log flag
    /// is set.
    /// </summary>
    public class  BFILE : DatumWithConnection
    {

        /// <summary>
        /// This is the chunk size handed to every stream opened by getBinaryStream. Both overloads
        /// use it, so changing it changes the read granularity of all BFILE streams.
        /// </summary>
        internal const int MAX_CHUNK_SIZE = 32512;

        public const int MODE_READONLY = 0;

        public const int MODE_READWRITE = 1;

        internal BfileDBAccess m_dbaccess;

        /// <summary>
        /// This constructor leaves the accessor unset. The accessor is created on first use by
        /// getDBAccess, once a connection has been attached.
        /// </summary>
        protected internal  BFILE()
        {
        }
    
        // Constructors ------- Begin -----------------------------------------
        //   1. BFILE( conn )
        //
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  BFILE(oracle.jdbc.OracleConnection conn) : 
                this(conn, null)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.BFILE( conn=" + conn + ") -- after this() -- : return");
            }
        }
    
        //   2. BFILE( conn, lob_descriptor )
        //
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  BFILE(oracle.jdbc.OracleConnection conn, sbyte[] lob_descriptor) : 
                base(lob_descriptor)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.BFILE( conn=" + conn + ", lob_descriptor=" + lob_descriptor + ") -- after super() --");
            }
            // The locator bytes were already stored by the base constructor. Only the connection
            // is attached here.
            this.setPhysicalConnectionOf(conn);
            // The physical connection must be set first, because the accessor is obtained from the
            // internal connection that this call establishes.
            this.m_dbaccess = this.getInternalConnection().createBfileDBAccess();
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.BFILE: return");
            }
        }
    
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual long  length()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.length() -- no return trace --");
            }
            // The length is queried from the server on every call and is never cached.
            return this.getDBAccess().length(this);
        }

        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  virtual sbyte[]  getBytes(long pos, int length)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getBytes( pos=" + pos + ", length=" + length + ")");
            }
            // Positions are 1-based, so pos 0 is rejected; a zero length is allowed and yields an
            // empty array without a server call.
            if ((pos < 1) || (length < 0))
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, "BFILE.getBytes: Invalid arguments, \'pos\' and \'length\' should be >0. An exception is thrown.");
                }
                oracle.jdbc.dbaccess.DBError.check_error(68, null);
            }
            sbyte[]  buf = null;
            // The zero-length case returns early so the server is never asked for zero bytes.
            if (length == 0)
            {
                buf = new sbyte[0];
            }
            else
            {
                long  amount = 0;
                buf = new sbyte[length];
    
                // The server may return fewer bytes than asked for, for example when the read runs
                // past the end of the file. The count it reports decides the size of the result.
                amount = this.getBytes(pos, length, buf);
    
                if (amount > 0)
                {
                    // The result is trimmed to the bytes actually read so callers never see
                    // trailing zeros. For example, asking for 100 bytes when 40 remain copies
                    // those 40 into a new 40-byte array.
                    if (amount != length)
                    {
                        sbyte[]  trimmed = new sbyte[(int)amount];
                        java.lang.System.arraycopy(buf, 0, trimmed, 0, (int)amount);
                        buf = trimmed;
                    }
                }
                else
                {
                    // A zero or negative count from the server becomes an empty array rather than
                    // a buffer of unread zeros.
                    buf = new sbyte[0];
                }
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getBytes: return");
            }
            return buf;
        }

        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  virtual int  getBytes(long pos, int length, sbyte[] buf)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getBytes( pos=" + pos + ", length=" + length + ", buf=" + buf + ")");
            }
            int  amount = this.getDBAccess().getBytes(this, pos, length, buf);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getBytes: return: " + amount);
            }
            return amount;
        }
    
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual java.io.InputStream  getBinaryStream()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getBinaryStream()");
            }
    
            // The start offset is 0 here, while the overload that takes pos passes the caller's
            // offset straight through. The parameter documentation there describes those offsets
            // as starting at 1.
            java.io.InputStream  binaryInputStream = this.getDBAccess().
                            newInputStream(this, BFILE.MAX_CHUNK_SIZE, 0);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getBinaryStream: return");
            }
            return binaryInputStream;
        }
    
        /// Searches byte pattern in LOB
        /// <param name="pattern">
        /// - the byte pattern to be searched
        /// </param>
        /// <param name="start">
        /// - the search start position
        /// </param>
        /// <returns> 
        /// absolute offset of the pattern within the LOB or
        /// -1, if it is not found.
        /// </returns>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual long  position(sbyte[] pattern, long start)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.position( pattern=" + pattern + ", start=" + start + ")");
            }
            // The search is delegated unchanged; a result of -1 means the pattern was not found.
            long  pos = this.getDBAccess().
                            position(this, pattern, start);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.position: return: " + pos);
            }
            return pos;
        }
    
        /// Searches BFILE pattern in BFILE
        /// <param name="pattern">
        /// - the BFILE pattern to be searched
        /// </param>
        /// <param name="start">
        /// - the search start position
        /// </param>
        /// <returns> 
        /// an absolute byte offset of the pattern within the data or
        /// -1, if it is not found.
        /// </returns>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual long  position(BFILE pattern, long start)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.position( pattern=" + pattern + ", start=" + start + ")");
            }
            // This overload searches for the contents of another BFILE. It is passed through as
            // is, with no check made here.
            long  pos = this.getDBAccess().position(this, pattern, start);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.position: return: " + pos);
            }
            return pos;
        }
    
        // Methods related to file ------- Begin -------------------------------
        /// Returns the name of this BFILE object
        /// <returns> 
        /// the name of this bfile 
        /// </returns>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual String  getName()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getName()");
            }
            String  name = this.getDBAccess().getName(this);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getName: return: " + name);
            }
            return name;
        }
    
        /// Returns the name of the directory alias for this BFILE object
        /// <returns> 
        /// the name of the directory alias 
        /// </returns>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual String  getDirAlias()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getDirAlias()");
            }
            String  dirName = this.getDBAccess().getDirAlias(this);
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getDirAlias: return: " + dirName);
            }
            return dirName;
        }
    
        /// Opens a file on the server, allowing subsequent byte-based reading 
        /// of a BFILE object using its locator
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual void  openFile()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.openFile() -- no return trace --");
            }
            this.getDBAccess().openFile(this);
        }
    
        /// Returns a Boolean value specifying whether the target BFILE object
        /// is opened
        /// <returns> 
        /// "true"  - if the file was opened
        /// "false" - otherwise.
        /// </returns>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual bool  isFileOpen()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.isFileOpen()");
            }
            // The boolean is routed through an int and compared with zero, so the traced value and
            // the returned value are always the same.
            int  isOpen = this.getDBAccess().isFileOpen(this)?1:0;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.isFileOpen: return: " + (isOpen != 0));
            }
            return isOpen != 0;
        }
    
        /// Checks if the BFILE exists on the server
        /// <returns> 
        /// "true"  - if the file exists
        /// "false" - otherwise.
        /// </returns>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual bool  fileExists()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.fileExists()");
            }
            // The same boolean-to-int round trip is used here, so the trace and the return value
            // stay in step.
            int  exists = this.getDBAccess().fileExists(this)?1:0;
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.fileExists: return: " + (exists != 0));
            }
            return exists != 0;
        }
    
        /// Closes a previously opened BFILE on the server
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual void  closeFile()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.closeFile() -- no return trace --");
            }
            this.getDBAccess().closeFile(this);
        }
    
        /// Returns the "handle" of the BFILE object based on the information
        /// passed in from the server.
        /// <returns> 
        /// BFILE locator
        /// </returns>
        public virtual sbyte[]  getLocator()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getLocator() -- no return trace --");
            }
            // The locator is the raw datum bytes held by the base class. getLocator and setLocator
            // read and replace that same storage.
            return this.getBytes();
        }
    
        /// Sets "handle" (property) of the BFILE object
        /// <param name="locator">
        /// - LOB locator
        /// </param>
        public virtual void  setLocator(sbyte[] locator)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.setLocator( locator=" + locator + ") -- no return trace --");
            }
            // Replacing the locator points this object at a different file, but the cached
            // accessor is kept.
            this.setBytes(locator);
        }
    
        // Methods of Internal Interface ------- Begin -------------------------
        /// Input stream from the BFILE
        /// <param name="pos">
        /// - the offset into the BFILE data, starts at position 1
        /// </param>
        /// <returns> 
        /// an abstraction with the java.io.InputStream class
        /// </returns>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual java.io.InputStream  getBinaryStream(long pos)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getBinaryStream( pos=" + pos + ") -- no return trace --");
            }
            return this.getDBAccess().
                newInputStream(this, BFILE.MAX_CHUNK_SIZE, pos);
        }
    
        /// Opens an LOB for efficient access (read only)
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual void  open()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.open() -- no return trace --");
            }
            // This is equivalent to open(MODE_READONLY) but skips the mode check.
            this.getDBAccess().open(this, BFILE.MODE_READONLY);
        }
    
        /// Opens an LOB for efficient access in a specified mode
        /// <param name="mode">
        /// - open mode ( read only )
        /// mode==0:  readonly
        /// mode==1:  readwrite - not allowed for BFILE
        /// </param>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual void  open(int mode)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.open( mode=" + mode + ") -- no return trace --");
            }
            // Only MODE_READONLY is accepted, because a BFILE cannot be opened for writing. Any
            // other value raises an error before the server is contacted.
            if( mode != BFILE.MODE_READONLY )
            {
                if (oracle.jdbc.driver.OracleLog.TRACE)
                {
                    oracle.jdbc.driver.OracleLog.print(this, 64, 2, "BFILE.open: LOB should be in READONLY mode. An exception is thrown.");
                }
                oracle.jdbc.dbaccess.DBError.throwSqlException(102);
            }
            this.getDBAccess().open(this, mode);
        }
    
        /// Closes an LOB
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual void  close()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.close() -- no return trace --");
            }
            this.getDBAccess().close(this);
        }
    
        /// Checks if an LOB is open
        /// <returns> 
        /// "true"  - if the LOB is open
        /// "false" - otherwise.
        /// </returns>
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual bool  isOpen()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.isOpen() -- no return trace --");
            }
            return this.getDBAccess().isOpen(this);
        }
    
        /*************************************************************************
        *                                                                        *
        *          methods from DatumWithConnection                              *
        *                                                                        *
        *************************************************************************/
    
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  override Object  toJdbc()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.toJdbc(): return");
            }
            // A BFILE is its own JDBC representation, so no conversion or copy is made.
            return this;
        }
    
        public override bool  isConvertibleTo(java.lang.Class jClass)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.isConvertibleTo( jClass=" + jClass + ")");
            }
            String  className = jClass.getName();
            
            // Only the stream and reader class names count as convertible, and the comparison is
            // by exact, case-sensitive name. Subclasses of these types are not matched.
            int  retval = ((StringImpl.compareTo(className, "java.io.InputStream") == 0) || (StringImpl.compareTo(className, "java.io.Reader") == 0)) ? 1 : 0;
            
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.isConvertibleTo: return: " + (retval != 0));
            }
            return retval != 0;
        }
    
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  override java.io.Reader  characterStreamValue()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.characterStreamValue() -- no return trace --");
            }
            BfileDBAccess  dbAccess = this.getDBAccess();
            // The result of this call is discarded. It is kept ahead of building the reader, so
            // any failure in obtaining the connection surfaces here first.
            this.getInternalConnection();
            // The argument 8 selects the conversion the accessor applies to produce characters.
            // Its meaning is defined by the accessor.
            return dbAccess.newConversionReader(this, 8);
        }
    
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  override java.io.InputStream  asciiStreamValue()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.asciiStreamValue() -- no return trace --");
            }
            BfileDBAccess  dbAccess = this.getDBAccess();
            // As in characterStreamValue, the connection is fetched before the stream is built,
            // and the result is unused.
            this.getInternalConnection();
            // The argument 2 selects the conversion for the ASCII stream. Its meaning is defined
            // by the accessor.
            return dbAccess.newConversionInputStream(this, 2);
        }
    
        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  override java.io.InputStream  binaryStreamValue()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.binaryStreamValue() -- no return trace --");
            }
            // The binary stream always starts from the beginning of the file, because it delegates
            // to the overload that passes offset 0.
            return this.getBinaryStream();
        }
    
        public  override Object  makeJdbcArray(int arraySize)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.makeJdbcArray( arraySize=" + arraySize + ") -- no return trace --");
            }
            // The array is returned with every element null, and callers must fill it.
            return new BFILE[arraySize];
        }
        // Accessors ------- Begin ---------------------------------------------

        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public virtual BfileDBAccess  getDBAccess()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 64, 16, "BFILE.getDBAccess() -- no return trace --");
            }
            // The accessor is created lazily because the protected no-argument constructor leaves
            // it null. Every public operation goes through here rather than reading the field
            // directly.
            if (this.m_dbaccess == null)
            {
                this.m_dbaccess = this.getInternalConnection().createBfileDBAccess();
            }
            return this.m_dbaccess;
        }
        // Accessors ------- End -----------------------------------------------

        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  override java.sql.Connection  getJavaSqlConnection()
        {
            return base.getJavaSqlConnection();
        }

        /// <exception cref='SQLException'>
        /// SQLException
        /// </exception>
        public  override oracle.jdbc.driver.OracleConnection  getConnection()
        {
            return base.getConnection();
        }
    }
}
