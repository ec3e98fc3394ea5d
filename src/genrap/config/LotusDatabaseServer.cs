/*
 * Stores a database file name and a server name as an immutable pair of strings. Instances come
 * from create or from the two set methods, each of which checks its string for non-null and
 * returns a new object, so both fields are non-null. Equality uses ordinal string comparison. The
 * hash is computed with the J# runtime string hash and cached after first use.
 */
namespace genrap.config
{
using System;
using System.Runtime.CompilerServices;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;

      public class LotusDatabaseServer : ImmObject
      {
      /// <summary>
      /// Rejects null for either name through SchemaException.ensure; empty strings are accepted.
      /// </summary>
      public static LotusDatabaseServer create(String dbFileName, String serverName)
      {
        SchemaException.ensure ( dbFileName != null );
        SchemaException.ensure ( serverName != null );
        return new LotusDatabaseServer ( dbFileName, serverName );
      }
      
      /// <summary>
      /// Cached hash, where 0 means not computed yet.
      /// </summary>
      private int hash = 0;
      private const int TYPE_HASH = 1613659149;
      
      private readonly String dbFileName;
      private readonly String serverName;
      
      private LotusDatabaseServer(String dbFileName, String serverName)
      {
        
        this.dbFileName = dbFileName;
        this.serverName = serverName;
      }
      
      public virtual String getDbFileName() {
        return dbFileName;
      }
      
      public virtual String getServerName() {
        return serverName;
      }
      
      /// <summary>
      /// Returns a copy with the file name replaced; the server name is carried over and this
      /// instance is left unchanged.
      /// </summary>
      public virtual LotusDatabaseServer setDbFileName(String dbFileName) {
        SchemaException.ensure ( dbFileName != null );
        return new LotusDatabaseServer ( dbFileName, serverName );
      }
      
      public virtual LotusDatabaseServer setServerName(String serverName) {
        SchemaException.ensure ( serverName != null );
        return new LotusDatabaseServer ( dbFileName, serverName );
      }
      
      public override bool Equals(Object obj)
      {
        return ( ( obj is LotusDatabaseServer ) && (eq ( (LotusDatabaseServer)obj ) ) );
      }
      
      /// <summary>
      /// Both names must be equal, and the server name is compared only when the file names match.
      /// </summary>
      public virtual bool eq(LotusDatabaseServer obj)
      {
        if ( obj == null ) return false;
        if ( this == obj ) return true;
        
        return eqDbFileName ( this, obj ) && eqServerName ( this, obj );
      }

      /// <summary>
      /// String.Equals with a string argument compares ordinally, so names that differ only in
      /// letter case are unequal.
      /// </summary>
      private static bool eqDbFileName(LotusDatabaseServer /*!*/ o1, LotusDatabaseServer /*!*/ o2)
      {
        String a = o1.getDbFileName(), b = o2.getDbFileName();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.Equals(b);
      }
      
      private static bool eqServerName(LotusDatabaseServer /*!*/ o1, LotusDatabaseServer /*!*/ o2)
      {
        String a = o1.getServerName(), b = o2.getServerName();
        if ( a == null ) return b == null;
        else if ( b == null ) return false;
        else return a.Equals(b);
      }

      /// <summary>
      /// Prints "{dbFileName=..., serverName=...}" with the raw strings and no quotes.
      /// </summary>
      public override String ToString() {
        StringBuffer s = new StringBuffer();
        s.append("{");
        s.append("dbFileName=");
        s.append(this.getDbFileName());
        s.append(", ");
        s.append("serverName=");
        s.append(this.getServerName());
        s.append("}");
        return s.ToString();
      }
      
      public override int GetHashCode()
      {
        // Computed on first use and reused, which stays valid because both strings are readonly.
        if ( hash == 0 ) {
          Int32 h = TYPE_HASH;
          // Uses StringImpl.hashCode rather than String.GetHashCode, so the value comes from the
          // J# runtime string hash. Equal strings still give equal results, which matches the
          // ordinal comparison in eq.
          h = h ^ ( ( com.ms.vjsharp.lang.StringImpl.hashCode(dbFileName) + -1978926571 ) );
          h = h ^ ( ( com.ms.vjsharp.lang.StringImpl.hashCode(serverName) + 374400446 ) );
          // 0 is swapped for TYPE_HASH so the cache marker is never stored as a result.
          hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
      }
      }
}
