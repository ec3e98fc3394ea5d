/*
 * Defines six immutable value records for an entity-relationship schema: a relation index, entity
 * privileges, an entity's SQL and XML mappings, a name-keyed set of entities without primary key,
 * and a named entity filter. Five of them are built through a static create method that checks
 * required fields with SchemaException.ensure, and their set methods return a fresh record rather
 * than changing the current one. Equality goes from Equals, which checks the runtime type, to eq,
 * which compares field by field and stops at the first mismatch. GetHashCode derives a value from
 * the same fields on first call and caches it in the hash field.
 */
namespace genrap.odl.intf.types.erschema
{
  /// <summary>
  /// Holds two relation reference sets. The private constructor skips validation, so create and the
  /// two setters are the only places that enforce that neither set is null.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityIndex : schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Seed for the hash and also its replacement when the mixed value comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1365904753;
    
    /// <summary>
    /// Cached hash, where 0 means not yet computed. Not readonly, because GetHashCode fills it in
    /// lazily after construction.
    /// </summary>
    private int hash;
    
    private readonly RelRefs fromRels;
    
    private readonly RelRefs toRels;
    
    /// <summary>
    /// Reached only after a null check in create or a setter; starts with hash 0 so the new
    /// instance computes its own hash on first use.
    /// </summary>
    private EntityIndex(RelRefs fromRels, RelRefs toRels)
    {
      this.hash = 0;
      this.fromRels = fromRels;
      this.toRels = toRels;
    }
    
    /// <summary>
    /// Both arguments must be non-null; the check comes before construction, so no instance ever
    /// holds a null set.
    /// </summary>
    public static EntityIndex create(RelRefs fromRels, RelRefs toRels)
    {
      schema.runtime.err.SchemaException.ensure(fromRels != null);
      schema.runtime.err.SchemaException.ensure(toRels != null);
      return new EntityIndex(fromRels, toRels);
    }
    
    public virtual RelRefs getFromRels()
    {
      return this.fromRels;
    }
    
    public virtual RelRefs getToRels()
    {
      return this.toRels;
    }
    
    /// <summary>
    /// Returns a new index with fromRels replaced and toRels carried over; this instance and its
    /// cached hash stay unchanged.
    /// </summary>
    public virtual EntityIndex setFromRels(RelRefs fromRels)
    {
      schema.runtime.err.SchemaException.ensure(fromRels != null);
      return new EntityIndex(fromRels, this.toRels);
    }
    
    /// <summary>
    /// Mirror of setFromRels: only toRels changes, fromRels is reused as is.
    /// </summary>
    public virtual EntityIndex setToRels(RelRefs toRels)
    {
      schema.runtime.err.SchemaException.ensure(toRels != null);
      return new EntityIndex(this.fromRels, toRels);
    }
    
