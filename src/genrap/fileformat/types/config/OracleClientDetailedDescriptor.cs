/*
 * Holds an immutable pair of strings, an address and a database name, used as the detailed form of
 * an Oracle client descriptor. create and the set* methods check their arguments and return a new
 * object rather than changing the receiver. Equality compares both strings, and the hash code is
 * computed once and cached. The nested Constr fills the two fields in a fixed order through the
 * schema runtime's struct-constructor protocol, and StructTraverserImpl exposes them by index for
 * the reverse walk.
 */
using System;

namespace genrap.fileformat.types.config
{
  using schema.runtime.datatypes;
  using schema.runtime.types;
  using schema.runtime.accessors.constructors;
  using schema.runtime.accessors.traversers;
  using schema.runtime.accessors.types;
  using schema.runtime.err;
  
  public class OracleClientDetailedDescriptor : ImmObject
  {
    #region fields
    public static readonly Schema SCHEMA = new Schema(typeof(OracleClientDetailedDescriptor));
    public const System.String TYPE_NAME = "OracleClientDetailedDescriptor";
    private const System.Int32 TYPE_HASH = 508489512;
    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    System.Int32 hash;
    private readonly System.String address;
    private readonly System.String database;
    #endregion
    
    #region constructors
    /// <summary>
    /// Performs no null checks itself; create, setAddress and setDatabase validate before calling
    /// it, so every instance built through them holds two non-null strings.
    /// </summary>
    OracleClientDetailedDescriptor(System.String address , System.String database)
    {
      hash = 0;
      this.address = address;
      this.database = database;
    }
    
    /// <exception cref="schema.runtime.err.SchemaException">If any argument is invalid.</exception>
    public static OracleClientDetailedDescriptor create(System.String address , System.String database)
    {
      SchemaException.ensure(address != null);
      SchemaException.ensure(database != null);
      return new OracleClientDetailedDescriptor(address, database);
    }
    #endregion
    
    #region queries
    public virtual System.String getAddress()
    {
      return address;
    }
    
    public virtual System.String getDatabase()
    {
      return database;
    }
    #endregion
    
    #region modifications
    /// <exception cref="schema.runtime.err.SchemaException">If any argument is invalid.</exception>
    public virtual OracleClientDetailedDescriptor setAddress(System.String address)
    {
      SchemaException.ensure(address != null);
      
      // Returns a copy with the new address and the current database; the receiver is left
      // unchanged.
      return new OracleClientDetailedDescriptor(address, database);
    }
    /// <exception cref="schema.runtime.err.SchemaException">If any argument is invalid.</exception>
    public virtual OracleClientDetailedDescriptor setDatabase(System.String database)
    {
      SchemaException.ensure(database != null);
      
      return new OracleClientDetailedDescriptor(address, database);
    }
    #endregion
    
    #region core
    public override System.Boolean Equals(System.Object obj)
    {
      return (obj is OracleClientDetailedDescriptor) && eq((OracleClientDetailedDescriptor) obj);
    }
    
    public virtual System.Boolean eq(OracleClientDetailedDescriptor obj)
    {
      if (obj == null)
      {
        return false;
      }
      if (this == obj)
      {
        return true;
      }
      // Both string fields must match for the descriptors to be equal.
      return
        eqAddress(this, obj) && 
        eqDatabase(this, obj);
    }
    
    private static System.Boolean eqAddress(OracleClientDetailedDescriptor o1, OracleClientDetailedDescriptor o2)
    {
      System.String f1 = o1.getAddress();
      System.String f2 = o2.getAddress();
      // Two nulls count as equal and a single null as unequal, so Equals is never called on a null
      // reference.
      return (f1 == null) ? f2 == null : (f2 != null && ((System.String) f1).Equals((System.String) f2));
    }
    
    private static System.Boolean eqDatabase(OracleClientDetailedDescriptor o1, OracleClientDetailedDescriptor o2)
    {
      System.String f1 = o1.getDatabase();
      System.String f2 = o2.getDatabase();
      return (f1 == null) ? f2 == null : (f2 != null && ((System.String) f1).Equals((System.String) f2));
    }
    
    /// <summary>
    /// Produces text of the form {address=host, database=db}.
    /// </summary>
    public override System.String ToString()
    {
      System.Text.StringBuilder buffer = new System.Text.StringBuilder();
      buffer.Append("{");
      buffer.Append("address=");
      buffer.Append(getAddress());
      buffer.Append(", ");
      buffer.Append("database=");
      buffer.Append(getDatabase());
      buffer.Append("}");
      return buffer.ToString();
    }
    
    public override System.Int32 GetHashCode()
    {
      if (hash == 0)
      {
        System.Int32 pr = TYPE_HASH;
        // Each field gets its own offset before the XOR. Without the offsets, an address and a
        // database holding the same string would cancel each other out.
        pr ^= com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
        pr ^= com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459;
        // As in the variant class, a result of 0 is replaced by TYPE_HASH so the hash == 0 cache
        // test stays meaningful.
        hash = (pr != 0) ? pr : TYPE_HASH;
      }
      return hash;
    }
    #endregion
    
