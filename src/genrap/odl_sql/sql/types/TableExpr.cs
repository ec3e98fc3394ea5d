/*
 * A tagged union over four kinds of table expression: a TableName, a WhereTable, a derived table
 * held as a SelectStmt, or a UserFunction. The variant number (0 to 3) selects the kind, and value
 * holds its single payload. The create methods set both, the mk helpers first build the payload
 * from its parts, and each as accessor checks the variant before casting. Equality requires the
 * same variant and equal payloads, and the hash combines the variant with the payload's hash and
 * is then cached.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.io;
using java.lang;
using java.util;

namespace genrap.odl_sql.sql.types
{
    public class TableExpr: schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH = 15004355;
        int hash;
        /// <summary>
        /// Kind tag: 0 is a table name, 1 a where table, 2 a derived table and 3 a user function.
        /// Only the create methods set it.
        /// </summary>
        readonly int variant;
        readonly Object value;
        /// <summary>
        /// The constructor is private, so every instance comes from a create or mk method, and a
        /// null payload is rejected for any variant.
        /// </summary>
        TableExpr(int variant, Object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        static public TableExpr createTableName(TableName value) { return new TableExpr(0, value); }
        static public TableExpr createWhereTable(WhereTable value) { return new TableExpr(1, value); }
        static public TableExpr createDerivedTable(SelectStmt value) { return new TableExpr(2, value); }
        static public TableExpr createUserFunction(UserFunction value) { return new TableExpr(3, value); }
        /// <summary>
        /// Builds the WhereTable payload from its parts, then wraps it as variant 1.
        /// </summary>
        static public TableExpr mkWhereTable(TableName tableName, SqlExpr condition) {
            return createWhereTable(WhereTable.create(tableName, condition));
        }
        static public TableExpr mkDerivedTable(QueryExpr queryExpr, OrderByClause orderByClauseOrNull) {
            return createDerivedTable(SelectStmt.create(queryExpr, orderByClauseOrNull));
        }
        static public TableExpr mkUserFunction(String name, TypedSqlFuncArgs args, SQLFunctKind kind) {
            return createUserFunction(UserFunction.create(name, args, kind));
        }
        public bool isTableName() { return variant == 0; }
        /// <summary>
        /// The ensure check guards the cast, so calling this on another variant fails the check
        /// before the cast runs.
        /// </summary>
        public TableName asTableName() {
            schema.runtime.err.SchemaException.ensure(isTableName());
            return (TableName) value;
        }
        public bool isWhereTable() { return variant == 1; }
        public WhereTable asWhereTable() {
            schema.runtime.err.SchemaException.ensure(isWhereTable());
            return (WhereTable) value;
        }
        public bool isDerivedTable() { return variant == 2; }
        public SelectStmt asDerivedTable() {
            schema.runtime.err.SchemaException.ensure(isDerivedTable());
            return (SelectStmt) value;
        }
        public bool isUserFunction() { return variant == 3; }
        public UserFunction asUserFunction() {
            schema.runtime.err.SchemaException.ensure(isUserFunction());
            return (UserFunction) value;
        }
        /// <summary>
        /// Does nothing for the four known kinds and throws through Err.errM for any other variant.
        /// </summary>
        public void match() {
            if (isTableName()) { } else
            if (isWhereTable()) { } else
            if (isDerivedTable()) { } else
            if (isUserFunction()) { } else
            { throw ocean.common.Err.errM(this); }
        }
        /// <summary>
        /// Works like match but also calls the matching as accessor and discards its result, so
        /// both the variant check and the payload cast run.
        /// </summary>
        public void matchUnpack() {
            if (isTableName()) { asTableName(); } else
            if (isWhereTable()) { asWhereTable(); } else
            if (isDerivedTable()) { asDerivedTable(); } else
            if (isUserFunction()) { asUserFunction(); } else
            { throw ocean.common.Err.errM(this); }
        }
        public override String ToString() {
            if (isTableName()) { return new StringBuffer().append("tableName(").append(asTableName()).append(")").ToString(); } else
            if (isWhereTable()) { return new StringBuffer().append("whereTable(").append(asWhereTable()).append(")").ToString(); } else
            if (isDerivedTable()) { return new StringBuffer().append("derivedTable(").append(asDerivedTable()).append(")").ToString(); } else
            if (isUserFunction()) { return new StringBuffer().append("userFunction(").append(asUserFunction()).append(")").ToString(); } else
            { throw SchemaException.err(); }
        }
        public bool eq(TableExpr obj) {
            if (obj == null) return false;
            if ((Object) this == (Object) obj) return true;
            // The variants must match before the payloads are compared with Equals, so payloads of
            // different kinds never count as equal.
            return this.variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
        public override bool Equals(Object obj) {
            return obj is TableExpr && eq((TableExpr)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends on the variant: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3
                // gives 1373. The payload hash is then XORed in.
                int h = variant * (variant - 79) + 1601;
                if (value != null) { Object obj = value; h ^= !(obj is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((String)obj); } else h ^= TYPE_HASH;
                // A 0 result is replaced with TYPE_HASH, so the cache never looks empty after a
                // computation.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