    /// <summary>
    /// Any object that is not an EntityIndex, null included, gives false before eq is reached.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is EntityIndex && this.eq((EntityIndex)obj);
    }
    
    /// <summary>
    /// Null gives false and the same reference gives true without comparing fields; otherwise both
    /// sets must match by their own eq.
    /// </summary>
    public virtual bool eq(EntityIndex obj)
    {
      if (obj == null)
      {
        return false;
      }
      else if (this == obj)
      {
        return true;
      }
      else
      {
        // Short-circuits, so toRels is compared only when fromRels already matches.
        return EntityIndex.eqFromRels(this, obj) && EntityIndex.eqToRels(this, obj);
      }
    }
    
    private static bool eqFromRels(EntityIndex o1, EntityIndex o2)
    {
      RelRefs v1 = o1.getFromRels();
      RelRefs v2 = o2.getFromRels();
      // Two nulls count as equal and one null as unequal; create keeps both fields non-null, so in
      // practice v1.eq(v2) decides.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    private static bool eqToRels(EntityIndex o1, EntityIndex o2)
    {
      RelRefs v1 = o1.getToRels();
      RelRefs v2 = o2.getToRels();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    /// <summary>
    /// Produces text of the form {fromRels=..., toRels=...}, using each set's own string form.
    /// </summary>
    public override string ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("fromRels=");
      buf.append(this.getFromRels());
      buf.append(", ");
      buf.append("toRels=");
      buf.append(this.getToRels());
      buf.append("}");
      return buf.ToString();
    }
    
    public override int GetHashCode()
    {
      // A zero hash means not computed; the value is built once and then read back from the field.
      if (this.hash == 0)
      {
        int h = EntityIndex.TYPE_HASH;
        // Each field hash gets its own added offset before the XOR, so two fields with the same
        // hash do not cancel each other.
        h = h ^ (this.fromRels.GetHashCode() + 1550858004);
        h = h ^ (this.toRels.GetHashCode() + 2101571941);
        // A mix that lands on 0 would look uncomputed and be recomputed on every call, so
        // TYPE_HASH is stored in its place.
        this.hash = h != 0 ? h : EntityIndex.TYPE_HASH;
      }
      
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      // base.MemberwiseClone makes a shallow copy, so the copy shares the referenced field values
      // and carries the cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}

namespace genrap.odl.intf.types.erschema
{
  /// <summary>
  /// Pairs an entity name with its attribute privileges; both are required by create and by each
  /// setter.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityPrivilege : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -2005886482;
    
    private int hash;
    
    private readonly string entityName;
    
    /// <summary>
    /// Privileges for the entity's attributes, compared with AttrPrivileges.eq and hashed with
    /// GetHashCode.
    /// </summary>
    private readonly AttrPrivileges attrs;
    
    private EntityPrivilege(string entityName, AttrPrivileges attrs)
    {
      this.hash = 0;
      this.entityName = entityName;
      this.attrs = attrs;
    }
    
    /// <summary>
    /// Rejects a null name or null attrs before building, so every instance holds both values.
    /// </summary>
    public static EntityPrivilege create(string entityName, AttrPrivileges attrs)
    {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntityPrivilege(entityName, attrs);
    }
    
    public virtual string getEntityName()
    {
      return this.entityName;
    }
    
    public virtual AttrPrivileges getAttrs()
    {
      return this.attrs;
    }
    
    /// <summary>
    /// A new record with the name replaced; attrs is shared with the current one.
    /// </summary>
    public virtual EntityPrivilege setEntityName(string entityName)
    {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityPrivilege(entityName, this.attrs);
    }
    
    public virtual EntityPrivilege setAttrs(AttrPrivileges attrs)
    {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntityPrivilege(this.entityName, attrs);
    }
    
    public override bool Equals(object obj)
    {
      return obj is EntityPrivilege && this.eq((EntityPrivilege)obj);
    }
    
    /// <summary>
    /// Compares the name first, then the privileges, returning false at the first mismatch.
    /// </summary>
    public virtual bool eq(EntityPrivilege obj)
    {
      if (obj == null)
      {
        return false;
      }
      else if (this == obj)
      {
        return true;
      }
      else
      {
        return EntityPrivilege.eqEntityName(this, obj) && EntityPrivilege.eqAttrs(this, obj);
      }
    }
    
    private static bool eqEntityName(EntityPrivilege o1, EntityPrivilege o2)
    {
      string v1 = o1.getEntityName();
      string v2 = o2.getEntityName();
      // Names are compared through StringImpl.equals, the same string helper family the hash uses
      // on this field.
      return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
    }
    
    private static bool eqAttrs(EntityPrivilege o1, EntityPrivilege o2)
    {
      AttrPrivileges v1 = o1.getAttrs();
      AttrPrivileges v2 = o2.getAttrs();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    /// <summary>
    /// Gives {entityName=..., attrs=...}.
    /// </summary>
    public override string ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("entityName=");
      buf.append(this.getEntityName());
      buf.append(", ");
      buf.append("attrs=");
      buf.append(this.getAttrs());
      buf.append("}");
      return buf.ToString();
    }
    
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int h = EntityPrivilege.TYPE_HASH;
        // The name is hashed with StringImpl.hashCode, so equal names under StringImpl.equals feed
        // the same value into the mix.
        h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.entityName) + 717310558);
        h = h ^ (this.attrs.GetHashCode() + -1612140206);
        // Stores TYPE_HASH when the mixed value is 0 so the zero marker keeps meaning uncomputed.
        this.hash = h != 0 ? h : EntityPrivilege.TYPE_HASH;
      }
      
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}


