using System;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;

namespace oracle.sql
{
  /**************************************************************
   * The SQL/JDBC2.0 CLOB datatype is manipulated using
   * ClobDBAccess <p>
   */
  public class CLOB : DatumWithConnection, oracle.jdbc2.Clob
  {
    /// <summary>
    /// This value is an exact multiple of every supported chunk size, which lets getBufferSize
    /// round the buffer down to whole chunks.
    /// </summary>
    public const int MAX_CHUNK_SIZE = 32768;
    public const int DURATION_SESSION = 10;
    public const int DURATION_CALL = 12;
    
    
    /// <summary>
    /// These are duration codes still accepted from older callers. createTemporary maps them to
    /// DURATION_SESSION and DURATION_CALL.
    /// </summary>
    internal const int OLD_WRONG_DURATION_SESSION = 1;
    internal const int OLD_WRONG_DURATION_CALL = 2;
    
    public const int MODE_READONLY = 0;
    public const int MODE_READWRITE = 1;
    
    //  These constructors and factory methods return unitialized lobs which
    //  are to be used as OUT binds:
    //
    //        CLOB lob = CLOB.CLOB( conn );
    //
    //        CLOB lob = CLOB.createTemporary( conn, cache, duration );
    //
    //  Temporary LOBs are considered initialized at that point as space
    //  on temp tablespace is reserved for it.
    //
    // 
    //        the constructors with lob_descriptor as input argument return an
    //  object ready to use for reading and writing
    
    internal ClobDBAccess m_dbaccess;
    
    private short csform;
    
    // it creates an unitialized CLOB
    protected internal CLOB() 
    {
    }
    
    //-------------------- PUBLIC CONSTRUCTORS & STATIC METHODS -----------
    
    public CLOB(oracle.jdbc.OracleConnection conn) : this(conn, (sbyte[])null)
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.CLOB( conn=" + conn + "): return -- after this() --");
    }
    
    public CLOB(oracle.jdbc.OracleConnection conn, short form) : this(conn, (sbyte[])null)
    {
      // This overrides the default form of 0 that comes from the null locator.
      csform = form;
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.CLOB( conn=" + conn + ", form=" 
                        + form + "): return -- after this() --");
    }
    
    // the input is a lob locator
    public CLOB(oracle.jdbc.OracleConnection conn, sbyte [] lob_descriptor ) : base(lob_descriptor) 
    {
      if(lob_descriptor != null)
      {
        // The top two bits of this locator byte decide the form: only the bit pattern 01 (value 64
        // after masking with 192) gives form 2, which isNCLOB reports as true. Patterns 00, 10 and
        // 11 all give form 1. A null descriptor leaves csform at its default of 0, so isNCLOB is
        // false.
        if( (lob_descriptor[5] & 192) == 64 )
          csform = 2;
        else
          csform = 1;
      }
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.CLOB( conn=" + conn +
                        ", lob_descriptor=" + lob_descriptor + ") " +
                        "-- after super() -- csform = " + csform);
      
      
      // The connection is checked only after the base constructor has stored the descriptor, so a
      // null connection fails after construction has started.
      DatumWithConnection.assertNotNull(conn);
      
      // The physical connection must be set before the access object is created from the
      // connection.
      setPhysicalConnectionOf(conn);
      
      m_dbaccess = ((oracle.jdbc.@internal.OracleConnection)conn).createClobDBAccess();
      
      // A value of -1 marks the chunk size as unknown until getChunkSize first asks the server.
      m_dbChunkSize = -1;
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.CLOB: return");
    }
    
    public CLOB(oracle.jdbc.OracleConnection conn, sbyte [] lob_descriptor, short csform ) 
      : this( conn, lob_descriptor )
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.CLOB( conn=" + conn +
                        ", lob_descriptor=" + lob_descriptor +
                        ", csform=" + csform + "): return -- after this() --");
      
