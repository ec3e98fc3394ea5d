/*
 * Runs large-object operations on BLOB, CLOB and BFILE values by executing anonymous dbms_lob
 * blocks through callable statements on the value's connection. For BLOB and BFILE, the read,
 * length and search calls, and the BLOB chunk-size call, are thin typed wrappers over the generic
 * Datum overloads near the end. CLOB read, write and search have their own logic because they must
 * respect the client and database character sets. Every dbms_lob call prepares a fresh statement
 * and closes it in a finally block. Where the procedure returns an updated locator, it is copied
 * back into the caller's object. Reads and writes go in chunks bounded by MAX_CHUNK_SIZE, and long
 * search patterns are cut into pieces that dbms_lob.instr accepts.
 */
using System;
using java.io;
using SQLException = java.sql.SQLException;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;

namespace oracle.sql
{
    public class LobPlsqlUtil
    {
        // This can be used whenever the the delegate routine
        // needs to do special operation just in case the flag is on.
        internal static bool PLSQL_DEBUG = false;

        /*
        **  PL/SQL MAX CAPACITIES
        */
        internal const int MAX_PLSQL_SIZE = 32512;    
        /// <summary>
        /// MAX_PLSQL_SIZE above is the base for getPlsqlMaxInstrSize. MAX_PLSQL_INSTR_SIZE caps a
        /// byte pattern handed to dbms_lob.instr in a single call in the generic search. All three
        /// constants hold the same value, so changing one of them alone changes only the code that
        /// reads that one.
        /// </summary>
        internal const int MAX_PLSQL_INSTR_SIZE = 32512;
        /// <summary>
        /// Caps the amount of every dbms_lob.read and dbms_lob.write call in this class. It is also
        /// the value plsql_getChunkSize returns when the server rejects getchunksize with error
        /// code 6550.
        /// </summary>
        internal const int MAX_CHUNK_SIZE = 32512;    

        //
        // READ
        //
        public static long plsql_read (BLOB lob, long pos, long length, sbyte[] bytes_read)
        {
            // A pure delegate: the cast to Datum selects the generic overload, which binds the
            // value with OracleTypes.BLOB. The TRACE guard, used the same way throughout, keeps
            // the string concatenation from running when tracing is off.
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_read( blob=" + lob + ", pos=" + pos + ", length=" + length + ", " +
                "bytes_read=" + bytes_read + ") -- no return trace --");
            return plsql_read (lob.getConnection(), (Datum) lob, OracleTypes.BLOB, pos, length, bytes_read);
        }
        
        //
        // WRITE
        //
        public static long plsql_write (BLOB lob, long pos, sbyte[] bytes, int totalSize)
        {
            // Writes the first totalSize bytes of bytes into the BLOB at the 1-based offset pos,
            // one dbms_lob.write call per chunk, and returns the number written. For example,
            // totalSize 70000 gives three calls of 32512, 32512 and 4976 bytes at offsets pos,
            // pos+32512 and pos+65024. Array.Copy throws if bytes is shorter than totalSize.
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_write( blob=" + lob + ", " +
                "pos=" + pos + ", bytes=" + bytes + ", totalSize=" + totalSize + ")");
            OracleCallableStatement cstmt = null;
            
            int totalSizeWritten = 0;
      
            try {
                // We don't use the client cache: this is too much complex
                // especially when batching: we would need one callableStatement
                // per dirty lob in the cache when flushing... 
                //
                // Instead we directly allocate a new callableStatement
            
                cstmt = (OracleCallableStatement) lob.getConnection().prepareCall (
                    "begin dbms_lob.write (?, ?, ?, ?); end;");
            
                // The buffer is sized once, from the first chunk, and reused for later chunks.
                // With totalSize 0 it is empty, the loop never runs, and 0 is returned without
                // executing the statement.
                int  chunkSize = Math.Min (totalSize, LobPlsqlUtil.MAX_CHUNK_SIZE);   
                sbyte[]  chunkBytes = new sbyte [chunkSize];   

                // Register OUT parameter
                cstmt.registerOutParameter (1, OracleTypes.BLOB);
            
                while (totalSizeWritten < totalSize) 
                {
                    // A later chunk may be shorter than chunkBytes. Only its first chunkSize
                    // entries are refreshed, and the amount bound in parameter 2 tells
                    // dbms_lob.write how many bytes of the buffer to write.
                    chunkSize = Math.Min (totalSize - totalSizeWritten, LobPlsqlUtil.MAX_CHUNK_SIZE);
                    Array.Copy(bytes, totalSizeWritten, chunkBytes, 0, chunkSize);
                        
                    // The LOB is rebound on every pass because its locator was replaced from the
                    // previous call's OUT value. The offset advances by what has already been
                    // written, so chunks land back to back.
                    cstmt.setBLOB (1, lob); 
                    cstmt.setInt  (2, chunkSize);  
                    cstmt.setLong (3, pos + totalSizeWritten); 
                    cstmt.setBytes (4, chunkBytes);  

                    cstmt.execute(); 
                        
                    totalSizeWritten += chunkSize;    
                    // Parameter 1 is IN OUT. Copying the returned locator into the caller's BLOB
                    // keeps both the caller and the next iteration's bind in step with what the
                    // server handed back after the write.
                    lob.setLocator (cstmt.getBLOB (1).getLocator());     
                }
            }
            catch (Exception e) 
            {
                // Failures propagate unchanged while the finally block still closes the statement.
                // If a middle chunk fails, the earlier chunks have already been executed and no
                // count is returned.
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }
            
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_write: return: " + totalSizeWritten);
                
            return totalSizeWritten;
        }

        //
        // LENGTH
        //
        public static long plsql_length (BLOB lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_length( blob=" + lob + ") -- no return trace --");
            return plsql_length (lob.getConnection(), (Datum) lob, OracleTypes.BLOB);
        }

        //
        // HASPATTERN
        //
        public static long plsql_hasPattern (BLOB lob, sbyte[] pattern, long startPos)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_hasPattern( blob=" + lob + 
                ", pattern=" + pattern + ", startPos=" + startPos + ") -- no return trace --");
            return plsql_hasPattern (lob.getConnection(), (Datum) lob, OracleTypes.BLOB, pattern, startPos);
        }