namespace genrap.odl.intf.types.erschema
{
  /// <summary>
  /// Describes how one entity maps to SQL: table definition, per-attribute mappings, primary key
  /// columns, a user-defined-columns flag and a table driver.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitySQLMapping : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -85870717;
    
    private int hash;
    
    private readonly SQLTableDef sqlTable;
    
    private readonly AttrsSQLMapping attrs;
    
    private readonly PKColumns pkCols;
    
    /// <summary>
    /// The only value-type field; its checks in create and setUserDefCols always pass, since a bool
    /// cannot be null.
    /// </summary>
    private readonly bool userDefCols;
    
    private readonly SQLTableDriver driver;
    
    private EntitySQLMapping(SQLTableDef sqlTable, AttrsSQLMapping attrs, PKColumns pkCols, bool userDefCols, SQLTableDriver driver)
    {
      this.hash = 0;
      this.sqlTable = sqlTable;
      this.attrs = attrs;
      this.pkCols = pkCols;
      this.userDefCols = userDefCols;
      this.driver = driver;
    }
    
    /// <summary>
    /// Every reference argument must be non-null; userDefCols is taken as given.
    /// </summary>
    public static EntitySQLMapping create(SQLTableDef sqlTable, AttrsSQLMapping attrs, PKColumns pkCols, bool userDefCols, SQLTableDriver driver)
    {
      schema.runtime.err.SchemaException.ensure(sqlTable != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(driver != null);
      return new EntitySQLMapping(sqlTable, attrs, pkCols, userDefCols, driver);
    }
    
    public virtual SQLTableDef getSqlTable()
    {
      return this.sqlTable;
    }
    
    public virtual AttrsSQLMapping getAttrs()
    {
      return this.attrs;
    }
    
    public virtual PKColumns getPkCols()
    {
      return this.pkCols;
    }
    
    public virtual bool getUserDefCols()
    {
      return this.userDefCols;
    }
    
    public virtual SQLTableDriver getDriver()
    {
      return this.driver;
    }
    
    /// <summary>
    /// Each setter copies the other four fields into a new mapping and replaces one; the receiver
    /// is left as it was.
    /// </summary>
    public virtual EntitySQLMapping setSqlTable(SQLTableDef sqlTable)
    {
      schema.runtime.err.SchemaException.ensure(sqlTable != null);
      return new EntitySQLMapping(sqlTable, this.attrs, this.pkCols, this.userDefCols, this.driver);
    }
    
    public virtual EntitySQLMapping setAttrs(AttrsSQLMapping attrs)
    {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntitySQLMapping(this.sqlTable, attrs, this.pkCols, this.userDefCols, this.driver);
    }
    
    public virtual EntitySQLMapping setPkCols(PKColumns pkCols)
    {
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntitySQLMapping(this.sqlTable, this.attrs, pkCols, this.userDefCols, this.driver);
    }
    
    /// <summary>
    /// Any bool is accepted, so this only builds a copy with the flag changed.
    /// </summary>
    public virtual EntitySQLMapping setUserDefCols(bool userDefCols)
    {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, userDefCols, this.driver);
    }
    
