/*
 * Represents an immutable tagged union of database connection settings. An int tag from 0 to 9
 * selects the case, and for tags 1 to 8 a non-null payload object holds that case's settings,
 * while tags 0 and 9 carry nothing and reuse shared singleton instances. Values come from the
 * create and mk factories, or step by step from the nested Constr builder, whose VariantConstrImpl
 * picks a case by name, hands out the payload's own builder, and assembles the result in done.
 * Readers test the case with an is method and fetch the payload with the matching as method, which
 * checks the tag first. TraverserImpl reports the case using the same names the builder accepts,
 * so a value can be walked and rebuilt by name.
 */
using System.ComponentModel;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using ocean.common;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;

namespace genrap.fileformat.types.config{

/// <summary>
/// Instances never change after construction; the only field written after the constructor is the
/// cached hash code.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DatabaseServerOption : ImmObject
{
  /// <summary>
  /// Calls ObjectImpl.clone on this object and ignores what it returns, then hands back the CLR
  /// shallow copy, so the copy refers to the same payload object.
  /// </summary>
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(4227077)]
  public virtual object MemberwiseClone()
  {
    ObjectImpl.clone(((object) this));
    return base.MemberwiseClone();
  }

  /// <summary>
  /// Schema descriptor for this type, built once from its runtime Type.
  /// </summary>
  public static readonly Schema SCHEMA = new Schema(typeof(DatabaseServerOption));

  public const string TYPE_NAME = "DatabaseServerOption";

  /// <summary>
  /// Nonzero constant that GetHashCode also uses, as a literal, both to mix into the hash of
  /// payload-free cases and to replace a computed hash of zero.
  /// </summary>
  private const int TYPE_HASH = -2114969901;

  /// <summary>
  /// Cached hash code; 0 means not computed yet, which is why GetHashCode never stores 0 here.
  /// </summary>
  private int hash;

  /// <summary>
  /// Shared instance for tag 0; createNone and Constr.done both return it, so every none value is
  /// this same object.
  /// </summary>
  private static readonly DatabaseServerOption CONST_NONE = new DatabaseServerOption(0);

  /// <summary>
  /// Shared instance for tag 9, returned by createUnknownVariant and by Constr.done for that case.
  /// </summary>
  private static readonly DatabaseServerOption CONST_UNKNOWNVARIANT = new DatabaseServerOption(9);

  /// <summary>
  /// Case tag: 0 none, 1 server, 2 deprecatedSqlJava, 3 deprecatedSqlDotnet, 4 db2, 5 xml, 6
  /// oracle, 7 multi, 8 lotus, 9 unknownVariant.
  /// </summary>
  private readonly int variant;

  /// <summary>
  /// Payload for tags 1 to 8, stored as object and cast back to its own type by the matching as
  /// method; null for tags 0 and 9.
  /// </summary>
  private readonly object value;