        //
        // ISSUBLOB
        //
        public static long plsql_isSubLob (BLOB lob, BLOB subLob, long startPos)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_isSubLob( blob=" + lob + 
                ", subLob=" + subLob + ", startPos=" + startPos + ") -- no return trace --");
            return plsql_isSubLob (lob.getConnection(), (Datum) lob, OracleTypes.BLOB, (Datum) subLob, startPos);
        }

        //  
        // GETCHUNKSIZE
        //  
        public static long plsql_getChunkSize (BLOB lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_getChunkSize( blob=" + lob + ") -- no return trace --");
            return plsql_getChunkSize (lob.getConnection(), (Datum) lob, OracleTypes.BLOB);
        }
        
        //
        // READ
        //
        public static long plsql_read (CLOB lob,
        long pos, long length, char[] buffer)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_read( clob=" + lob + ", pos=" + pos + ", length=" + length + ", " +
                "buffer=" + new String (buffer) + ")");

           // Reads up to length characters starting at character position pos into buffer, from
           // index 0, one dbms_lob.read call per chunk. Each returned byte chunk is converted to
           // chars with the connection's conversion object. The result is the number of characters
           // stored, which can be below length when the server reports no more data.
           long     totalLengthRead = 0;
           // Assumed worst-case bytes per character. It divides MAX_CHUNK_SIZE so that a chunk's
           // character count times this width stays within that limit. It stays 1 for a
           // single-byte access set and becomes the driver's maximum char size for a multibyte
           // set. For an NCLOB with a fixed-width national set it is 2, which overrides the
           // multibyte value.
           int      maxLengthSpecified = 1;
           OracleCallableStatement cstmt = null;

           try 
           {             
              OracleConnection conn = lob.getConnection();
              oracle.jdbc.dbaccess.DBConversion conv = conn.conversion;
              
              bool mbMultibyte = DBConversion.isCharSetMultibyte(conv.getAccessCharSet());
              
              if (mbMultibyte == true)
              {
                 // IF MULTIBYTE, LENGTH IS HIGHER
                 maxLengthSpecified = conn.db_access.getMaxCharSize();
              }
              
              cstmt = (OracleCallableStatement)conn.prepareCall(
                 "begin dbms_lob.read(?, ?, ?, ?); end;");
            
              int  chunkSize = 0;
              int  bytesLengthRead = 0;
              
              sbyte[]  chunkBytes = null;
              // Reused for every chunk. A chunk never asks for more than MAX_CHUNK_SIZE
              // characters, which matches this array's length.
              char[]   chunkChars = new char[LobPlsqlUtil.MAX_CHUNK_SIZE];
              
              int     charsRead = 0;
            
              // Register OUT parameter
                                        
              if ( lob.isNCLOB() )
              {
                  // Write in NDB	
                  cstmt.setFormOfUse(1, (short) 2);
                  
                  // Read in NDB	 
                  cstmt.setFormOfUse(4, (short) 2);
                  
                  // This runs after the multibyte adjustment above, so for a fixed-width national
                  // set it replaces whatever width was chosen there.
                  if ( conv.IsNCharFixedWith() )
                     maxLengthSpecified = 2;
              }
            
              // The CLOB is bound once, as an IN value only. Unlike the write paths, this read
              // never copies a locator back, so the same bind serves every chunk; only amount and
              // offset are rebound per pass.
              cstmt.setCLOB (1, lob);
              cstmt.registerOutParameter (2, OracleTypes.NUMERIC);
              cstmt.registerOutParameter (4, OracleTypes.VARCHAR);

              // Example: length 25000 with a worst-case width of 3 allows at most 32512/3 = 10837
              // characters per call. If the server returns the full amount each time, the calls
              // ask for 10837, 10837 and 3326 characters. The loop advances by the amount actually
              // returned, not by the amount requested.
              while (totalLengthRead < length)
              {
                  // make sure amount read < chunk/buffer size when multibyte
                  // (worst case based on multibyte char size returned by nls)
                   
                  chunkSize = (int) Math.Min (length - totalLengthRead, (long) (LobPlsqlUtil.MAX_CHUNK_SIZE/maxLengthSpecified));
                                   
                  cstmt.setInt  (2, chunkSize);
                  cstmt.setLong (3, pos + totalLengthRead);
                  cstmt.execute();
            
                  // Parameter 2 comes back as the amount actually read, in characters for a CLOB.
                  // That value sets both the copy length and the advance of totalLengthRead and
                  // the next offset.
                  bytesLengthRead = cstmt.getInt (2);
                  chunkBytes = cstmt.getBytes (4);
                  
                  //
                  // We want the input to be JAVA chars hence a conversion from chunkBytes to chunkChars
                  //
                  charsRead = 0;
                  
				  // The national or database character set is chosen per chunk by the NCLOB flag,
				  // matching the form-of-use set on parameter 4 above.
				  if ( lob.isNCLOB() )
                     charsRead = conv.NCHARBytesToJavaChars(chunkBytes, chunkBytes.Length, chunkChars);
                  else
                     charsRead = conv.CHARBytesToJavaChars(chunkBytes, chunkBytes.Length, chunkChars);
                  
                  // If the converted character count differs from the server's count, the read
                  // stops through DBError.check_error. This keeps a shifted or partial chunk from
                  // being copied into buffer at the wrong offset.
                  if ( charsRead != bytesLengthRead )
                  {
                      // conversion from UTF8 to UCS2 failed !!
                      if (OracleLog.TRACE) OracleLog.print ( null, 64, 4, "LobPlsqlUtil.plsql_read: Conversion from UTF8 to UCS2 failed");
                      DBError.check_error ( 37, null );
                  }
                  
                  // buffer must hold at least length characters. Chunks land at index
                  // totalLengthRead, so pos moves only the server offset, not the buffer index.
                  Array.Copy (chunkChars, 0, buffer, (int) totalLengthRead, bytesLengthRead);

                  totalLengthRead += bytesLengthRead;
               }
            }
            catch (SQLException e) {
               // Error code 1403 ends the loop quietly and returns whatever was already copied.
               // Any other SQL error is traced and rethrown.
               if (e.getErrorCode() != 1403) 
               {
                  if (OracleLog.TRACE) OracleLog.print ( null, 64, 4, "LobPlsqlUtil.plsql_read: exception caught and thrown." + e.getMessage());
                  throw e;
               }

               // This is caught here because of the returning Out variable.
               // Once the full data is retrieved, the stored procedure is trying
               // to fetch the next/remaining (which is non-existent) bytes and
               // thus ORA-1403 is thrown.
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print ( null, 64, 16, "LobPlsqlUtil.plsql_read: return: " + totalLengthRead);
            return totalLengthRead;
        }

        //
        // WRITE
        //
        public static long plsql_write (CLOB lob,
        long pos, char[] chars, int requireSize)
        {
            // Writes requireSize characters from chars into the CLOB at character position pos and
            // returns the number of characters sent. One of two paths is taken. If the access set
            // is single-byte and the LOB is not an NCLOB, characters go as plain String chunks.
            // Otherwise this method converts characters to database bytes itself and sends each
            // batch as raw CHAR bytes.
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_write( clob=" + lob + ", pos=" + pos + ", chars=" + new String (chars) + ", " +
                "requireSize=" + requireSize + ")");
                
            OracleConnection conn = lob.getConnection();
      
            int totalSizeWritten = 0;
            
           oracle.jdbc.dbaccess.DBConversion conv = conn.conversion;

            // Decided once per call from the connection's access character set. Together with the
            // NCLOB flag it selects the path below.
            bool mbMultibyte = DBConversion.isCharSetMultibyte(conv.getAccessCharSet());
            OracleCallableStatement cstmt = null;
            
            try 
            {
                // We don't use the client cache: this is too much complex
                // especially when batching: we would need one callableStatement
                // per dirty lob in the cache when flushing... 
                //
                // Instead we directly allocate a new callableStatement
            
                cstmt = (OracleCallableStatement) conn.prepareCall (
                    "begin dbms_lob.write (?, ?, ?, ?); end;");
            
                if ( lob.isNCLOB() )
                {
                    // Write in NDB
                    cstmt.setFormOfUse(1, (short) 2);
                }

                // Register OUT parameter
                cstmt.registerOutParameter (1, OracleTypes.CLOB);
            
                // Non-Multibyte Case
                if ( (mbMultibyte == false) && (!lob.isNCLOB() ) )
                {
                    // Single-byte path: each pass sends up to MAX_CHUNK_SIZE characters as a
                    // String, with the same count as the amount. Example: requireSize 40000 gives
                    // calls of 32512 characters at pos and 7488 at pos+32512.
                    while (totalSizeWritten < requireSize) 
                    {
                        cstmt.setCLOB (1, lob);
                        cstmt.setLong (3, pos + totalSizeWritten);
                  
                        int   chunkSize = Math.Min (requireSize - totalSizeWritten, LobPlsqlUtil.MAX_CHUNK_SIZE);
                        String chunkStr = new String (chars, totalSizeWritten, chunkSize);
                        
                        cstmt.setInt  (2, chunkSize);
                        cstmt.setString (4, chunkStr);
                            
                        cstmt.execute();      
                        
                        totalSizeWritten += chunkSize;
                        
                        // Parameter 1 is IN OUT. The refreshed locator is stored before the next
                        // pass rebinds the CLOB, as in the BLOB write.
                        lob.setLocator (cstmt.getCLOB (1).getLocator());                            
                    }
                }
                else
                {   
                    //
                    // Multibyte Case 
                    //
                    int                       charByteSpecifiedMaxSize = conn.db_access.getC2SNlsRatio();
                    // Two width figures bound each write call. charByteSpecifiedMaxSize is the
                    // client ratio from getC2SNlsRatio, replaced by 2 for a fixed-width national
                    // set. charByteDatabaseMaxSize is the widest encoding of one character in the
                    // database set, or in the national set for an NCLOB.
                    int                       charByteDatabaseMaxSize = conv.getMaxCharbyteSize();
                    
                    if ( lob.isNCLOB()  )
                    {
                       charByteDatabaseMaxSize = conv.getMaxNCharbyteSize();
                       
                       if ( conv.IsNCharFixedWith() )
                          charByteSpecifiedMaxSize = 2;
                    }
                    
                    // The byte budget for one dbms_lob.write call. Example: ratio 2 and database
                    // width 3 give 32512/2 = 16256 bytes. The next line then yields
                    // lobIn_charMaxSize = min(16256/3, requireSize) = 5418 characters, and the
                    // line after gives a step of 1806.
                    int                       writeSpecifiedMaxSize = LobPlsqlUtil.MAX_CHUNK_SIZE / charByteSpecifiedMaxSize;     
                    
                    // NOTE: divide by 3 is a fix for bug#860277  to correctly display kanji data
                    int                       lobIn_charMaxSize = (int) Math.Min (writeSpecifiedMaxSize / charByteDatabaseMaxSize, requireSize);  //worst case for mapping from multi byte to char, will span across sep. lobOByteArrays
                    
                    // Within one call, the first conversion takes up to lobIn_charMaxSize
                    // characters and later top-ups take a third of that.
                    // ASSUMEDMAXBYTES_PER_LOBWRITE cuts a top-up to 100 characters once its
                    // worst-case bytes would pass the budget. This fills a batch in smaller steps
                    // as it nears the limit.
                    int                       lobIn_specLoopCounter = lobIn_charMaxSize/3;
                    int                       ASSUMEDMAXBYTES_PER_LOBWRITE = 100;
                    
                    // Receives each conversion. Its length, lobIn_charMaxSize times
                    // charByteDatabaseMaxSize (16254 bytes in the example), is never above
                    // writeSpecifiedMaxSize, so any one conversion fits into an empty batch.
                    // lobInChunk is the character-side staging copy.
                    sbyte[] lobOByteArray = new sbyte [ lobIn_charMaxSize * charByteDatabaseMaxSize ];
                    char[]  lobInChunk = new char [ lobIn_charMaxSize]; 
                    char[]  lobIn = chars;                  

                    int             charsAllocatedCounter = 0; //# of chars read in lobIn to be evaluated for a lob write  
                    int             lobObyteArrayOStreamLastCount = 0; //bytes converted but not yet sent
                    int             lobCharCounter = 0; //chars matching lobObyteArrayOStreamLastCount
                    int             nBytesAllocatedCounter = 0; //bytes in current buffer to be sent to server
                    int             charsWrittenCounter = 0; //# of total chars written to lob

                    // Marks the first conversion of a call, which uses the larger
                    // lobIn_charMaxSize step. It is set again for every call and cleared early
                    // when carried bytes exist, so a call that starts with a carry only tops up in
                    // the smaller steps.
                    bool            bInit = true;

                    bool done;
                  
                    // Each outer pass builds and executes one dbms_lob.write call.
                    // lobObyteArrayOStreamLastCount and lobCharCounter survive across passes,
                    // carrying a conversion that did not fit the previous call's budget. If
                    // requireSize is 0, lobIn_charMaxSize is 0 and this loop never runs.
                    while(totalSizeWritten<requireSize)
                    {
                        cstmt.setCLOB(1,lob);
                        // The offset is in characters: totalSizeWritten counts characters, not
                        // bytes, for a CLOB.
                        cstmt.setLong(3, pos + totalSizeWritten);
                        
                        nBytesAllocatedCounter = 0;
                        charsWrittenCounter = 0;
                        bInit = true;
                        
                        done = false;
                        //Using ByteArrayOutputStream because it allows dynamic increase in capacity
                        ByteArrayOutputStream  lobOBAOStream = new ByteArrayOutputStream();
                        
                        // Fills the stream until one of three things happens: the byte budget is
                        // met exactly, a fresh conversion would overflow it, or no characters
                        // remain to convert.
                        while(!done)
                        {                           
                           // A carried conversion must be appended first, because the next
                           // conversion overwrites lobOByteArray. It needs no budget check, since
                           // the stream is empty at that point and the carry is no longer than
                           // lobOByteArray, which fits the budget. Its characters count toward
                           // this call.
                           if ( (lobObyteArrayOStreamLastCount)!= 0 )
                           {
                              bInit = false;
                              lobOBAOStream.write(lobOByteArray, 0, lobObyteArrayOStreamLastCount);
                              nBytesAllocatedCounter += lobObyteArrayOStreamLastCount;
                              lobObyteArrayOStreamLastCount = 0;
                              charsWrittenCounter += lobCharCounter;
                              lobCharCounter = 0;
                           }
                           
                           if ( bInit )
                           {
                              // requireSize - charsAllocatedCounter is the count of characters not
                              // yet converted. Near the end the step shrinks to what is left, and
                              // it reaches 0 once everything has been converted.
                              lobCharCounter = (int)Math.Min(lobIn_charMaxSize, requireSize - charsAllocatedCounter);   
                              bInit = false;
                           }
                           else
                           {
                              lobCharCounter = (int)Math.Min(lobIn_specLoopCounter, requireSize - charsAllocatedCounter);   
                              // Example with the figures above: after a first batch of 5418 bytes,
                              // a top-up of 1806 has a worst case of 1806*3 + 5418 = 10836 bytes,
                              // within 16256, so all 1806 are taken. With 12000 bytes already
                              // queued, 5418 + 12000 exceeds the budget and 1806 > 100, so only
                              // 100 characters are taken.
                              if ( ((lobCharCounter*charByteDatabaseMaxSize) + nBytesAllocatedCounter) > writeSpecifiedMaxSize  &&  (lobCharCounter > ASSUMEDMAXBYTES_PER_LOBWRITE) )
                              { 
                                 lobCharCounter = ASSUMEDMAXBYTES_PER_LOBWRITE; 
                              }
                           }
                           
                           if (OracleLog.TRACE) OracleLog.print ( null, 64, 64, "LobPlsqlUtil.plsql_write: while !done  "+lobCharCounter +" "+charsWrittenCounter);
                           if( lobCharCounter > 0)
                           { 
                              for (int char_counter=0; char_counter<lobCharCounter; char_counter++)
                              {
                                 // Characters are taken from chars at charsAllocatedCounter. That
                                 // counter advances at conversion time, even if the bytes are then
                                 // carried, so it counts converted characters, not written ones.
                                 lobInChunk[char_counter] = lobIn[charsAllocatedCounter+char_counter];
                              }
                              charsAllocatedCounter+=lobCharCounter;
                              if ( lob.isNCLOB() )
                                 lobObyteArrayOStreamLastCount = conv.javaCharsToNCHARBytes(lobInChunk, lobCharCounter, lobOByteArray);
                              else
                                 lobObyteArrayOStreamLastCount = conv.javaCharsToCHARBytes(lobInChunk, lobCharCounter , lobOByteArray);                          
                                 
                              // When the new bytes fit, they join this call's batch and the carry
                              // state is cleared. When they do not, the loop ends and the bytes
                              // stay in lobOByteArray with lobCharCounter set, to be sent first on
                              // the next pass.
                              if ( nBytesAllocatedCounter + lobObyteArrayOStreamLastCount <= writeSpecifiedMaxSize )
                              {
                                 lobOBAOStream.write(lobOByteArray, 0, lobObyteArrayOStreamLastCount);
                                 charsWrittenCounter += lobCharCounter;
                                 nBytesAllocatedCounter += lobObyteArrayOStreamLastCount;
                                 lobObyteArrayOStreamLastCount = 0;
                                 lobCharCounter = 0;
                                 // An exact fill cannot take any more bytes, so the batch is sent
                                 // without another conversion.
                                 if ( nBytesAllocatedCounter == writeSpecifiedMaxSize )
                                 {
                                    done = true;
                                 }
                              }
                              else
                              {
                                 done = true;
                              }
                           }
                           else
                           {
                              // Reached once every character has been converted and nothing
                              // remains to top up.
                              done = true;
                           }
                        }
                        
                        // Only a batch with characters is executed. The amount in parameter 2 is a
                        // character count, while parameter 4 carries the already converted bytes
                        // passed through setInternalBytes as CHAR.
                        if ( charsWrittenCounter > 0 )
                        {
                            sbyte[] lobOBAOStream_ToBytes = lobOBAOStream.toByteArray();
                            
                            if (OracleLog.TRACE) OracleLog.print ( null, 64, 64, "LobPlsqlUtil.plsql_write: execute  .... "+charsWrittenCounter + " " + lobOBAOStream_ToBytes.Length + " " + writeSpecifiedMaxSize) ;
                          
                           cstmt.setInt(2, charsWrittenCounter);
                           
                           // Write in NDB
                           if ( lob.isNCLOB() )
                           {
                              // Form-of-use is set on parameter 4 before every NCLOB execute,
                              // alongside the value of parameter 1 set before the loop.
                              cstmt.setFormOfUse(4, (short) 2);
                           }
                           
                           cstmt.setInternalBytes(4, lobOBAOStream_ToBytes, OracleTypes.CHAR);

                           cstmt.execute();
                           totalSizeWritten += charsWrittenCounter;
                           lob.setLocator (cstmt.getCLOB (1).getLocator());
                        }
                        else if ( totalSizeWritten < requireSize )
                        {
                           // zero character written
                           // note: could be possible since it's not a do-while loop
                           if (OracleLog.TRACE) OracleLog.print ( null, 64, 4, "LobPlsqlUtil.plsql_write: Error while processing");
                           DBError.throwSqlException (1);
                        }
                    } //while
                }
            }
            catch (Exception e) 
            {
               throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }
            
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_write: return: " + totalSizeWritten);
             
            return totalSizeWritten;
        }

        //
        // LENGTH
        //
        public static long plsql_length (CLOB lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_length( clob=" + lob + ") -- no return trace --");
            return plsql_length (lob.getConnection(), (Datum) lob, OracleTypes.CLOB);
        }

        //
        // HASPATTERN
        //
        public static long plsql_hasPattern (CLOB lob, char[] pattern, long startPos) {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_hasPattern( clob=" + lob + 
                ", pattern=" + new String (pattern) + ", startPos=" + startPos + ") -- no return trace --");

            // Returns the 1-based character position of the first occurrence of pattern in the
            // CLOB at or after startPos, or 0 when there is none. A null pattern or startPos below
            // 1 returns 0 at once, before any round trip.
            if (pattern == null || startPos <= 0) return 0;

            OracleConnection conn = lob.getConnection();
            
            long   patternLength = pattern.Length;
            // The LOB length costs its own round trip, but it lets impossible searches end
            // locally. Example: lobLength 10 and startPos 8 leave positions 8 to 10, so a pattern
            // longer than 3 returns 0, as does an empty pattern.
            long   lobLength     = plsql_length(conn, (Datum) lob, OracleTypes.CLOB);

            // basic check
            if (patternLength == 0 || 
                patternLength > (lobLength - startPos + 1) ||
                startPos > lobLength) return 0;

            // first case : the pattern is small enough so we call the delegate directly
            if (patternLength <= LobPlsqlUtil.getPlsqlMaxInstrSize(conn))
            {
                // Patterns within the character limit from getPlsqlMaxInstrSize go to
                // dbms_lob.instr in one call. For an NCLOB, both the LOB and the pattern string
                // get form-of-use 2, as the other NCLOB binds in this class do.
                OracleCallableStatement cstmt = null;      

                try {

                    cstmt = (OracleCallableStatement) conn.prepareCall(
                            "begin ? := dbms_lob.instr(?, ?, ?); end;");

                    cstmt.registerOutParameter (1, OracleTypes.NUMERIC);
                    
                    if ( lob.isNCLOB()  )
                   {
                       // Write in NDB
                       cstmt.setFormOfUse(2, (short) 2);
                       // Pattern is in NDB
                       cstmt.setFormOfUse(3, (short) 2);
                   }
                   
                   cstmt.setCLOB (2, lob);
                    cstmt.setString (3, new String (pattern));
                    cstmt.setLong (4, startPos);

                    cstmt.execute();    

                    // dbms_lob.instr reports no match as 0, which passes straight through as this
                    // method's not-found result.
                    long res = cstmt.getLong (1);

                    return res;
                }
                catch (Exception e) 
                {
                    throw e;
                }
                finally 
                {
                    if (cstmt != null) cstmt.close();
                }           
            }

            // second case : the pattern is too big to be passed to the
            // dbms_lob.instr procedure, we have to cut it in small pieces. 

            else
            {
                // loop over the pattern pieces
                int patternIdx = 0;
                // Long patterns are matched piece by piece. The first piece may be found anywhere
                // from search, and each later piece must start exactly where the previous one
                // ended. prevChunkPos keeps where the current attempt's first piece was found, and
                // it becomes the result once all pieces line up.
                long search    = startPos;
                bool end          = false;
                long prevChunkPos = 0;

                // Each outer pass restarts from the first piece, so patternIdx is reset and the
                // window check compares the full patternLength with the positions left from
                // search.
                while (!end)
                {
                    // if search window becomes too small => pattern is not found
                    if ( patternLength > (lobLength - search + 1) ) {
                        return 0;
                    }

                    // there is a continuity break within the pattern. First part
                    patternIdx = 0;
                    int chunkLength = (int) Math.Min (LobPlsqlUtil.getPlsqlMaxInstrSize(conn), patternLength - patternIdx);

                    char[] tmpChunk  = new char [chunkLength];
                    Array.Copy (pattern, patternIdx, tmpChunk, 0, chunkLength);

                    // The recursive call gets a piece no longer than the limit, so it takes the
                    // single-instr path. It repeats the null, position and length checks, and
                    // therefore another length query, for every piece.
                    long curChunkPos = plsql_hasPattern (lob, tmpChunk, search);
                    if (curChunkPos == 0) return 0;

                    prevChunkPos = curChunkPos;
                    patternIdx += chunkLength;
                    // The next piece must start at the first position after this piece.
                    search = curChunkPos + chunkLength;

                    bool samePatternFlag = true;

                    while (samePatternFlag) 
                    {
                        // WAIT : no : there is obviously a continuity break 
                        // within the pattern. Continue the search in order
                        // to find a more accurate match position.
                        // This is particularly caused by the truncation
                        // if the pattern "switch" to a multibyte character.
                        // Example : "abdcaba" with MAX_CHUNK_SIZE = 7 becomes
                        // "abdca" + "ba" ; "ba" won't be found at the
                        // expected position.

                        int newLength = (int) Math.Min (LobPlsqlUtil.getPlsqlMaxInstrSize(conn), 
                                                        patternLength - patternIdx);

                        tmpChunk = new char [newLength];
                        Array.Copy (pattern, patternIdx, tmpChunk, 0, newLength);

                        // Example with 5418-character pieces: the first piece found at 100 sets
                        // search to 5518. If the second piece is also found at 5518, the match
                        // grows. If it is found at 9000 instead, the next attempt starts at 9000 -
                        // 5418 = 3582, and the outer loop looks for the first piece again from
                        // there.
                        long newPatternPos = plsql_hasPattern (lob, tmpChunk, search);

                        // found at the right position => continue the search
                        if (newPatternPos == search) {
                            patternIdx += newLength;
                            search += newLength;

                            // complete pattern matches at the right position
                            if (patternIdx == patternLength) {
                                samePatternFlag = false;
                                end = true;
                            }
                        }

                        // not found => the whole pattern is not found
                        else if (newPatternPos == 0) {
                            return 0;
                        }
                        
                        // found at another position
                        // restart search at this position minus patternIdx
                        else {
                            // Subtracting patternIdx aligns the next attempt so that the piece
                            // found elsewhere would sit at its own offset inside the whole
                            // pattern.
                            search = newPatternPos - patternIdx;
                            samePatternFlag = false;
                        }
                    }
                }

                // Reached only after every piece matched back to back, so prevChunkPos is the
                // start of the whole pattern.
                return prevChunkPos;
            }
        }
        
        //
        // ISSUBLOB
        //
        public static long plsql_isSubLob (CLOB lob, CLOB subLob, long startPos)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_isSubLob( clob=" + lob + 
                ", subLob=" + subLob + ", startPos=" + startPos + ") -- no return trace --");

            // basic checks
            if (subLob == null || startPos <= 0) return 0;
            // Returns the 1-based character position where the full content of subLob occurs in
            // lob at or after startPos, or 0. A null subLob or a startPos below 1 returns 0 before
            // any round trip.
            OracleConnection conn = lob.getConnection();
            
            // Two length queries run before any search. The same window rules as plsql_hasPattern
            // apply, with the sub-LOB's length in place of the pattern length.
            long         subLobLength     = plsql_length(conn, (Datum) subLob, OracleTypes.CLOB);
            long        lobLength        = plsql_length(conn, (Datum) lob, OracleTypes.CLOB);

            // basic check
            if (subLobLength == 0 || 
                subLobLength > (lobLength - startPos + 1) ||
                startPos > lobLength) return 0;

            // first case : the pattern is small enough so we call the delegate directly
            if (subLobLength <= LobPlsqlUtil.getPlsqlMaxInstrSize(conn))
            {
                // reading CLOB into String inside the database : since
                // both CLOBs are server side, this transits on a VM bufer
                char[] subLobChars = new char [(int) subLobLength];
                // A short sub-LOB is read into memory with one getChars call from position 1 and
                // searched as an ordinary character pattern. This means the NCLOB handling in
                // plsql_hasPattern applies to it.
                subLob.getChars (1, (int) subLobLength, subLobChars);
                return plsql_hasPattern (lob, subLobChars, startPos); 
            } 

            // second case : the pattern is too big to be passed to the
            // dbms_lob.instr procedure, we have to cut it in small pieces. 

            else
            {
                // loop over the pattern pieces
                int patternIdx = 0;
                long search    = startPos;
                bool end          = false;
                long prevChunkPos = 0;

                while (!end)
                {
                    // if search window becomes too small => pattern is not found
                    if ( subLobLength > (lobLength - search + 1) ) {
                        return 0;
                    }

                    // there is a continuity break within the pattern. First part
                    patternIdx = 0;
                    // Pieces are cut by the same connection-dependent character limit as in the
                    // CLOB pattern search.
                    int chunkLength = (int) Math.Min (LobPlsqlUtil.getPlsqlMaxInstrSize(conn), subLobLength - patternIdx);


                    char[] tmpChunk  = new char [chunkLength];
                    // Each piece is read from subLob at the 1-based position patternIdx + 1. A
                    // restarted attempt therefore reads the first piece again instead of keeping
                    // it in memory.
                    subLob.getChars (patternIdx + 1, chunkLength, tmpChunk);

                    long curChunkPos = plsql_hasPattern (lob, tmpChunk, search);
                    if (curChunkPos == 0) return 0;

                    prevChunkPos = curChunkPos;
                    patternIdx += chunkLength;
                    search = curChunkPos + chunkLength;

                    bool samePatternFlag = true;

                    while (samePatternFlag) 
                    {
                        int newLength = (int) Math.Min (LobPlsqlUtil.getPlsqlMaxInstrSize(conn), 
                                                        subLobLength - patternIdx);

                        tmpChunk = new char [newLength];
                        subLob.getChars (patternIdx + 1, newLength, tmpChunk);

                        // The piece-by-piece alignment and restart rules match plsql_hasPattern,
                        // with each piece read fresh from subLob before its search.
                        long newPatternPos = plsql_hasPattern (lob, tmpChunk, search);

                        // found at the right position => continue the search
                        if (newPatternPos == search) {
                            patternIdx += newLength;
                            search += newLength;

                            // complete pattern matches at the right position
                            if (patternIdx == subLobLength) {
                                samePatternFlag = false;
                                end = true;
                            }
                        }

                        // not found => the whole pattern is not found
                        else if (newPatternPos == 0) {
                            return 0;
                        }
                        
                        // found at another position
                        // restart search at this position minus patternIdx
                        else {
                            search = newPatternPos - patternIdx;
                            samePatternFlag = false;
                        }
                    }
                }

                // The start of the first piece in the attempt where every piece matched back to
                // back.
                return prevChunkPos;
            }
        }

        //  
        // GETCHUNKSIZE
        //  
        public static long plsql_getChunkSize (CLOB lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_getChunkSize( clob=" + lob + ") -- no return trace --");
            // Forwards to the generic overload, binding the value as OracleTypes.CLOB. That
            // overload sets the NCLOB form-of-use itself.
            return plsql_getChunkSize (lob.getConnection(), (Datum) lob, OracleTypes.CLOB);
        }
        
        //
        // READ
        //
        public static long plsql_read (BFILE lob, long pos, long length, sbyte[] bytes_read)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_read( bfile=" + lob + ", pos=" + pos + ", length=" + length + ", " +
                "bytes_read=" + bytes_read + ") -- no return trace --");
            // BFILE reads share the generic byte loop, including its quiet stop on error code 1403
            // at the end of the file.
            return plsql_read (lob.getConnection(), (Datum) lob, OracleTypes.BFILE, pos, length, bytes_read);
        }
        
        //  
        // GETLENGTH  
        //  
        public static long plsql_length (BFILE lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_length( bfile=" + lob + ") -- no return trace --");
            return plsql_length (lob.getConnection(), (Datum) lob, OracleTypes.BFILE);
        }
  
        //
        // HASPATTERN
        //
        public static long plsql_hasPattern (BFILE lob, sbyte[] pattern, long startPos) {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_hasPattern( bfile=" + lob + 
                ", pattern=" + pattern + ", startPos=" + startPos + ") -- no return trace --");
            // BFILE searches use the generic byte-pattern logic, with MAX_PLSQL_INSTR_SIZE as the
            // single-call limit.
            return plsql_hasPattern (lob.getConnection(), (Datum) lob, OracleTypes.BFILE, pattern, startPos);
        }

        //
        // ISSUBLOB
        //
        public static long plsql_isSubLob (BFILE lob, BFILE subLob, long startPos)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_isSubLob( bfile=" + lob + 
                ", subLob=" + subLob + ", startPos=" + startPos + ") -- no return trace --");
            // The sub-file's bytes are read through the generic plsql_read and searched as a byte
            // pattern.
            return plsql_isSubLob (lob.getConnection(), (Datum) lob, OracleTypes.BFILE, (Datum) subLob, startPos);
        }

        //
        // FILEOPEN
        //
        public static void plsql_fileOpen (BFILE lob)
        {
            // Opens the BFILE on the server through dbms_lob.fileopen. Parameter 1 is registered
            // as OUT after it is bound, making it IN OUT, and the returned locator replaces the
            // caller's so that it reflects the open file.
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileOpen( bfile=" + lob + ")");
            OracleCallableStatement cstmt = null;
            try {
                // We don't use the client cache: this is too much complex
                // especially when batching: we would need one callableStatement
                // per dirty lob in the cache when flushing... 
                //
                // Instead we directly allocate a new callableStatement
            
                cstmt = (OracleCallableStatement) lob.getConnection().prepareCall (
                    "begin dbms_lob.fileopen (?, ?); end;");
            
                // Register OUT parameter
                cstmt.setBFILE (1, lob);
                cstmt.setInt    (2, 0); // read-only mode
                cstmt.registerOutParameter (1, OracleTypes.BFILE);
            
                cstmt.execute();
            
                lob.setLocator (cstmt.getBFILE (1).getLocator());     
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }
      
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileOpen: return");
        }

         //
        // FILEISOPEN
        //
              
        public static bool plsql_fileIsOpen (BFILE lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileIsOpen( bfile=" + lob + ")");
            // Returns whether the server reports the BFILE as open. The NUMERIC result is read
            // through getBoolean, kept as 0 or 1 for the trace, and then turned back into a bool.
            OracleCallableStatement cstmt = null;

            int retVal;
            try {
                cstmt = (OracleCallableStatement) lob.getConnection().prepareCall(
                    "begin ? := dbms_lob.fileIsOpen(?); end; ");

                // bind BFILE
                cstmt.registerOutParameter (1, OracleTypes.NUMERIC);
                cstmt.setBFILE(2, lob);
                cstmt.execute();
                retVal = cstmt.getBoolean (1) ? 1 : 0;
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileIsOpen: return: " + (retVal != 0));

            return (retVal != 0);
        }
        
        //
        // FILEEXISTS
        //
        public static bool plsql_fileExists (BFILE lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileExists( bfile=" + lob + ")");
            // Same pattern as plsql_fileIsOpen, but calling dbms_lob.fileExists. No locator is
            // copied back because parameter 2 is IN only.
            OracleCallableStatement cstmt = null;
            int retVal;
        
            try {
                cstmt = (OracleCallableStatement) lob.getConnection().prepareCall(
                    "begin ? := dbms_lob.fileExists(?); end; ");

                // bind BFILE
                cstmt.registerOutParameter (1, OracleTypes.NUMERIC);
                cstmt.setBFILE(2, lob);
                cstmt.execute();

                retVal = cstmt.getBoolean (1) ? 1 : 0;
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileExists: return: " + (retVal != 0));

            return (retVal != 0);
        }
        
        //
        // FILEGETNAME
        //
        public static String plsql_fileGetName (BFILE lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileGetName( bfile=" + lob + ")");
            
            // dbms_lob.fileGetName returns the directory alias in parameter 2 and the file name in
            // parameter 3. This method returns parameter 3.
            String retVal;
            OracleCallableStatement cstmt = null;
                            
            try {
                cstmt = (OracleCallableStatement) lob.getConnection().prepareCall(
                    "begin dbms_lob.fileGetName(?, ?, ?); end; ");

                // bind BFILE, strings for parameters
                cstmt.setBFILE(1, lob);
                cstmt.registerOutParameter (2, OracleTypes.VARCHAR);
                cstmt.registerOutParameter (3, OracleTypes.VARCHAR);
                cstmt.execute();
                
                retVal = cstmt.getString(3);
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileGetName: return: " + retVal);

            return retVal;
        }

        //
        // FILEGETDIRALIAS
        //
        public static String plsql_fileGetDirAlias (BFILE lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileGetDirAlias( bfile=" + lob + ")");
            // Runs the same fileGetName block as plsql_fileGetName but returns parameter 2, the
            // directory alias.
            String retVal;
            OracleCallableStatement cstmt = null;
            
            try {
                cstmt = (OracleCallableStatement) lob.getConnection().prepareCall(
                    "begin dbms_lob.fileGetName(?, ?, ?); end; ");

                // bind BFILE, strings for parameters
                cstmt.setBFILE(1, lob);
                cstmt.registerOutParameter (2, OracleTypes.VARCHAR);
                cstmt.registerOutParameter (3, OracleTypes.VARCHAR);
                cstmt.execute();

                retVal = cstmt.getString(2);
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileGetDirAlias: return: " + retVal);

            return retVal;
        }        

        //
        // FILECLOSE
        //
        public static void plsql_fileClose (BFILE lob)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileClose( bfile=" + lob + ")");
            // Closes the BFILE through dbms_lob.fileclose. As in plsql_fileOpen, the IN OUT
            // locator that comes back replaces the caller's.
            OracleCallableStatement cstmt = null;
            try {
                // We don't use the client cache: this is too much complex
                // especially when batching: we would need one callableStatement
                // per dirty lob in the cache when flushing... 
                //
                // Instead we directly allocate a new callableStatement
            
                cstmt = (OracleCallableStatement) lob.getConnection().prepareCall (
                    "begin dbms_lob.fileclose (?); end;");
            
                // Register OUT parameter
                cstmt.setBFILE (1, lob);
                cstmt.registerOutParameter (1, OracleTypes.BFILE);
                                
                cstmt.execute();
            
                lob.setLocator (cstmt.getBFILE (1).getLocator());     
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }
      
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_fileClose: return");
        }

        //
        // Internal Methods
        //

        // returns the largest substring which can be processed at once
        // whether the database utilizes single-byte or multi-byte data
        private static int getPlsqlMaxInstrSize (OracleConnection conn)
        {
            // Gives the longest character pattern passed to dbms_lob.instr in one call. For a
            // single-byte access set it is MAX_PLSQL_SIZE. Otherwise that size is divided by the
            // client ratio times the database's widest character encoding. Example: ratio 2 and
            // width 3 give 32512/6 = 5418 characters.
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.getPlsqlMaxInstrSize( conn=" + conn + ")");
            // instr caller must check the content of lob via length.  if
            // length=0 no sense to call instr thru which the routine checks the pattern's 
            // length and returns 0 if so.  
           oracle.jdbc.dbaccess.DBConversion conv = conn.conversion;

           bool mbMultibyte = DBConversion.isCharSetMultibyte(conv.getAccessCharSet());
           int maxCharByteValue = conv.getMaxCharbyteSize();

            int result = LobPlsqlUtil.MAX_PLSQL_SIZE;

           // The divisor covers the worst case of both conversions at once, so a pattern within
           // the result still fits after expansion to database bytes.
           if (mbMultibyte)
           {
              // Note:  worst case mapping for unicode -> database character set
              result = LobPlsqlUtil.MAX_PLSQL_SIZE / (conn.db_access.getC2SNlsRatio() * maxCharByteValue);
           }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.getPlsqlMaxInstrSize: return: " + result);
            return result;
        }

        /// <summary>
        /// Reads up to length units of lob, bound with the given type, from 1-based position pos
        /// into bytes_read starting at index 0. It returns the count actually stored. The loop
        /// stops when the requested length is used up, or when the server reports no more data with
        /// error 1403, so a read past the end returns a short count instead of failing.
        /// </summary>
        public static long plsql_read (OracleConnection conn, Datum lob,
        int type, long pos, long length, sbyte[] bytes_read)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_read( conn=" + conn + ", lob=" + lob + ", type=" + type + ", " +
                "pos=" + pos + ", length=" + length + ", " +
                "bytes_read=" + bytes_read + ")");
            OracleCallableStatement cstmt = null;

            int totalLengthRead = 0;
            try {
                cstmt = (OracleCallableStatement) conn.prepareCall (
                    "begin dbms_lob.read (?, ?, ?, ?); end;");

                int  chunkSize = 0;
                int  bytesLengthRead = 0;
                sbyte[]  chunkBytes = null;

                // Register OUT parameter
                if ( isNCLOB(lob) )
                {
                    // Write in NDB
                    cstmt.setFormOfUse(1, (short) 2);
                    // Read in NDB
                    cstmt.setFormOfUse(4, (short) 2);
                }
                
                // The LOB is bound once as an IN value. Parameters 2 and 4 are OUT values that
                // return the amount read and the raw data, with form-of-use set first for an
                // NCLOB.
                cstmt.setObject (1, lob, type);
                cstmt.registerOutParameter (2, OracleTypes.NUMERIC);
                cstmt.registerOutParameter (4, OracleTypes.VARBINARY);

                while (length > 0) {
                    // Example: length 50000 asks for 32512 first and then, if all came back, for
                    // 17488. length is reduced by what the server returned, not by what was asked,
                    // so a short return leads to another request for the remainder.
                    chunkSize = Math.Min ((int) length, LobPlsqlUtil.MAX_CHUNK_SIZE);
                    
                    if (OracleLog.TRACE) OracleLog.print (
                        null, 64, 64, 
                        "LobPlsqlUtil.plsql_read: read chunks: chunkSize=" + chunkSize);

                    cstmt.setInt (2, chunkSize);
                    cstmt.setInt (3, (int) pos + totalLengthRead);
                    cstmt.execute();

                    bytesLengthRead = cstmt.getInt (2);
                    chunkBytes = cstmt.getBytes (4);
                    // bytes_read must be large enough for length units. Each chunk is appended at
                    // totalLengthRead.
                    Array.Copy(chunkBytes, 0, bytes_read, totalLengthRead, bytesLengthRead);

                    if (OracleLog.TRACE) OracleLog.print (
                        null, 64, 64, 
                        "LobPlsqlUtil.plsql_read: ==> sizeRead=" + bytesLengthRead);

                    totalLengthRead += bytesLengthRead;
                    length -= bytesLengthRead;
                }
            }
            catch (SQLException e) {
                if (e.getErrorCode() != 1403) // NO_MORE_DATA
                {
                    // Re-Throw anything other tha End Of File
                    if (OracleLog.TRACE) OracleLog.print (
                        null, 64, 4, 
                        "LobPlsqlUtil.plsql_read: exception caught and thrown." + e.getMessage());
                    throw e;
                }

                // This is caught here because of the returning Out variable.
                // Once the full data is retrieved, the stored procedure is trying
                // to fetch the next/remaining (which is non-existent) bytes and
                // thus ORA-1403 is thrown.
                //
                if (OracleLog.TRACE) OracleLog.print (
                    null, 64, 4, 
                    "LobPlsqlUtil.plsql_read: ORA-1403 No data found, end of file");
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_read: return: " + totalLengthRead);
            return totalLengthRead;
        }

        /// <summary>
        /// Returns dbms_lob.getLength for lob bound with type. The unit follows dbms_lob:
        /// characters for a CLOB, bytes for a BLOB or BFILE. The search helpers call it before
        /// every search to do their range checks.
        /// </summary>
        public static long plsql_length (OracleConnection conn, Datum lob, int type)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_length( conn=" + conn + ", lob=" + lob + ", type=" + type + ")");
            long length = 0;
            OracleCallableStatement cstmt = null;

            try {

                cstmt = (OracleCallableStatement) conn.prepareCall (
                    "begin ? := dbms_lob.getLength (?); end;");    

                // Register OUT parameter
                if ( isNCLOB(lob) )
                    cstmt.setFormOfUse(2, (short) 2);
                    
                cstmt.setObject (2, lob, type);
                cstmt.registerOutParameter (1, OracleTypes.NUMERIC);

                // Read length output data
                cstmt.execute();

                length = cstmt.getLong (1);
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_length: return: " + length);
            return length;
        }

        /// <summary>
        /// Byte-pattern version of the search used for BLOB and BFILE. It follows the same window
        /// checks and piece-alignment rules as the CLOB search, but uses the fixed
        /// MAX_PLSQL_INSTR_SIZE limit instead of a connection-dependent one, and it returns a
        /// 1-based byte position or 0.
        /// </summary>
        public static long plsql_hasPattern (OracleConnection conn, Datum lob, int type, 
                                             sbyte[] pattern, long startPos)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_hasPattern( conn=" + conn + ", lob=" + lob + 
                ", type=" + type + ", pattern=" + pattern + ", startPos=" + startPos + ") -- no return trace --");

            if (pattern == null || startPos <= 0) return 0;

            long   patternLength = pattern.Length;
            long   lobLength     = plsql_length(conn, lob, type);

            // basic check
            if (patternLength == 0 || 
                patternLength > (lobLength - startPos + 1) ||
                startPos > lobLength) return 0;

            // first case : the pattern is small enough so we call the delegate directly
            if (patternLength <= LobPlsqlUtil.MAX_PLSQL_INSTR_SIZE)
            {
                
                OracleCallableStatement cstmt = null;      
    
                try {

                    cstmt = (OracleCallableStatement) conn.prepareCall(
                            "begin ? := dbms_lob.instr(?, ?, ?); end;");

                    cstmt.registerOutParameter (1, OracleTypes.NUMERIC);
                    cstmt.setObject (2, lob, type);
                    // The pattern is bound as raw bytes, so no character conversion takes part in
                    // the comparison.
                    cstmt.setBytes (3, pattern);
                    cstmt.setLong (4, startPos);

                    cstmt.execute();   

                    long res = cstmt.getLong (1);

                    return res;
                }
                catch (Exception e) 
                {
                    throw e;
                }
                finally 
                {
                    if (cstmt != null) cstmt.close();
                }      
            }

            // second case : the pattern is too big to be passed to the
            // dbms_lob.instr procedure, we have to cut it in small pieces. 

            else
            {
                // loop over the pattern pieces
                int      patternIdx = 0;
                long     search    = startPos;
                bool     end       = false;
                long  prevChunkPos = 0;

                sbyte[]    tmpChunk;

                // Each pass looks for the first piece from search and then requires every later
                // piece to start exactly where the previous one ended. A mismatch moves search and
                // restarts the pass; a missing piece returns 0.
                while (!end)
                {
                    // if search window becomes too small => pattern is not found
                    if ( patternLength > (lobLength - search + 1) ) {
                        return 0;
                    }

                    // there is a continuity break within the pattern. First part
                    patternIdx = 0;
                    int chunkLength = (int) Math.Min (LobPlsqlUtil.MAX_PLSQL_INSTR_SIZE, patternLength - patternIdx);

                    tmpChunk  = new sbyte [chunkLength];
                    Array.Copy(pattern, patternIdx, tmpChunk, 0, chunkLength);

                    long curChunkPos = plsql_hasPattern (conn, lob, type, tmpChunk, search);
                    if (curChunkPos == 0) return 0;

                    prevChunkPos = curChunkPos;
                    patternIdx += chunkLength;
                    search = curChunkPos + chunkLength;

                    bool samePatternFlag = true;

                    while (samePatternFlag) 
                    {
                        // WAIT : no : there is obviously a continuity break 
                        // within the pattern. Continue the search in order
                        // to find a more accurate match position.
                        // This is particularly caused by the truncation
                        // if the pattern "switch" to a multibyte character.
                        // Example : "abdcaba" with MAX_CHUNK_SIZE = 7 becomes
                        // "abdca" + "ba" ; "ba" won't be found at the
                        // expected position.

                        int newLength = (int) Math.Min (LobPlsqlUtil.MAX_PLSQL_INSTR_SIZE, 
                                                        patternLength - patternIdx);

                        tmpChunk = new sbyte [newLength];
                        Array.Copy (pattern, patternIdx, tmpChunk, 0, newLength);

                        // Example: a 70000-byte pattern splits into pieces of 32512, 32512 and
                        // 4976. The first piece found at 10 expects the second at 32522. If the
                        // second is found at 40000 instead, the next attempt starts at 40000 -
                        // 32512 = 7488.
                        long newPatternPos = plsql_hasPattern (conn, lob, type, tmpChunk, search);

                        // found at the right position => continue the search
                        if (newPatternPos == search) {
                            patternIdx += newLength;
                            search += newLength;

                            // complete pattern matches at the right position
                            if (patternIdx == patternLength) {
                                samePatternFlag = false;
                                end = true;
                            }
                        }

                        // not found => the whole pattern is not found
                        else if (newPatternPos == 0) {
                            return 0;
                        }
                        
                        // found at another position
                        // restart search at this position minus patternIdx
                        else {
                            search = newPatternPos - patternIdx;
                            samePatternFlag = false;
                        }
                    }
                }

                return prevChunkPos;
            }
        }

        /// <summary>
        /// Byte version of the sub-LOB search. It returns the 1-based position of subLob's full
        /// content inside lob at or after startPos, or 0, using two length queries first and the
        /// same range rules as the pattern search.
        /// </summary>
        public static long plsql_isSubLob (OracleConnection conn, Datum lob, int type, 
                                             Datum subLob, long startPos)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_isSubLob( conn=" + conn + ", lob=" + lob + 
                ", type=" + type + ", subLob=" + subLob + ", startPos=" + startPos + ") -- no return trace --");

            // basic checks
            if (subLob == null || startPos <= 0) return 0;

            long         subLobLength     = plsql_length(conn, subLob, type);
            long        lobLength        = plsql_length(conn, lob, type);

            // basic check
            if (subLobLength == 0 || 
                subLobLength > (lobLength - startPos + 1) ||
                startPos > lobLength) return 0;

            // first case : the pattern is small enough so we call the delegate directly
            if (subLobLength <= LobPlsqlUtil.MAX_PLSQL_INSTR_SIZE)
            {
                sbyte[] subLobBytes = new sbyte [(int) subLobLength];
                // The whole sub-LOB is read from position 1 into an array of exactly its length
                // and then searched as a byte pattern.
                plsql_read(conn, subLob, type, 1, subLobLength, subLobBytes);
                return plsql_hasPattern (conn, lob, type, subLobBytes, startPos); 
            }     

            // second case : the pattern is too big to be passed to the
            // dbms_lob.instr procedure, we have to cut it in small pieces. 

            else
            {
                // loop over the pattern pieces
                int      patternIdx = 0;
                long     search    = startPos;
                bool     end       = false;
                long  prevChunkPos = 0;

                sbyte[]    tmpChunk;

                while (!end)
                {
                    // if search window becomes too small => pattern is not found
                    if ( subLobLength > (lobLength - search + 1) ) {
                        return 0;
                    }

                    // there is a continuity break within the pattern. First part
                    patternIdx = 0;
                    int chunkLength = (int) Math.Min (LobPlsqlUtil.MAX_PLSQL_INSTR_SIZE, subLobLength - patternIdx);

                    tmpChunk  = new sbyte [chunkLength];
                    // Each piece is read from the sub-LOB at 1-based position patternIdx + 1,
                    // which is always 1 here because patternIdx was just reset.
                    plsql_read(conn, subLob, type, patternIdx + 1, chunkLength, tmpChunk);

                    long curChunkPos = plsql_hasPattern (conn, lob, type, tmpChunk, search);
                    if (curChunkPos == 0) return 0;

                    prevChunkPos = curChunkPos;
                    patternIdx += chunkLength;
                    search = curChunkPos + chunkLength;

                    bool samePatternFlag = true;

                    while (samePatternFlag) 
                    {
                        // WAIT : no : there is obviously a continuity break 
                        // within the pattern. Continue the search in order
                        // to find a more accurate match position.
                        // This is particularly caused by the truncation
                        // if the pattern "switch" to a multibyte character.
                        // Example : "abdcaba" with MAX_CHUNK_SIZE = 7 becomes
                        // "abdca" + "ba" ; "ba" won't be found at the
                        // expected position.

                        int newLength = (int) Math.Min (LobPlsqlUtil.MAX_PLSQL_INSTR_SIZE, 
                                                        subLobLength - patternIdx);

                        tmpChunk = new sbyte [newLength];
                        // patternIdx counts bytes already matched, so the next piece is read from
                        // the byte right after them.
                        plsql_read(conn, subLob, type, patternIdx + 1, newLength, tmpChunk);

                        long newPatternPos = plsql_hasPattern (conn, lob, type, tmpChunk, search);

                        // found at the right position => continue the search
                        if (newPatternPos == search) {
                            patternIdx += newLength;
                            search += newLength;

                            // complete pattern matches at the right position
                            if (patternIdx == subLobLength) {
                                samePatternFlag = false;
                                end = true;
                            }
                        }

                        // not found => the whole pattern is not found
                        else if (newPatternPos == 0) {
                            return 0;
                        }
                        
                        // found at another position
                        // restart search at this position minus patternIdx
                        else {
                            search = newPatternPos - patternIdx;
                            samePatternFlag = false;
                        }
                    }
                }

                return prevChunkPos;
            }
        }

        /// <summary>
        /// Reports whether lob is a CLOB flagged as national. Any other type gives false, and so
        /// does null, since isInstance returns false for it. A failed class lookup also gives
        /// false. Callers use the result to decide whether to set form-of-use 2 on the LOB's
        /// parameter.
        /// </summary>
        private static bool isNCLOB ( Datum lob )
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.isNCLOB( lob=" + lob + ") -- no return trace --");
            java.lang.Class lobClass;
            try {
                lobClass = java.lang.Class.forName("oracle.sql.CLOB");
            }
            catch ( java.lang.ClassNotFoundException )
            {
                if (OracleLog.TRACE) OracleLog.print (
                null, 64, 32, 
                "LobPlsqlUtil.isNCLOB: Could not find class oracle.sql.CLOB ");
                return false;
            }
            
            if ( ! lobClass.isInstance(lob))
                return false;
            
            CLOB myLOB = (CLOB) lob;
            
            return myLOB.isNCLOB();
        }
        /// <summary>
        /// Asks dbms_lob.getchunksize for the LOB's chunk size. Error code 6550 is tolerated and
        /// MAX_CHUNK_SIZE is returned in its place; other SQL errors are rethrown.
        /// </summary>
        public static long plsql_getChunkSize (OracleConnection conn, Datum lob, int type)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_getChunkSize( conn=" + conn + ", lob=" + lob + ", type=" + type + ")");
            
            long    length = 0;
            OracleCallableStatement cstmt = null;

            try {
                
                cstmt = (OracleCallableStatement) conn.prepareCall(
                    "begin ? := dbms_lob.getchunksize(?); end;");

                cstmt.registerOutParameter (1, OracleTypes.NUMERIC);
                if ( isNCLOB(lob) )
                    cstmt.setFormOfUse(2, (short) 2);
                cstmt.setObject (2, lob, type);

                cstmt.execute();

                length = cstmt.getLong (1);
                
            } 
            catch (SQLException e)
            {
                if ( e.getErrorCode()!=6550 )
                {
                    if (OracleLog.TRACE) OracleLog.print (
                        null, 64, 32, 
                        "LobPlsqlUtil.plsql_getChunkSize: Exception caught and thrown. " + e.getMessage());
                    throw e;
                }		
                 
				if (OracleLog.TRACE) OracleLog.print (
					null, 64, 32, 
					"LobPlsqlUtil.plsql_getChunkSize: ORA-650 (GETCHUNKSIZE must be declared) ignored for old database");
				length = LobPlsqlUtil.MAX_CHUNK_SIZE;
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_getChunkSize: return: " + length);
            return length;
        }

        /// <summary>
        /// Trims lob to length through dbms_lob.trim. The same slot is registered as OUT and bound
        /// as IN, and the returned bytes replace the caller's through setShareBytes, so that
        /// afterwards it holds the locator the server returned.
        /// </summary>
        public static void plsql_trimLob (java.sql.Connection conn,
                                        Datum lob,
                                        int type,
                                        long length)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_trimLob( conn=" + conn + ", lob=" + lob + 
                ", type=" + type + ", length=" + length + ")");

            OracleCallableStatement cstmt = null;
            try {
                // We don't use the client cache: this is too much complex
                // especially when batching: we would need one callableStatement
                // per dirty lob in the cache when flushing... 
                //
                // Instead we directly allocate a new callableStatement
            
                cstmt = (OracleCallableStatement) conn.prepareCall (
                    "begin dbms_lob.trim (?, ?); end;");
            
                // Register OUT parameter
                cstmt.registerOutParameter (1, type); 

                if ( isNCLOB(lob) )
                    cstmt.setFormOfUse(1, (short) 2);
                
                cstmt.setObject (1, lob, type);
                cstmt.setLong (2, length);

                cstmt.execute(); 
                lob.setShareBytes (cstmt.getBytes (1));            
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }
      
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_trimLob: return");
        }

        //
        // WRITE
        //
        public static long plsql_write (java.sql.Connection conn, 
                                        Datum lob,
                                        int type,
                                        long pos,
                                        sbyte[] bytes,
                                        long offset,
                                        long len)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_write( conn=" + conn + ", lob=" + lob + ", type=" + type + ", " +
                "pos=" + pos + ", bytes=" + bytes + ", offset=" + offset + ", len=" + len + "): return: 0 (do nothing and always return 0)");
            // For PLSQL, the socket connection is already built, we just
            // dump the bytes to the network. So nothing to is done here.
            // But we need, for symmetry with plsql_read, to implement the
            // method and still make it return a coherent value.
            return 0;
        }

        //
        // CREATETEMP
        //
        public static Datum plsql_createTemporaryLob (java.sql.Connection conn, bool cache,
                                        int duration, int type, short form)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_createTemporaryLob( conn=" + conn + ", cache=" + cache + ", " +
                "duration=" + duration + ", type=" + type + ", form=" + form + ")");

            OracleCallableStatement cstmt = null;
            
            Datum      result;
            
            try {                  
                // The cache flag is written into the block text as the literal TRUE or FALSE,
                // while the duration is bound as parameter 2. Parameter 1 is OUT only, so the new
                // LOB comes entirely from the server and is returned as produced by
                // getOracleObject.
                cstmt = (OracleCallableStatement) conn.prepareCall 
                    ("begin dbms_lob.createTemporary (?," + (cache == false ? "FALSE" : "TRUE") + 
                                                     ", ?); end;");
                                                     
                cstmt.registerOutParameter (1, type);
                cstmt.setInt (2, duration);
                cstmt.execute();
                result = cstmt.getOracleObject (1);
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_createTemporaryLob: return");
            return result;
        }

        //
        // FREETEMP
        //
        public static void plsql_freeTemporaryLob (java.sql.Connection conn, Datum lob, int type)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_freeTemporaryLob( conn=" + conn + ", temp_lob=" + lob + ", type=" + type + ")");
            OracleCallableStatement cstmt = null;

            try {
                // Frees a temporary LOB. The value is bound IN OUT, and the bytes returned in
                // parameter 1 are written back into lob through setShareBytes.
                cstmt = (OracleCallableStatement) conn.prepareCall
                    ("begin dbms_lob.freeTemporary (?); end;");
                    
                cstmt.registerOutParameter (1, type);
                
                if ( isNCLOB(lob) )
                    cstmt.setFormOfUse(1, (short) 2);
                    
                cstmt.setOracleObject (1, lob);
                cstmt.execute();
                lob.setShareBytes (cstmt.getBytes (1));
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_freeTemporaryLob: return");
        }

        //
        // ISTEMP
        //
        public static bool plsql_isTemporaryLob (java.sql.Connection conn, Datum lob, int type)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_isTemporaryLob( conn=" + conn + ", lob=" + lob + ", type=" + type + ")");
            OracleCallableStatement cstmt = null;
            
            int retVal;
            try {
                // The NUMERIC result of dbms_lob.isTemporary is read through getBoolean and
                // returned as a bool. Form-of-use is set on parameter 2 for an NCLOB.
                cstmt = (OracleCallableStatement) conn.prepareCall
                    ("begin ? := dbms_lob.isTemporary (?); end;");

                cstmt.registerOutParameter (1, OracleTypes.NUMERIC);
                
                if ( isNCLOB(lob) )
                    cstmt.setFormOfUse(2, (short) 2);		
                cstmt.setOracleObject (2, lob);
                cstmt.execute();

                retVal = cstmt.getBoolean (1) ? 1 : 0;
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_isTemporaryLob: return: " + (retVal != 0));

            return (retVal != 0);
        }

        //
        // OPEN
        //
        public static void plsql_openLob (java.sql.Connection conn, Datum lob, int mode, int type)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_openLob( conn=" + conn + ", lob=" + lob + ", mode=" + mode + ", type=" + type + ")");
            OracleCallableStatement cstmt = null;

            try {
                // Opens lob in the given mode. The bytes of the object returned in the IN OUT
                // parameter replace the caller's, as in plsql_closeLob.
                cstmt = (OracleCallableStatement) conn.prepareCall
                    ("begin dbms_lob.open (?, ?); end;");
                    
                cstmt.registerOutParameter (1, type);
                
                if ( isNCLOB(lob) )
                    cstmt.setFormOfUse(1, (short) 2);
                    
                cstmt.setOracleObject (1, lob);
                cstmt.setInt (2, mode);
                cstmt.execute();
                lob.setShareBytes (cstmt.getOracleObject (1).shareBytes());
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_openLob: return");
        }

        //
        // CLOSE
        //
        public static void plsql_closeLob (java.sql.Connection conn, Datum lob, int type)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_closeLob( conn=" + conn + ", lob=" + lob + ", type=" + type + ")");
            OracleCallableStatement cstmt = null;

            try {
                // Closes lob through dbms_lob.close. The updated bytes from the IN OUT parameter
                // are written back with setShareBytes so that the caller's object matches the
                // server's state.
                cstmt = (OracleCallableStatement) conn.prepareCall
                    ("begin dbms_lob.close (?); end;");
                    
                cstmt.registerOutParameter (1, type);
                
                if ( isNCLOB(lob) )
                    cstmt.setFormOfUse(1, (short) 2);
                    
                cstmt.setOracleObject (1, lob);
                cstmt.execute();
                lob.setShareBytes (cstmt.getOracleObject (1).shareBytes());
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_closeLob: return");
        }

        //
        // ISOPEN
        //
        public static bool plsql_isLobOpen (java.sql.Connection conn, Datum lob, int type)
        {
            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_isLobOpen( conn=" + conn + ", lob=" + lob + ", type=" + type + ")");
            OracleCallableStatement cstmt = null;

            int retVal;
            
            try {

                // Same NUMERIC-to-bool handling as plsql_isTemporaryLob, but calling
                // dbms_lob.isOpen. No locator is copied back.
                cstmt = (OracleCallableStatement) conn.prepareCall
                    ("begin ? := dbms_lob.isOpen(?); end; ");

                cstmt.registerOutParameter (1, OracleTypes.NUMERIC);
                
                if ( isNCLOB(lob) )
                    cstmt.setFormOfUse(2, (short) 2);
                    
                cstmt.setOracleObject (2, lob);
                cstmt.execute();

                retVal = cstmt.getBoolean (1) ? 1 : 0;
            }
            catch (Exception e) 
            {
                throw e;
            }
            finally 
            {
                if (cstmt != null) cstmt.close();
            }

            if (OracleLog.TRACE) OracleLog.print (
                null, 64, 16, 
                "LobPlsqlUtil.plsql_isLobOpen: return: " + (retVal != 0));

            return (retVal != 0);
        }

    }
}
