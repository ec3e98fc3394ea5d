/*
 * Immutable record of an EntityKind, a table alias string, a DbTableKind, a Columns value called
 * marks, and the singular and domainTable flags. Instances come only from create, which rejects
 * null references. Every set method returns a new DbTable with one field replaced and leaves the
 * receiver untouched. Equality compares all six fields, delegating to the eq methods of
 * EntityKind, DbTableKind and Columns. GetHashCode combines the same fields once and caches the
 * result in the only mutable field.
 */
namespace genrap.odl_sql.engine.planner.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DbTable : schema.runtime.datatypes.ImmObject {
        // constants
        private const int TYPE_HASH = -1188039216;

        // attributes
        private int hash;
        /// <summary>
        /// The four reference fields are non-null for any instance built by create or a set method,
        /// because each path checks them with SchemaException.ensure; GetHashCode relies on this
        /// when it calls their GetHashCode without null checks.
        /// </summary>
        private readonly EntityKind entityKind;
        private readonly string tableAlias;
        private readonly DbTableKind kind;
        private readonly Columns marks;
        private readonly bool singular;
        private readonly bool domainTable;

        // methods
        private DbTable(EntityKind entityKind, string tableAlias, DbTableKind kind,
                Columns marks, bool singular, bool domainTable) {
            // A hash of 0 is the marker GetHashCode uses for a hash that has not been computed
            // yet.
            this.hash = 0;
            this.entityKind = entityKind;
            this.tableAlias = tableAlias;
            this.kind = kind;
            this.marks = marks;
            this.singular = singular;
            this.domainTable = domainTable;
        }

        /// <summary>
        /// This is the only public way to build a DbTable: a null entityKind, tableAlias, kind or
        /// marks fails its ensure check before any object is made.
        /// </summary>
        public static DbTable create(EntityKind entityKind, string tableAlias,
                DbTableKind kind, Columns marks, bool singular,
                bool domainTable) {
            schema.runtime.err.SchemaException.ensure(entityKind != null);
            schema.runtime.err.SchemaException.ensure(tableAlias != null);
            schema.runtime.err.SchemaException.ensure(kind != null);
            schema.runtime.err.SchemaException.ensure(marks != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new DbTable(entityKind, tableAlias, kind, marks, singular, domainTable);
        }

        public virtual EntityKind getEntityKind() {
            return this.entityKind;
        }

        public virtual string getTableAlias() {
            return this.tableAlias;
        }

        public virtual DbTableKind getKind() {
            return this.kind;
        }

        public virtual Columns getMarks() {
            return this.marks;
        }

        public virtual bool getSingular() {
            return this.singular;
        }

        public virtual bool getDomainTable() {
            return this.domainTable;
        }

        /// <summary>
        /// Copy-on-write setter that changes only entityKind. The new instance starts with hash 0,
        /// so it computes its own hash instead of inheriting the old one.
        /// </summary>
        public virtual DbTable setEntityKind(EntityKind entityKind) {
            schema.runtime.err.SchemaException.ensure(entityKind != null);
            return new DbTable(entityKind, this.tableAlias, this.kind, this.marks, this.singular,
                    this.domainTable);
        }

        public virtual DbTable setTableAlias(string tableAlias) {
            schema.runtime.err.SchemaException.ensure(tableAlias != null);
            return new DbTable(this.entityKind, tableAlias, this.kind, this.marks, this.singular,
                    this.domainTable);
        }

        public virtual DbTable setKind(DbTableKind kind) {
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new DbTable(this.entityKind, this.tableAlias, kind, this.marks, this.singular,
                    this.domainTable);
        }

        public virtual DbTable setMarks(Columns marks) {
            schema.runtime.err.SchemaException.ensure(marks != null);
            return new DbTable(this.entityKind, this.tableAlias, this.kind, marks, this.singular,
                    this.domainTable);
        }

        /// <summary>
        /// A bool argument cannot be null, so the bool setters have no real argument check.
        /// </summary>
        public virtual DbTable setSingular(bool singular) {
            schema.runtime.err.SchemaException.ensure(true);
            return new DbTable(this.entityKind, this.tableAlias, this.kind, this.marks, singular,
                    this.domainTable);
        }

        public virtual DbTable setDomainTable(bool domainTable) {
            schema.runtime.err.SchemaException.ensure(true);
            return new DbTable(this.entityKind, this.tableAlias, this.kind, this.marks, this.singular,
                    domainTable);
        }

        /// <summary>
        /// Null or any object that is not a DbTable is unequal; all other comparisons go through
        /// eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is DbTable && eq((DbTable)obj);
        }

