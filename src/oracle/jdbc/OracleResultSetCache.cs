using System;
using java.sql;
using java.io;
using com.ms.vjsharp.cor;

namespace oracle.jdbc
{
    /// <summary>
    /// This interface defines methods through which 
    /// large result sets can be cached in a temporary file
    /// and their contents can be analyzed outside a large
    /// Java heap.
    /// The data from a result set can be read into a temporary file and fetched
    /// at a later point directly from the file system,
    /// reducing the memory needded by the JVM. Some of the
    /// logic for the seek and read methods come from the 
    /// jdk1.2.1  java.io.RandomAccessFile code for the corresponding
    /// methods.</summary>
    [JavaInterface()]
    public interface OracleResultSetCache
    {
        /// <summary>Stores the data for the result row at a given position.</summary>
        /// <param name="p0">The position at which the row should be cached  </param>
        /// <param name="p1">The column index </param>
        /// <param name="p2">The object to be cached.  </param>
        [JavaThrownExceptions(("1;java/io/IOException;"))]
        void put(int p0, int p1, System.Object p2);
        
        /// <summary>Gets the object's state from the temporary cache. 
        /// There is no explicit delete at the time of fetch. The pages from
        /// which the result rows are fetched are reused eventually for caching
        /// future result sets.</summary>
        /// <param name="p0">The position of the row of the result set,
        /// as it was cached earlier. </param>
        /// <param name="columnIndex">The column of the result row to be
        /// fetched.</param>
        /// <returns>the object </returns>
        [JavaThrownExceptions(("1;java/io/IOException;"))]
        System.Object get(int p0, int columnIndex);
        
        /// <summary>Removes a given row of the result set from the cache.
        /// Normally, the page of the cache is reused, nullifying the 
        /// need for a delete. However, delete provides a little more
        /// control over the use of space.</summary>
        /// <param name="p0">The position of the row of the result set to be
        /// removed from the cache.</param>
        [JavaThrownExceptions(("1;java/io/IOException;"))]
        void remove(int p0);
        
        /// <summary>Removes an explicitly cached column of a result set row from
        /// the cache.</summary>
        /// <param name="p0">The row position of the result set to be removed
        /// from the cache.</param>
        /// <param name="columnIndex">The column of the row to be removed.</param>
        [JavaThrownExceptions(("1;java/io/IOException;"))]
        void remove(int p0, int columnIndex);
        
        /// <summary>Clears the page table of all entries.</summary>
        [JavaThrownExceptions(("1;java/io/IOException;"))]
        void clear();
        
        /// <summary>Closes all the inout/output streams used by the caches for
        /// creating pages.</summary>
        [JavaThrownExceptions(("1;java/io/IOException;"))]
        void close();
    }
}