    #region traverser
    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser(new StructTraverserImpl(this));
    }
    #endregion
    #region constructor
    public static Constr constructor()
    {
      return new Constr();
    }
    
    public class Constr
    {
      /// <summary>
      /// Index of the next field to hand out: 0 for address and 1 for database. It reaches 2 once
      /// both fields have been requested.
      /// </summary>
      Int32 next;
      /// <summary>
      /// Set by done; dispose refuses to build until it is true.
      /// </summary>
      Boolean isDone;
      
      SimpleConstr addressConstrOrNull;
      SimpleConstr databaseConstrOrNull;
      /// <summary>
      /// Finished field values, copied out of the sub-constructors by disposePrevious.
      /// </summary>
      String addressVal;
      String databaseVal;
      
      
      public Constr()
      {
        next = 0;
        isDone = false;
        addressConstrOrNull = null;
        databaseConstrOrNull = null;
      }
      
      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr(new StructConstrImpl(this));
      }
      
      /// <exception cref="schema.runtime.err.SchemaException">If done was not called.</exception>
      public virtual OracleClientDetailedDescriptor dispose()
      {
        SchemaException.ensure(isDone);
        // create re-checks that both finished values are non-null.
        return OracleClientDetailedDescriptor.create(addressVal, databaseVal);
      }
      
      public class StructConstrImpl : StructConstr
      {
        Constr outer;
        
        /// <exception cref="schema.runtime.err.SchemaException">In some cases.</exception>
        private void disposePrevious()
        {
          // next - 1 is the field handed out last. Its sub-constructor is finished and its string
          // stored before another field starts or done completes. When next is 0 nothing has been
          // handed out yet, so case -1 does nothing.
          switch (outer.next - 1)
          {
            case -1:
              break;
            case 0:
              SchemaException.ensure(outer.addressConstrOrNull != null);
              outer.addressVal = outer.addressConstrOrNull.dispose().asString();
              outer.addressConstrOrNull = null;
              break;
            case 1:
              SchemaException.ensure(outer.databaseConstrOrNull != null);
              outer.databaseVal = outer.databaseConstrOrNull.dispose().asString();
              outer.databaseConstrOrNull = null;
              break;
            default:
              throw SchemaException.err();
          }
        }
        
        /// <exception cref="schema.runtime.err.SchemaException">In some cases.</exception>
        public virtual UntypedConstr nextFieldConstr()
        {
          disposePrevious();
          // Trace: the first call sees next 0, finishes nothing, hands out the address constructor
          // and leaves next at 1. The second call stores addressVal, hands out the database
          // constructor and leaves next at 2. A third call stores databaseVal and then throws.
          switch (outer.next++)
          {
            case 0:
              outer.addressConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(outer.addressConstrOrNull);
            case 1:
              outer.databaseConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(outer.databaseConstrOrNull);
            default:
              throw SchemaException.err();
          }
        }
        
        /// <exception cref="schema.runtime.err.SchemaException">In some cases.</exception>
        public virtual void skipNextOptField()
        {
          // No field of this struct is optional, so this throws for every position, after
          // finishing the previous field and advancing next.
          disposePrevious();
          switch (outer.next++)
          {
            default:
              throw SchemaException.err();
          }
        }
        
        /// <exception cref="schema.runtime.err.SchemaException">In some cases.</exception>
        public virtual void skipNextDefField()
        {
          // No field has a default value, so skipping one is never allowed.
          throw SchemaException.err();
        }
        
        /// <exception cref="schema.runtime.err.SchemaException">Generic exception.</exception>
        public virtual void done()
        {
          SchemaException.ensure(!outer.isDone);
          // Both fields must have been requested. next == 2 means the database constructor is the
          // last one still open, and disposePrevious then stores its value.
          SchemaException.ensure(outer.next == 2);
          disposePrevious();
          outer.isDone = true;
        }
        
        public StructConstrImpl(Constr outer)
        {
          this.outer = outer;
        }
      }
    }
    #endregion
    
    public class StructTraverserImpl : StructTraverser
    {
      OracleClientDetailedDescriptor outer;
      
      /// <exception cref="schema.runtime.err.SchemaException">In some cases.</exception>
      public virtual SchemaTraverser tryGetField(Int32 fieldIndex)
      {
        // Indexes follow the constructor order, with 0 for address and 1 for database; any other
        // index throws.
        switch (fieldIndex)
        {
          case 0:
            return new SchemaTraverser(SimpleVal.createString(outer.getAddress()));
          case 1:
            return new SchemaTraverser(SimpleVal.createString(outer.getDatabase()));
          default:
            throw SchemaException.err();
        }
      }
      
      /// <summary>
      /// Always false, since neither field has a default.
      /// </summary>
      public virtual System.Boolean isDefault(Int32 fieldIndex)
      {
        switch (fieldIndex)
        {
          default:
            return false;
        }
      }
      
      public StructTraverserImpl(OracleClientDetailedDescriptor outer)
      {
        this.outer = outer;
      }
    }
  }
}
