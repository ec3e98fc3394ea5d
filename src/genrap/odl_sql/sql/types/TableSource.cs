/*
 * A tagged union over three shapes of table source: a single aliased table (TableAliasExpr,
 * variant 0), a joined table with a search condition and join kind (variant 1), or a cross join
 * (variant 2). The join helpers take two TableSource operands, so sources nest into a tree built
 * with the mk methods. Each as accessor checks the variant before casting. Equality and hashing
 * combine the variant with the payload, and the hash is cached.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.io;
using java.lang;
using java.util;

namespace genrap.odl_sql.sql.types
{
    public class TableSource: schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH = 1926931817;
        int hash;
        /// <summary>
        /// Shape tag 0, 1 or 2, set only by the create methods through the private constructor.
        /// </summary>
        readonly int variant;
        readonly Object value;
        TableSource(int variant, Object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        static public TableSource createTable(TableAliasExpr value) { return new TableSource(0, value); }
        static public TableSource createJoinedTable(JoinedTable value) { return new TableSource(1, value); }
        static public TableSource createCrossJoin(CrossJoinedTable value) { return new TableSource(2, value); }
        /// <summary>
        /// Builds the TableAliasExpr first, so TableAliasExpr.create refuses a null table or driver
        /// before the source is wrapped.
        /// </summary>
        static public TableSource mkTable(TableExpr table, String aliasOrNull, SQLTableDriver driver) {
            return createTable(TableAliasExpr.create(table, aliasOrNull, driver));
        }
        /// <summary>
        /// Wraps left and right as the two operands of one JoinedTable, and either operand may
        /// itself be a join.
        /// </summary>
        static public TableSource mkJoinedTable(TableSource left, TableSource right, Predicate searchCondition, JoinKind joinKind) {
            return createJoinedTable(JoinedTable.create(left, right, searchCondition, joinKind));
        }
        static public TableSource mkCrossJoin(TableSource left, TableSource right) {
            return createCrossJoin(CrossJoinedTable.create(left, right));
        }
        public bool isTable() { return variant == 0; }
        public TableAliasExpr asTable() {
            schema.runtime.err.SchemaException.ensure(isTable());
            return (TableAliasExpr) value;
        }
        public bool isJoinedTable() { return variant == 1; }
        public JoinedTable asJoinedTable() {
            schema.runtime.err.SchemaException.ensure(isJoinedTable());
            return (JoinedTable) value;
        }
        public bool isCrossJoin() { return variant == 2; }
        public CrossJoinedTable asCrossJoin() {
            schema.runtime.err.SchemaException.ensure(isCrossJoin());
            return (CrossJoinedTable) value;
        }
        public void match() {
            if (isTable()) { } else
            if (isJoinedTable()) { } else
            if (isCrossJoin()) { } else
            { throw ocean.common.Err.errM(this); }
        }
        /// <summary>
        /// Calls the accessor for the current shape and discards its result. Any shape outside 0 to
        /// 2 throws through Err.errM.
        /// </summary>
        public void matchUnpack() {
            if (isTable()) { asTable(); } else
            if (isJoinedTable()) { asJoinedTable(); } else
            if (isCrossJoin()) { asCrossJoin(); } else
            { throw ocean.common.Err.errM(this); }
        }
        /// <summary>
        /// Prints the shape name around the payload's text, so a variant 0 source prints as
        /// table({table=..., alias=..., driver=...}) using TableAliasExpr.ToString. The last branch
        /// throws SchemaException.err.
        /// </summary>
        public override String ToString() {
            if (isTable()) { return new StringBuffer().append("table(").append(asTable()).append(")").ToString(); } else
            if (isJoinedTable()) { return new StringBuffer().append("joinedTable(").append(asJoinedTable()).append(")").ToString(); } else
            if (isCrossJoin()) { return new StringBuffer().append("crossJoin(").append(asCrossJoin()).append(")").ToString(); } else
            { throw SchemaException.err(); }
        }
        public bool eq(TableSource obj) {
            if (obj == null) return false;
            if ((Object) this == (Object) obj) return true;
            // The shape is compared first and then the payloads with Equals, so a single-table
            // source never equals a join.
            return this.variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
        public override bool Equals(Object obj) {
            return obj is TableSource && eq((TableSource)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed is 1601, 1523 or 1447 for variants 0, 1 and 2, and the payload hash is
                // then XORed in.
                int h = variant * (variant - 79) + 1601;
                if (value != null) { Object obj = value; h ^= !(obj is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((String)obj); } else h ^= TYPE_HASH;
                // A 0 result maps to TYPE_HASH, so the cache field is never left at its empty
                // value.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
