/*
 * Defines two immutable schema value types. One pairs a current group option with a set of
 * privilege groups. The other describes a result column with a name, a field attribute type, an
 * optional SQL type string and a key flag. Each is built either directly through create, which
 * rejects null required fields, or field by field through its nested Constr, whose FieldConstr
 * starts one sub-constructor per field in index order and folds each finished value into the
 * Constr before the next field starts. Setters never mutate but return a new instance, and each
 * FieldTraverser reads fields back by the same indexes the builder uses.
 */
namespace genrap.fileformat.types.erschema {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SchemaPrivileges : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SchemaPrivileges));
        public const String TYPE_NAME = "SchemaPrivileges";
        const int TYPE_HASH = -2089721725;
        /// <summary>
        /// Cached hash code; zero means not yet computed, see GetHashCode.
        /// </summary>
        private int hash;
        private readonly GroupOption currGroup;
        private readonly PrivilegeGroups privilegeGroups;
        /// <summary>
        /// Does no validation: it is only reached from create and the setters, which check the new
        /// value and reuse already-checked fields, so neither field is ever null.
        /// </summary>
        private SchemaPrivileges(GroupOption currGroup, PrivilegeGroups privilegeGroups) {
            this.hash = 0;
            this.currGroup = currGroup;
            this.privilegeGroups = privilegeGroups;
        }
        /// <summary>
        /// A null argument fails its ensure check before any instance is built; Constr.dispose also
        /// ends up here, so builder output gets the same checks.
        /// </summary>
        public static SchemaPrivileges create(GroupOption currGroup, PrivilegeGroups privilegeGroups) {
            schema.runtime.err.SchemaException.ensure(currGroup != null);
            schema.runtime.err.SchemaException.ensure(privilegeGroups != null);
            return new SchemaPrivileges(currGroup, privilegeGroups);
        }
        public virtual GroupOption getCurrGroup() {
            return this.currGroup;
        }
        public virtual PrivilegeGroups getPrivilegeGroups() {
            return this.privilegeGroups;
        }
        /// <summary>
        /// Returns a copy with one field replaced and a fresh hash cache; this instance is
        /// unchanged.
        /// </summary>
        public virtual SchemaPrivileges setCurrGroup(GroupOption currGroup) {
            schema.runtime.err.SchemaException.ensure(currGroup != null);
            return new SchemaPrivileges(currGroup, this.privilegeGroups);
        }
        public virtual SchemaPrivileges setPrivilegeGroups(PrivilegeGroups privilegeGroups) {
            schema.runtime.err.SchemaException.ensure(privilegeGroups != null);
            return new SchemaPrivileges(this.currGroup, privilegeGroups);
        }
        /// <summary>
        /// Anything that is not a SchemaPrivileges, including null, is unequal; otherwise the typed
        /// eq decides.
        /// </summary>
        public override bool Equals(Object obj) {
            return (obj is SchemaPrivileges && this.eq((SchemaPrivileges)obj));
        }
        public virtual bool eq(SchemaPrivileges obj) {
            if (obj == null) {
                return false;
            }
            // Reference shortcut skips the field comparisons when both sides are the same
            // instance.
            if ((object)this == (object)obj) {
                return true;
            }
            // Both fields must match; currGroup is compared first, and a mismatch there skips the
            // privilegeGroups comparison.
            return (SchemaPrivileges.eqCurrGroup(this, obj) && SchemaPrivileges.eqPrivilegeGroups(this, obj));
        }
        private static bool eqCurrGroup(SchemaPrivileges o1, SchemaPrivileges o2) {
            GroupOption obj1 = o1.getCurrGroup();
            GroupOption obj2 = o2.getCurrGroup();
            // Two nulls count as equal and one null as unequal, so the field's eq is only called
            // with a non-null argument.
            return ((obj1 == null) ? (obj2 == null) : (obj2 != null && obj1.eq(obj2)));
        }
        private static bool eqPrivilegeGroups(SchemaPrivileges o1, SchemaPrivileges o2) {
            PrivilegeGroups obj1 = o1.getPrivilegeGroups();
            PrivilegeGroups obj2 = o2.getPrivilegeGroups();
            return ((obj1 == null) ? (obj2 == null) : (obj2 != null && obj1.eq(obj2)));
        }
        public override String ToString() {
            java.lang.StringBuffer _os = new java.lang.StringBuffer();
            _os.append("{");
            _os.append("currGroup=");
            _os.append((object)this.getCurrGroup());
            _os.append(", ");
            _os.append("privilegeGroups=");
            _os.append((object)this.getPrivilegeGroups());
            _os.append("}");
            return _os.ToString();
        }
        public override int GetHashCode() {
            // The result is computed on the first call and reused. If the mix itself comes out as
            // zero, TYPE_HASH is stored instead, so the cache still counts as filled. Because the
            // fields never change, the cached value stays valid.
            if (this.hash == 0) {
                int __hash = TYPE_HASH;
                // Each field's hash is offset by its own constant before the xor, so two fields
                // that hash alike are less likely to cancel out.
                __hash ^= (this.currGroup.GetHashCode() + 1393738781);
                __hash ^= (this.privilegeGroups.GetHashCode() + (-182229867));
                this.hash = ((__hash != 0) ? __hash : TYPE_HASH);
            }
            return this.hash;
        }
        /// <summary>
        /// The traverser reads field 0 as currGroup and field 1 as privilegeGroups, the same order
        /// Constr builds them in.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(((schema.runtime.accessors.traversers.StructTraverser)new FieldTraverser(this)));
        }
        /// <summary>
        /// Starts a fresh builder; feed fields through its asUntyped view, call done, then dispose
        /// to get the value.
        /// </summary>
        [JavaFlags(0x19)]
        public static SchemaPrivileges.Constr constructor() {
            return new Constr();
        }
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // The copy comes from base.MemberwiseClone, a shallow copy, so it shares the field
            // objects and keeps any cached hash, which stays correct because nothing is mutated.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Mutable builder filled in strict field order. next is the index of the next field to
        /// start, each ConstrOrNull slot holds the sub-constructor of the field in progress, and
        /// each Val field holds the finished value.
        /// </summary>
        [JavaFlags(0x29)]
        public class Constr {
            private int next;
            /// <summary>
            /// Set by done; dispose refuses to build before it, and done refuses to run twice.
            /// </summary>
            private bool isDone;
            private GroupOption.Constr currGroupConstrOrNull;
            private PrivilegeGroups.Constr privilegeGroupsConstrOrNull;
            private GroupOption currGroupVal;
            private PrivilegeGroups privilegeGroupsVal;
            [JavaFlags(0x02)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.currGroupConstrOrNull = null;
                this.privilegeGroupsConstrOrNull = null;
            }
            /// <summary>
            /// Each call makes a new FieldConstr, but all of them act on this Constr's shared
            /// counter and slots, so they drive one build rather than independent ones.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(((schema.runtime.accessors.constructors.StructConstr)new FieldConstr(this)));
            }
            /// <summary>
            /// Needs done to have run, which means both values were produced; create then repeats
            /// the null checks. Calling it again builds another equal instance from the same
            /// values.
            /// </summary>
            public virtual SchemaPrivileges dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return SchemaPrivileges.create(this.currGroupVal, this.privilegeGroupsVal);
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                // A shallow copy shares the in-progress sub-constructors and finished values with
                // this builder.
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            [InnerAttribute]
            [JavaFlags(0x20)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                private Constr owner;
                /// <summary>
                /// Finishes the field started by the previous nextFieldConstr call, at index next -
                /// 1, by disposing its sub-constructor into the matching value and clearing the
                /// slot. With next at 0 nothing has started yet (case -1), and an index past the
                /// last field throws.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1:
                            break;
                        case 0:
                            {
                                // The slot must still hold the sub-constructor created for this
                                // field; it is cleared right after, so a second dispose of the
                                // same field trips this check.
                                schema.runtime.err.SchemaException.ensure(this.owner.currGroupConstrOrNull != null);
                                this.owner.currGroupVal = this.owner.currGroupConstrOrNull.dispose();
                                this.owner.currGroupConstrOrNull = null;
                            }
                            break;
                        case 1:
                            {
                                schema.runtime.err.SchemaException.ensure(this.owner.privilegeGroupsConstrOrNull != null);
                                this.owner.privilegeGroupsVal = this.owner.privilegeGroupsConstrOrNull.dispose();
                                this.owner.privilegeGroupsConstrOrNull = null;
                            }
                            break;
                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// Closes the previous field, then starts field number next and advances the
                /// counter. Example: the first call sees next 0, disposes nothing, creates the
                /// GroupOption builder and leaves next at 1. The second call disposes that builder
                /// into currGroupVal, creates the PrivilegeGroups builder and leaves next at 2. A
                /// third call disposes field 1, then throws with next at 3, after which done fails
                /// too.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0: {
                                this.owner.currGroupConstrOrNull = GroupOption.constructor();
                                return this.owner.currGroupConstrOrNull.asUntyped();
                            }
                        case 1: {
                                this.owner.privilegeGroupsConstrOrNull = PrivilegeGroups.constructor();
                                return this.owner.privilegeGroupsConstrOrNull.asUntyped();
                            }
                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// Neither field is optional, so this always throws, though it first closes the
                /// previous field and advances next.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    this.owner.next++;
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// No field has a default value, so skipping to a default always throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires exactly two fields started and no earlier done. It then closes the last
                /// field, which nextFieldConstr never does on its own; without done,
                /// privilegeGroupsVal would stay unset.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone == false);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FieldConstr(Constr owner) {
                    this.owner = owner;
                }
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone() {
                    // A copy still points at the same owner Constr, so both copies advance the
                    // same build.
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x408001)]
                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Read side of the struct protocol for a finished instance; field indexes match those used
        /// by FieldConstr.
        /// </summary>
        [InnerAttribute]
        [JavaFlags(0x20)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            private SchemaPrivileges owner;
            /// <summary>
            /// Returns each field's own traverser. Both fields are required and non-null, so
            /// neither index yields null, and indexes outside 0 to 1 throw.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                            return this.owner.getCurrGroup().traverser();
                        }
                    case 1: {
                            return this.owner.getPrivilegeGroups().traverser();
                        }
                    default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                }
            }
            /// <summary>
            /// No field has a default value, so this is false for every index, including
            /// out-of-range ones.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public FieldTraverser(SchemaPrivileges owner) {
                this.owner = owner;
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Immutable description of one result column: a required name and type, an optional sqlType
    /// that may be null, and a key-column flag.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SPResultCol : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SPResultCol));
        public const String TYPE_NAME = "SPResultCol";
        const int TYPE_HASH = -1474896314;
        private int hash;
        private readonly String name;
        private readonly FieldAttrType type;
        /// <summary>
        /// Null when no SQL type was given, hence the try prefix on its getter.
        /// </summary>
        private readonly String sqlType;
        private readonly bool isKeyCol;
        /// <summary>
        /// Takes values unchecked; only create and the setters call it, and they supply checked
        /// values.
        /// </summary>
        private SPResultCol(String name, FieldAttrType type, String sqlType, bool isKeyCol) {
            this.hash = 0;
            this.name = name;
            this.type = type;
            this.sqlType = sqlType;
            this.isKeyCol = isKeyCol;
        }
        /// <summary>
        /// name and type must be non-null; sqlTypeOrNull may be null, and a bool has nothing to
        /// check.
        /// </summary>
        public static SPResultCol create(String name, FieldAttrType type, String sqlTypeOrNull, bool isKeyCol) {
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(type != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new SPResultCol(name, type, sqlTypeOrNull, isKeyCol);
        }
        public virtual String getName() {
            return this.name;
        }
        public virtual FieldAttrType getType() {
            return this.type;
        }
        public virtual String tryGetSqlType() {
            return this.sqlType;
        }
        public virtual bool getIsKeyCol() {
            return this.isKeyCol;
        }
        public virtual SPResultCol setName(String name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new SPResultCol(name, this.type, this.sqlType, this.isKeyCol);
        }
        public virtual SPResultCol setType(FieldAttrType type) {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new SPResultCol(this.name, type, this.sqlType, this.isKeyCol);
        }
        /// <summary>
        /// Has no check, because passing null clears the optional SQL type.
        /// </summary>
        public virtual SPResultCol setSqlType(String sqlTypeOrNull) {
            return new SPResultCol(this.name, this.type, sqlTypeOrNull, this.isKeyCol);
        }
        public virtual SPResultCol setIsKeyCol(bool isKeyCol) {
            schema.runtime.err.SchemaException.ensure(true);
            return new SPResultCol(this.name, this.type, this.sqlType, isKeyCol);
        }
        public override bool Equals(Object obj) {
            return (obj is SPResultCol && this.eq((SPResultCol)obj));
        }
        public virtual bool eq(SPResultCol obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return (SPResultCol.eqName(this, obj) && SPResultCol.eqType(this, obj) && SPResultCol.eqSqlType(this, obj) && SPResultCol.eqIsKeyCol(this, obj));
        }
        private static bool eqName(SPResultCol o1, SPResultCol o2) {
            String obj1 = o1.getName();
            String obj2 = o2.getName();
            // Compares names by string value, not by reference.
            return ((obj1 == null) ? (obj2 == null) : (obj2 != null && obj1.Equals(obj2)));
        }
        private static bool eqType(SPResultCol o1, SPResultCol o2) {
            FieldAttrType obj1 = o1.getType();
            FieldAttrType obj2 = o2.getType();
            return ((obj1 == null) ? (obj2 == null) : (obj2 != null && obj1.eq(obj2)));
        }
        private static bool eqSqlType(SPResultCol o1, SPResultCol o2) {
            String obj1 = o1.tryGetSqlType();
            String obj2 = o2.tryGetSqlType();
            // Two absent SQL types are equal; an absent one never equals a present one.
            return ((obj1 == null) ? (obj2 == null) : (obj2 != null && obj1.Equals(obj2)));
        }
        private static bool eqIsKeyCol(SPResultCol o1, SPResultCol o2) {
            bool b1 = o1.getIsKeyCol();
            bool b2 = o2.getIsKeyCol();
            return (b1 == b2);
        }
        public override String ToString() {
            java.lang.StringBuffer _os = new java.lang.StringBuffer();
            _os.append("{");
            _os.append("name=");
            _os.append(this.getName());
            _os.append(", ");
            _os.append("type=");
            _os.append((object)this.getType());
            _os.append(", ");
            _os.append("sqlType=");
            _os.append(this.tryGetSqlType());
            _os.append(", ");
            _os.append("isKeyCol=");
            _os.append(this.getIsKeyCol());
            _os.append("}");
            return _os.ToString();
        }
        public override int GetHashCode() {
            // Same lazy caching as SchemaPrivileges, with zero as the empty marker and TYPE_HASH
            // stored when the mix comes out as zero.
            if (this.hash == 0) {
                int __hash = TYPE_HASH;
                __hash ^= (StringImpl.hashCode(this.name) + (-605825061));
                __hash ^= (this.type.GetHashCode() + (-605623158));
                // An absent sqlType still contributes its field constant, so absence changes the
                // hash rather than leaving it out.
                __hash ^= ((this.sqlType != null) ? (StringImpl.hashCode(this.sqlType) + (-82507048)) : (-82507048));
                // The flag picks one of two fixed constants, so true and false give different
                // contributions.
                __hash ^= ((!this.isKeyCol) ? 1960050244 : (-1960050245));
                this.hash = ((__hash != 0) ? __hash : TYPE_HASH);
            }
            return this.hash;
        }
        /// <summary>
        /// The traverser reads field 0 as name, 1 as type, 2 as sqlType and 3 as isKeyCol.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(((schema.runtime.accessors.traversers.StructTraverser)new FieldTraverser(this)));
        }
        [JavaFlags(0x19)]
        public static SPResultCol.Constr constructor() {
            return new Constr();
        }
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Builder for the four fields in index order. sqlType at index 2 may be skipped with
        /// skipNextOptField instead of being supplied.
        /// </summary>
        [JavaFlags(0x29)]
        public class Constr {
            private int next;
            private bool isDone;
            private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
            private FieldAttrType.Constr typeConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr sqlTypeConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr isKeyColConstrOrNull;
            private String nameVal;
            private FieldAttrType typeVal;
            private String sqlTypeVal;
            /// <summary>
            /// Starts false but is always overwritten: done requires index 3 to have been started,
            /// and disposePrevious then requires its builder.
            /// </summary>
            private bool isKeyColVal;
            [JavaFlags(0x02)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.nameConstrOrNull = null;
                this.typeConstrOrNull = null;
                this.sqlTypeConstrOrNull = null;
                this.isKeyColConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(((schema.runtime.accessors.constructors.StructConstr)new FieldConstr(this)));
            }
            /// <summary>
            /// Requires done; create then enforces a non-null name and type on the collected
            /// values.
            /// </summary>
            public virtual SPResultCol dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return SPResultCol.create(this.nameVal, this.typeVal, this.sqlTypeVal, this.isKeyColVal);
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            [InnerAttribute]
            [JavaFlags(0x20)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                private Constr owner;
                /// <summary>
                /// Closes the field at index next - 1. name, sqlType and isKeyCol come from
                /// SimpleConstr values read as a string or a bool, while type comes from its own
                /// nested builder.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1:
                            break;
                        case 0: {
                                schema.runtime.err.SchemaException.ensure((object)this.owner.nameConstrOrNull != null);
                                this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                                this.owner.nameConstrOrNull = null;
                            }
                            break;
                        case 1: {
                                schema.runtime.err.SchemaException.ensure(this.owner.typeConstrOrNull != null);
                                this.owner.typeVal = this.owner.typeConstrOrNull.dispose();
                                this.owner.typeConstrOrNull = null;
                            }
                            break;
                        case 2: {
                                // The SQL type slot may be empty because skipNextOptField skipped
                                // it, so unlike the required fields an empty slot is accepted, and
                                // sqlTypeVal keeps the null the skip stored. Example: a skip at
                                // index 2 leaves next at 3, and the following nextFieldConstr sees
                                // index 2 here with an empty slot and moves on.
                                if ((object)this.owner.sqlTypeConstrOrNull != null) {
                                    this.owner.sqlTypeVal = this.owner.sqlTypeConstrOrNull.dispose().asString();
                                    this.owner.sqlTypeConstrOrNull = null;
                                }
                            }
                            break;
                        case 3: {
                                schema.runtime.err.SchemaException.ensure((object)this.owner.isKeyColConstrOrNull != null);
                                this.owner.isKeyColVal = this.owner.isKeyColConstrOrNull.dispose().asBool();
                                this.owner.isKeyColConstrOrNull = null;
                            }
                            break;
                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// Closes the previous field, then starts the one at next and advances it. Simple
                /// fields get a SimpleConstr wrapped directly in an UntypedConstr, while type uses
                /// the untyped view of FieldAttrType's own builder.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0: {
                                this.owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.nameConstrOrNull);
                            }
                        case 1: {
                                this.owner.typeConstrOrNull = FieldAttrType.constructor();
                                return this.owner.typeConstrOrNull.asUntyped();
                            }
                        case 2: {
                                this.owner.sqlTypeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.sqlTypeConstrOrNull);
                            }
                        case 3: {
                                this.owner.isKeyColConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                                return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.isKeyColConstrOrNull);
                            }
                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// Only index 2 is optional; skipping it sets sqlTypeVal to null without creating a
                /// builder. At any other index it throws after next has already advanced, because
                /// the switch tests the value before the increment.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 2: {
                                this.owner.sqlTypeVal = null;
                            }
                            break;
                        default: {
                                throw schema.runtime.err.SchemaException.err();
                            }
                    }
                }
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires all four fields started, with next at 4, then closes the isKeyCol field
                /// so its value is stored before dispose.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone == false);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 4);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FieldConstr(Constr owner) {
                    this.owner = owner;
                }
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x408001)]
                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [InnerAttribute]
        [JavaFlags(0x20)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            private SPResultCol owner;
            /// <summary>
            /// Simple fields are wrapped as string or bool SimpleVal traversers, while type
            /// delegates to its own traverser; indexes outside 0 to 3 throw.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getName()));
                        }
                    case 1: {
                            return this.owner.getType().traverser();
                        }
                    case 2: {
                            // A null return marks the optional SQL type as absent; it is the
                            // reading counterpart of skipNextOptField.
                            if (this.owner.tryGetSqlType() == null) {
                                return null;
                            }
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.tryGetSqlType()));
                        }
                    case 3: {
                            return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.getIsKeyCol()));
                        }
                    default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                }
            }
            /// <summary>
            /// No field has a default value, so this is always false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public FieldTraverser(SPResultCol owner) {
                this.owner = owner;
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
