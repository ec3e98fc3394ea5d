/*
 * An immutable record that links an entity name to an SQL table definition, an attribute mapping,
 * primary key columns, a userDefCols flag and a table driver. create and every set method check
 * the reference parts for null through SchemaException.ensure and return a new instance, never
 * changing an existing one. eq compares the six parts in declaration order: strings and the flag
 * by value, the rest through their eq methods. GetHashCode folds all six parts into one value,
 * computed on first use and cached in hash.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.appLogic.metadataEditor.types {
  /// <summary>Entity SQL mapping</summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitySQLMapping : ImmObject {
    /// <summary>
    /// Seed for the hash code, also used in place of a computed zero.
    /// </summary>
    private const int TYPE_HASH
      = unchecked((int)0xFAE1B783);

    /// <summary>
    /// Cached hash code, where 0 means not computed yet. It is filled by GetHashCode and stays
    /// valid because every part field is readonly.
    /// </summary>
    private int hash;

    private readonly String entityName;
    private readonly genrap.odl.intf.types.erschema.SQLTableDef sqlTable;
    private readonly AttrsSQLMapping attrs;
    private readonly genrap.odl.intf.types.erschema.PKColumns pkCols;
    /// <summary>
    /// A value-type flag. It cannot be null, so it needs no null check, and it is compared and
    /// hashed by its value.
    /// </summary>
    private readonly bool userDefCols;
    private readonly genrap.odl.intf.types.erschema.SQLTableDriver driver;

    /// <summary>
    /// Stores its arguments without checks. Callers reach it only through create or the set
    /// methods, which validate first.
    /// </summary>
    private EntitySQLMapping(
      String entityName, genrap.odl.intf.types.erschema.SQLTableDef sqlTable,
      AttrsSQLMapping attrs, genrap.odl.intf.types.erschema.PKColumns pkCols,
      bool userDefCols, genrap.odl.intf.types.erschema.SQLTableDriver driver)
    {
      this.hash = 0;

      this.entityName = entityName;
      this.sqlTable = sqlTable;
      this.attrs = attrs;
      this.pkCols = pkCols;
      this.userDefCols = userDefCols;
      this.driver = driver;
    }

    /// <summary>Create an instance of EntitySQLMapping</summary>
    public static EntitySQLMapping create(
      String entityName, genrap.odl.intf.types.erschema.SQLTableDef sqlTable,
      AttrsSQLMapping attrs, genrap.odl.intf.types.erschema.PKColumns pkCols,
      bool userDefCols, genrap.odl.intf.types.erschema.SQLTableDriver driver)
    {
      // The first null among entityName, sqlTable, attrs, pkCols and driver fails here, before any
      // instance exists.
      SchemaException.ensure(entityName != null);
      SchemaException.ensure(sqlTable != null);
      SchemaException.ensure(attrs != null);
      SchemaException.ensure(pkCols != null);
      // userDefCols is a bool, and every value of it passes this check.
      SchemaException.ensure(true);
      SchemaException.ensure(driver != null);

      return new EntitySQLMapping(
        entityName, sqlTable, attrs, pkCols, userDefCols, driver);
    }

    public virtual String getEntityName() {
      return this.entityName;
    }

    public virtual genrap.odl.intf.types.erschema.SQLTableDef getSqlTable() {
      return this.sqlTable;
    }

    public virtual AttrsSQLMapping getAttrs() {
      return this.attrs;
    }

    public virtual genrap.odl.intf.types.erschema.PKColumns getPkCols() {
      return this.pkCols;
    }

    public virtual bool getUserDefCols() {
      return this.userDefCols;
    }

    public virtual genrap.odl.intf.types.erschema.SQLTableDriver getDriver() {
      return this.driver;
    }

    /// <summary>Replace part of an instance of EntitySQLMapping</summary>
    public virtual EntitySQLMapping setEntityName(String entityName) {
      SchemaException.ensure(entityName != null);

      // Builds a fresh mapping that reuses the other five parts of this instance. The receiver
      // keeps its old entity name and cached hash.
      return new EntitySQLMapping(
        entityName, this.sqlTable, this.attrs, this.pkCols,
        this.userDefCols, this.driver);
    }

    /// <summary>Replace part of an instance of EntitySQLMapping</summary>
    public virtual EntitySQLMapping setSqlTable(
      genrap.odl.intf.types.erschema.SQLTableDef sqlTable) {
      SchemaException.ensure(sqlTable != null);

      return new EntitySQLMapping(
        this.entityName, sqlTable, this.attrs, this.pkCols,
        this.userDefCols, this.driver);
    }

    /// <summary>Replace part of an instance of EntitySQLMapping</summary>
    public virtual EntitySQLMapping setAttrs(AttrsSQLMapping attrs) {
      SchemaException.ensure(attrs != null);

      return new EntitySQLMapping(
        this.entityName, this.sqlTable, attrs, this.pkCols,
        this.userDefCols, this.driver);
    }

    /// <summary>Replace part of an instance of EntitySQLMapping</summary>
    public virtual EntitySQLMapping setPkCols(
      genrap.odl.intf.types.erschema.PKColumns pkCols) {
      SchemaException.ensure(pkCols != null);

      return new EntitySQLMapping(
        this.entityName, this.sqlTable, this.attrs, pkCols,
        this.userDefCols, this.driver);
    }

    /// <summary>Replace part of an instance of EntitySQLMapping</summary>
    public virtual EntitySQLMapping setUserDefCols(bool userDefCols) {
      // Any bool value is accepted, so the call always yields a new instance.
      SchemaException.ensure(true);

      return new EntitySQLMapping(
        this.entityName, this.sqlTable, this.attrs, this.pkCols,
        userDefCols, this.driver);
    }

    /// <summary>Replace part of an instance of EntitySQLMapping</summary>
    public virtual EntitySQLMapping setDriver(
      genrap.odl.intf.types.erschema.SQLTableDriver driver) {
      SchemaException.ensure(driver != null);

      return new EntitySQLMapping(
        this.entityName, this.sqlTable, this.attrs, this.pkCols,
        this.userDefCols, driver);
    }

    public override bool Equals(Object obj) {
      return obj is EntitySQLMapping && this.eq((EntitySQLMapping)obj);
    }

    public virtual bool eq(EntitySQLMapping obj) {
      // A reference-equal argument short-circuits to true. Otherwise entityName is compared first,
      // so mappings for different entities fail before any deeper comparison of tables,
      // attributes, keys or drivers.
      return obj != null
        && ((Object)this == (Object)obj
        || eqEntityName(this, obj) && eqSqlTable(this, obj)
        && eqAttrs(this, obj) && eqPkCols(this, obj)
        && eqUserDefCols(this, obj) && eqDriver(this, obj));
    }

    /// <summary>Compare a field of two instances of EntitySQLMapping</summary>
    private static bool eqEntityName(
      EntitySQLMapping o1, EntitySQLMapping o2) {
      String i1 = o1.getEntityName();
      String i2 = o2.getEntityName();

      // Compares names with String.Equals, which matches on content rather than on reference.
      return i1 == null ? i2 == null : i2 != null && i1.Equals(i2);
    }

    /// <summary>Compare a field of two instances of EntitySQLMapping</summary>
    private static bool eqSqlTable(EntitySQLMapping o1, EntitySQLMapping o2) {
      genrap.odl.intf.types.erschema.SQLTableDef i1 = o1.getSqlTable();
      genrap.odl.intf.types.erschema.SQLTableDef i2 = o2.getSqlTable();

      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    /// <summary>Compare a field of two instances of EntitySQLMapping</summary>
    private static bool eqAttrs(EntitySQLMapping o1, EntitySQLMapping o2) {
      AttrsSQLMapping i1 = o1.getAttrs();
      AttrsSQLMapping i2 = o2.getAttrs();

      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    /// <summary>Compare a field of two instances of EntitySQLMapping</summary>
    private static bool eqPkCols(EntitySQLMapping o1, EntitySQLMapping o2) {
      genrap.odl.intf.types.erschema.PKColumns i1 = o1.getPkCols();
      genrap.odl.intf.types.erschema.PKColumns i2 = o2.getPkCols();

      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    /// <summary>Compare a field of two instances of EntitySQLMapping</summary>
    private static bool eqUserDefCols(
      EntitySQLMapping o1, EntitySQLMapping o2) {
      bool i1 = o1.getUserDefCols();
      bool i2 = o2.getUserDefCols();

      // Two flags match only when both are true or both are false.
      return i1 == i2;
    }

    /// <summary>Compare a field of two instances of EntitySQLMapping</summary>
    private static bool eqDriver(
      EntitySQLMapping o1, EntitySQLMapping o2) {
      genrap.odl.intf.types.erschema.SQLTableDriver i1 = o1.getDriver();
      genrap.odl.intf.types.erschema.SQLTableDriver i2 = o2.getDriver();

      return i1 == null ? i2 == null : i2 != null && i1.eq(i2);
    }

    public override String ToString() {
      // Produces text such as {entityName=N, sqlTable=T, attrs=A, pkCols=P, userDefCols=F,
      // driver=D}, each value in its own string form.
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("entityName=");
      buf.append(this.getEntityName());
      buf.append(", ");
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

    public override int GetHashCode() {
      // The hash is computed only while the cache holds 0, that is, on the first call for this
      // instance.
      if (0 == this.hash) {
        int h = TYPE_HASH;

        // The name is hashed through StringImpl.hashCode, and the other reference parts through
        // their own GetHashCode. Each result has a distinct constant added before the XOR into h.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.entityName) + 717_310_558;

        h ^= this.sqlTable.GetHashCode() + 1_736_520_688;

        h ^= this.attrs.GetHashCode() + -1_612_140_206;

        h ^= this.pkCols.GetHashCode() + 1_982_923_998;

        // Stands in for a hash of the flag: true XORs 738_395_901 and false XORs -738_395_902.
        // Since the two constants differ, flipping only the flag changes the result.
        h ^= this.userDefCols ? 738_395_901 : -738_395_902;

        h ^= this.driver.GetHashCode() + 1_646_977_400;


        // Zero would read as "not computed", so a zero result is swapped for TYPE_HASH to keep the
        // cache effective.
        this.hash = (0 == h ? TYPE_HASH : h);
      }

      return this.hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][
      JavaFlags(unchecked((int)0x408005))]
    public virtual Object MemberwiseClone() {
      // Calls ObjectImpl.clone on this, then returns the base shallow copy, which keeps the same
      // part references and cached hash.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }
  }
}
