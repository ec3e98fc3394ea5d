/*
 * Pairs a TableName with an SqlExpr condition as an immutable value. The create method and both
 * setters refuse null for either part and always return a fresh instance, leaving the receiver
 * untouched. Two values are equal when the table names and the conditions are equal under their
 * own eq methods. The hash code is derived from both parts and cached per instance.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
    /// <summary>
    /// field: Condition указывает какие строки из таблицы нас интересуют, string->string как в SqlExpr... Просто фильтр по таблице
    /// </summary>
    public class WhereTable : ImmObject
    {
        const int TYPE_HASH = 2084987719;
        /// <summary>
        /// Lazily filled hash cache, where zero marks that it has not been computed yet. A new
        /// instance from a setter starts again at zero.
        /// </summary>
        int hash;
        private readonly TableName tableName;
        private readonly SqlExpr condition;

        /// <summary>
        /// Not public, so callers must go through create or a setter, which check for null before
        /// calling it.
        /// </summary>
        WhereTable(TableName tableName, SqlExpr condition) : base()
        {
            this.hash = 0;
            this.tableName = tableName;
            this.condition = condition;
        }

        public static WhereTable create(TableName tableName, SqlExpr condition)
        {
            SchemaException.ensure(tableName != null);
            SchemaException.ensure(condition != null);
            return new WhereTable(tableName, condition);
        }

        public virtual TableName getTableName()
        {
            return tableName;
        }

        public virtual SqlExpr getCondition()
        {
            return condition;
        }

        public virtual WhereTable setTableName(TableName tableName)
        {
            SchemaException.ensure(tableName != null);
            return new WhereTable(tableName, condition);
        }

        /// <summary>
        /// Builds a new WhereTable with the new condition and the current table name. The original
        /// is unchanged, so the result must be used in its place.
        /// </summary>
        public virtual WhereTable setCondition(SqlExpr condition)
        {
            SchemaException.ensure(condition != null);
            return new WhereTable(tableName, condition);
        }

        public override Boolean Equals(Object obj)
        {
            return ((obj is WhereTable) && eq((WhereTable)obj));
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise both parts must match,
        /// and the table name is checked first, so the condition comparison is skipped when the
        /// names differ.
        /// </summary>
        public virtual Boolean eq(WhereTable obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return ((eqTableName(this, obj)) && (eqCondition(this, obj)));
        }

        private static Boolean eqTableName(WhereTable o1, WhereTable o2)
        {
            TableName v1 = o1.getTableName();
            TableName v2 = o2.getTableName();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static Boolean eqCondition(WhereTable o1, WhereTable o2)
        {
            SqlExpr v1 = o1.getCondition();
            SqlExpr v2 = o2.getCondition();
            // Equality of conditions is delegated to SqlExpr.eq. Two nulls would count as equal
            // and a single null as unequal.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("tableName=");
            sb.append((object)getTableName());
            sb.append(", ");
            sb.append("condition=");
            sb.append((object)getCondition());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Computed only once: the type constant is XORed with the table name's hash and the
            // condition's hash, each plus its own offset.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= tableName.GetHashCode() + -1224996823;
                h ^= condition.GetHashCode() + -97590837;
                // Zero is reserved to mean not computed, so a zero result is replaced by TYPE_HASH
                // so that it still gets cached.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The shallow copy from base.MemberwiseClone shares tableName, condition and the
            // cached hash with the original.
            return base.MemberwiseClone();
        }
    }

}