    public virtual EntitySQLMapping setDriver(SQLTableDriver driver)
    {
      schema.runtime.err.SchemaException.ensure(driver != null);
      return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, this.userDefCols, driver);
    }
    
    public override bool Equals(object obj)
    {
      return obj is EntitySQLMapping && this.eq((EntitySQLMapping)obj);
    }
    
    public virtual bool eq(EntitySQLMapping obj)
    {
      if (obj == null)
      {
        return false;
      }
      else if (this == obj)
      {
        return true;
      }
      else
      {
        // Fields are compared in declaration order, and the first mismatch ends the comparison
        // without checking the rest.
        return EntitySQLMapping.eqSqlTable(this, obj) && EntitySQLMapping.eqAttrs(this, obj) && EntitySQLMapping.eqPkCols(this, obj) && EntitySQLMapping.eqUserDefCols(this, obj) && EntitySQLMapping.eqDriver(this, obj);
      }
    }
    
    private static bool eqSqlTable(EntitySQLMapping o1, EntitySQLMapping o2)
    {
      SQLTableDef v1 = o1.getSqlTable();
      SQLTableDef v2 = o2.getSqlTable();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    private static bool eqAttrs(EntitySQLMapping o1, EntitySQLMapping o2)
    {
      AttrsSQLMapping v1 = o1.getAttrs();
      AttrsSQLMapping v2 = o2.getAttrs();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    private static bool eqPkCols(EntitySQLMapping o1, EntitySQLMapping o2)
    {
      PKColumns v1 = o1.getPkCols();
      PKColumns v2 = o2.getPkCols();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    private static bool eqUserDefCols(EntitySQLMapping o1, EntitySQLMapping o2)
    {
      bool v1 = o1.getUserDefCols();
      bool v2 = o2.getUserDefCols();
      // Plain bool equality, with no null handling needed.
      return v1 == v2;
    }
    
    private static bool eqDriver(EntitySQLMapping o1, EntitySQLMapping o2)
    {
      SQLTableDriver v1 = o1.getDriver();
      SQLTableDriver v2 = o2.getDriver();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    /// <summary>
    /// Gives {sqlTable=..., attrs=..., pkCols=..., userDefCols=..., driver=...} with every field in
    /// declaration order.
    /// </summary>
    public override string ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("sqlTable=");
      buf.append(this.getSqlTable());
      buf.append(", ");
      buf.append("attrs=");
      buf.append(this.getAttrs());
      buf.append(", ");
      buf.append("pkCols=");
      buf.append(this.getPkCols());
      buf.append(", ");
      buf.append("userDefCols=");
      buf.append(this.getUserDefCols());
      buf.append(", ");
      buf.append("driver=");
      buf.append(this.getDriver());
      buf.append("}");
      return buf.ToString();
    }
    
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int h = EntitySQLMapping.TYPE_HASH;
        h = h ^ (this.sqlTable.GetHashCode() + 1736520688);
        h = h ^ (this.attrs.GetHashCode() + -1612140206);
        h = h ^ (this.pkCols.GetHashCode() + 1982923998);
        // False and true each feed their own constant into the mix, so flipping the flag changes
        // the hash.
        h = h ^ (!this.userDefCols ? -738395902 : 738395901);
        h = h ^ (this.driver.GetHashCode() + 1646977400);
        // Zero is replaced by TYPE_HASH so the cached value can never be confused with not
        // computed.
        this.hash = h != 0 ? h : EntitySQLMapping.TYPE_HASH;
      }
      
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}


namespace genrap.odl.intf.types.erschema
{
  /// <summary>
  /// Maps an entity to XML by name and primary key column, with an optional filter; the filter is
  /// the only field that may be null.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityXMLMapping : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 1866412314;
    
    private int hash;
    
    private readonly string entityName;
    
    private readonly PKColumn pkCols;
    
    /// <summary>
    /// May be null, which is why its getter is tryGetFilter and why eq and GetHashCode treat it
    /// separately.
    /// </summary>
    private readonly BaseEntFilter filter;
    
    private EntityXMLMapping(string entityName, PKColumn pkCols, BaseEntFilter filter)
    {
      this.hash = 0;
      this.entityName = entityName;
      this.pkCols = pkCols;
      this.filter = filter;
    }
    
    /// <summary>
    /// The name and pkCols must be non-null; filterOrNull is stored as given, null included.
    /// </summary>
    public static EntityXMLMapping create(string entityName, PKColumn pkCols, BaseEntFilter filterOrNull)
    {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntityXMLMapping(entityName, pkCols, filterOrNull);
    }
    
    public virtual string getEntityName()
    {
      return this.entityName;
    }
    
    public virtual PKColumn getPkCols()
    {
      return this.pkCols;
    }
    
    public virtual BaseEntFilter tryGetFilter()
    {
      return this.filter;
    }
    
    public virtual EntityXMLMapping setEntityName(string entityName)
    {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityXMLMapping(entityName, this.pkCols, this.filter);
    }
    
    public virtual EntityXMLMapping setPkCols(PKColumn pkCols)
    {
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntityXMLMapping(this.entityName, pkCols, this.filter);
    }
    
    /// <summary>
    /// Has no check, so passing null yields a mapping with no filter.
    /// </summary>
    public virtual EntityXMLMapping setFilter(BaseEntFilter filterOrNull)
    {
      return new EntityXMLMapping(this.entityName, this.pkCols, filterOrNull);
    }
    
    public override bool Equals(object obj)
    {
      return obj is EntityXMLMapping && this.eq((EntityXMLMapping)obj);
    }
    
    public virtual bool eq(EntityXMLMapping obj)
    {
      if (obj == null)
      {
        return false;
      }
      else if (this == obj)
      {
        return true;
      }
      else
      {
        return EntityXMLMapping.eqEntityName(this, obj) && EntityXMLMapping.eqPkCols(this, obj) && EntityXMLMapping.eqFilter(this, obj);
      }
    }
    
    private static bool eqEntityName(EntityXMLMapping o1, EntityXMLMapping o2)
    {
      string v1 = o1.getEntityName();
      string v2 = o2.getEntityName();
      return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
    }
    
    private static bool eqPkCols(EntityXMLMapping o1, EntityXMLMapping o2)
    {
      PKColumn v1 = o1.getPkCols();
      PKColumn v2 = o2.getPkCols();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    private static bool eqFilter(EntityXMLMapping o1, EntityXMLMapping o2)
    {
      BaseEntFilter v1 = o1.tryGetFilter();
      BaseEntFilter v2 = o2.tryGetFilter();
      // Two mappings without a filter are equal on this field; one with and one without are not.
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    public override string ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("entityName=");
      buf.append(this.getEntityName());
      buf.append(", ");
      buf.append("pkCols=");
      buf.append(this.getPkCols());
      buf.append(", ");
      buf.append("filter=");
      buf.append(this.tryGetFilter());
      buf.append("}");
      return buf.ToString();
    }
    
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int h = EntityXMLMapping.TYPE_HASH;
        h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.entityName) + 717310558);
        h = h ^ (this.pkCols.GetHashCode() + 1982923998);
        // A missing filter contributes only the offset, for example 0 + 1696011464 for null
        // against hash + 1696011464 for a filter, so a filter whose hash is 0 mixes the same value
        // as none.
        h = h ^ (this.filter != null ? this.filter.GetHashCode() + 1696011464 : 1696011464);
        // Zero is swapped for TYPE_HASH so the result stays cached.
        this.hash = h != 0 ? h : EntityXMLMapping.TYPE_HASH;
      }
      
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}