      // This runs after the chained constructor, so the explicit form overrides whatever form the
      // locator byte gave.
      this.csform = csform;
    }
    
    //----------------- PUBLIC METHODS FOR ORACLECLOB -------------------
    
    /*****************************************************************
     * Check if an OracleCLOB is a NCLOB or regular CLOB.
     * If true, it is a NCLOB.  Otherwise, a regular CLOB.
     *
     * @return    true if a NCLOB
     *****************************************************************/
    public virtual bool isNCLOB()
    {
      // A form of 2 means an NCLOB. Forms 0 and 1 both report false.
      int r_value = (csform == 2) ? 1:0;
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.isNCLOB(): return: " + (r_value != 0));
      
      return (r_value != 0);
    }
    
    /**
     * <p>Determines the length of a CLOB.
     * 
     * @return    Returns the length of the CLOB (in chars).
     */
    public virtual long length() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.length() -- no result trace --");
      
      return getDBAccess().length(this);
    }
    
    public virtual String getSubString(long pos, int length) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getSubString( pos=" + pos +
                        ", length=" + length  + ")");
      
      /* Check for valid offset and byte count.
                  
        IMPORTANT NOTE *****************
        The offset is computed from 1 instead of 0 in SQL which means if you
        have a string "hello", start has to be 1, if you want to open at "e",
        you would say start 2.
        *************************************************/
      
      if ((length < 0) || (pos < 1))
      {
        if(OracleLog.TRACE)
          OracleLog.print(this, 64, 2,
                          "CLOB.getSubString: Invalid argument, "
                          + "'length' should be >= 0 and 'pos' >=1. "
                          + "An exception is thrown.");
        
        // This call raises error 68 for an invalid argument, so the code below is not reached with
        // bad input.
        DBError.check_error (68, "getSubString");
      }
      
      string r = null;

      if (length == 0)
        r = "";
      else
      {
        // The buffer is sized to the requested length. The server may return fewer characters near
        // the end of the LOB, so only the first r_length characters are kept.
        char[] subString = new char[ length ];
        
        int r_length = getChars( pos, length, subString );
        
        // A count of zero or less, for example when pos is past the end, gives the empty string
        // rather than null.
        if(r_length > 0)
          r = new string( subString, 0, r_length);
        else
          r = "";
      }
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getSubString: return: " + r);
		
      
      return r;
    }
    
    
    public virtual java.io.Reader getCharacterStream() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getCharacterStream() -- no result trace --");
      
      // Streams start at offset 0 and use a buffer that is a whole multiple of the chunk size, as
      // computed by getBufferSize.
      return getDBAccess().newReader( this, getBufferSize(), 0L );
    }
    
    public virtual java.io.InputStream getAsciiStream() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getAsciiStream() -- no result trace --");
      
      return getDBAccess().newInputStream( this, getBufferSize(), 0L );
    }
    
    public virtual long position(String searchstr, long start) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.position( searchstr=" + searchstr +
                        ", start=" + start + ") -- no result trace --");
      
      // The search is done by the server. Positions are counted from 1.
      return getDBAccess().position(this, searchstr, start);
    }
    
    public virtual long position(oracle.jdbc2.Clob searchstr, long start) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.position( searchstr=" + searchstr +
                        ", start=" + start + ") -- no result trace --");
      
      // The cast raises an exception if the Clob is not a CLOB from this driver.
      return getDBAccess().position(this, (CLOB)searchstr, start);
    }
    
    public virtual int getChars(long pos, int length, char [] buffer) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getChars( pos=" + pos
                        + ", length=" + length
                        + ", buffer=" + buffer
                        + ") -- no result trace --");
      
      // This returns the number of characters actually read, which can be fewer than length.
      return getDBAccess().getChars(this, pos, length, buffer);
    }
    
    public virtual java.io.Writer getCharacterOutputStream() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getCharacterOutputStream() -- no result trace --");
      
      return getDBAccess().newWriter(this, getBufferSize(), 0);
    }
    
    public virtual java.io.OutputStream getAsciiOutputStream() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getAsciiOutputStream() -- no result trace --");
      
      return getDBAccess().newOutputStream( this, getBufferSize(), 0L );
    }

    /*******************************************************
     * Get a copy of the LOB locator.
     *
     * @return    LOB locator
     *******************************************************/
    
    public virtual sbyte [] getLocator() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getLocator() -- no result trace --");
      
      // This returns the locator bytes held by the datum.
      return getBytes();
    }
    
    public virtual void setLocator(sbyte [] locator) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.setLocator( locator=" + locator +
                        ") -- no result trace --");
      
      // Replacing the locator changes which server LOB this object refers to. The cached access
      // object and chunk size are kept.
      setBytes(locator);
    }
    
  
    // returns how many chars have been successfully written to the LOB.
    public virtual int putChars(long pos, char [] chars) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.putChars( pos=" + pos +
                        ", chars=" + chars + ")");
      
      // A null array is passed on with a length of 0.
      int r_value = getDBAccess().putChars(this, pos, chars, chars==null ? 0 : chars.Length );
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.putChars: return: " + r_value);
      
      return r_value;
    }
    
    // returns how many chars have been successfully written to the LOB.
    public virtual int putChars(long pos, char [] chars, int length) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.putChars( pos=" + pos +
                        ", chars=" + chars + ", length=" + length +
                        ") -- no return trace --");
      
      return getDBAccess().putChars(this, pos, chars, length);
    }
    
    public virtual int putString(long pos, String str) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.putString( pos=" + pos +
                        ", str=" + str + ")");
      
      // The position is checked before the string, so pos < 1 raises an error even when str is
      // null or empty.
      if (pos < 1)
      {
        if(OracleLog.TRACE)
          OracleLog.print(this, 64, 2,
                          "CLOB.putString: Invalid argument, "
                          + "'pos' should not be < 1. "
                          + "An exception is thrown.");
        
        DBError.check_error(68, "putString()");
      }
      
      int r_value = 0;
      
      // Null or empty input writes nothing and returns 0, without contacting the server.
      if (str != null && str.Length > 0)
        r_value = putChars( pos, str.ToCharArray() );
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.putString: return: " + r_value);
                
      return r_value;
    }
    
    /*****************************************************************
     * Get the chunk size to be used in subsequent read/write
     *
     * @return    chunk_size
     *****************************************************************/
    private int m_dbChunkSize;
    public virtual int getChunkSize() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getChunkSize() -- no return trace --");
      
      // The chunk size is fetched from the server once and then cached. The constructor sets it to
      // -1, and a non-positive value also makes the next call fetch again, so a server answer of 0
      // is never cached.
      if  (m_dbChunkSize <= 0 )
        m_dbChunkSize = getDBAccess().getChunkSize(this);
      
      return m_dbChunkSize;
    }
    
    /** 
     * <p>Returns the chunk or page size
     * 
     * <p>MAX_CHUNK_SIZE is an integral multiple of all the possible CLOB
     * buffer sizes. So, this method returns the buffer size that can be
     * used in the LOB stream I/O operations. for example, if chunk size, CH=4096
     * as MAX_CHUNK_SIZE = 32768, bufferSize = CH * 8 (=MAX_CHUNK_SIZE / CH * CH)
     * So we can have 8 (bufferSize / CH) chunks in the output stream buffer
     * 
     * @return    Returns the buffer size
     */
    public virtual int getBufferSize() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getBufferSize()");
      
      int chunk_size = getChunkSize();
      int bufferSize = 0;  // for unknown chunksize
      
      // A chunk size of zero or less means it is unknown, and a chunk of 32768 or more cannot be
      // rounded down without reaching zero. Both fall back to MAX_CHUNK_SIZE.
      if(chunk_size >= MAX_CHUNK_SIZE || chunk_size <= 0)
        bufferSize = MAX_CHUNK_SIZE;
      else 
        bufferSize = (MAX_CHUNK_SIZE / chunk_size) * chunk_size;
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getBufferSize: return: " + bufferSize);
      
      return bufferSize;
    }
    
    /// <summary>
    ///  This public static method returns an "empty" CLOB
    /// </summary>
    /// <returns>A CLOB referencing an empty Locator</returns>
    public static CLOB empty_lob()
    {
      if(OracleLog.TRACE)
        OracleLog.print(null, 64, 16,
                        "CLOB.empty_lob() -- no return trace --");
      
      // The locator is 86 bytes, and every byte is zero except the two set below. It has no
      // connection, so getDBAccess rejects it on first use.
      sbyte[] locator = new sbyte[86];
      
      locator[1] = 84;
      locator[5] = 24;
      
      // The parameterless constructor leaves the access object and connection unset.
      CLOB lob = new CLOB();
      
      // The array is shared rather than copied, so it must not be changed after this point.
      lob.setShareBytes(locator);
      
      return lob;
    }
    
    /*****************************************************************
     * Check if the CLOB itself is empty
     *
     * @return    true if CLOB is empty
     *****************************************************************/
    public virtual bool isEmptyLob()
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.isEmptyLob() -- no return trace --");
      
      // The empty marker is bit 16 of locator byte 5. A locator built by empty_lob stores 24
      // there, and 24 & 16 = 16, so it reports empty.
      int r_value = ((shareBytes()[5] & 16) == 0) ? 0 : 1;
      
      return (r_value != 0);
    }

    /**
     * <p> Returns a writable character stream that allows the caller to write
     * to the LOB. LOB write positions are defined such that the first
     * character in the LOB is defined as position 1. The returned stream
     * presents these semantics to clients. The parameter indicates the
     * position to which the stream should be initialized.
     * 
     * @param pos - Position in the destination, at which to start the write
     *              operation. Defined such that the first character in the
     *              LOB is at location 1.
     * @return an Writer to write into the LOB
     * @exception SQLException - generates an error when the driver is unable to
     *                           create the new writer
     */
    public virtual java.io.Writer getCharacterOutputStream(long pos) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getCharacterOutputStream( pos=" + pos +
                        ") -- no return trace --");
      
      return getDBAccess().newWriter(this, getBufferSize(), pos);
    }
    
    /**
     * <p> Retrieves an output stream to stream ASCII characters in to the
     * LOB.
     * LOB write positions are defined such that the first byte in the
     * LOB is defined as position 1. The returned stream presents these semantics
     * to clients. The parameter indicates the position to which the stream
     * should be initialized.
     * 
     * @param pos - Position in the destination, at which to start the write
     *              operation. Defined such that the first character in the
     *              LOB is at location 1.
     * @return an outputstream to write into the LOB.
     * @exception SQLException - if there is an error, such as, the LOB does
     *                           not exist any more, or writing is not
     *                           possible on the LOB.
     */
    public virtual java.io.OutputStream getAsciiOutputStream(long pos) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getAsciiOutputStream( pos=" + pos +
                        ") -- no return trace --");

      return getDBAccess().newOutputStream(this, getBufferSize(), pos);
    }
    
    /**
     * <p> Returns a readable ASCII stream that allows the caller to read from
     * the LOB.
     * <p> LOB read positions are defined such that the first character
     * in the LOB is defined as position 1. The parameter indicates the
     * position from which to start reading the content.
     * 
     * @param pos - Position in the LOB from which to start reading content.
     * @return a readable stream.
     * @exception SQLException - generates an error when the driver is unable to
     *                           return the readable stream.
     **/
    public virtual java.io.InputStream getAsciiStream(long pos) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getAsciiStream( pos=" + pos
                        + ") -- no return trace --");
      
      return getDBAccess().newInputStream(this, getBufferSize(), pos);
    }
    
    /**
     * <p> Returns a readable character stream that allows the caller to read from
     * the LOB.
     * <p> LOB read positions are defined such that the first character
     * in the LOB is defined as position 1. The parameter indicates the
     * position from which to start reading the content.
     * 
     * @param pos Position in the LOB from which to start reading content.
     * @return a readable character stream.
     * @exception SQLException Generates an error when the driver is unable to
     *                           return the readable stream.
     **/
    public virtual java.io.Reader getCharacterStream(long pos) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getCharacterStream( pos=" + pos
                        + ") -- no return trace --");
      
      return getDBAccess().newReader(this, getBufferSize(), pos);
    }
    
    /**
     * <p> Causes this LOB object to be logically reduced in length to
     * the indicated number of characters in the LOB value.
     * 
     * @param newlen - the intended new length in number of characters of the
     *              LOB value.
     * @exception SQLException - generates an error when the LOB cannot be truncated.
     */
    public virtual void trim(long newlen) 
    {
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.trim( newlen=" + newlen
                        + ") -- no return trace --");
      
      // A negative length is rejected. A length of zero is passed to the server.
      if (newlen < 0)
      {
        if(OracleLog.TRACE)
          OracleLog.print(this, 64, 2,
                          "CLOB.trim: Invalid argument, "
                          + "'newlen' should not be < 0. "
                          + "An exception is thrown.");
        
        // Here trim throws directly, whereas the other argument checks call check_error.
        DBError.throwSqlException(68);
      }
      
      getDBAccess().trim(this, newlen);
    }
    
    /**
     * Creates a temporary CLOB.
     * 
     * @param conn is the JDBC connection object
     * @param cache to incdicate whether the LOB data should be read into the
     *              buffer cache
     * @param duration to indicate the duration of the temporary lob
     * @return An instance of a temporary CLOB
     * @exception SQLException if a database error occurs
     */
    public static CLOB createTemporary(java.sql.Connection conn, bool cache, int duration)
    {
      // The default form is 1. The constructor from a locator gives form 1 to every locator except
      // one marked as NCLOB.
      return createTemporary(conn, cache, duration, (short)1);
    }
    
    /**
     * Creates a temporary CLOB with the given form of use.
     * The old duration values 1 and 2 are mapped to DURATION_SESSION
     * and DURATION_CALL.
     */
    public static CLOB createTemporary(java.sql.Connection conn, bool cache, int duration, short form)
    {
      int real_duration = duration;
      
      // Durations 1 and 2 are still accepted and are mapped to DURATION_SESSION (10) and
      // DURATION_CALL (12). Any other value except 10 or 12 is rejected below.
      if (duration == OLD_WRONG_DURATION_SESSION)
        real_duration = DURATION_SESSION;
      
      if (duration == OLD_WRONG_DURATION_CALL)
        real_duration = DURATION_CALL;
      
      if(OracleLog.TRACE)
        OracleLog.print(null, 64, 16,
                        "CLOB.createTemporary( conn=" + conn + ", cache=" + cache
                        + "duration=" + real_duration + ", form=" + form
                        + ") -- no return trace --");
      
      // The check runs after the mapping, so 1 and 2 pass while 10 and 12 are the only other
      // values that do.
      if (conn == null
          || (real_duration != DURATION_SESSION && real_duration != DURATION_CALL))
      {
        if(OracleLog.TRACE)
          OracleLog.print(null, 64, 2,
                          "CLOB.createTemporary: Invalid argument, "
                          + "'conn' should not be null and 'duration' should either be "
                          + "equal to DURATION_SESSION or DURATION_CALL. "
                          + "An exception is thrown.");
        
        DBError.throwSqlException(68);
      }
      
      // The temporary CLOB is created on the physical connection inside conn, not on a wrapper
      // connection passed by the caller.
      oracle.jdbc.@internal.OracleConnection physical_conn =
        OracleConnection.physicalConnectionWithin(conn);
      
      return getDBAccess(physical_conn).createTemporaryClob(physical_conn, cache, real_duration, form);
    }
      
    /**
     * Deletes a temporary CLOB from the temporary segment.
     * A null argument is ignored.
     * 
     * @param oraclelob - The temporary CLOB.
     * @exception SQLException - if deleting the temporary CLOB failed.
     */
    public static void freeTemporary(CLOB oraclelob) 
      {
      if(OracleLog.TRACE)
        OracleLog.print(null , 64, 16,
                        "CLOB.freeTemporary( temp_lob=" + oraclelob +
                        ") -- no return trace --");
      
      // A null argument is ignored, so freeing null is harmless. The instance method below goes to
      // the server every time.
      if( oraclelob == null ) return;
      
      oraclelob.freeTemporary();
      }

    /*****
     * This method returns true if the CLOB is a temporary CLOB, false
     * if not temporary or null.
     *****/
    public static bool isTemporary(CLOB oraclelob) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(null , 64, 16,
                        "CLOB.isTemporary( lob=" + oraclelob +
                        ") -- no return trace --");

      // A null CLOB counts as not temporary.
      if( oraclelob == null ) return false;
      
      return oraclelob.isTemporary();
    }

    
    /**
     * <p> Deletes the temporary CLOB from the temporary segment.
     * 
     * @exception  SQLException - if deleting the temporary LOB failed.
     */
    public virtual void freeTemporary() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.freeTemporary() -- no return trace --");
      
      // The server decides the outcome. The object keeps its locator afterwards.
      getDBAccess().freeTemporary(this);
    }

    
    /*****
     * This method returns true if the CLOB is a temporary CLOB, false
     * if not temporary.
     *****/
    public virtual bool isTemporary() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.isTemporary() -- no return trace --");
      
      return getDBAccess().isTemporary(this);
    }

    /**
     * <p> Opens the LOB object with the indicated access mode.
     * 
     * @param mode - LOB can be open in the read-only mode or the read-write mode.
     *             Valid values are MODE_READONLY and MODE_READWRITE.
     * @exception SQLException - generates an error when the LOB cannot be
     *                           opened in the indicated mode.
     */
    public virtual void open(int mode) 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.open( mode=" + mode
                        + ") -- no return trace --");
      
      // The mode should be MODE_READONLY (0) or MODE_READWRITE (1). The value is checked by the
      // server, not here.
      getDBAccess().open(this, mode);
    }

    /**
     * <p> Closes a previously opened LOB.
     * 
     * @exception SQLException - generates an error when the LOB cannot be closed.
     */
    public virtual void close() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.close() -- no return trace --");
      
      getDBAccess().close(this);
    }
    
    /**
     * <p> Retrieves the open status of a LOB instance.
     * 
     * @return returns true if the LOB is open, false otherwise
     * @exception SQLException - if error in finding the open status
     */
    public virtual bool isOpen() 
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.isOpen() -- no return trace --");
      
      return getDBAccess().isOpen(this);
    }

    public virtual int setString(long pos, String str) 
    {
      // These methods always raise an unsupported-feature error. The return value is never reached
      // and only satisfies the compiler.
      DBError.throwUnsupportedFeatureSqlException();
      return -1;
    }

    public virtual int setString(long pos, String str, int offset, int len) 
    {
      DBError.throwUnsupportedFeatureSqlException();
      return -1;
    }

    public virtual java.io.OutputStream setAsciiStream(long pos) 
    {
      DBError.throwUnsupportedFeatureSqlException();
      return null;
    }

    public virtual java.io.Writer setCharacterStream(long pos) 
    {
      DBError.throwUnsupportedFeatureSqlException();
      return null;
    }

    public virtual void truncate(long len) 
    {
      DBError.throwUnsupportedFeatureSqlException();
    }

    /** Introduced to provide a way for a UserDefined Type object to 
     * provide a reasonable representation for JDBC return objects.
     */
    public override Object toJdbc()
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.toJdbc(): return");
      
      return this;
    }

    public override bool isConvertibleTo( java.lang.Class jClass )
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.isConvertibleTo( jClass=" + jClass + ") -- no return trace --");
      
      String jclassname = jClass.getName();
      
      // Only InputStream and Reader are reported as convertible. The names are compared exactly.
      int r_value = 
        ( jclassname == "java.io.InputStream" ||
        jclassname == "java.io.Reader" ) ? 1 : 0;
      
      return (r_value != 0);
    }
    
    public override java.io.Reader characterStreamValue()
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.characterStreamValue() -- no return trace --");
      
      return getCharacterStream();
    }
    
    public override java.io.InputStream asciiStreamValue()
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.asciiStreamValue() -- no return trace --");
      
      return getAsciiStream();
    }

    public override java.io.InputStream binaryStreamValue()
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.binaryStreamValue() -- no return trace --");
      
      // The binary stream gives the ASCII stream of the text, not the raw stored bytes.
      return getAsciiStream();
    }

    public override Object makeJdbcArray(int arraySize)
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.makeJdbcArray( arraySize=" + arraySize
                        + ") -- no return trace --");
      
      // The array elements are null. Only the array is allocated.
      return new CLOB [arraySize];
    }

    /**
     * <p>Gets DBAccess object for reading and writing LOB data.
     */
    public virtual ClobDBAccess getDBAccess()
    {
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getDBAccess()");
      
      // The access object is created lazily because the parameterless constructor and empty_lob
      // leave it null. An empty locator cannot reach the server, so it raises error 98 here
      // instead of creating an access object.
      if( m_dbaccess == null )
      {
        if( isEmptyLob() == true )
        {
          if(OracleLog.TRACE)
            OracleLog.print(this, 64, 2,
                            "CLOB.getDBAccess: Invalid empty LOB. "
                            + "An exception is thrown.");
          
          DBError.throwSqlException(98);
        }
        
        // The access object is created once and reused for every later call on this CLOB.
        m_dbaccess = getInternalConnection().createClobDBAccess();
      }
      
      if(OracleLog.TRACE)
        OracleLog.print(this, 64, 16,
                        "CLOB.getDBAccess: return");
      
      return (ClobDBAccess )m_dbaccess;
    }

    /** 
     * <p>Creates and returns the DBAccess object for working with
     * clobs on the server for the given connection.
     */
    public static ClobDBAccess getDBAccess(java.sql.Connection conn)
    {
      if(OracleLog.TRACE)
        OracleLog.print(null, 64, 16,
                        "CLOB.getDBAccess( conn=" + conn
                        + ") -- no return trace --");
      
      // A new access object is created on each call and is not cached, unlike the instance method.
      return OracleConnection.physicalConnectionWithin(conn).createClobDBAccess();
    }

		/** <p>gets the JDBC connection */
    public override java.sql.Connection getJavaSqlConnection()
    {
      return base.getJavaSqlConnection();
    }
    
    /** <p>gets the driver connection */
    public override OracleConnection getConnection()
    {
      return base.getConnection();
    }
    
    }
}