        public virtual bool eq(DbTable obj) {
            if (obj == null) {
                return false;
            }
            // When both sides are the same instance, the six field comparisons are skipped.
            if ((object)this == (object)obj) {
                return true;
            }
            // Fields are compared in declaration order, and && stops at the first mismatch, so
            // later eq calls may not run.
            return eqEntityKind(this, obj) && eqTableAlias(this, obj) && eqKind(this, obj) &&
                    eqMarks(this, obj) && eqSingular(this, obj) && eqDomainTable(this, obj);
        }

        private static bool eqEntityKind(DbTable o1, DbTable o2) {
            EntityKind a = o1.getEntityKind();
            EntityKind b = o2.getEntityKind();
            return a == null ? b == null : (b != null && a.eq(b));
        }

        private static bool eqTableAlias(DbTable o1, DbTable o2) {
            string a = o1.getTableAlias();
            string b = o2.getTableAlias();
            return a == null ? b == null : (b != null && com.ms.vjsharp.lang.StringImpl
                    .equals(a, (object)b));
        }

        private static bool eqKind(DbTable o1, DbTable o2) {
            DbTableKind a = o1.getKind();
            DbTableKind b = o2.getKind();
            return a == null ? b == null : (b != null && a.eq(b));
        }

        private static bool eqMarks(DbTable o1, DbTable o2) {
            Columns a = o1.getMarks();
            Columns b = o2.getMarks();
            return a == null ? b == null : (b != null && a
                    .eq(b));
        }

        private static bool eqSingular(DbTable o1, DbTable o2) {
            bool a = o1.getSingular();
            bool b = o2.getSingular();
            return a == b;
        }

        private static bool eqDomainTable(DbTable o1, DbTable o2) {
            bool a = o1.getDomainTable();
            bool b = o2.getDomainTable();
            return a == b;
        }

        /// <summary>
        /// Produces {entityKind=..., tableAlias=..., kind=..., marks=..., singular=...,
        /// domainTable=...}, with each nested value appended through StringBuffer.append.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("entityKind=");
            buf.append((object)getEntityKind());
            buf.append(", ");
            buf.append("tableAlias=");
            buf.append(getTableAlias());
            buf.append(", ");
            buf.append("kind=");
            buf.append((object)getKind());
            buf.append(", ");
            buf.append("marks=");
            buf.append((object)getMarks());
            buf.append(", ");
            buf.append("singular=");
            buf.append(getSingular());
            buf.append(", ");
            buf.append("domainTable=");
            buf.append(getDomainTable());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            int h = hash;
            // The hash is computed on the first call only. Every field that eq compares feeds into
            // it.
            if (h == 0) {
                h = TYPE_HASH;
                // Each field's hash gets its own offset before it is XORed in, so two fields with
                // the same hash do not cancel each other out.
                h ^= entityKind.GetHashCode() + 717228903;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableAlias) + 668122226;
                h ^= kind.GetHashCode() + -605906716;
                h ^= marks.GetHashCode() + -1601626122;
                // Each flag contributes one of two different constants, so flipping singular or
                // domainTable always changes the result.
                h ^= !singular ? 993131160 : -993131161;
                h ^= !domainTable ? 410068453 : -410068454;
                // A result of 0 is stored as TYPE_HASH instead. Otherwise it would look uncomputed
                // and be recalculated on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The value returned by ObjectImpl.clone is not used. The object handed back is the
            // base shallow copy, which shares the field references and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