namespace genrap.odl.intf.types.erschema
{
  /// <summary>
  /// Keeps EntWithoutPK elements in an ObjectRecord keyed by each element's name. Each put or
  /// remove returns a new set built from the record the map returns.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntsWithoutPK : schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// Shared empty instance over ObjectRecord.ZERO; create always hands this one out.
    /// </summary>
    public static readonly EntsWithoutPK EMPTY = new EntsWithoutPK();
    
    private const int TYPE_HASH = 2063579291;
    
    /// <summary>
    /// Name-to-element record; getKey decides the key, so lookups by name go through tryGet and
    /// hasKey.
    /// </summary>
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
    
    private int hash;
    
    private EntsWithoutPK(schema.runtime.@internal.datatypes.ObjectRecord map)
    {
      this.hash = 0;
      this.map = map;
    }
    
    /// <summary>
    /// Used only to build EMPTY.
    /// </summary>
    private EntsWithoutPK() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
    {
    }
    
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static EntsWithoutPK create()
    {
      return EntsWithoutPK.EMPTY;
    }
    
    /// <summary>
    /// Returns false early when sizes differ; otherwise each element of this must be found in obj
    /// under its name and match by eq.
    /// </summary>
    public virtual bool eq(EntsWithoutPK obj)
    {
      if (obj == null)
      {
        return false;
      }
      else if (this == obj)
      {
        return true;
      }
      else if (this.map.size() != obj.map.size())
      {
        return false;
      }
      else
      {
        schema.runtime.@internal.datatypes.ObjectRecord _map1 = this.map;
        java.util.Iterator i = _map1.iterator();
        while (i.hasNext())
        {
          object obj1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
          EntWithoutPK _elem1 = EntsWithoutPK.castElem(obj1);
          // Looks the element up in obj by the same key put would use, so an element missing from
          // obj returns false at once.
          EntWithoutPK _elem2 = obj.tryGet(this.getKey(_elem1));
          if (_elem2 == null)
          {
            return false;
          }
          
          if (!EntsWithoutPK.eqElem(_elem1, _elem2))
          {
            return false;
          }
        }
        
        return true;
      }
    }
    
