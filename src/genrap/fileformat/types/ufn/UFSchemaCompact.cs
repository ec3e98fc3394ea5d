/*
 * An immutable record of fourteen schema parts, eleven required and three optional (server,
 * privileges, oddlSchema). It is built either directly through create or step by step through
 * Constr, whose FieldConstr a generic reader drives one field index at a time. FieldTraverser
 * reads the same parts back by index in the same order 0..13, reporting absent optional parts as
 * null and, through isDefault, saying which defaultable parts hold their static default. Values
 * never change in place: each setter returns a new record. Equality, hashing and ToString all
 * cover the same fourteen parts.
 */
namespace genrap.fileformat.types.ufn
{
  using System;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp.lang;
  using schema.runtime.err;
  [JavaInterfaces(new System.String[] {
        "1;schema/runtime/datatypes/ImmObject;"})]
  public class UFSchemaCompact : schema.runtime.datatypes.ImmObject
  {
    // Static descriptor created once for the type from typeof(UFSchemaCompact) and shared by every
    // instance; what it holds is decided by Schema.
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFSchemaCompact));
    
    public const System.String TYPE_NAME = "UFSchemaCompact";
    
    // Seed for GetHashCode, and also the value cached in place of a computed hash of zero.
    private const System.Int32 TYPE_HASH = -572207311;
    
    // Cached hash, not readonly because GetHashCode writes it after construction. It takes no part
    // in eq, so two equal records may differ here until both have been hashed.
    private System.Int32 hash;
    
    // First of the eleven required parts. create and setEntityNames reject null, so a built record
    // never holds null here, and GetHashCode and tryGetField rely on that.
    private readonly UFEntityArray entityNames;
    
    private readonly UFAttrArray attrNames;
    
    private readonly UFRelArray relNames;
    
    private readonly UFExprs exprs;
    
    private readonly UFRelDefaultArray relDefault;
    
    // Required, but it also has a default (DEFAULT_RELS_VALUE) that skipNextDefField stores when a
    // reader leaves this part out.
    private readonly UFUserDefRelArray rels;
    
    private readonly UFUserDefEntArray userEnts;
    
    // Optional: null means absent. eqServer, GetHashCode and tryGetField each test for null before
    // using it.
    private readonly DatabaseServerOption server;
    
    // Optional like server. Null is accepted by create and setPrivileges and is reported as a null
    // field at index 8.
    private readonly genrap.fileformat.types.erschema.SchemaPrivileges privileges;
    
    // Required by create, yet defaultable in the builder, where skipNextDefField fills it with
    // DEFAULT_USERDEFKEYS_VALUE.
    private readonly UFUserDefKeysArray userDefKeys;
    
    private readonly UFFolderArray folders;
    
    private readonly UFPropertyArray properties;
    
    private readonly UFFunArray funNames;
    
    // Third optional part and the last field index, 13. Its builder is the one finished by done
    // rather than by a following step.
    private readonly genrap.fileformat.types.erschema.ODDLSchema oddlSchema;
    
    // Defaults for the four defaultable parts (rels, userEnts, userDefKeys, funNames). Each is the
    // EMPTY instance of its array type. skipNextDefField stores these exact objects, and isDefault
    // compares against them with eq.
    private static readonly UFUserDefRelArray DEFAULT_RELS_VALUE = UFUserDefRelArray.EMPTY;
    
    private static readonly UFUserDefEntArray DEFAULT_USERENTS_VALUE = UFUserDefEntArray.EMPTY;
    
    private static readonly UFUserDefKeysArray DEFAULT_USERDEFKEYS_VALUE = UFUserDefKeysArray.EMPTY;
    
    private static readonly UFFunArray DEFAULT_FUNNAMES_VALUE = UFFunArray.EMPTY;
    
    // Stores references without copying. Immutability therefore relies on the field types being
    // immutable too. hash 0 marks the hash as not yet computed.
    private UFSchemaCompact(UFEntityArray entityNames, UFAttrArray attrNames, UFRelArray relNames, UFExprs exprs, UFRelDefaultArray relDefault, UFUserDefRelArray rels, UFUserDefEntArray userEnts, DatabaseServerOption server, genrap.fileformat.types.erschema.SchemaPrivileges privileges, UFUserDefKeysArray userDefKeys, UFFolderArray folders, UFPropertyArray properties, UFFunArray funNames, genrap.fileformat.types.erschema.ODDLSchema oddlSchema) : 
            base()
    {
      // Zero is the "not computed" marker that GetHashCode tests, so a new record always hashes on
      // first use.
      this.hash = 0;
      // No checks here, since create and every setter validate before calling. The parameter order
      // is also the field index order used by the builder and the traverser.
      this.entityNames = entityNames;
      this.attrNames = attrNames;
      this.relNames = relNames;
      this.exprs = exprs;
      this.relDefault = relDefault;
      this.rels = rels;
      this.userEnts = userEnts;
      this.server = server;
      this.privileges = privileges;
      this.userDefKeys = userDefKeys;
      this.folders = folders;
      this.properties = properties;
      this.funNames = funNames;
      this.oddlSchema = oddlSchema;
    }
    
    // The only public factory. Every field except server, privileges and oddlSchema must be
    // non-null, and a null one fails with a SchemaException. The three optional fields may be
    // null, meaning absent.
    public static UFSchemaCompact create(UFEntityArray entityNames, UFAttrArray attrNames, UFRelArray relNames, UFExprs exprs, UFRelDefaultArray relDefault, UFUserDefRelArray rels, UFUserDefEntArray userEnts, DatabaseServerOption serverOrNull, genrap.fileformat.types.erschema.SchemaPrivileges privilegesOrNull, UFUserDefKeysArray userDefKeys, UFFolderArray folders, UFPropertyArray properties, UFFunArray funNames, genrap.fileformat.types.erschema.ODDLSchema oddlSchemaOrNull)
    {
      // The checks run in parameter order, so the first null required argument is the one that
      // throws, and no record is created if any check fails.
      SchemaException.ensure((entityNames != null));
      SchemaException.ensure((attrNames != null));
      SchemaException.ensure((relNames != null));
      SchemaException.ensure((exprs != null));
      SchemaException.ensure((relDefault != null));
      SchemaException.ensure((rels != null));
      SchemaException.ensure((userEnts != null));
      SchemaException.ensure((userDefKeys != null));
      SchemaException.ensure((folders != null));
      SchemaException.ensure((properties != null));
      SchemaException.ensure((funNames != null));
      // The three optional arguments pass through unchecked. A null there is stored as an absent
      // part.
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, serverOrNull, privilegesOrNull, userDefKeys, folders, properties, funNames, oddlSchemaOrNull);
    }
    
    // Never returns null for a record made by create or a setter. The getter is virtual, and eq,
    // ToString and the traverser all read through these getters, so an override changes what they
    // see.
    public virtual UFEntityArray getEntityNames()
    {
      return this.entityNames;
    }
    
    public virtual UFAttrArray getAttrNames()
    {
      return this.attrNames;
    }
    
    public virtual UFRelArray getRelNames()
    {
      return this.relNames;
    }
    
    public virtual UFExprs getExprs()
    {
      return this.exprs;
    }
    
    public virtual UFRelDefaultArray getRelDefault()
    {
      return this.relDefault;
    }
    
    public virtual UFUserDefRelArray getRels()
    {
      return this.rels;
    }
    
    public virtual UFUserDefEntArray getUserEnts()
    {
      return this.userEnts;
    }
    
    // May return null. Callers must test it, as eqServer, ToString's append and tryGetField do.
    public virtual DatabaseServerOption tryGetServer()
    {
      return this.server;
    }
    
    // May return null when privileges are absent; FieldTraverser then reports index 8 as a null
    // field.
    public virtual genrap.fileformat.types.erschema.SchemaPrivileges tryGetPrivileges()
    {
      return this.privileges;
    }
    
    public virtual UFUserDefKeysArray getUserDefKeys()
    {
      return this.userDefKeys;
    }
    
    public virtual UFFolderArray getFolders()
    {
      return this.folders;
    }
    
    public virtual UFPropertyArray getProperties()
    {
      return this.properties;
    }
    
    // For a record built through Constr, this is either the value read for field 12 or the shared
    // DEFAULT_FUNNAMES_VALUE if that field was skipped.
    public virtual UFFunArray getFunNames()
    {
      return this.funNames;
    }
    
    // May return null; the absent case is index 13 in tryGetField and in skipNextOptField.
    public virtual genrap.fileformat.types.erschema.ODDLSchema tryGetOddlSchema()
    {
      return this.oddlSchema;
    }
    
    // Copy-on-change: returns a new record with one field replaced, and this instance is left
    // untouched. The cached hash is not carried over. The other setters work the same way.
    // Required fields are null-checked, optional ones (server, privileges, oddlSchema) are not.
    public virtual UFSchemaCompact setEntityNames(UFEntityArray entityNames)
    {
      SchemaException.ensure((entityNames != null));
      // The new record shares every unchanged part object with this one. That is harmless only
      // because records are never mutated after construction.
      return new UFSchemaCompact(entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setAttrNames(UFAttrArray attrNames)
    {
      SchemaException.ensure((attrNames != null));
      return new UFSchemaCompact(this.entityNames, attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setRelNames(UFRelArray relNames)
    {
      SchemaException.ensure((relNames != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setExprs(UFExprs exprs)
    {
      SchemaException.ensure((exprs != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setRelDefault(UFRelDefaultArray relDefault)
    {
      SchemaException.ensure((relDefault != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setRels(UFUserDefRelArray rels)
    {
      SchemaException.ensure((rels != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setUserEnts(UFUserDefEntArray userEnts)
    {
      SchemaException.ensure((userEnts != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    // No null check: passing null makes the server absent. The new record then hashes with only
    // the server constant and reports index 7 as null.
    public virtual UFSchemaCompact setServer(DatabaseServerOption serverOrNull)
    {
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, serverOrNull, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setPrivileges(genrap.fileformat.types.erschema.SchemaPrivileges privilegesOrNull)
    {
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, privilegesOrNull, this.userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setUserDefKeys(UFUserDefKeysArray userDefKeys)
    {
      SchemaException.ensure((userDefKeys != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, userDefKeys, this.folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setFolders(UFFolderArray folders)
    {
      SchemaException.ensure((folders != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, folders, this.properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setProperties(UFPropertyArray properties)
    {
      SchemaException.ensure((properties != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, properties, this.funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setFunNames(UFFunArray funNames)
    {
      SchemaException.ensure((funNames != null));
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, funNames, this.oddlSchema);
    }
    
    public virtual UFSchemaCompact setOddlSchema(genrap.fileformat.types.erschema.ODDLSchema oddlSchemaOrNull)
    {
      return new UFSchemaCompact(this.entityNames, this.attrNames, this.relNames, this.exprs, this.relDefault, this.rels, this.userEnts, this.server, this.privileges, this.userDefKeys, this.folders, this.properties, this.funNames, oddlSchemaOrNull);
    }
    
    // Equal only to another UFSchemaCompact whose fields are all equal by eq. A subclass instance
    // also passes the type test.
    public override System.Boolean Equals(System.Object obj)
    {
      // The type test runs first, so a null or foreign argument returns false without calling eq.
      return ((obj is UFSchemaCompact) && this.eq(((UFSchemaCompact)(obj)))) ? true : false;
    }
    
    // Compares field by field in declaration order and stops at the first mismatch. A
    // reference-equal argument short-circuits to true, and null gives false.
    public virtual System.Boolean eq(UFSchemaCompact obj)
    {
      if ((obj == null))
      {
        return false;
      }
      if ((this == obj))
      {
        return true;
      }
      // Each helper reads through the virtual getters, not the fields, so a subclass overriding a
      // getter changes what is compared. The fourteen helpers appear in the same order as the
      // field indexes.
      return (((((((((((((eqEntityNames(this, obj) && eqAttrNames(this, obj)) && eqRelNames(this, obj)) && eqExprs(this, obj)) && eqRelDefault(this, obj)) && eqRels(this, obj)) && eqUserEnts(this, obj)) && eqServer(this, obj)) && eqPrivileges(this, obj)) && eqUserDefKeys(this, obj)) && eqFolders(this, obj)) && eqProperties(this, obj)) && eqFunNames(this, obj)) && eqOddlSchema(this, obj)) ? true : false;
    }
    
    // Null-aware field comparison: two nulls are equal and one null is unequal; otherwise the
    // field's own eq decides. The other eqX helpers below follow the same pattern.
    private static System.Boolean eqEntityNames(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFEntityArray v1 = o1.getEntityNames();
      UFEntityArray v2 = o2.getEntityNames();
      
      // For a required part like this one, the null branch is reached only if a getter is
      // overridden to return null, because create and the setter reject null.
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        // The part's own eq runs only when both values are non-null, so that eq is never given
        // null from here.
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqAttrNames(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFAttrArray v1 = o1.getAttrNames();
      UFAttrArray v2 = o2.getAttrNames();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqRelNames(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFRelArray v1 = o1.getRelNames();
      UFRelArray v2 = o2.getRelNames();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqExprs(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFExprs v1 = o1.getExprs();
      UFExprs v2 = o2.getExprs();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqRelDefault(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFRelDefaultArray v1 = o1.getRelDefault();
      UFRelDefaultArray v2 = o2.getRelDefault();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqRels(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFUserDefRelArray v1 = o1.getRels();
      UFUserDefRelArray v2 = o2.getRels();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqUserEnts(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFUserDefEntArray v1 = o1.getUserEnts();
      UFUserDefEntArray v2 = o2.getUserEnts();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    // For this optional part the null branches matter: two records both without a server are equal
    // in this part, while one with a server and one without are unequal.
    private static System.Boolean eqServer(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      DatabaseServerOption v1 = o1.tryGetServer();
      DatabaseServerOption v2 = o2.tryGetServer();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    // Same three-way null handling as eqServer. Absent privileges on both sides count as equal.
    private static System.Boolean eqPrivileges(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      genrap.fileformat.types.erschema.SchemaPrivileges v1 = o1.tryGetPrivileges();
      genrap.fileformat.types.erschema.SchemaPrivileges v2 = o2.tryGetPrivileges();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqUserDefKeys(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFUserDefKeysArray v1 = o1.getUserDefKeys();
      UFUserDefKeysArray v2 = o2.getUserDefKeys();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqFolders(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFFolderArray v1 = o1.getFolders();
      UFFolderArray v2 = o2.getFolders();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqProperties(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFPropertyArray v1 = o1.getProperties();
      UFPropertyArray v2 = o2.getProperties();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    private static System.Boolean eqFunNames(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      UFFunArray v1 = o1.getFunNames();
      UFFunArray v2 = o2.getFunNames();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    // Last comparison in eq, reached only when all thirteen earlier parts matched.
    private static System.Boolean eqOddlSchema(UFSchemaCompact o1, UFSchemaCompact o2)
    {
      genrap.fileformat.types.erschema.ODDLSchema v1 = o1.tryGetOddlSchema();
      genrap.fileformat.types.erschema.ODDLSchema v2 = o2.tryGetOddlSchema();
      
      if ((v1 == null))
      {
        if ((v2 != null))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        if (((v2 == null) 
              || !v1.eq(v2)))
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }
    
    // Lists every field by name in declaration order; absent optional fields print as whatever
    // StringBuffer.append gives for null.
    public override System.String ToString()
    {
      // Uses the Java library StringBuffer. Parts are appended in field index order, separated by
      // a comma and a space and wrapped in braces.
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      sb.append("{");
      sb.append("entityNames=");
      // Each part is appended as an object, so its text comes from that part type's own string
      // conversion.
      sb.append(this.getEntityNames());
      sb.append(", ");
      sb.append("attrNames=");
      sb.append(this.getAttrNames());
      sb.append(", ");
      sb.append("relNames=");
      sb.append(this.getRelNames());
      sb.append(", ");
      sb.append("exprs=");
      sb.append(this.getExprs());
      sb.append(", ");
      sb.append("relDefault=");
      sb.append(this.getRelDefault());
      sb.append(", ");
      sb.append("rels=");
      sb.append(this.getRels());
      sb.append(", ");
      sb.append("userEnts=");
      sb.append(this.getUserEnts());
      sb.append(", ");
      sb.append("server=");
      sb.append(this.tryGetServer());
      sb.append(", ");
      sb.append("privileges=");
      sb.append(this.tryGetPrivileges());
      sb.append(", ");
      sb.append("userDefKeys=");
      sb.append(this.getUserDefKeys());
      sb.append(", ");
      sb.append("folders=");
      sb.append(this.getFolders());
      sb.append(", ");
      sb.append("properties=");
      sb.append(this.getProperties());
      sb.append(", ");
      sb.append("funNames=");
      sb.append(this.getFunNames());
      sb.append(", ");
      sb.append("oddlSchema=");
      sb.append(this.tryGetOddlSchema());
      // The last part is followed directly by the closing brace, with no trailing separator.
      sb.append("}");
      return sb.ToString();
    }
    
    // Lazily computes the hash and caches it in hash. Each field's hash is offset by its own
    // constant before XOR, so equal values in different fields do not cancel out. An absent
    // optional field adds only its constant. Because 0 means "not computed yet", a result of 0 is
    // replaced by TYPE_HASH; otherwise it would be recomputed on every call. Races between threads
    // are benign, since each computes the same value. Keep in step with eq: the same fields decide
    // both.
    public override System.Int32 GetHashCode()
    {
      if ((this.hash == 0))
      {
        // Seeding with TYPE_HASH mixes the type into every hash, even if all parts contributed
        // values that cancel.
        System.Int32 tmp = TYPE_HASH;

        // The required fields are dereferenced without a null check; create and the setters ensure
        // they are non-null.
        tmp = (tmp ^ (this.entityNames.GetHashCode() + 761790933));
        // The addition can overflow, which wraps silently in C#'s default unchecked context.
        // Agreement with eq also depends on each part type keeping its GetHashCode in step with
        // its own eq.
        tmp = (tmp ^ (this.attrNames.GetHashCode() + 751833223));
        tmp = (tmp ^ (this.relNames.GetHashCode() + -2071929985));
        tmp = (tmp ^ (this.exprs.GetHashCode() + -1608330802));
        tmp = (tmp ^ (this.relDefault.GetHashCode() + 1562945720));
        tmp = (tmp ^ (this.rels.GetHashCode() + -605702070));
        tmp = (tmp ^ (this.userEnts.GetHashCode() + -1766306653));
        // An absent server contributes the constant alone, while a present one adds its hash
        // first. An absent server and a server whose hash is 0 therefore contribute the same
        // value, which equality still tells apart.
        tmp = (tmp ^ ((this.server != null) ? (this.server.GetHashCode() + 2064677011) : 2064677011));
        tmp = (tmp ^ ((this.privileges != null) ? (this.privileges.GetHashCode() + 546111794) : 546111794));
        tmp = (tmp ^ (this.userDefKeys.GetHashCode() + 738625022));
        tmp = (tmp ^ (this.folders.GetHashCode() + 1208046197));
        tmp = (tmp ^ (this.properties.GetHashCode() + 1274457731));
        tmp = (tmp ^ (this.funNames.GetHashCode() + -138402215));
        tmp = (tmp ^ ((this.oddlSchema != null) ? (this.oddlSchema.GetHashCode() + -770100626) : -770100626));
        // Example: if the XOR chain comes out as 0, the cached hash becomes -572207311.
        this.hash = ((tmp != 0) ? tmp : TYPE_HASH);
      }
      // Later calls return the cached value without reading any part again.
      return this.hash;
    }
    
    // Exposes the fields by index through FieldTraverser for generic schema walking.
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
      // A new traverser is made on each call. It holds this record and reads parts only when
      // tryGetField or isDefault is called.
      return new schema.runtime.accessors.traversers.SchemaTraverser(new UFSchemaCompact.FieldTraverser(this));
    }
    
    // Returns a fresh builder. A builder can finish only once, because done refuses a second call,
    // so each record to be read needs its own.
    [JavaFlags(25)]
    public static UFSchemaCompact.Constr constructor()
    {
      return new UFSchemaCompact.Constr();
    }
    
    [JavaFlags(4227077)]
    [JavaThrownExceptions(new System.String[] {
          "1;java/lang/CloneNotSupportedException;"})]
    public virtual System.Object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    
    // Step-by-step builder filled in field order by a generic reader through asUntyped, then
    // finished with dispose.
    [JavaFlags(41)]
    public class Constr
    {
      /// <summary>
      /// Index of the next field to hand out, from 0 to 14; next-1 is the field whose builder may
      /// still be open.
      /// </summary>
      private System.Int32 next;
      
      /// <summary>
      /// Set by FieldConstr.done after the last field is finished. dispose refuses to build until
      /// it is true, and done refuses to run once it is.
      /// </summary>
      private System.Boolean isDone;
      
      /// <summary>
      /// Open nested builder for field 0. It is non-null only between nextFieldConstr handing it
      /// out and disposePrevious finishing it. The other ConstrOrNull slots below work the same way
      /// for their indexes.
      /// </summary>
      private UFEntityArray.Constr entityNamesConstrOrNull;
      
      private UFAttrArray.Constr attrNamesConstrOrNull;
      
      private UFRelArray.Constr relNamesConstrOrNull;
      
      private UFExprs.Constr exprsConstrOrNull;
      
      private UFRelDefaultArray.Constr relDefaultConstrOrNull;
      
      private UFUserDefRelArray.Constr relsConstrOrNull;
      
      private UFUserDefEntArray.Constr userEntsConstrOrNull;
      
      private DatabaseServerOption.Constr serverConstrOrNull;
      
      private genrap.fileformat.types.erschema.SchemaPrivileges.Constr privilegesConstrOrNull;
      
      private UFUserDefKeysArray.Constr userDefKeysConstrOrNull;
      
      private UFFolderArray.Constr foldersConstrOrNull;
      
      private UFPropertyArray.Constr propertiesConstrOrNull;
      
      private UFFunArray.Constr funNamesConstrOrNull;
      
      private genrap.fileformat.types.erschema.ODDLSchema.Constr oddlSchemaConstrOrNull;
      
      /// <summary>
      /// Finished value for field 0, written by disposePrevious and read only by dispose.
      /// </summary>
      private UFEntityArray entityNamesVal;
      
      private UFAttrArray attrNamesVal;
      
      private UFRelArray relNamesVal;
      
      private UFExprs exprsVal;
      
      private UFRelDefaultArray relDefaultVal;
      
      /// <summary>
      /// Receives either the value built for field 5 or DEFAULT_RELS_VALUE from skipNextDefField.
      /// </summary>
      private UFUserDefRelArray relsVal;
      
      private UFUserDefEntArray userEntsVal;
      
      /// <summary>
      /// Stays null when field 7 is skipped as absent, which create accepts for server.
      /// </summary>
      private DatabaseServerOption serverVal;
      
      private genrap.fileformat.types.erschema.SchemaPrivileges privilegesVal;
      
      private UFUserDefKeysArray userDefKeysVal;
      
      private UFFolderArray foldersVal;
      
      private UFPropertyArray propertiesVal;
      
      private UFFunArray funNamesVal;
      
      private genrap.fileformat.types.erschema.ODDLSchema oddlSchemaVal;
      
      [JavaFlags(2)]
      public Constr()
      {
        // A new builder is positioned before field 0 with no nested builder open. The explicit
        // assignments repeat the field defaults.
        this.next = 0;
        this.isDone = false;
        this.entityNamesConstrOrNull = null;
        this.attrNamesConstrOrNull = null;
        this.relNamesConstrOrNull = null;
        this.exprsConstrOrNull = null;
        this.relDefaultConstrOrNull = null;
        this.relsConstrOrNull = null;
        this.userEntsConstrOrNull = null;
        this.serverConstrOrNull = null;
        this.privilegesConstrOrNull = null;
        this.userDefKeysConstrOrNull = null;
        this.foldersConstrOrNull = null;
        this.propertiesConstrOrNull = null;
        this.funNamesConstrOrNull = null;
        this.oddlSchemaConstrOrNull = null;
      }
      
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
      {
        // Each call wraps this same builder, so progress made through any returned view advances
        // this builder, and two views share one counter.
        return new schema.runtime.accessors.constructors.UntypedConstr(new UFSchemaCompact.Constr.FieldConstr(this));
      }
      
      /// <summary>
      /// Builds the record from the collected values. create checks every non-optional value for
      /// null, so a defaulted field whose static default is null is rejected here.
      /// </summary>
      public virtual UFSchemaCompact dispose()
      {
        // Without done, the last field's builder may still be open and its value unset, so this
        // check comes before reading any value.
        SchemaException.ensure(this.isDone);
        // The argument order matches create's parameters, which is also the field index order. Any
        // required value still null at this point makes create throw.
        return UFSchemaCompact.create(this.entityNamesVal, this.attrNamesVal, this.relNamesVal, this.exprsVal, this.relDefaultVal, this.relsVal, this.userEntsVal, this.serverVal, this.privilegesVal, this.userDefKeysVal, this.foldersVal, this.propertiesVal, this.funNamesVal, this.oddlSchemaVal);
      }
      
      [JavaFlags(4227077)]
      [JavaThrownExceptions(new System.String[] {
            "1;java/lang/CloneNotSupportedException;"})]
      public virtual System.Object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      [JavaFlags(4227073)]
      public override System.String ToString()
      {
        return ObjectImpl.jloToString(this);
      }
      
      /// <summary>
      /// The StructConstr view that asUntyped hands out. It keeps no state of its own, so all
      /// progress lives in the owning Constr.
      /// </summary>
      [JavaFlags(32)]
      [JavaInterfaces(new System.String[] {
            "1;schema/runtime/accessors/constructors/StructConstr;"})]
      [InnerAttribute()]
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
      {
        // The builder whose next counter, isDone flag and per-field slots this view reads and
        // writes.
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private UFSchemaCompact.Constr owner;
        
        // Finishes the nested builder of the field just handed out, which is always index next-1;
        // with next 0 nothing has been started yet. Fields 0-4, 10 and 11 are required, so their
        // builder must exist. Fields 5-9, 12 and 13 may have been skipped, which leaves their
        // builder null and the value already set by a skip method.
        private void disposePrevious()
        {
          // Example: after nextFieldConstr has handed out field 3, next is 4, so this finishes the
          // exprs builder into exprsVal.
          switch ((owner.next - 1))
          {
            case -1:
            {
              break;
            }
            
            case 0:
            {
              // A builder can be missing here if a skip call at index 0 moved next on before
              // throwing. This check then stops any further progress.
              SchemaException.ensure((owner.entityNamesConstrOrNull != null));
              owner.entityNamesVal = owner.entityNamesConstrOrNull.dispose();
              // Clearing the slot after dispose means each nested builder is finished once, and
              // the slot again shows that nothing is open.
              owner.entityNamesConstrOrNull = null;
              break;
            }
            
            case 1:
            {
              SchemaException.ensure((owner.attrNamesConstrOrNull != null));
              owner.attrNamesVal = owner.attrNamesConstrOrNull.dispose();
              owner.attrNamesConstrOrNull = null;
              break;
            }
            
            case 2:
            {
              SchemaException.ensure((owner.relNamesConstrOrNull != null));
              owner.relNamesVal = owner.relNamesConstrOrNull.dispose();
              owner.relNamesConstrOrNull = null;
              break;
            }
            
            case 3:
            {
              SchemaException.ensure((owner.exprsConstrOrNull != null));
              owner.exprsVal = owner.exprsConstrOrNull.dispose();
              owner.exprsConstrOrNull = null;
              break;
            }
            
            case 4:
            {
              SchemaException.ensure((owner.relDefaultConstrOrNull != null));
              owner.relDefaultVal = owner.relDefaultConstrOrNull.dispose();
              owner.relDefaultConstrOrNull = null;
              break;
            }
            
            case 5:
            {
              // Either a builder was handed out, or skipNextDefField already stored the default in
              // relsVal. Only the first case needs finishing.
              if ((owner.relsConstrOrNull != null))
              {
                owner.relsVal = owner.relsConstrOrNull.dispose();
                owner.relsConstrOrNull = null;
              }
              break;
            }
            
            case 6:
            {
              if ((owner.userEntsConstrOrNull != null))
              {
                owner.userEntsVal = owner.userEntsConstrOrNull.dispose();
                owner.userEntsConstrOrNull = null;
              }
              break;
            }
            
            case 7:
            {
              // No builder means field 7 was skipped and serverVal is already null.
              if ((owner.serverConstrOrNull != null))
              {
                owner.serverVal = owner.serverConstrOrNull.dispose();
                owner.serverConstrOrNull = null;
              }
              break;
            }
            
            case 8:
            {
              if ((owner.privilegesConstrOrNull != null))
              {
                owner.privilegesVal = owner.privilegesConstrOrNull.dispose();
                owner.privilegesConstrOrNull = null;
              }
              break;
            }
            
            case 9:
            {
              // userDefKeys is required by create, but it may arrive here without a builder,
              // because skipNextDefField fills it with its default instead.
              if ((owner.userDefKeysConstrOrNull != null))
              {
                owner.userDefKeysVal = owner.userDefKeysConstrOrNull.dispose();
                owner.userDefKeysConstrOrNull = null;
              }
              break;
            }
            
            case 10:
            {
              // folders has neither a default nor an optional form, so the only valid way past
              // index 10 is a built value.
              SchemaException.ensure((owner.foldersConstrOrNull != null));
              owner.foldersVal = owner.foldersConstrOrNull.dispose();
              owner.foldersConstrOrNull = null;
              break;
            }
            
            case 11:
            {
              SchemaException.ensure((owner.propertiesConstrOrNull != null));
              owner.propertiesVal = owner.propertiesConstrOrNull.dispose();
              owner.propertiesConstrOrNull = null;
              break;
            }
            
            case 12:
            {
              if ((owner.funNamesConstrOrNull != null))
              {
                owner.funNamesVal = owner.funNamesConstrOrNull.dispose();
                owner.funNamesConstrOrNull = null;
              }
              break;
            }
            
            case 13:
            {
              // For index 13 this case is reached from done, since no nextFieldConstr follows the
              // last field.
              if ((owner.oddlSchemaConstrOrNull != null))
              {
                owner.oddlSchemaVal = owner.oddlSchemaConstrOrNull.dispose();
                owner.oddlSchemaConstrOrNull = null;
              }
              break;
            }
            
            default:
            {
              // Reached when next is above 14, meaning more fields were asked for than the record
              // has.
              throw SchemaException.err();
            }
          }
        }
        
        // Hands out a builder for the next field in fixed order 0..13, matching tryGetField. The
        // previous field is finished first so each nested builder is done before the next one
        // opens. The counter is advanced before the switch, so a bad index still uses up a slot
        // before the error is thrown.
        public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
        {
          this.disposePrevious();
          System.Int32 current = owner.next;
          owner.next = current + 1;
          switch (current)
          {
            case 0:
            {
              // The nested builder is stored before it is returned, so the next disposePrevious
              // can find and finish it. The caller fills it through the returned untyped view.
              owner.entityNamesConstrOrNull = UFEntityArray.constructor();
              return owner.entityNamesConstrOrNull.asUntyped();
            }
            
            case 1:
            {
              owner.attrNamesConstrOrNull = UFAttrArray.constructor();
              return owner.attrNamesConstrOrNull.asUntyped();
            }
            
            case 2:
            {
              owner.relNamesConstrOrNull = UFRelArray.constructor();
              return owner.relNamesConstrOrNull.asUntyped();
            }
            
            case 3:
            {
              owner.exprsConstrOrNull = UFExprs.constructor();
              return owner.exprsConstrOrNull.asUntyped();
            }
            
            case 4:
            {
              owner.relDefaultConstrOrNull = UFRelDefaultArray.constructor();
              return owner.relDefaultConstrOrNull.asUntyped();
            }
            
            case 5:
            {
              owner.relsConstrOrNull = UFUserDefRelArray.constructor();
              return owner.relsConstrOrNull.asUntyped();
            }
            
            case 6:
            {
              owner.userEntsConstrOrNull = UFUserDefEntArray.constructor();
              return owner.userEntsConstrOrNull.asUntyped();
            }
            
            case 7:
            {
              // Asking for a builder at an optional index means the part is present. To leave it
              // absent, the reader calls skipNextOptField instead.
              owner.serverConstrOrNull = DatabaseServerOption.constructor();
              return owner.serverConstrOrNull.asUntyped();
            }
            
            case 8:
            {
              owner.privilegesConstrOrNull = genrap.fileformat.types.erschema.SchemaPrivileges.constructor();
              return owner.privilegesConstrOrNull.asUntyped();
            }
            
            case 9:
            {
              owner.userDefKeysConstrOrNull = UFUserDefKeysArray.constructor();
              return owner.userDefKeysConstrOrNull.asUntyped();
            }
            
            case 10:
            {
              owner.foldersConstrOrNull = UFFolderArray.constructor();
              return owner.foldersConstrOrNull.asUntyped();
            }
            
            case 11:
            {
              owner.propertiesConstrOrNull = UFPropertyArray.constructor();
              return owner.propertiesConstrOrNull.asUntyped();
            }
            
            case 12:
            {
              // Field 12 can be built like this or skipped to its default through
              // skipNextDefField.
              owner.funNamesConstrOrNull = UFFunArray.constructor();
              return owner.funNamesConstrOrNull.asUntyped();
            }
            
            case 13:
            {
              // Last field. Its builder is finished by done, because no later nextFieldConstr will
              // call disposePrevious for it.
              owner.oddlSchemaConstrOrNull = genrap.fileformat.types.erschema.ODDLSchema.constructor();
              return owner.oddlSchemaConstrOrNull.asUntyped();
            }
            
            default:
            {
              break;
            }
          }
          // A fifteenth request, index 14 or above, ends here.
          throw SchemaException.err();
        }
        
        // Only server (7), privileges (8) and oddlSchema (13) may be skipped as absent; they are
        // left null. Skipping any other index throws, though next has already moved on.
        public virtual void skipNextOptField()
        {
          // The previous field is finished before the skip, just as in nextFieldConstr, so at most
          // one nested builder is open at any time.
          this.disposePrevious();
          System.Int32 current = owner.next;
          owner.next = current + 1;
          switch (current)
          {
            case 7:
            {
              // Assigning null leaves the part absent and keeps serverConstrOrNull null, which is
              // the case disposePrevious at index 7 expects.
              owner.serverVal = null;
              break;
            }
            
            case 8:
            {
              owner.privilegesVal = null;
              break;
            }
            
            case 13:
            {
              owner.oddlSchemaVal = null;
              break;
            }
            
            default:
            {
              throw SchemaException.err();
            }
          }
        }
        
        // Only rels (5), userEnts (6), userDefKeys (9) and funNames (12) have defaults; skipping
        // one of them stores the shared static default. Other indexes throw.
        public virtual void skipNextDefField()
        {
          // The previous field is finished first here too, so a default can follow a built field
          // without leaving that builder open.
          this.disposePrevious();
          System.Int32 current = owner.next;
          owner.next = current + 1;
          switch (current)
          {
            case 5:
            {
              // Every record built with field 5 skipped shares this one static instance. isDefault
              // later reports such a record's rels as default.
              owner.relsVal = UFSchemaCompact.DEFAULT_RELS_VALUE;
              break;
            }
            
            case 6:
            {
              owner.userEntsVal = UFSchemaCompact.DEFAULT_USERENTS_VALUE;
              break;
            }
            
            case 9:
            {
              owner.userDefKeysVal = UFSchemaCompact.DEFAULT_USERDEFKEYS_VALUE;
              break;
            }
            
            case 12:
            {
              owner.funNamesVal = UFSchemaCompact.DEFAULT_FUNNAMES_VALUE;
              break;
            }
            
            default:
            {
              throw SchemaException.err();
            }
          }
        }
        
        // Must be called exactly once, after all 14 fields were either built or skipped. The last
        // field's builder is finished here because no later call will do it. dispose then checks
        // isDone before creating the record.
        public virtual void done()
        {
          SchemaException.ensure(!owner.isDone);
          // 14 is the field count; a missing or extra step fails here.
          SchemaException.ensure((owner.next == 14));
          // Trace: after the fourteenth step next is 14, so this finishes index 13 (oddlSchema),
          // or does nothing if it was skipped.
          this.disposePrevious();
          // Set only after the last field is finished, so if that finish throws, the builder stays
          // not done and dispose keeps refusing.
          owner.isDone = true;
        }
        
        // The null test has no effect on the result; it only makes a null enclosing instance fail
        // at construction rather than later.
        [JavaFlags(0)]
        public FieldConstr(UFSchemaCompact.Constr enclosing_instance)
        {
          this.owner = enclosing_instance;
          if (enclosing_instance == null)
          {
            ObjectImpl.getClass(enclosing_instance);
          }
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions(new System.String[] {
              "1;java/lang/CloneNotSupportedException;"})]
        public virtual System.Object MemberwiseClone()
        {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
          return ObjectImpl.jloToString(this);
        }
      }
    }
    
    // Read-only view over one record by field index. Creating one does no work, and it holds the
    // record itself, not a copy.
    [JavaFlags(32)]
    [JavaInterfaces(new System.String[] {
          "1;schema/runtime/accessors/traversers/StructTraverser;"})]
    [InnerAttribute()]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
      // The record whose getters every tryGetField and isDefault call reads.
      [JavaFlags(32770)]
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      private UFSchemaCompact owner;
      
      // Field indexes 0..13 follow declaration order and must match Constr.nextFieldConstr. Absent
      // optional fields (7, 8, 13) return null rather than a traverser. Any other index throws.
      public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
      {
        switch (fieldIndex)
        {
          case 0:
          {
            // Required parts are used directly, since a built record never holds null in them.
            return owner.getEntityNames().traverser();
          }
          
          case 1:
          {
            return owner.getAttrNames().traverser();
          }
          
          case 2:
          {
            return owner.getRelNames().traverser();
          }
          
          case 3:
          {
            return owner.getExprs().traverser();
          }
          
          case 4:
          {
            return owner.getRelDefault().traverser();
          }
          
          case 5:
          {
            // Field 5 is returned even when it equals its default. Whether to omit it is left to
            // the caller, through isDefault.
            return owner.getRels().traverser();
          }
          
          case 6:
          {
            return owner.getUserEnts().traverser();
          }
          
          case 7:
          {
            // A null here for an absent server matches index 7 being skippable through
            // skipNextOptField in the builder.
            if ((owner.tryGetServer() == null))
            {
              return null;
            }
            return owner.tryGetServer().traverser();
          }
          
          case 8:
          {
            if ((owner.tryGetPrivileges() == null))
            {
              return null;
            }
            return owner.tryGetPrivileges().traverser();
          }
          
          case 9:
          {
            return owner.getUserDefKeys().traverser();
          }
          
          case 10:
          {
            return owner.getFolders().traverser();
          }
          
          case 11:
          {
            return owner.getProperties().traverser();
          }
          
          case 12:
          {
            return owner.getFunNames().traverser();
          }
          
          case 13:
          {
            if ((owner.tryGetOddlSchema() == null))
            {
              return null;
            }
            return owner.tryGetOddlSchema().traverser();
          }
          
          default:
          {
            break;
          }
        }
        // Index 14 or above, or any negative index, ends here.
        throw SchemaException.err();
      }
      
      // True only for the four defaultable fields (5, 6, 9, 12) when they equal their static
      // default, so a writer can leave them out. A null default matches only a null field. Every
      // other index reports false.
      public virtual System.Boolean isDefault(System.Int32 fieldIndex)
      {
        switch (fieldIndex)
        {
          case 5:
          {
            // The default is the receiver of eq, so that type's eq decides. If the default is
            // non-null, a null field gives false.
            return (UFSchemaCompact.DEFAULT_RELS_VALUE == null) ? (owner.getRels() == null) : ((owner.getRels() != null) 
                        && UFSchemaCompact.DEFAULT_RELS_VALUE.eq(owner.getRels()));
          }
          
          case 6:
          {
            return (UFSchemaCompact.DEFAULT_USERENTS_VALUE == null) ? (owner.getUserEnts() == null) : ((owner.getUserEnts() != null) 
                        && UFSchemaCompact.DEFAULT_USERENTS_VALUE.eq(owner.getUserEnts()));
          }
          
          case 9:
          {
            return (UFSchemaCompact.DEFAULT_USERDEFKEYS_VALUE == null) ? (owner.getUserDefKeys() == null) : ((owner.getUserDefKeys() != null) 
                        && UFSchemaCompact.DEFAULT_USERDEFKEYS_VALUE.eq(owner.getUserDefKeys()));
          }
          
          case 12:
          {
            return (UFSchemaCompact.DEFAULT_FUNNAMES_VALUE == null) ? (owner.getFunNames() == null) : ((owner.getFunNames() != null) 
                        && UFSchemaCompact.DEFAULT_FUNNAMES_VALUE.eq(owner.getFunNames()));
          }
          
          default:
          {
            // Required parts without a default and the three optional parts always report false,
            // so a caller using isDefault never omits them as defaults.
            return false;
          }
        }
      }
      
      [JavaFlags(0)]
      public FieldTraverser(UFSchemaCompact enclosing_instance)
      {
        this.owner = enclosing_instance;
        if (enclosing_instance == null)
        {
          ObjectImpl.getClass(enclosing_instance);
        }
      }
      
      [JavaFlags(4227077)]
      [JavaThrownExceptions(new System.String[] {
            "1;java/lang/CloneNotSupportedException;"})]
      public virtual System.Object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }
      
      [JavaFlags(4227073)]
      public override System.String ToString()
      {
        return ObjectImpl.jloToString(this);
      }
    }
  }
}
