/*
 * Holds an immutable record of nine fields: a SQL table name, attribute and column mappings, an
 * optional table query, filter and union, two flags and a driver. Instances come only from create
 * or from the set methods, and each set method returns a new object, so the required fields stay
 * non-null once checked. Equality, hashing and text output walk the fields in one fixed order.
 * FieldTraverser exposes the fields by index 0 to 8 for reading, and Constr with its nested
 * FieldConstr rebuilds an instance from the same indices, so the two numberings must stay in step.
 */
namespace genrap.fileformat.types.erschema {
    using System.ComponentModel;
    using schema.runtime;
    using schema.runtime.accessors;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.err;
    using schema.runtime.types;

    public partial class EntitySQLMapping : schema.runtime.datatypes.ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(EntitySQLMapping));
        public const string TYPE_NAME = "EntitySQLMapping";
        /// <summary>
        /// Seeds every hash computation, and is also stored in place of a computed result of zero.
        /// </summary>
        private const int TYPE_HASH = -85870717;
        /// <summary>
        /// Lazily filled hash cache, where 0 means not computed yet. GetHashCode never leaves 0
        /// here after it runs, so the marker is never confused with a real value.
        /// </summary>
        private int hash = 0;
        private readonly string sqlTable;
        private readonly AttrsSQLMapping attrs;
        private readonly PKColumns pkCols;
        /// <summary>
        /// The three fields from here to union are optional and may hold null; FieldTraverser
        /// reports a null one as an absent field.
        /// </summary>
        private readonly string sqlTableQuery;
        private readonly genrap.fileformat.types.filterent.BaseEntFilter filter;
        private readonly UnionEnt union;
        private readonly bool userDefCols;
        private readonly SQLTableDriver driver;
        private readonly bool hasExtFilter;
        /// <summary>
        /// The three DEFAULT_ values are what FieldConstr.skipNextDefField stores for fields 6 to
        /// 8. FieldTraverser.isDefault compares against them to decide whether a field holds its
        /// default.
        /// </summary>
        private const bool DEFAULT_USERDEFCOLS_VALUE = false;
        /// <summary>
        /// A single shared instance built once per type, used both when a builder skips the driver
        /// and when isDefault checks it.
        /// </summary>
        private static readonly SQLTableDriver DEFAULT_DRIVER_VALUE = SQLTableDriver.createUnknownVariant();
        private const bool DEFAULT_HASEXTFILTER_VALUE = false;

        /// <summary>
        /// Does no checking of its own. Every path into it goes through create or a set method,
        /// which reject null for sqlTable, attrs, pkCols and driver before getting here.
        /// </summary>
        private EntitySQLMapping(string sqlTable, AttrsSQLMapping attrs, PKColumns pkCols, string sqlTableQuery, genrap.fileformat.types.filterent.BaseEntFilter filter, UnionEnt union, bool userDefCols, SQLTableDriver driver, bool hasExtFilter) {
            this.sqlTable = sqlTable;
            this.attrs = attrs;
            this.pkCols = pkCols;
            this.sqlTableQuery = sqlTableQuery;
            this.filter = filter;
            this.union = union;
            this.userDefCols = userDefCols;
            this.driver = driver;
            this.hasExtFilter = hasExtFilter;
        }

        /// <summary>
        /// The public entry point for new instances. It throws SchemaException if any of the four
        /// required references is null; the OrNull parameters and both flags are accepted as given.
        /// </summary>
        public static EntitySQLMapping create(string sqlTable, AttrsSQLMapping attrs, PKColumns pkCols, string sqlTableQueryOrNull, genrap.fileformat.types.filterent.BaseEntFilter filterOrNull, UnionEnt unionOrNull, bool userDefCols, SQLTableDriver driver, bool hasExtFilter) {
            SchemaException.ensure(sqlTable != null);
            SchemaException.ensure(attrs != null);
            SchemaException.ensure(pkCols != null);
            SchemaException.ensure(true); // Can be anything
            SchemaException.ensure(driver != null);
            SchemaException.ensure(true); // Can be anything
            return new EntitySQLMapping(sqlTable, attrs, pkCols, sqlTableQueryOrNull, filterOrNull, unionOrNull, userDefCols, driver, hasExtFilter);
        }

        public virtual string getSqlTable() {
            return this.sqlTable;
        }

        public virtual AttrsSQLMapping getAttrs() {
            return this.attrs;
        }

        public virtual PKColumns getPkCols() {
            return this.pkCols;
        }

        public virtual string tryGetSqlTableQuery() {
            return this.sqlTableQuery;
        }

        public virtual genrap.fileformat.types.filterent.BaseEntFilter tryGetFilter() {
            return this.filter;
        }

        public virtual UnionEnt tryGetUnion() {
            return this.union;
        }

        public virtual bool getUserDefCols() {
            return this.userDefCols;
        }

        public virtual SQLTableDriver getDriver() {
            return this.driver;
        }

        public virtual bool getHasExtFilter() {
            return this.hasExtFilter;
        }

        /// <summary>
        /// Each set method returns a copy with one field replaced and leaves this instance
        /// unchanged. The copy starts with hash 0, so its hash is computed afresh.
        /// </summary>
        public virtual EntitySQLMapping setSqlTable(string sqlTable) {
            SchemaException.ensure(sqlTable != null);
            return new EntitySQLMapping(sqlTable, this.attrs, this.pkCols, this.sqlTableQuery, this.filter, this.union, this.userDefCols, this.driver, this.hasExtFilter);
        }

        public virtual EntitySQLMapping setAttrs(AttrsSQLMapping attrs) {
            SchemaException.ensure(attrs != null);
            return new EntitySQLMapping(this.sqlTable, attrs, this.pkCols, this.sqlTableQuery, this.filter, this.union, this.userDefCols, this.driver, this.hasExtFilter);
        }

        public virtual EntitySQLMapping setPkCols(PKColumns pkCols) {
            SchemaException.ensure(pkCols != null);
            return new EntitySQLMapping(this.sqlTable, this.attrs, pkCols, this.sqlTableQuery, this.filter, this.union, this.userDefCols, this.driver, this.hasExtFilter);
        }

        /// <summary>
        /// Accepts null, which clears the optional query on the copy; setFilter and setUnion below
        /// work the same way for their fields.
        /// </summary>
        public virtual EntitySQLMapping setSqlTableQuery(string sqlTableQueryOrNull) {
            return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, sqlTableQueryOrNull, this.filter, this.union, this.userDefCols, this.driver, this.hasExtFilter);
        }

        public virtual EntitySQLMapping setFilter(genrap.fileformat.types.filterent.BaseEntFilter filterOrNull) {
            return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, this.sqlTableQuery, filterOrNull, this.union, this.userDefCols, this.driver, this.hasExtFilter);
        }

        public virtual EntitySQLMapping setUnion(UnionEnt unionOrNull) {
            return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, this.sqlTableQuery, this.filter, unionOrNull, this.userDefCols, this.driver, this.hasExtFilter);
        }

        public virtual EntitySQLMapping setUserDefCols(bool userDefCols) {
            SchemaException.ensure(true); // Can be anything
            return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, this.sqlTableQuery, this.filter, this.union, userDefCols, this.driver, this.hasExtFilter);
        }

        public virtual EntitySQLMapping setDriver(SQLTableDriver driver) {
            SchemaException.ensure(driver != null);
            return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, this.sqlTableQuery, this.filter, this.union, this.userDefCols, driver, this.hasExtFilter);
        }

        public virtual EntitySQLMapping setHasExtFilter(bool hasExtFilter) {
            SchemaException.ensure(true); // Can be anything
            return new EntitySQLMapping(this.sqlTable, this.attrs, this.pkCols, this.sqlTableQuery, this.filter, this.union, this.userDefCols, this.driver, hasExtFilter);
        }

        public override bool Equals(object obj) {
            // Any object that is not an EntitySQLMapping, including null, compares unequal without
            // calling eq.
            return (obj is EntitySQLMapping) && eq((EntitySQLMapping)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it compares the nine
        /// fields in declaration order, and &amp;&amp; stops at the first field that differs.
        /// </summary>
        public virtual bool eq(EntitySQLMapping obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqSqlTable(this, obj)
                    && eqAttrs(this, obj)
                    && eqPkCols(this, obj)
                    && eqSqlTableQuery(this, obj)
                    && eqFilter(this, obj)
                    && eqUnion(this, obj)
                    && eqUserDefCols(this, obj)
                    && eqDriver(this, obj)
                    && eqHasExtFilter(this, obj)
                ;
        }

        private static bool eqSqlTable(EntitySQLMapping o1, EntitySQLMapping o2) {
            string v1 = o1.getSqlTable();
            string v2 = o2.getSqlTable();
            // Strings are compared by value through Equals. The null branch matters only for the
            // optional query; for required fields both sides are non-null under the create
            // invariant.
            return v1 == null ? v2 == null : v2 != null && v1.Equals((object)v2);
        }

        private static bool eqAttrs(EntitySQLMapping o1, EntitySQLMapping o2) {
            AttrsSQLMapping v1 = o1.getAttrs();
            AttrsSQLMapping v2 = o2.getAttrs();
            // Nested values are compared with their own eq rather than Equals, so equality is only
            // as deep as each nested type's eq.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqPkCols(EntitySQLMapping o1, EntitySQLMapping o2) {
            PKColumns v1 = o1.getPkCols();
            PKColumns v2 = o2.getPkCols();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqSqlTableQuery(EntitySQLMapping o1, EntitySQLMapping o2) {
            string v1 = o1.tryGetSqlTableQuery();
            string v2 = o2.tryGetSqlTableQuery();
            return v1 == null ? v2 == null : v2 != null && v1.Equals((object)v2);
        }

        private static bool eqFilter(EntitySQLMapping o1, EntitySQLMapping o2) {
            genrap.fileformat.types.filterent.BaseEntFilter v1 = o1.tryGetFilter();
            genrap.fileformat.types.filterent.BaseEntFilter v2 = o2.tryGetFilter();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqUnion(EntitySQLMapping o1, EntitySQLMapping o2) {
            UnionEnt v1 = o1.tryGetUnion();
            UnionEnt v2 = o2.tryGetUnion();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqUserDefCols(EntitySQLMapping o1, EntitySQLMapping o2) {
            bool v1 = o1.getUserDefCols();
            bool v2 = o2.getUserDefCols();
            // Flags compare directly, because a bool has no null case.
            return v1 == v2;
        }

        private static bool eqDriver(EntitySQLMapping o1, EntitySQLMapping o2) {
            SQLTableDriver v1 = o1.getDriver();
            SQLTableDriver v2 = o2.getDriver();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqHasExtFilter(EntitySQLMapping o1, EntitySQLMapping o2) {
            bool v1 = o1.getHasExtFilter();
            bool v2 = o2.getHasExtFilter();
            return v1 == v2;
        }

        public override string ToString() {
            // Produces text of the form {sqlTable=..., attrs=..., ...}, with the fields in the
            // same order eq uses. Nested values go through append, so their text comes from their
            // own conversion.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("sqlTable=");
            sb.append(this.getSqlTable());
            sb.append(", ");
            sb.append("attrs=");
            sb.append(this.getAttrs());
            sb.append(", ");
            sb.append("pkCols=");
            sb.append(this.getPkCols());
            sb.append(", ");
            sb.append("sqlTableQuery=");
            sb.append(this.tryGetSqlTableQuery());
            sb.append(", ");
            sb.append("filter=");
            sb.append(this.tryGetFilter());
            sb.append(", ");
            sb.append("union=");
            sb.append(this.tryGetUnion());
            sb.append(", ");
            sb.append("userDefCols=");
            sb.append(this.getUserDefCols());
            sb.append(", ");
            sb.append("driver=");
            sb.append(this.getDriver());
            sb.append(", ");
            sb.append("hasExtFilter=");
            sb.append(this.getHasExtFilter());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            // The hash is computed at most once per instance under normal use, because the fields
            // never change after construction.
            if (this.hash == 0) {
                int result = TYPE_HASH;
                // Required fields are dereferenced without a null check. This relies on create and
                // the set methods having rejected null; a null here would throw.
                result ^= this.sqlTable.GetHashCode() + 1736520688;
                result ^= this.attrs.GetHashCode() + -1612140206;
                result ^= this.pkCols.GetHashCode() + 1982923998;
                // An absent optional field contributes its constant alone. A string whose
                // GetHashCode is 0 gives the same -964826440, so null and such a string collide
                // for this term only.
                result ^= (this.sqlTableQuery == null) ? -964826440 : this.sqlTableQuery.GetHashCode() + -964826440;
                result ^= (this.filter == null) ? 1696011464 : this.filter.GetHashCode() + 1696011464;
                result ^= (this.union == null) ? -1593859201 : this.union.GetHashCode() + -1593859201;
                // Each flag maps to one of two fixed constants, so true and false change the hash
                // differently.
                result ^= (this.userDefCols) ? 738395901 : -738395902;
                result ^= this.driver.GetHashCode() + 1646977400;
                result ^= (this.hasExtFilter) ? -1024045873 : 1024045872;
                // If every XOR term cancels out to 0, TYPE_HASH is stored instead, which keeps 0
                // free to act as the not-computed marker.
                this.hash = (result == 0) ? TYPE_HASH : result;
            }
            return this.hash;
        }

        /// <summary>
        /// Gives generic code field-by-field read access through FieldTraverser, using indices 0 to
        /// 8.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
        }

        public static EntitySQLMapping.Constr constructor() {
            return new EntitySQLMapping.Constr();
        }

        /// <summary>
        /// A mutable builder that collects field values one at a time through FieldConstr and turns
        /// them into an instance with dispose. It is not reusable: once done has run, the field
        /// sequence cannot be restarted.
        /// </summary>
        public class Constr {
            /// <summary>
            /// next is the index of the next field to be supplied, from 0 up to 9 after the last.
            /// isDone is set only by FieldConstr.done.
            /// </summary>
            private int next = 0;
            private bool isDone = false;
            /// <summary>
            /// Each OrNull sub-builder is non-null only while its field is being filled.
            /// disposePrevious converts it into the matching Val field and then sets it back to
            /// null.
            /// </summary>
            private SimpleConstr sqlTableConstrOrNull = null;
            private AttrsSQLMapping.Constr attrsConstrOrNull = null;
            private PKColumns.Constr pkColsConstrOrNull = null;
            private SimpleConstr sqlTableQueryConstrOrNull = null;
            private genrap.fileformat.types.filterent.BaseEntFilter.Constr filterConstrOrNull = null;
            private UnionEnt.Constr unionConstrOrNull = null;
            private SimpleConstr userDefColsConstrOrNull = null;
            private SQLTableDriver.Constr driverConstrOrNull = null;
            private SimpleConstr hasExtFilterConstrOrNull = null;
            /// <summary>
            /// The finished field values. For an optional or defaulted field, a skip method fills
            /// the value directly, without creating a sub-builder.
            /// </summary>
            private string sqlTableVal;
            private AttrsSQLMapping attrsVal;
            private PKColumns pkColsVal;
            private string sqlTableQueryVal;
            private genrap.fileformat.types.filterent.BaseEntFilter filterVal;
            private UnionEnt unionVal;
            private bool userDefColsVal;
            private SQLTableDriver driverVal;
            private bool hasExtFilterVal;

            public Constr() {
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Throws unless done has completed. It then passes the collected values through
            /// create, so a required value left null still fails there.
            /// </summary>
            public virtual EntitySQLMapping dispose() {
                SchemaException.ensure(this.isDone);
                return EntitySQLMapping.create(this.sqlTableVal, this.attrsVal, this.pkColsVal, this.sqlTableQueryVal, this.filterVal, this.unionVal, this.userDefColsVal, this.driverVal, this.hasExtFilterVal);
            }

            /// <summary>
            /// Drives the builder positionally. Each call handles exactly one field index, and
            /// every field must be either supplied or skipped before done.
            /// </summary>
            public class FieldConstr : StructConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private EntitySQLMapping.Constr constr;

                public FieldConstr(EntitySQLMapping.Constr constr) {
                    this.constr = constr;
                }

                private void disposePrevious() {
                    // next-1 is the field handed out by the previous call. -1 means no field has
                    // been started yet, so there is nothing to finish.
                    switch (this.constr.next - 1) {
                        case -1:
                            break;
                        case 0: // sqlTable
                            // Required fields 0 to 2 cannot be skipped, because both skip methods
                            // throw for those indices. A sub-builder must therefore exist here,
                            // and its absence means the sequence is broken.
                            SchemaException.ensure(this.constr.sqlTableConstrOrNull != null);
                            this.constr.sqlTableVal = this.constr.sqlTableConstrOrNull.dispose().asString();
                            this.constr.sqlTableConstrOrNull = null;
                            break;
                        case 1: // attrs
                            SchemaException.ensure(this.constr.attrsConstrOrNull != null);
                            this.constr.attrsVal = this.constr.attrsConstrOrNull.dispose();
                            this.constr.attrsConstrOrNull = null;
                            break;
                        case 2: // pkCols
                            SchemaException.ensure(this.constr.pkColsConstrOrNull != null);
                            this.constr.pkColsVal = this.constr.pkColsConstrOrNull.dispose();
                            this.constr.pkColsConstrOrNull = null;
                            break;
                        case 3: // sqlTableQuery
                            // A null sub-builder for fields 3 to 8 means the field was skipped.
                            // Its value was already set by skipNextOptField or skipNextDefField,
                            // so there is nothing to convert.
                            if (this.constr.sqlTableQueryConstrOrNull != null) {
                                this.constr.sqlTableQueryVal = this.constr.sqlTableQueryConstrOrNull.dispose().asString();
                                this.constr.sqlTableQueryConstrOrNull = null;
                            }
                            break;
                        case 4: // filter
                            if (this.constr.filterConstrOrNull != null) {
                                this.constr.filterVal = this.constr.filterConstrOrNull.dispose();
                                this.constr.filterConstrOrNull = null;
                            }
                            break;
                        case 5: // union
                            if (this.constr.unionConstrOrNull != null) {
                                this.constr.unionVal = this.constr.unionConstrOrNull.dispose();
                                this.constr.unionConstrOrNull = null;
                            }
                            break;
                        case 6: // userDefCols
                            if (this.constr.userDefColsConstrOrNull != null) {
                                this.constr.userDefColsVal = this.constr.userDefColsConstrOrNull.dispose().asBool();
                                this.constr.userDefColsConstrOrNull = null;
                            }
                            break;
                        case 7: // driver
                            if (this.constr.driverConstrOrNull != null) {
                                this.constr.driverVal = this.constr.driverConstrOrNull.dispose();
                                this.constr.driverConstrOrNull = null;
                            }
                            break;
                        case 8: // hasExtFilter
                            if (this.constr.hasExtFilterConstrOrNull != null) {
                                this.constr.hasExtFilterVal = this.constr.hasExtFilterConstrOrNull.dispose().asBool();
                                this.constr.hasExtFilterConstrOrNull = null;
                            }
                            break;
                        default:
                            // Reached only if next was moved past 9, which the other methods
                            // prevent by throwing first.
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Fields must be supplied strictly in index order 0 to 8, one call per field.
                /// These indices must match the ones in FieldTraverser.tryGetField, or a written
                /// record would be read back into the wrong fields. Each call first finishes the
                /// previous field and then returns a fresh sub-builder for the next one. A call
                /// after index 8 throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    // Closes the field from the previous call before opening a new one. Without
                    // this, its sub-builder result would never reach the Val fields.
                    this.disposePrevious();
                    // next is incremented even when the default case throws, so after a call past
                    // index 8 the builder stays unusable.
                    switch (this.constr.next++) {
                        case 0: // sqlTable
                            return new UntypedConstr(this.constr.sqlTableConstrOrNull = SimpleConstr.create());
                        case 1: // attrs
                            return (this.constr.attrsConstrOrNull = AttrsSQLMapping.constructor()).asUntyped();
                        case 2: // pkCols
                            return (this.constr.pkColsConstrOrNull = PKColumns.constructor()).asUntyped();
                        case 3: // sqlTableQuery
                            return new UntypedConstr(this.constr.sqlTableQueryConstrOrNull = SimpleConstr.create());
                        case 4: // filter
                            return (this.constr.filterConstrOrNull = genrap.fileformat.types.filterent.BaseEntFilter.constructor()).asUntyped();
                        case 5: // union
                            return (this.constr.unionConstrOrNull = UnionEnt.constructor()).asUntyped();
                        case 6: // userDefCols
                            return new UntypedConstr(this.constr.userDefColsConstrOrNull = SimpleConstr.create());
                        case 7: // driver
                            return (this.constr.driverConstrOrNull = SQLTableDriver.constructor()).asUntyped();
                        case 8: // hasExtFilter
                            return new UntypedConstr(this.constr.hasExtFilterConstrOrNull = SimpleConstr.create());
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Only fields 3 to 5 count as optional. Skipping one of them stores null, which
                /// FieldTraverser reports as absent on the way back out.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.constr.next++) {
                        case 3: // sqlTableQuery
                            this.constr.sqlTableQueryVal = null;
                            break;
                        case 4: // filter
                            this.constr.filterVal = null;
                            break;
                        case 5: // union
                            this.constr.unionVal = null;
                            break;
                        default:
                            // The previous field has already been finished and next already
                            // incremented by the time this throws. A wrong skip, such as at index
                            // 0, therefore still advances the sequence.
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Only fields 6 to 8 can take their defaults this way. For example, with next at
                /// 7, the call finishes field 6, stores DEFAULT_DRIVER_VALUE and moves next to 8.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    switch (this.constr.next++) {
                        case 6: // userDefCols
                            this.constr.userDefColsVal = EntitySQLMapping.DEFAULT_USERDEFCOLS_VALUE;
                            break;
                        case 7: // driver
                            this.constr.driverVal = EntitySQLMapping.DEFAULT_DRIVER_VALUE;
                            break;
                        case 8: // hasExtFilter
                            this.constr.hasExtFilterVal = EntitySQLMapping.DEFAULT_HASEXTFILTER_VALUE;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Requires all nine fields to have been handed out or skipped, so that next equals
                /// 9. It then finishes field 8 and marks the builder complete. A second call throws
                /// because isDone is already true.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.constr.isDone);
                    SchemaException.ensure(this.constr.next == 9);
                    this.disposePrevious();
                    this.constr.isDone = true;
                }
            }
        }

        /// <summary>
        /// Read-only view over one instance, indexed by the same numbers FieldConstr uses.
        /// </summary>
        public class FieldTraverser : StructTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private EntitySQLMapping obj;

            public FieldTraverser(EntitySQLMapping obj) {
                this.obj = obj;
            }

            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: // sqlTable
                        // Simple values are wrapped as string or bool SimpleVal, which pairs with
                        // the SimpleConstr sub-builders used for these indices when building.
                        return new SchemaTraverser(SimpleVal.createString(this.obj.getSqlTable()));
                    case 1: // attrs
                        return this.obj.getAttrs().traverser();
                    case 2: // pkCols
                        return this.obj.getPkCols().traverser();
                    case 3: // sqlTableQuery
                        // Returns null for an absent optional field, which is the reading side of
                        // skipNextOptField. Required and defaulted fields always yield a
                        // traverser.
                        return this.obj.tryGetSqlTableQuery() == null ? null : new SchemaTraverser(SimpleVal.createString(this.obj.tryGetSqlTableQuery()));
                    case 4: // filter
                        return this.obj.tryGetFilter() == null ? null : this.obj.tryGetFilter().traverser();
                    case 5: // union
                        return this.obj.tryGetUnion() == null ? null : this.obj.tryGetUnion().traverser();
                    case 6: // userDefCols
                        return new SchemaTraverser(SimpleVal.createBool(this.obj.getUserDefCols()));
                    case 7: // driver
                        return this.obj.getDriver().traverser();
                    case 8: // hasExtFilter
                        return new SchemaTraverser(SimpleVal.createBool(this.obj.getHasExtFilter()));
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Fields 0 to 5 are never treated as default. Fields 6 to 8 are default when they
            /// equal the DEFAULT_ values, with the driver compared through eq. For example,
            /// userDefCols false reports true here.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: // sqlTable
                        return false;
                    case 1: // attrs
                        return false;
                    case 2: // pkCols
                        return false;
                    case 3: // sqlTableQuery
                        return false;
                    case 4: // filter
                        return false;
                    case 5: // union
                        return false;
                    case 6: // userDefCols
                        return this.obj.getUserDefCols() == false;
                    case 7: // driver
                        return (EntitySQLMapping.DEFAULT_DRIVER_VALUE == null) ? this.obj.getDriver() == null : EntitySQLMapping.DEFAULT_DRIVER_VALUE.eq(this.obj.getDriver());
                    case 8: // hasExtFilter
                        return this.obj.getHasExtFilter() == false;
                    default:
                        // An out-of-range index gives false here, whereas tryGetField throws for
                        // the same index.
                        return false;
                }
            }
        }
    }
}