    private static bool eqElem(EntWithoutPK o1, EntWithoutPK o2)
    {
      return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
    }
    
    public override bool Equals(object obj)
    {
      return obj is EntsWithoutPK && this.eq((EntsWithoutPK)obj);
    }
    
    public virtual bool hasKey(string key)
    {
      return this.map.hasField(key);
    }
    
    private static EntWithoutPK castElem(object obj)
    {
      return (EntWithoutPK)obj;
    }
    
    /// <summary>
    /// Returns null when no element has this name; the cast only checks the stored value's type.
    /// </summary>
    public virtual EntWithoutPK tryGet(string key)
    {
      return (EntWithoutPK)this.map.get(key);
    }
    
    /// <summary>
    /// Fills an array sized from the record in the record's iteration order, so getAll and the size
    /// always agree.
    /// </summary>
    public virtual EntWithoutPK[] getAll()
    {
      EntWithoutPK[] arr = new EntWithoutPK[this.map.size()];
      int i = 0;
      schema.runtime.@internal.datatypes.ObjectRecord _map1 = this.map;
      java.util.Iterator _i1 = _map1.iterator();
      while (_i1.hasNext())
      {
        object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)_i1.next()).value;
        arr[i++] = EntsWithoutPK.castElem(obj);
      }
      
      return arr;
    }
    
    public virtual int size()
    {
      return this.map.size();
    }
    
    /// <summary>
    /// Fails the ensure check for a null element or one whose name is null; an element whose name
    /// is already present goes to map.put with the same key.
    /// </summary>
    public virtual EntsWithoutPK put(EntWithoutPK elem)
    {
      EntsWithoutPK _this1 = this;
      schema.runtime.err.SchemaException.ensure(elem != null && _this1.getKey(elem) != null);
      return new EntsWithoutPK(this.map.put(_this1.getKey(elem), elem));
    }
    
    /// <summary>
    /// The element's name is the key for put, for the lookup inside eq, and for tryGet and hasKey.
    /// </summary>
    private string getKey(EntWithoutPK elem)
    {
      return elem.getName();
    }
    
    /// <summary>
    /// A null key fails the check; the element under that name is dropped through map.removeKey.
    /// </summary>
    public virtual EntsWithoutPK remove(string key)
    {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EntsWithoutPK(this.map.removeKey(key));
    }
    
    /// <summary>
    /// Lists the elements in getAll order inside square brackets, separated by ", ", with none
    /// after the last.
    /// </summary>
    public override string ToString()
    {
      EntWithoutPK[] arr = this.getAll();
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("[");
      for (int _i1 = 0; _i1 < arr.Length; _i1++)
      {
        buf.append(arr[_i1]);
        if (_i1 < this.size() - 1)
        {
          buf.append(", ");
        }
      }
      
      buf.append("]");
      return buf.ToString();
    }
    
    public override int GetHashCode()
    {
      // The mix starts at 0 rather than TYPE_HASH and XORs each element's hash, so the result does
      // not depend on iteration order: hashes 5 and 3 give 6 either way.
      if (this.hash == 0)
      {
        int h = this.hash;
        schema.runtime.@internal.datatypes.ObjectRecord _map1 = this.map;
        java.util.Iterator i = _map1.iterator();
        while (i.hasNext())
        {
          object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
          object obj = v;
          // String values go through StringImpl.hashCode and all others through
          // ObjectImpl.hashCode, so any value type can be mixed.
          h = h ^ (!(v is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj));
        }
        
        // Covers the empty set and cancelling hashes, for example two elements hashing to 5 give 5
        // ^ 5 = 0, which is then stored as TYPE_HASH.
        this.hash = h != 0 ? h : EntsWithoutPK.TYPE_HASH;
      }
      
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}


