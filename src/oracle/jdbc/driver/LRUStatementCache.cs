/*
 * Keeps prepared statements in a size-bounded cache ordered by recency, with one shared count
 * across two kinds of entries: implicit ones keyed by SQL text plus two integer types, and
 * explicit ones keyed by the SQL text alone. Each entry is doubly linked on the application list,
 * with the newest at applicationCacheStart and the oldest at applicationCacheEnd, and on whichever
 * of the implicit or explicit lists its onImplicit flag selects. Adding pushes the entry onto the
 * heads of its lists and, when the cache is full, first evicts the application tail whatever its
 * kind. A successful search unlinks the entry and returns its statement as active, so the
 * statement leaves the cache until it is added again. Disabling a kind, shrinking the size or
 * closing the cache moves the affected statements to their closed state through the statement's
 * exit methods.
 */
namespace oracle.jdbc.driver
{
   using System;
   using com.ms.vjsharp.cor;

   /// <summary>
   /// Entries are OracleStatementCacheEntry nodes whose prev/next fields carry all three chains, so
   /// an entry is removed from every list it is on by relinking its neighbours, without any search.
   /// </summary>
   public class LRUStatementCache
   {
      // Members
      private int cacheSize;
      /// <summary>
      /// Counts entries on the application list, summed over both kinds; it is compared with
      /// cacheSize to decide eviction and is changed by every link and unlink.
      /// </summary>
      private int numElements;
      /// <summary>
      /// Most recently added entry; new entries of either kind are pushed in front of it.
      /// </summary>
      private OracleStatementCacheEntry applicationCacheStart;
      /// <summary>
      /// Least recently added entry, the one evicted when an add finds the cache full or a resize
      /// shrinks it.
      /// </summary>
      private OracleStatementCacheEntry applicationCacheEnd;
      /// <summary>
      /// Head of the implicit chain only; no tail is kept because eviction always goes through the
      /// application list.
      /// </summary>
      private OracleStatementCacheEntry implicitCacheStart;
      private OracleStatementCacheEntry explicitCacheStart;

      [JavaThrownExceptions("1;java/sql/SQLException;")]
      protected internal LRUStatementCache(int cachesize)
      {
         // With debug false, printCache is not called from the add and search methods.
         debug = false;
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "LRUStatementCache(" + cachesize + ")");

         // A negative size is rejected through DBError with code 123; zero is accepted, and every
         // add then returns without caching anything.
         if (cachesize < 0)
            oracle.jdbc.dbaccess.DBError.throwSqlException(123);

         cacheSize = cachesize;
         numElements = 0;
         implicitCacheStart = null;
         explicitCacheStart = null;
         // Both kinds start disabled, so nothing is cached until setImplicitCachingEnabled or
         // setExplicitCachingEnabled turns one on.
         implicitCacheEnabled = false;
         explicitCacheEnabled = false;
      }