  /// <summary>
  /// Read-only view of one DatabaseServerOption for schema traversal: it reports which case the
  /// value holds and lets the caller descend into the payload.
  /// </summary>
  [JavaFlags(0x20)]
  [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
  [InnerAttribute()]
  public class TraverserImpl : VariantTraverser
  {
    [JavaFlags(0x8002)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private DatabaseServerOption enclosing_instance__;

    /// <summary>
    /// Returns the payload's own traverser for tags 1 to 8 and null for none and unknownVariant, so
    /// callers must read null as no payload rather than as an error. The final throw is reached
    /// only for a tag outside 0 to 9.
    /// </summary>
    public virtual SchemaTraverser tryGetValue()
    {
      if (enclosing_instance__.isNone())
      {
        return null;
      }
      else
      {
        if (enclosing_instance__.isServer())
        {
          return enclosing_instance__.asServer().traverser();
        }
        else
        {
          if (enclosing_instance__.isDeprecatedSqlJava())
          {
            return 
            enclosing_instance__.asDeprecatedSqlJava().traverser();
          }
          else
          {
            if (enclosing_instance__.isDeprecatedSqlDotnet())
            {
              return 
              enclosing_instance__.asDeprecatedSqlDotnet().traverser();
            }
            else
            {
              if (enclosing_instance__.isDb2())
              {
                return enclosing_instance__.asDb2().traverser();
              }
              else
              {
                if (enclosing_instance__.isXml())
                {
                  return enclosing_instance__.asXml().traverser();
                }
                else
                {
                  if (enclosing_instance__.isOracle())
                  {
                    return 
                    enclosing_instance__.asOracle().traverser();
                  }
                  else
                  {
                    if (enclosing_instance__.isMulti())
                    {
                      return enclosing_instance__.asMulti().
                      traverser();
                    }
                    else
                    {
                      if (enclosing_instance__.isLotus())
                      {
                        return 
                        enclosing_instance__.asLotus().traverser();
                      }
                      else
                      {
                        if (enclosing_instance__.isUnknownVariant())
                        {
                          return null;
                        }
                        else
                        {
                          throw SchemaException.err();
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Names the case with the same strings that Constr.VariantConstrImpl accepts, so a traversed
    /// value can be rebuilt by feeding this name back in: none and unknownVariant go to
    /// untypedVariantConstr, the other eight to typedVariantConstr.
    /// </summary>
    public virtual string getVariantName()
    {
      if (enclosing_instance__.isNone())
      {
        return "none";
      }
      else
      {
        if (enclosing_instance__.isServer())
        {
          return "server";
        }
        else
        {
          if (enclosing_instance__.isDeprecatedSqlJava())
          {
            return "deprecatedSqlJava";
          }
          else
          {
            if (enclosing_instance__.isDeprecatedSqlDotnet())
            {
              return "deprecatedSqlDotnet";
            }
            else
            {
              if (enclosing_instance__.isDb2())
              {
                return "db2";
              }
              else
              {
                if (enclosing_instance__.isXml())
                {
                  return "xml";
                }
                else
                {
                  if (enclosing_instance__.isOracle())
                  {
                    return "oracle";
                  }
                  else
                  {
                    if (enclosing_instance__.isMulti())
                    {
                      return "multi";
                    }
                    else
                    {
                      if (enclosing_instance__.isLotus())
                      {
                        return "lotus";
                      }
                      else
                      {
                        if (enclosing_instance__.isUnknownVariant())
                        {
                          return "unknownVariant";
                        }
                        else
                        {
                          throw SchemaException.err();
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Binds the traverser to the value it describes; the reference is stored first, and the null
    /// test afterwards only calls ObjectImpl.getClass on the null argument.
    /// </summary>
    public TraverserImpl(DatabaseServerOption
    a)
    {
      enclosing_instance__ = a;
      if (a == null)
      {
        ObjectImpl.getClass(((object) a));
      }
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(((object) this));
      return base.MemberwiseClone();
    }

    /// <summary>
    /// Uses the default object string and does not describe the wrapped value;
    /// DatabaseServerOption.ToString does that.
    /// </summary>
    [JavaFlags(4227073)]
    public override string ToString()
    {
      return ObjectImpl.jloToString(((object) this));
    }
  }

  /// <summary>
  /// Builds a payload-free value; only the two singletons use it, with tags 0 and 9.
  /// </summary>
  private DatabaseServerOption(int variant)
  {
    hash = 0;
    this.variant = variant;
    value = null;
  }

  /// <summary>
  /// Builds a value that carries a payload; a null payload fails the SchemaException.ensure check
  /// before the tag and payload are set, so createServer(null) and the other payload factories
  /// reject null.
  /// </summary>
  private DatabaseServerOption(int variant, object value)
  {
    hash = 0;
    SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }

  /// <summary>
  /// Returns the shared instance rather than a new object, so none values are equal by reference in
  /// eq.
  /// </summary>
  public static DatabaseServerOption createNone()
  {
    return CONST_NONE;
  }

  /// <summary>
  /// Each payload factory fixes one tag, here 1, which the is and as methods test for; the same
  /// numbers appear in the builder's chosen field and in done, so they must stay in step.
  /// </summary>
  public static DatabaseServerOption createServer(DatabaseServer value)
  {
    return new DatabaseServerOption(1, ((object) value));
  }

  public static DatabaseServerOption createDeprecatedSqlJava(
  SQLJavaDatabaseServer value)
  {
    return new DatabaseServerOption(2, ((object) value));
  }

  public static DatabaseServerOption createDeprecatedSqlDotnet(
  SQLDotnetDatabaseServer value)
  {
    return new DatabaseServerOption(3, ((object) value));
  }

  public static DatabaseServerOption createDb2(DB2DatabaseServer value)
  {
    return new DatabaseServerOption(4, ((object) value));
  }

  public static DatabaseServerOption createXml(XMLFile value)
  {
    return new DatabaseServerOption(5, ((object) value));
  }

  public static DatabaseServerOption createOracle(OracleDatabaseServer value)
  {
    return new DatabaseServerOption(6, ((object) value));
  }

  public static DatabaseServerOption createMulti(DataSources value)
  {
    return new DatabaseServerOption(7, ((object) value));
  }

  public static DatabaseServerOption createLotus(LotusDatabaseServer value)
  {
    return new DatabaseServerOption(8, ((object) value));
  }

  public static DatabaseServerOption createUnknownVariant()
  {
    return CONST_UNKNOWNVARIANT;
  }

  /// <summary>
  /// Shortcut that builds the payload with its own create method and wraps it with createServer;
  /// trustedOrNull is passed through unchanged.
  /// </summary>
  public static DatabaseServerOption mkServer(string address, string database
  , Boolean trustedOrNull, string user, SQLCommands commands)
  {
    return createServer(DatabaseServer.create(address, database, 
    trustedOrNull, user, commands));
  }

  public static DatabaseServerOption mkDeprecatedSqlJava(string address, string
  database, string user)
  {
    return createDeprecatedSqlJava(SQLJavaDatabaseServer.create(address, 
    database, user));
  }

  public static DatabaseServerOption mkDeprecatedSqlDotnet(string address, 
  string database, SQLDotnetLogin login)
  {
    return createDeprecatedSqlDotnet(SQLDotnetDatabaseServer.create(
    address, database, login));
  }

  public static DatabaseServerOption mkDb2(string address, string database, 
  string user, SQLCommands commands)
  {
    return createDb2(DB2DatabaseServer.create(address, database, user, 
    commands));
  }

  public static DatabaseServerOption mkXml(string uri, string xsd)
  {
    return createXml(XMLFile.create(uri, xsd));
  }

  public static DatabaseServerOption mkOracle(OracleDatabaseServerDescriptor
  descriptor, string user, SQLCommands commands)
  {
    return createOracle(OracleDatabaseServer.create(descriptor, user, 
    commands));
  }

  public static DatabaseServerOption mkLotus(string dbFileName, string
  serverName)
  {
    return createLotus(LotusDatabaseServer.create(dbFileName, serverName));
  }

  /// <summary>
  /// Tag tests compare only the int tag and never look at the payload.
  /// </summary>
  public virtual bool isNone()
  {
    return variant == 0;
  }

  public virtual bool isServer()
  {
    return variant == 1;
  }

  /// <summary>
  /// Checks the tag before casting, so asking for the server payload of any other case fails the
  /// SchemaException.ensure check instead of reaching the cast.
  /// </summary>
  public virtual DatabaseServer asServer()
  {
    SchemaException.ensure(isServer());
    return (DatabaseServer) value;
  }

  public virtual bool isDeprecatedSqlJava()
  {
    return variant == 2;
  }

  public virtual SQLJavaDatabaseServer asDeprecatedSqlJava()
  {
    SchemaException.ensure(isDeprecatedSqlJava());
    return (SQLJavaDatabaseServer) value;
  }

  public virtual bool isDeprecatedSqlDotnet()
  {
    return variant == 3;
  }

  public virtual SQLDotnetDatabaseServer asDeprecatedSqlDotnet()
  {
    SchemaException.ensure(isDeprecatedSqlDotnet());
    return (SQLDotnetDatabaseServer) value;
  }

  public virtual bool isDb2()
  {
    return variant == 4;
  }

  public virtual DB2DatabaseServer asDb2()
  {
    SchemaException.ensure(isDb2());
    return (DB2DatabaseServer) value;
  }

  public virtual bool isXml()
  {
    return variant == 5;
  }

  public virtual XMLFile asXml()
  {
    SchemaException.ensure(isXml());
    return (XMLFile) value;
  }

  public virtual bool isOracle()
  {
    return variant == 6;
  }

  public virtual OracleDatabaseServer asOracle()
  {
    SchemaException.ensure(isOracle());
    return (OracleDatabaseServer) value;
  }

  public virtual bool isMulti()
  {
    return variant == 7;
  }

  public virtual DataSources asMulti()
  {
    SchemaException.ensure(isMulti());
    return (DataSources) value;
  }

  public virtual bool isLotus()
  {
    return variant == 8;
  }

  public virtual LotusDatabaseServer asLotus()
  {
    SchemaException.ensure(isLotus());
    return (LotusDatabaseServer) value;
  }

  /// <summary>
  /// Tag 9 has no payload; it comes from createUnknownVariant or from the builder's
  /// untypedVariantConstr path.
  /// </summary>
  public virtual bool isUnknownVariant()
  {
    return variant == 9;
  }

  /// <summary>
  /// Walks the cases in tag order and returns for each of the ten known tags; Err.errM is thrown
  /// only for a tag outside 0 to 9, and the private constructors receive only 0 to 9 from code in
  /// this class.
  /// </summary>
  public virtual void match()
  {
    if (isNone())
    {
      return;
    }
    else
    {
      if (isServer())
      {
        return;
      }
      if (isDeprecatedSqlJava())
      {
        return;
      }
      if (isDeprecatedSqlDotnet())
      {
        return;
      }
      if (isDb2())
      {
        return;
      }
      if (isXml())
      {
        return;
      }
      if (isOracle())
      {
        return;
      }
      if (isMulti())
      {
        return;
      }
      if (isLotus())
      {
        return;
      }
      if (isUnknownVariant())
      {
        return;
      }
      throw Err.errM(((object) this));
    }
  }

  /// <summary>
  /// Like match, but for each payload case it also calls the matching as method and discards its
  /// result, which repeats that method's tag check; tags 0 and 9 pass without unpacking.
  /// </summary>
  public virtual void matchUnpack()
  {
    if (isNone())
    {
      return;
    }
    else
    {
      if (isServer())
      {
        this.asServer();
      }
      else
      {
        if (isDeprecatedSqlJava())
        {
          this.asDeprecatedSqlJava();
        }
        else
        {
          if (isDeprecatedSqlDotnet())
          {
            this.asDeprecatedSqlDotnet();
          }
          else
          {
            if (isDb2())
            {
              this.asDb2();
            }
            else
            {
              if (isXml())
              {
                this.asXml();
              }
              else
              {
                if (isOracle())
                {
                  this.asOracle();
                }
                else
                {
                  if (isMulti())
                  {
                    this.asMulti();
                  }
                  else
                  {
                    if (isLotus())
                    {
                      this.asLotus();
                    }
                    else
                    {
                      if (!(isUnknownVariant()))
                      {
                        throw Err.errM(((object) this));
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Formats payload cases as the case name with the payload in parentheses, so a db2 value prints
  /// as db2( followed by the DB2DatabaseServer's own string and then ); none and unknownVariant
  /// print as their bare names.
  /// </summary>
  public override string ToString()
  {
    if (isNone())
    {
      return "none";
    }
    else
    {
      if (isServer())
      {
        return new StringBuffer().append("server(").append(
        ((object) this.asServer())).append(")").ToString();
      }
      else
      {
        if (isDeprecatedSqlJava())
        {
          return new StringBuffer().append("deprecatedSqlJava(").append(
          ((object) this.asDeprecatedSqlJava())).append(")").ToString();
        }
        else
        {
          if (isDeprecatedSqlDotnet())
          {
            return new StringBuffer().append(
            "deprecatedSqlDotnet(").append(((object) 
            this.asDeprecatedSqlDotnet())).append(")").ToString();
          }
          else
          {
            if (isDb2())
            {
              return new StringBuffer().append("db2(").append(
              ((object) this.asDb2())).append(")").ToString();
            }
            else
            {
              if (isXml())
              {
                return new StringBuffer().append("xml(").append(
                ((object) this.asXml())).append(")").ToString();
              }
              else
              {
                if (isOracle())
                {
                  return new StringBuffer().append("oracle(").append(
                  ((object) this.asOracle())).append(")").ToString();
                }
                else
                {
                  if (isMulti())
                  {
                    return new StringBuffer().append("multi(").append(
                    ((object) this.asMulti())).append(")").ToString();
                  }
                  else
                  {
                    if (isLotus())
                    {
                      return new StringBuffer().append("lotus(").append(
                      ((object) this.asLotus())).append(")").ToString();
                    }
                    else
                    {
                      if (isUnknownVariant())
                      {
                        return "unknownVariant";
                      }
                      else
                      {
                        throw SchemaException.err();
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
  }

  /// <summary>
  /// Two values are equal when they hold the same tag and equal payloads. A null argument gives
  /// false and the same reference gives true at once. For none and unknownVariant both payloads are
  /// null, so the null branch of the payload test makes them equal.
  /// </summary>
  public virtual bool eq(DatabaseServerOption obj)
  {
    if (obj == null)
    {
      return false;
    }
    else
    {
      if ((object) this == (object) obj)
      {
        return true;
      }
      else
      {
        if (variant == obj.variant)
        {
          // A null payload matches only a null payload; a non-null payload is compared with its
          // Equals, not by reference.
          if (value == null ? obj.value == null : obj.value != null && value.
          Equals(obj.value))
          {
            return true;
          }
        }
        return false;
      }
    }
  }

  /// <summary>
  /// Accepts any object but returns false unless it is a DatabaseServerOption, then defers to eq.
  /// </summary>
  public override bool Equals(object obj)
  {
    return obj is DatabaseServerOption && eq((DatabaseServerOption) 
    obj);
  }

  /// <summary>
  /// Mixes a seed derived from the tag with the payload's hash and caches the result in the hash
  /// field.
  /// </summary>
  public override int GetHashCode()
  {
    if (hash == 0)
    {
      // Seed from the tag alone: tag 0 gives 0*(0-79)+1601 = 1601, tag 1 gives 1*(1-79)+1601 =
      // 1523, tag 9 gives 9*(-70)+1601 = 971.
      int num = variant * (variant - 79) + 1601;
      if (value != null)
      {
        // String payloads go through StringImpl.hashCode and other payloads through
        // ObjectImpl.hashCode; the result is XORed into the seed.
        num ^= value is string ? StringImpl.hashCode((string) value) : 
        ObjectImpl.hashCode(value);
      }
      else
      {
        // Payload-free cases XOR in the type constant instead; for example, none becomes 1601 ^
        // -2114969901.
        num ^= -2114969901;
      }
      // A result of 0 is replaced by the type constant, because 0 in the hash field means not yet
      // computed and would make every call compute the hash again.
      hash = num != 0 ? num : -2114969901;
    }
    return hash;
  }

  /// <summary>
  /// Each call wraps a fresh TraverserImpl bound to this value; traversal reads the value and never
  /// changes it.
  /// </summary>
  public virtual SchemaTraverser traverser()
  {
    return new SchemaTraverser((VariantTraverser) new 
    TraverserImpl(this));
  }

  /// <summary>
  /// Step-by-step builder for DatabaseServerOption. The order of use is: asUntyped, then one
  /// variant choice, then fill the payload builder that typedVariantConstr returned, then done,
  /// then dispose to take the result. Choosing twice, calling done twice, calling done before a
  /// choice, or calling dispose before done each fail a check.
  /// </summary>
  [JavaFlags(0x29)]
  public class Constr
  {
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(((object) this));
      return base.MemberwiseClone();
    }

    [JavaFlags(4227073)]
    public override string ToString()
    {
      return ObjectImpl.jloToString(((object) this));
    }

    /// <summary>
    /// Adapter that drives the enclosing Constr through the generic VariantConstr interface; every
    /// instance made by asUntyped writes into the same Constr fields, so the once-only checks hold
    /// across instances.
    /// </summary>
    [JavaFlags(0x20)]
    [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
    [InnerAttribute()]
    public class VariantConstrImpl
    : VariantConstr
    {
      [JavaFlags(0x8002)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      private Constr enclosing_instance__;

      /// <summary>
      /// Handles the eight payload cases. It records the tag in chosen, creates that payload type's
      /// own builder, stores it in the matching field for done, and returns its untyped view for
      /// the caller to fill. none, unknownVariant and any other name reach the final throw.
      /// </summary>
      public virtual UntypedConstr typedVariantConstr(string variantName)
      {
        // A case may be chosen only once per Constr; chosen stays -1 until then.
        SchemaException.ensure(enclosing_instance__.chosen == -1);
        if (StringImpl.equals(variantName, "server"))
        {
          enclosing_instance__.chosen = 1;
          enclosing_instance__.serverConstr = DatabaseServer.constructor();
          return enclosing_instance__.serverConstr.asUntyped();
        }
        else
        {
          if (StringImpl.equals(variantName, "deprecatedSqlJava"))
          {
            enclosing_instance__.chosen = 2;
            enclosing_instance__.deprecatedSqlJavaConstr = 
            SQLJavaDatabaseServer.constructor();
            return enclosing_instance__.deprecatedSqlJavaConstr.
            asUntyped();
          }
          else
          {
            if (StringImpl.equals(variantName, "deprecatedSqlDotnet"))
            {
              enclosing_instance__.chosen = 3;
              enclosing_instance__.deprecatedSqlDotnetConstr = 
              SQLDotnetDatabaseServer.constructor();
              return 
              enclosing_instance__.deprecatedSqlDotnetConstr.asUntyped
              ();
            }
            else
            {
              if (StringImpl.equals(variantName, "db2"))
              {
                enclosing_instance__.chosen = 4;
                enclosing_instance__.db2Constr = DB2DatabaseServer.
                constructor();
                return enclosing_instance__.db2Constr.asUntyped();
              }
              else
              {
                if (StringImpl.equals(variantName, "xml"))
                {
                  enclosing_instance__.chosen = 5;
                  enclosing_instance__.xmlConstr = XMLFile.constructor();
                  return enclosing_instance__.xmlConstr.asUntyped();
                }
                else
                {
                  if (StringImpl.equals(variantName, "oracle"))
                  {
                    enclosing_instance__.chosen = 6;
                    enclosing_instance__.oracleConstr = 
                    OracleDatabaseServer.constructor();
                    return enclosing_instance__.oracleConstr.asUntyped
                    ();
                  }
                  else
                  {
                    if (StringImpl.equals(variantName, "multi"))
                    {
                      enclosing_instance__.chosen = 7;
                      enclosing_instance__.multiConstr = 
                      DataSources.constructor();
                      return enclosing_instance__.multiConstr.asUntyped
                      ();
                    }
                    else
                    {
                      if (StringImpl.equals(variantName, "lotus"))
                      {
                        enclosing_instance__.chosen = 8;
                        enclosing_instance__.lotusConstr = 
                        LotusDatabaseServer.constructor();
                        return 
                        enclosing_instance__.lotusConstr.asUntyped();
                      }
                      else
                      {
                        throw SchemaException.err();
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }

      /// <summary>
      /// Handles the two payload-free cases by setting chosen to 0 or 9; payload case names are
      /// rejected here and must go through typedVariantConstr.
      /// </summary>
      public virtual void untypedVariantConstr(string variantName)
      {
        SchemaException.ensure(enclosing_instance__.chosen == -1);
        if (StringImpl.equals(variantName, "none"))
        {
          enclosing_instance__.chosen = 0;
        }
        else
        {
          if (StringImpl.equals(variantName, "unknownVariant"))
          {
            enclosing_instance__.chosen = 9;
          }
          else
          {
            throw SchemaException.err();
          }
        }
      }

      /// <summary>
      /// Builds the result from chosen, taking the finished payload from the stored sub-builder
      /// through its dispose; none and unknownVariant yield the shared singletons. Calling done
      /// before any choice leaves chosen at -1, so the switch lands in default and throws.
      /// </summary>
      public virtual void done()
      {
        // Guards against a second done call; the first one always stores a non-null result.
        SchemaException.ensure(enclosing_instance__.resultOrNull == null);
        switch (enclosing_instance__.chosen)
        {
          
          case 0: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.createNone
            ();
            return ;
          }

          case 1: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.
            createServer(enclosing_instance__.serverConstr.dispose());
            return ;
          }

          case 2: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.
            createDeprecatedSqlJava(enclosing_instance__.
            deprecatedSqlJavaConstr.dispose());
            return ;
          }

          case 3: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.
            createDeprecatedSqlDotnet(enclosing_instance__.
            deprecatedSqlDotnetConstr.dispose());
            return ;
          }

          case 4: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.createDb2
            (enclosing_instance__.db2Constr.dispose());
            return ;
          }

          case 5: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.createXml
            (enclosing_instance__.xmlConstr.dispose());
            return ;
          }

          case 6: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.
            createOracle(enclosing_instance__.oracleConstr.dispose());
            return ;
          }

          case 7: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.
            createMulti(enclosing_instance__.multiConstr.dispose());
            return ;
          }

          case 8: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.
            createLotus(enclosing_instance__.lotusConstr.dispose());
            return ;
          }

          case 9: 
          {
            enclosing_instance__.resultOrNull = DatabaseServerOption.
            createUnknownVariant();
            return ;
          }

          default: 
          {
            throw SchemaException.err();
          }
        
        }
      }

      public VariantConstrImpl(
      Constr a)
      {
        enclosing_instance__ = a;
        if (a == null)
        {
          ObjectImpl.getClass(((object) a));
        }
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
      public virtual object MemberwiseClone()
      {
        ObjectImpl.clone(((object) this));
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString(((object) this));
      }
    }

    /// <summary>
    /// Sub-builders, one per payload case; only the one for the chosen tag is ever set, and the
    /// rest stay null.
    /// </summary>
    private DatabaseServer.Constr serverConstr;

    private SQLJavaDatabaseServer.Constr deprecatedSqlJavaConstr;

    private SQLDotnetDatabaseServer.Constr deprecatedSqlDotnetConstr;

    private DB2DatabaseServer.Constr db2Constr;

    private XMLFile.Constr xmlConstr;

    private OracleDatabaseServer.Constr oracleConstr;

    private DataSources.Constr multiConstr;

    private LotusDatabaseServer.Constr lotusConstr;

    /// <summary>
    /// Selected tag, -1 until a variant call sets it; done switches on it.
    /// </summary>
    private int chosen;

    /// <summary>
    /// Result set by done and read by dispose; null until done has run.
    /// </summary>
    private DatabaseServerOption resultOrNull;

    /// <summary>
    /// Starts with nothing chosen and no result, so the first variant call passes its check.
    /// </summary>
    [JavaFlags(0x2)]
    public Constr()
    {
      serverConstr = null;
      deprecatedSqlJavaConstr = null;
      deprecatedSqlDotnetConstr = null;
      db2Constr = null;
      xmlConstr = null;
      oracleConstr = null;
      multiConstr = null;
      lotusConstr = null;
      chosen = -1;
      resultOrNull = null;
    }

    /// <summary>
    /// Returns a new generic view over this builder; all such views share this builder's state.
    /// </summary>
    public virtual UntypedConstr asUntyped()
    {
      return new UntypedConstr((VariantConstr) new 
      VariantConstrImpl(this));
    }

    /// <summary>
    /// Hands out the built value and fails its check if done has not run. It does not clear the
    /// result, so a second call returns the same object.
    /// </summary>
    public virtual DatabaseServerOption dispose()
    {
      SchemaException.ensure(resultOrNull != null);
      return resultOrNull;
    }
  }

  /// <summary>
  /// Returns a fresh builder for each value being assembled; a builder serves only one value
  /// because of its once-only checks.
  /// </summary>
  [JavaFlags(25)]
  public static Constr constructor()
  {
    return new Constr();
  }
}

}
