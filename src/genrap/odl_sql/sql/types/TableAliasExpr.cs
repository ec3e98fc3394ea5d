/*
 * Holds a TableExpr, an optional alias and a SQLTableDriver together as one immutable value.
 * create and the setters require table and driver to be non-null but accept a null alias. Every
 * setter returns a new instance that carries over the other two fields. eq compares all three
 * fields, using string content for the alias, and GetHashCode mixes the same three fields into a
 * cached value.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.io;
using java.lang;
using java.util;

namespace genrap.odl_sql.sql.types
{
    public class TableAliasExpr: schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH = 1990931543;
        /// <summary>
        /// Hash cache, where 0 means not yet computed.
        /// </summary>
        int hash;
        readonly TableExpr table;
        readonly String alias;
        readonly SQLTableDriver driver;
        TableAliasExpr(TableExpr table, String alias, SQLTableDriver driver) {
            hash = 0;
            this.table = table;
            this.alias = alias;
            this.driver = driver;
        }
        /// <summary>
        /// Only table and driver are checked, and aliasOrNull is stored as given, including null.
        /// </summary>
        static public TableAliasExpr create(TableExpr table, String aliasOrNull, SQLTableDriver driver) {
            schema.runtime.err.SchemaException.ensure(table != null);
            schema.runtime.err.SchemaException.ensure(driver != null);
            return new TableAliasExpr(table, aliasOrNull, driver);
        }
        public TableExpr getTable() { return table; }
        public String tryGetAlias() { return alias; }
        public SQLTableDriver getDriver() { return driver; }
        public TableAliasExpr setTable(TableExpr table) {
            schema.runtime.err.SchemaException.ensure(table != null);
            return new TableAliasExpr(table, alias, driver);
        }
        /// <summary>
        /// Passing null clears the alias in the returned copy.
        /// </summary>
        public TableAliasExpr setAlias(String aliasOrNull) {
            return new TableAliasExpr(table, aliasOrNull, driver);
        }
        public TableAliasExpr setDriver(SQLTableDriver driver) {
            schema.runtime.err.SchemaException.ensure(driver != null);
            return new TableAliasExpr(table, alias, driver);
        }
        public override bool Equals(Object obj) {
            return obj is TableAliasExpr && eq((TableAliasExpr)obj);
        }
        public bool eq(TableAliasExpr obj) {
            if (obj == null) return false;
            if ((Object) this == (Object) obj) return true;
            // Fields are compared in the order table, alias, driver, and the && chain stops at the
            // first difference.
            return eqTable(this, obj) && eqAlias(this, obj) && eqDriver(this, obj);
        }
        static bool eqTable(TableAliasExpr o1, TableAliasExpr o2) {
            TableExpr e1 = o1.getTable();
            TableExpr e2 = o2.getTable();
            return e1 == null ? e2 == null : e2 != null && e1.eq(e2);
        }
        static bool eqAlias(TableAliasExpr o1, TableAliasExpr o2) {
            String e1 = o1.tryGetAlias();
            String e2 = o2.tryGetAlias();
            // Null matches null. Otherwise the aliases must be equal by content, so aliases that
            // differ only in letter case are unequal.
            return e1 == null ? e2 == null : e2 != null && e1.Equals((Object) e2);
        }
        static bool eqDriver(TableAliasExpr o1, TableAliasExpr o2) {
            SQLTableDriver e1 = o1.getDriver();
            SQLTableDriver e2 = o2.getDriver();
            return e1 == null ? e2 == null : e2 != null && e1.eq(e2);
        }
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("table=");
            buf.append(getTable());
            buf.append(", ");
            buf.append("alias=");
            buf.append(tryGetAlias());
            buf.append(", ");
            buf.append("driver=");
            buf.append(getDriver());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                h ^= table.GetHashCode() + -1595176834;
                // A null alias contributes only the constant -1612389632, the same as an alias
                // whose string hash is 0.
                h ^= alias != null ? com.ms.vjsharp.lang.StringImpl.hashCode(alias) + -1612389632 : -1612389632;
                h = h ^ driver.GetHashCode() + 1646977400;
                // A 0 result becomes TYPE_HASH, so the cache check above works as intended.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
