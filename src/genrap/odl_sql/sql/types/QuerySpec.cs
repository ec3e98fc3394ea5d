/*
 * Holds the parts of one select query as an immutable record. A MultiKind and a SelectList must be
 * present; the limit, from clause, where predicate and group-by clause are optional and may be
 * null. create and each set method check the required parts and return a new record that copies
 * every other field from the current one, so a chain such as spec.setWhere(p).setLimit(n) builds
 * successive records. Equality compares field by field through null-aware helpers, and the hash
 * covers all six fields and is cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class QuerySpec : ImmObject
    {
        private const int TYPE_HASH = 197066883;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash = 0;
        private readonly MultiKind multi;
        /// <summary>
        /// Optional row limit. Null means none was given, and tryGetLimit returns it as is.
        /// </summary>
        private readonly Integer limit;
        private readonly SelectList selectList;
        private readonly FromClause from;
        /// <summary>
        /// Optional filter predicate, null when there is no where clause.
        /// </summary>
        private readonly Predicate where;
        private readonly GroupByClause groupBy;

        /// <summary>
        /// Stores the arguments exactly as given. The null checks live in create and the set
        /// methods, which is why this constructor is private.
        /// </summary>
        private QuerySpec(MultiKind multi, Integer limit, SelectList selectList, FromClause from, Predicate where, GroupByClause groupBy)
        {
            this.multi = multi;
            this.limit = limit;
            this.selectList = selectList;
            this.from = from;
            this.where = where;
            this.groupBy = groupBy;
        }

        /// <summary>
        /// Refuses a null multi or selectList through SchemaException.ensure. The four OrNull
        /// arguments pass through unchecked.
        /// </summary>
        public static QuerySpec create(MultiKind multi, Integer limitOrNull, SelectList selectList, FromClause fromOrNull, Predicate whereOrNull, GroupByClause groupByOrNull)
        {
            SchemaException.ensure(!(multi == null));
            SchemaException.ensure(!(selectList == null));
            return new QuerySpec(multi, limitOrNull, selectList, fromOrNull, whereOrNull, groupByOrNull);
        }

        public virtual MultiKind getMulti()
        {
            return multi;
        }

        public virtual Integer tryGetLimit()
        {
            return limit;
        }

        public virtual SelectList getSelectList()
        {
            return selectList;
        }

        public virtual FromClause tryGetFrom()
        {
            return from;
        }

        public virtual Predicate tryGetWhere()
        {
            return where;
        }

        public virtual GroupByClause tryGetGroupBy()
        {
            return groupBy;
        }

        /// <summary>
        /// Rebuilds the record with only multi replaced. Like every setter here, it leaves this
        /// instance unchanged.
        /// </summary>
        public virtual QuerySpec setMulti(MultiKind multi)
        {
            SchemaException.ensure(!(multi == null));
            return new QuerySpec(multi, limit, selectList, from, where, groupBy);
        }

        /// <summary>
        /// Passing null clears the limit. No check is made because the field is optional.
        /// </summary>
        public virtual QuerySpec setLimit(Integer limitOrNull)
        {
            return new QuerySpec(multi, limitOrNull, selectList, from, where, groupBy);
        }

        public virtual QuerySpec setSelectList(SelectList selectList)
        {
            SchemaException.ensure(!(selectList == null));
            return new QuerySpec(multi, limit, selectList, from, where, groupBy);
        }

        public virtual QuerySpec setFrom(FromClause fromOrNull)
        {
            return new QuerySpec(multi, limit, selectList, fromOrNull, where, groupBy);
        }

        public virtual QuerySpec setWhere(Predicate whereOrNull)
        {
            return new QuerySpec(multi, limit, selectList, from, whereOrNull, groupBy);
        }

        public virtual QuerySpec setGroupBy(GroupByClause groupByOrNull)
        {
            return new QuerySpec(multi, limit, selectList, from, where, groupByOrNull);
        }

        public override bool Equals(object obj)
        {
            return obj is QuerySpec && this.eq((QuerySpec)obj);
        }

        public virtual bool eq(QuerySpec obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // Stops at the first differing field, checked in the order multi, limit, select list,
            // from, where, group by. All six must match for the records to be equal.
            if (!QuerySpec.eqMulti(this, obj) || !QuerySpec.eqLimit(this, obj) || !QuerySpec.eqSelectList(this, obj) || !QuerySpec.eqFrom(this, obj) || !QuerySpec.eqWhere(this, obj) || !QuerySpec.eqGroupBy(this, obj))
            {
                return false;
            }

            return true;
        }

        private static bool eqMulti(QuerySpec o1, QuerySpec o2)
        {
            MultiKind v1 = o1.getMulti();
            MultiKind v2 = o2.getMulti();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Integer is compared with Equals, so two separate Integer objects holding the same number
        /// count as equal.
        /// </summary>
        private static bool eqLimit(QuerySpec o1, QuerySpec o2)
        {
            Integer v1 = o1.tryGetLimit();
            Integer v2 = o2.tryGetLimit();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }

        private static bool eqSelectList(QuerySpec o1, QuerySpec o2)
        {
            SelectList v1 = o1.getSelectList();
            SelectList v2 = o2.getSelectList();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqFrom(QuerySpec o1, QuerySpec o2)
        {
            FromClause v1 = o1.tryGetFrom();
            FromClause v2 = o2.tryGetFrom();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Compares the where predicates through Predicate.eq, which descends into nested
        /// predicates. Two missing where clauses are equal.
        /// </summary>
        private static bool eqWhere(QuerySpec o1, QuerySpec o2)
        {
            Predicate v1 = o1.tryGetWhere();
            Predicate v2 = o2.tryGetWhere();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqGroupBy(QuerySpec o1, QuerySpec o2)
        {
            GroupByClause v1 = o1.tryGetGroupBy();
            GroupByClause v2 = o2.tryGetGroupBy();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Lists every field as name=value in declaration order. Absent optional fields go through
        /// StringBuffer.append as null, so a missing limit shows as limit=null.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("multi=");
            buffer.append(this.getMulti());
            buffer.append(", ");
            buffer.append("limit=");
            buffer.append(this.tryGetLimit());
            buffer.append(", ");
            buffer.append("selectList=");
            buffer.append(this.getSelectList());
            buffer.append(", ");
            buffer.append("from=");
            buffer.append(this.tryGetFrom());
            buffer.append(", ");
            buffer.append("where=");
            buffer.append(this.tryGetWhere());
            buffer.append(", ");
            buffer.append("groupBy=");
            buffer.append(this.tryGetGroupBy());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in one term per field, each being the field's hash plus a
        /// fixed per-field constant. For a null optional field the constant alone is used, so a
        /// missing limit still changes the hash. multi and selectList are used directly because
        /// create requires them. A zero result is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int code = TYPE_HASH;
                code = code ^ (multi.GetHashCode() + -1601035799);
                code = code ^ (limit != null ? limit.GetHashCode() + -1602316181 : -1602316181);
                code = code ^ (selectList.GetHashCode() + 544316682);
                code = code ^ (from != null ? from.GetHashCode() + -606046982 : -606046982);
                code = code ^ (where != null ? where.GetHashCode() + -1592194665 : -1592194665);
                code = code ^ (groupBy != null ? groupBy.GetHashCode() + -2110243866 : -2110243866);
                hash = code == 0 ? TYPE_HASH : code;
            }

            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this), then returns object.MemberwiseClone's shallow copy, which
        /// shares all six fields and the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