namespace genrap.odl.intf.types.erschema
{
  /// <summary>
  /// Pairs a name with a required filter; unlike EntityXMLMapping, the filter here can never be
  /// null.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntWithFilter : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = -246683895;
    
    private int hash;
    
    private readonly string name;
    
    private readonly BaseEntFilter baseEntFilter;
    
    private EntWithFilter(string name, BaseEntFilter baseEntFilter)
    {
      this.hash = 0;
      this.name = name;
      this.baseEntFilter = baseEntFilter;
    }
    
    /// <summary>
    /// Both the name and the filter must be non-null before an instance is built.
    /// </summary>
    public static EntWithFilter create(string name, BaseEntFilter baseEntFilter)
    {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(baseEntFilter != null);
      return new EntWithFilter(name, baseEntFilter);
    }
    
    public virtual string getName()
    {
      return this.name;
    }
    
    public virtual BaseEntFilter getBaseEntFilter()
    {
      return this.baseEntFilter;
    }
    
    public virtual EntWithFilter setName(string name)
    {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new EntWithFilter(name, this.baseEntFilter);
    }
    
    /// <summary>
    /// The replacement filter goes through the same non-null check as create.
    /// </summary>
    public virtual EntWithFilter setBaseEntFilter(BaseEntFilter baseEntFilter)
    {
      schema.runtime.err.SchemaException.ensure(baseEntFilter != null);
      return new EntWithFilter(this.name, baseEntFilter);
    }
    
    public override bool Equals(object obj)
    {
      return obj is EntWithFilter && this.eq((EntWithFilter)obj);
    }
    
    public virtual bool eq(EntWithFilter obj)
    {
      if (obj == null)
      {
        return false;
      }
      else if (this == obj)
      {
        return true;
      }
      else
      {
        // Compares the name by StringImpl.equals, then the filter by its eq, stopping at the first
        // mismatch.
        return EntWithFilter.eqName(this, obj) && EntWithFilter.eqBaseEntFilter(this, obj);
      }
    }
    
    private static bool eqName(EntWithFilter o1, EntWithFilter o2)
    {
      string v1 = o1.getName();
      string v2 = o2.getName();
      return v1 == null ? v2 == null : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
    }
    
    private static bool eqBaseEntFilter(EntWithFilter o1, EntWithFilter o2)
    {
      BaseEntFilter v1 = o1.getBaseEntFilter();
      BaseEntFilter v2 = o2.getBaseEntFilter();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }
    
    public override string ToString()
    {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("name=");
      buf.append(this.getName());
      buf.append(", ");
      buf.append("baseEntFilter=");
      buf.append(this.getBaseEntFilter());
      buf.append("}");
      return buf.ToString();
    }
    
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        // Each field gets its own offset before the XOR, then zero is replaced by TYPE_HASH so the
        // cached value stays valid.
        int h = EntWithFilter.TYPE_HASH;
        h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
        h = h ^ (this.baseEntFilter.GetHashCode() + -629312222);
        this.hash = h != 0 ? h : EntWithFilter.TYPE_HASH;
      }
      
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }
}
