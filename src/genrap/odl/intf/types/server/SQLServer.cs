/*
 * Holds six values: address, database, a trusted flag, user, password and a SQLCommands list.
 * create and the setters run non-null checks before building an instance through the private
 * constructor. Each setX returns a new SQLServer that copies the other five fields and replaces
 * one. eq compares the fields one after another with the eqX helpers, Equals adds a type test on
 * top, and GetHashCode mixes all six fields once and caches the result in hash.
 */
using System;
using com.ms.vjsharp.lang;
using java.util;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.server {

  public class SQLServer : ImmObject {

    private const int TYPE_HASH = 942662289;

    /// <summary>
    /// Lazily filled cache for GetHashCode, where 0 means not yet computed; it is written after
    /// construction, which is why it is not readonly.
    /// </summary>
    private int hash;

    private readonly System.String address;
    private readonly System.String database;
    private readonly bool trusted;
    private readonly System.String user;
    private readonly System.String password;
    private readonly SQLCommands commands;

    /// <summary>
    /// Private and unchecked: create and the setters are its only callers, and they run the
    /// SchemaException.ensure checks before reaching it.
    /// </summary>
    private SQLServer(
      System.String address,
      System.String database,
      bool trusted,
      System.String user,
      System.String password,
      SQLCommands commands) {
      this.hash = 0;
      this.address = address;
      this.database = database;
      this.trusted = trusted;
      this.user = user;
      this.password = password;
      this.commands = commands;
    }

    /// <summary>
    /// Checks the five reference arguments for null; trusted is a bool and cannot be null, so its
    /// check is ensure(true).
    /// </summary>
    public static SQLServer create(
      System.String address,
      System.String database,
      bool trusted,
      System.String user,
      System.String password,
      SQLCommands commands) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( address != null);
        }
        if (true) {
          SchemaException
            .ensure( database != null);
        }
        if (true) {
          SchemaException
            .ensure( true);
        }
        if (true) {
          SchemaException
            .ensure( user != null);
        }
        if (true) {
          SchemaException
            .ensure( password != null);
        }
        if (true) {
          SchemaException
            .ensure( commands != null);
        }
        if (true) {
          return new SQLServer(address,database,trusted,user,password,commands);
        }
      }
    }

    public virtual System.String getAddress() {
      if (true) {
        if (true) {
          return this.address;
        }
      }
    }
    public virtual System.String getDatabase() {
      if (true) {
        if (true) {
          return this.database;
        }
      }
    }
    public virtual bool getTrusted() {
      if (true) {
        if (true) {
          return this.trusted;
        }
      }
    }
    public virtual System.String getUser() {
      if (true) {
        if (true) {
          return this.user;
        }
      }
    }
    public virtual System.String getPassword() {
      if (true) {
        if (true) {
          return this.password;
        }
      }
    }
    /// <summary>
    /// Returns the stored SQLCommands reference; to change the list, build a new one with its add
    /// or put methods and pass it to setCommands.
    /// </summary>
    public virtual SQLCommands getCommands() {
      if (true) {
        if (true) {
          return this.commands;
        }
      }
    }

    /// <summary>
    /// Like every setter, this checks only the new value, since the other fields come from an
    /// instance that already passed the same checks.
    /// </summary>
    public virtual SQLServer setAddress(System.String address) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( address != null);
          return new SQLServer(address,this.database,this.trusted,this.user,this.password,this.commands);
        }
      }
    }
    public virtual SQLServer setDatabase(System.String database) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( database != null);
          return new SQLServer(this.address,database,this.trusted,this.user,this.password,this.commands);
        }
      }
    }
    public virtual SQLServer setTrusted(bool trusted) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( true);
          return new SQLServer(this.address,this.database,trusted,this.user,this.password,this.commands);
        }
      }
    }
    public virtual SQLServer setUser(System.String user) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( user != null);
          return new SQLServer(this.address,this.database,this.trusted,user,this.password,this.commands);
        }
      }
    }
    public virtual SQLServer setPassword(System.String password) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( password != null);
          return new SQLServer(this.address,this.database,this.trusted,this.user,password,this.commands);
        }
      }
    }
    public virtual SQLServer setCommands(SQLCommands commands) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( commands != null);
          return new SQLServer(this.address,this.database,this.trusted,this.user,this.password,commands);
        }
      }
    }
    

    /// <summary>
    /// The is test yields false for null and for other types, so eq only ever receives a SQLServer
    /// from here.
    /// </summary>
    public override bool Equals(object obj) {
      if (true) {
        return (((obj is SQLServer))
          && (eq((SQLServer) obj)));
      }
    }

    /// <summary>
    /// Returns false for null and true for the same reference, then compares fields in declaration
    /// order and stops at the first mismatch.
    /// </summary>
    public virtual bool eq(SQLServer obj) {
      if (true) {
        if ((obj == null))
          return false;

        if (ReferenceEquals(this, obj))
          return true;

        return ((((((eqAddress(this, obj))
          && (eqDatabase(this, obj)))
          && (eqTrusted(this, obj)))
          && (eqUser(this, obj)))
          && (eqPassword(this, obj)))
          && (eqCommands(this, obj)));
      }
    }

    /// <summary>
    /// Null-tolerant string comparison: two nulls are equal, a single null is not, and otherwise
    /// StringImpl.equals decides; the same shape repeats for database, user and password.
    /// </summary>
    private static bool eqAddress(SQLServer o1, SQLServer o2) {
      if (true) {
        {
          System.String
            p1 = o1.getAddress();
          System.String
            p2 = o2.getAddress();
          return (((p1 == null) 
            ? (p2 == null) 
            : ((p2 != null)
              && (StringImpl.equals(p1, (object)p2)))));

        }
      }
    }

    private static bool eqDatabase(SQLServer o1, SQLServer o2) {
      if (true) {
        {
          System.String
            p1 = o1.getDatabase();
          System.String
            p2 = o2.getDatabase();
          return (((p1 == null) 
            ? (p2 == null) 
            : ((p2 != null)
              && (StringImpl.equals(p1, (object)p2)))));

        }
      }
    }

    private static bool eqTrusted(SQLServer o1, SQLServer o2) {
      if (true) {
        {
          bool
            p1 = o1.getTrusted();
          bool
            p2 = o2.getTrusted();
          return ((p1 == p2));

        }
      }
    }

    private static bool eqUser(SQLServer o1, SQLServer o2) {
      if (true) {
        {
          System.String
            p1 = o1.getUser();
          System.String
            p2 = o2.getUser();
          return (((p1 == null) 
            ? (p2 == null) 
            : ((p2 != null)
              && (StringImpl.equals(p1, (object)p2)))));

        }
      }
    }

    private static bool eqPassword(SQLServer o1, SQLServer o2) {
      if (true) {
        {
          System.String
            p1 = o1.getPassword();
          System.String
            p2 = o2.getPassword();
          return (((p1 == null) 
            ? (p2 == null) 
            : ((p2 != null)
              && (StringImpl.equals(p1, (object)p2)))));

        }
      }
    }

    /// <summary>
    /// Same null handling, but the lists are compared with SQLCommands.eq, which defers to the
    /// underlying ObjectArray.
    /// </summary>
    private static bool eqCommands(SQLServer o1, SQLServer o2) {
      if (true) {
        {
          SQLCommands
            p1 = o1.getCommands();
          SQLCommands
            p2 = o2.getCommands();
          return (((p1 == null) 
            ? (p2 == null) 
            : ((p2 != null)
              && (p1.eq(p2)))));

        }
      }
    }

    public override System.String ToString() {
      if (true) {
        {
          java.lang.StringBuffer
            buf = new java.lang.StringBuffer();
          // Produces text such as {address=..., database=..., trusted=..., user=..., password=...,
          // commands=[...]}, with the list formatted by its own ToString through the object
          // overload of append.
          buf.append("{"); //$NON-NLS-1$
          buf.append("address="); //$NON-NLS-1$
          buf.append(this.getAddress());
          buf.append(", "); //$NON-NLS-1$
          buf.append("database="); //$NON-NLS-1$
          buf.append(this.getDatabase());
          buf.append(", "); //$NON-NLS-1$
          buf.append("trusted="); //$NON-NLS-1$
          buf.append(this.getTrusted());
          buf.append(", "); //$NON-NLS-1$
          buf.append("user="); //$NON-NLS-1$
          buf.append(this.getUser());
          buf.append(", "); //$NON-NLS-1$
          buf.append("password="); //$NON-NLS-1$
          buf.append(this.getPassword());
          buf.append(", "); //$NON-NLS-1$
          buf.append("commands="); //$NON-NLS-1$
          buf.append((object)this.getCommands());
          buf.append("}"); //$NON-NLS-1$
          return buf.ToString();
        }
      }
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant, mapping
    /// trusted to one of two constants; all six fields are readonly, so the cached value stays
    /// valid.
    /// </summary>
    public override int GetHashCode() {
      if (this.hash == 0) {
        int
          h = TYPE_HASH;
        h = (h ^ (StringImpl.hashCode(this.address) + 743603364));
        h = (h ^ (StringImpl.hashCode(this.database) + 290080459));
        h = (h ^ (this.trusted ? (842855847) : (-842855848)));
        h = (h ^ (StringImpl.hashCode(this.user) + -605599461));
        h = (h ^ (StringImpl.hashCode(this.password) + -282398741));
        h = (h ^ (this.commands.GetHashCode() + -2101919784));
        // A computed 0 is stored as TYPE_HASH, because 0 would make the cache look empty and force
        // a recompute on every call.
        this.hash = ((h == 0) 
          ? (TYPE_HASH) 
          : (h));
      }
      return this.hash;
    }
  }
}