      /// <summary>
      /// resize
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      protected internal virtual void resize(int newCacheSize)
      {
         if (OracleLog.TRACE)
         {
            OracleLog.print((object) this, 1, 1024, 16, "resize(" + newCacheSize + ") entry");
            OracleLog.print((object) this, 1, 1024, 32, "resize: existing size: " + cacheSize + ", new size: " + newCacheSize);
         }
         // Check arguments
         if (newCacheSize < 0)
            oracle.jdbc.dbaccess.DBError.throwSqlException(123);

         // Growing, or shrinking to a size that still holds every current entry, only needs the
         // new limit. Example: a size of 10 holding 7 entries and resized to 8 just stores 8.
         if ((newCacheSize >= cacheSize) ||
             (newCacheSize >= numElements))
         {
            cacheSize = newCacheSize;
         }
         else
         {
            // Otherwise purge from the oldest end until the count fits. Example: size 10, 7
            // entries, new size 5 purges the two oldest. Stepping to applicationPrev after the
            // purge works because purgeCacheEntry relinks the neighbours but leaves the removed
            // entry's own link fields as they were.
            OracleStatementCacheEntry current = applicationCacheEnd;
            while (numElements > newCacheSize)
            {
               // Purge current entry from all sub-caches
               purgeCacheEntry(current);
               // Update current
               current = current.applicationPrev;
            }
            // Set new cache size as specified by caller
            cacheSize = newCacheSize;
         }
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "resize(" + newCacheSize + ") exit");
      }

      /// <summary>
      /// Enable/disable implicit caching
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual void setImplicitCachingEnabled(bool enable)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "setImplicitCachingEnabled(" + (enable ? "true" : "false") + ")");
         // Turning a kind off closes and unlinks all of its cached statements; turning it on
         // purges nothing.
         if (!enable)
         {
            // Purge entries in cache as caching is turned off
            purgeImplicitCache();
         }
         implicitCacheEnabled = enable;
      }

      /// <summary>
      /// getImplicitCachingEnabled
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool getImplicitCachingEnabled()
      {
         int ret;
         // A size of zero reports false even when the flag is set, matching the add methods, which
         // refuse to cache while cacheSize is 0.
         if (cacheSize == 0)
         {
            ret = 0; // no cache: no implicit
         }
         else
         {
            ret = (implicitCacheEnabled)?1:0;
         }
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "getImplicitCachingEnabled(), returning " + ((ret!=0) ? "true" : "false"));
         return (ret!=0);
      }

      /// <summary>
      /// Enable/disable explicit caching
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual void setExplicitCachingEnabled(bool enable)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "setExplicitCachingEnabled(" + (enable ? "true" : "false") + ")");
         if (!enable)
         {
            // Purge entries in cache as caching is turned off
            purgeExplicitCache();
         }
         explicitCacheEnabled = enable;
      }

      /// <summary>
      /// getExplicitCachingEnabled
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual bool getExplicitCachingEnabled()
      {
         int ret;
        // Same rule as the implicit getter: no room means no explicit caching, whatever the flag
        // says.
        if (cacheSize == 0)
        { 
            ret = 0; // no cache: no explicit
        }else
        {
            ret = (explicitCacheEnabled)?1:0;
        }
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "getExplicitCachingEnabled(), returning " + ((ret!=0) ? "true" : "false"));
         return (ret!=0);
      }

      /// <summary>
      /// Add a new (key, value) entry to the application cache
      /// and the implicit cache
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      protected internal virtual void addToImplicitCache(OraclePreparedStatement stmt, String sql, int sql_type, int lru_type)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "addToImplicitCache(" + sql + ", " +
                                                                                                  sql_type + ", " + lru_type + ") entry");
         if (debug)
            printCache("start of addToImplicitCache");

         // Returns without change when the kind is disabled, the size is zero, or the statement
         // already reports CACHED, so one statement object is not linked a second time.
         if (!implicitCacheEnabled ||
             (cacheSize == 0) ||
             (stmt.cacheState == OracleStatement.CACHED))
         {
            // cache is not enabled or stmt is already cached
            // just return w/o doing anything
            if (OracleLog.TRACE)
               OracleLog.print((object) this, 1, 1024, 32, "implicit caching not enabled or already cached, returning...");
            if (debug)
               System.Console.Out.WriteLine("addToImplicitCache: Not caching " + stmt);
            return;
         }
         // A full cache first evicts the application tail, which may be an explicit entry; the
         // count then drops below cacheSize and the new entry fits within the limit.
         if (numElements == cacheSize)
         {
            // cache is full
            // remove oldest entry from cache
            // to make room for more
            purgeCacheEntry(applicationCacheEnd);
         }
         // The statement's own state is switched before linking; it later leaves through
         // exitImplicitCacheToActive on a hit or exitImplicitCacheToClose on a purge.
         stmt.enterImplicitCache();
         OracleStatementCacheEntry new_entry = new OracleStatementCacheEntry();
         new_entry.statement = stmt;
         new_entry.onImplicit = true;
         // The key combines all three arguments through createImplicitKey, so searchImplicitCache
         // only matches a call with the same SQL and the same two integers.
         new_entry.key = createImplicitKey(sql, sql_type, lru_type);

         // Update application cache
         new_entry.applicationNext = applicationCacheStart;
         // The new entry becomes the application head, the most recent position, and the old head
         // points back to it.
         new_entry.applicationPrev = null;
         if (applicationCacheStart != null)
            applicationCacheStart.applicationPrev = new_entry;
         applicationCacheStart = new_entry;

         // Update implicit cache
         new_entry.implicitNext = implicitCacheStart;
         // Mirrors the application push on the implicit chain, so the newest implicit entry is
         // found first by searchImplicitCache.
         new_entry.implicitPrev = null;
         if (implicitCacheStart != null)
            implicitCacheStart.implicitPrev = new_entry;
         implicitCacheStart = new_entry;

         // Update application cache if necessary
         if (applicationCacheEnd == null)
            applicationCacheEnd = new_entry;
         // For the first entry in an empty cache, the entry is now both head and tail of the
         // application list.
         numElements++;

         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "addToImplicitCache exit");

         if (debug)
            printCache("end of addToImplicitCache");
         return;
      }

      /// <summary>
      /// Add a new (key, value) entry to the application cache
      /// and the explicit cache
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      protected internal virtual void addToExplicitCache(OraclePreparedStatement stmt, String sql)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "addToExplicitCache(" + sql + ")");

         if (debug)
            printCache("start of addToExplicitCache");

         if (!explicitCacheEnabled ||
             (cacheSize == 0) ||
             (stmt.cacheState == OracleStatement.CACHED))
         {
            // cache is not enabled or stmt is already cached
            // just return w/o doing anything
            if (OracleLog.TRACE)
               OracleLog.print((object) this, 1, 1024, 32, "explicit caching not enabled or already cached, returning...");
            if (debug)
               System.Console.Out.WriteLine("addToImplicitCache: Not caching " + stmt);
            return;
         }

         if (numElements == cacheSize)
         {
            // cache is full
            // remove oldest entry from cache
            // to make room for more
            purgeCacheEntry(applicationCacheEnd);
         }

         stmt.enterExplicitCache();
         OracleStatementCacheEntry new_entry = new OracleStatementCacheEntry();
         new_entry.statement = stmt;
         // Explicit keys are the raw SQL, so an explicit entry and an implicit entry for the same
         // text never compare equal.
         new_entry.key = sql;
         new_entry.onImplicit = false;

         // Update application cache
         new_entry.applicationNext = applicationCacheStart;
         new_entry.applicationPrev = null;
         if (applicationCacheStart != null)
            applicationCacheStart.applicationPrev = new_entry;
         applicationCacheStart = new_entry;

         // Update explicit cache
         new_entry.explicitNext = explicitCacheStart;
         // Same head push as the implicit path, but on the explicit chain, which
         // searchExplicitCache scans.
         new_entry.explicitPrev = null;
         if (explicitCacheStart != null)
            explicitCacheStart.explicitPrev = new_entry;
         explicitCacheStart = new_entry;

         // Update application cache if necessary
         if (applicationCacheEnd == null)
            applicationCacheEnd = new_entry;
         numElements++;

         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "addToExplicitCache exit");
         if (debug)
            printCache("end of addToExplicitCache");
         return;
      }

      /// <summary>
      /// Search implicit cache for statement
      /// returns null if statement not found
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      protected internal virtual OracleStatement searchImplicitCache(String sql, int sql_type, int lru_type)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "searchImplicitCache(" + sql + ", " +
                                                                                                  sql_type + ", " + lru_type + ")");
         if (debug)
            printCache("start of searchImplicitCache");

         // A disabled implicit cache returns null without scanning, even if entries are still
         // linked.
         if (!implicitCacheEnabled)
         {
            // cache is not enabled, lookup always fails
            if (OracleLog.TRACE)
               OracleLog.print((object) this, 1, 1024, 32, "searchImplicitCache: implicit cache not enabled, returning null");
            return null;
         }
         OracleStatement stmt = null;
         // Linear scan from the newest implicit entry; the first key equal by String.Equals wins.
         String key = createImplicitKey(sql, sql_type, lru_type);
         OracleStatementCacheEntry current = implicitCacheStart;
         for (; current != null; current = current.implicitNext)
         {
            if (current.key.Equals(key))
               break;
         }
         // A hit removes the entry from the application and implicit chains rather than moving it
         // to the front, decrements the count, and hands the statement to the caller as active.
         if (current != null)
         {
            if (OracleLog.TRACE)
               OracleLog.print((object) this, 1, 1024, 32, "searchImplicitCache: Found statement with key " + current.key);
            // Found it in the implicitCache
            // Update applicationCache
            if (current.applicationPrev != null)
               current.applicationPrev.applicationNext = current.applicationNext;
            if (current.applicationNext != null)
               current.applicationNext.applicationPrev = current.applicationPrev;
            if (applicationCacheStart == current)
               applicationCacheStart = current.applicationNext;
            if (applicationCacheEnd == current)
               applicationCacheEnd = current.applicationPrev;
            // Update implicitCache
            if (current.implicitPrev != null)
               current.implicitPrev.implicitNext = current.implicitNext;
            if (current.implicitNext != null)
               current.implicitNext.implicitPrev = current.implicitPrev;
            if (implicitCacheStart == current)
               implicitCacheStart = current.implicitNext;
            // Update numElements
            numElements--;
            // The statement is read from the entry before its state changes; the entry itself is
            // dropped from the cache.
            stmt = current.statement;

            // Update statement.
            // Because statement is going from a "cached" state to an "active" state
            // update its cache state.
            current.statement.exitImplicitCacheToActive();
            if (debug)
               printCache("searchImplicitCache, about to return success");
            return stmt;
         }
         // Statement does not exist, return null
         return null;
      }

      /// <summary>
      /// Search explicit cache for statement
      /// returns null if statement not found
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      protected internal virtual OracleStatement searchExplicitCache(String sql)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "searchExplicitCache(" + sql + ")");
         if (debug)
            printCache("start of searchExplicitCache");

         // A disabled explicit cache returns null without scanning.
         if (!explicitCacheEnabled)
         {
            // cache is not enabled, lookup always fails
            if (OracleLog.TRACE)
               OracleLog.print((object) this, 1, 1024, 32, "searchExplicitCache: explicit cache not enabled, returning null");
            return null;
         }
         OracleStatement stmt = null;
         OracleStatementCacheEntry current = explicitCacheStart;
         for (; current != null; current = current.explicitNext)
         {
            // The key is compared with the SQL text exactly as passed; there are no type parts as
            // in implicit keys.
            if (current.key.Equals(sql))
               break;
         }
         if (current != null)
         {
            if (OracleLog.TRACE)
               OracleLog.print((object) this, 1, 1024, 32, "searchExplicitCache: Found statement with key " + current.key);
            // Found it in the explicitCache
            // Update applicationCache
            if (current.applicationPrev != null)
               current.applicationPrev.applicationNext = current.applicationNext;
            if (current.applicationNext != null)
               current.applicationNext.applicationPrev = current.applicationPrev;
            if (applicationCacheStart == current)
               applicationCacheStart = current.applicationNext;
            if (applicationCacheEnd == current)
               applicationCacheEnd = current.applicationPrev;
            // Update explicitCache
            if (current.explicitPrev != null)
               current.explicitPrev.explicitNext = current.explicitNext;
            if (current.explicitNext != null)
               current.explicitNext.explicitPrev = current.explicitPrev;
            if (explicitCacheStart == current)
               explicitCacheStart = current.explicitNext;
            // Update numElements
            numElements--;
            // As with implicit hits, the entry is removed and the statement becomes active rather
            // than staying cached.
            stmt = current.statement;
            // Update statement.
            // Because statement is going from a "cached" state to an "active" state
            // update its cache state.
            current.statement.exitExplicitCacheToActive();
            if (debug)
               printCache("searchExplicitCache, about to return success");
            return stmt;
         }
         // Statement does not exist, return null
         return null;
      }

      /// <summary>
      /// Purge all entries in the implicit cache
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      protected internal virtual void purgeImplicitCache()
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "purgeImplicitCache() entry");

         // Each purge unlinks current but keeps its own implicitNext, so the loop still advances
         // to the next entry.
         for (OracleStatementCacheEntry current = implicitCacheStart;
              current != null;
              current = current.implicitNext)
         {
            purgeCacheEntry(current);
         }
         // Set to null once the loop has walked the whole chain.
         implicitCacheStart = null;
      }

      /// <summary>
      /// Purge all entries in the explicit cache
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      protected internal virtual void purgeExplicitCache()
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "purgeExplicitCache() entry");

         for (OracleStatementCacheEntry current = explicitCacheStart;
              current != null;
              current = current.explicitNext)
         {
            purgeCacheEntry(current);
         }
         // Set to null once every explicit entry has been purged.
         explicitCacheStart = null;
      }

      /// <summary>
      /// purgeCacheEntry
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      private void purgeCacheEntry(OracleStatementCacheEntry current_entry)
      {
         // Takes an entry that is currently linked, unhooks it from the application chain and from
         // the implicit or explicit chain chosen by onImplicit, decrements the count, then moves
         // its statement to the closed state. The entry's own link fields are left unchanged,
         // which resize and both purge loops rely on.
         if (OracleLog.TRACE)
         {
            OracleLog.print((object) this, 1, 1024, 16, "purgeCacheEntry()");
            OracleLog.print((object) this, 1, 1024, 32, "purgeCacheEntry: key is " + current_entry.key);
         }

         // Unhook entry from applicationCache
         if (current_entry.applicationNext != null)
            current_entry.applicationNext.applicationPrev = current_entry.applicationPrev;
         if (current_entry.applicationPrev != null)
            current_entry.applicationPrev.applicationNext = current_entry.applicationNext;
         // When the entry is the head or the tail, the list end moves to its neighbour; for the
         // only entry, both ends become null.
         if (applicationCacheStart == current_entry)
            applicationCacheStart = current_entry.applicationNext;
         if (applicationCacheEnd == current_entry)
            applicationCacheEnd = current_entry.applicationPrev;

         // Unhook entry from the appropriate cache
         if (current_entry.onImplicit)
         {
            // Removing from implicitCache
            if (current_entry.implicitNext != null)
               current_entry.implicitNext.implicitPrev = current_entry.implicitPrev;
            if (current_entry.implicitPrev != null)
               current_entry.implicitPrev.implicitNext = current_entry.implicitNext;
            if (implicitCacheStart == current_entry)
               implicitCacheStart = current_entry.implicitNext;
         }
         else
         {
            // Removing from explicitCache
            if (current_entry.explicitNext != null)
               current_entry.explicitNext.explicitPrev = current_entry.explicitPrev;
            if (current_entry.explicitPrev != null)
               current_entry.explicitPrev.explicitNext = current_entry.explicitNext;
            if (explicitCacheStart == current_entry)
               explicitCacheStart = current_entry.explicitNext;
         }
         // The count covers both kinds, so it drops whichever chain held the entry.
         numElements--;
         // Update statement.
         // Because statement is going from a "cached" state to a "closed" state
         // update its cache state.
         if (current_entry.onImplicit)
            current_entry.statement.exitImplicitCacheToClose();
         else
            current_entry.statement.exitExplicitCacheToClose();
      }

      /// <summary>
      /// Returns the cache size of the LRUStatementCache Object
      /// This method is used for implementing JDBC2.0 methods:
      /// getStatementCacheSize
      /// </summary>
      public virtual int getCacheSize()
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "getCacheSize(), returning " + cacheSize);
         return cacheSize;
      }

      /// <summary>
      /// Joins the three parts with "$$". Example: ("select 1", 3, 4) gives "select 1$$3$$4".
      /// </summary>
      private String createImplicitKey(String s, int i, int j)
      {
         return (s + "$$" + i + "$$" + j);
      }

      /// <summary>
      /// printCache
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual void printCache(String s)
      {
         // Writes the counters, the enabled flags and each chain to the console in head-to-tail
         // order.
         System.Console.Out.WriteLine("*** Start of Statement Cache Dump (" + s + ") ***");
         System.Console.Out.WriteLine("cache size: " + cacheSize + " num elements: " + numElements +
                              " implicit enabled: " + (implicitCacheEnabled ? "true" : "false") + " explicit enabled: " + (explicitCacheEnabled ? "true" : "false"));

         System.Console.Out.WriteLine("applicationStart: " + applicationCacheStart + "  applicationEnd: " + applicationCacheEnd);
         for (OracleStatementCacheEntry current = applicationCacheStart;
              current != null;
              current = current.applicationNext)
         {
            current.print();
         }

         System.Console.Out.WriteLine("implicitStart: " + implicitCacheStart);
         for (OracleStatementCacheEntry current = implicitCacheStart;
              current != null;
              current = current.implicitNext)
         {
            current.print();
         }

         System.Console.Out.WriteLine("explicitStart: " + explicitCacheStart);
         for (OracleStatementCacheEntry current = explicitCacheStart;
              current != null;
              current = current.explicitNext)
         {
            current.print();
         }

         System.Console.Out.WriteLine("*** End of Statement Cache Dump (" + s + ") ***");
      }

      /// <summary>
      /// Closes every statement reached from the application head, then clears all list ends and
      /// the count without unlinking entries one by one; cacheSize and both enabled flags keep
      /// their values.
      /// </summary>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public virtual void close()
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1024, 16, "LRUStatementCache.close()");
         // walk the entire cache - ugly but works
         for (OracleStatementCacheEntry current = applicationCacheStart;
              current != null;
              current = current.applicationNext)
         {
            if (current.onImplicit)
               current.statement.exitImplicitCacheToClose();
            else
               current.statement.exitExplicitCacheToClose();
         }
         // reset fields
         applicationCacheStart = null;
         applicationCacheEnd = null;
         implicitCacheStart = null;
         explicitCacheStart = null;
         numElements = 0;
      }

      /// <summary>
      /// Delegates string formatting to the J# runtime helper.
      /// </summary>
      public override String ToString()
      {
         return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }//toString

      /// <summary>
      /// Runs the runtime clone helper first, which may raise the declared
      /// CloneNotSupportedException, then returns a shallow field copy, so a copy shares the same
      /// linked entries.
      /// </summary>
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }//clone
      /// <summary>
      /// Set by setImplicitCachingEnabled and read by the add, search and print methods; the getter
      /// also reports false while the size is zero.
      /// </summary>
      [JavaFlags(0)]
      internal bool implicitCacheEnabled;
      /// <summary>
      /// Explicit counterpart of implicitCacheEnabled, set by setExplicitCachingEnabled.
      /// </summary>
      [JavaFlags(0)]
      internal bool explicitCacheEnabled;
      /// <summary>
      /// When true, the add and search methods dump the cache through printCache.
      /// </summary>
      bool debug;
   }

}
