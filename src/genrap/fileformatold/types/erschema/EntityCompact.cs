/*
 * An immutable entity record holding an optional table name, a required primary-key column set, a
 * required attribute set and a return-entity flag. Instances come from create or from the nested
 * Constr builder, and each set method returns a new instance built from the other three fields
 * plus the new value, leaving this one unchanged. Constr is filled through its FieldConstr view in
 * the fixed field order 0 table, 1 pkey, 2 attrs, 3 isReturnEntity; done and then dispose produce
 * the entity. FieldTraverser reads the same four indexes back, so the two index schemes must stay
 * in step. Equality compares all four fields, and the hash is computed lazily and cached.
 */
namespace genrap.fileformatold.types.erschema {
    using System;
    using System.ComponentModel;
    using System.Resources;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityCompact : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(EntityCompact));

        public const string TYPE_NAME = "EntityCompact";

        /// <summary>
        /// Its value matches the seed and the zero fallback written as literals in GetHashCode, so
        /// changing one without the others makes them differ.
        /// </summary>
        private const int TYPE_HASH = 632719776;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode replaces a zero result with the
        /// seed so the marker stays unambiguous, and since the fields are readonly a recomputation
        /// gives the same value.
        /// </summary>
        private int hash;

        /// <summary>
        /// Null means the entity has no table; this is the only field with no non-null check and
        /// the only one FieldConstr may skip as optional.
        /// </summary>
        private readonly string table;

        private readonly PKColumnsCompact pkey;

        private readonly AttrsCompact attrs;

        private readonly bool isReturnEntity;

        /// <summary>
        /// Defaults used by skipNextDefField to fill skipped fields and by FieldTraverser.isDefault
        /// to test against; isDefault compares with eq, not by reference, so an equal but distinct
        /// value also counts as default.
        /// </summary>
        private static readonly PKColumnsCompact DEFAULT_PKEY_VALUE = PKColumnsCompact.EMPTY;

        private static readonly AttrsCompact DEFAULT_ATTRS_VALUE = new AttrsCompact();

        private const bool DEFAULT_ISRETURNENTITY_VALUE = false;

        /// <summary>
        /// Performs no checks, so every public path into it goes through create or a set method
        /// that does the non-null checks first.
        /// </summary>
        private EntityCompact(string table, PKColumnsCompact pkey, AttrsCompact attrs, bool isReturnEntity) {
            this.hash = 0;
            this.table = table;
            this.pkey = pkey;
            this.attrs = attrs;
            this.isReturnEntity = isReturnEntity;
        }

        /// <summary>
        /// Rejects a null pkey or attrs through SchemaException.ensure before constructing; a null
        /// table is accepted and stored as is.
        /// </summary>
        public static EntityCompact create(string tableOrNull, PKColumnsCompact pkey, AttrsCompact attrs, bool isReturnEntity) {
            SchemaException.ensure(pkey != null);
            SchemaException.ensure(attrs != null);
            SchemaException.ensure(true);
            return new EntityCompact(tableOrNull, pkey, attrs, isReturnEntity);
        }

        public virtual string tryGetTable() {
            return this.table;
        }

        public virtual PKColumnsCompact getPkey() {
            return this.pkey;
        }

        public virtual AttrsCompact getAttrs() {
            return this.attrs;
        }

        public virtual bool getIsReturnEntity() {
            return this.isReturnEntity;
        }

        /// <summary>
        /// Unlike setPkey and setAttrs, this accepts null, which clears the table.
        /// </summary>
        public virtual EntityCompact setTable(string tableOrNull) {
            return new EntityCompact(tableOrNull, this.pkey, this.attrs, this.isReturnEntity);
        }

        public virtual EntityCompact setPkey(PKColumnsCompact pkey) {
            SchemaException.ensure(pkey != null);
            return new EntityCompact(this.table, pkey, this.attrs, this.isReturnEntity);
        }

        public virtual EntityCompact setAttrs(AttrsCompact attrs) {
            SchemaException.ensure(attrs != null);
            return new EntityCompact(this.table, this.pkey, attrs, this.isReturnEntity);
        }

        public virtual EntityCompact setIsReturnEntity(bool isReturnEntity) {
            SchemaException.ensure(true);
            return new EntityCompact(this.table, this.pkey, this.attrs, isReturnEntity);
        }

        /// <summary>
        /// Any object that is not an EntityCompact, including null, is unequal; otherwise the
        /// comparison is delegated to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is EntityCompact && this.eq((EntityCompact)obj);
        }

        public virtual bool eq(EntityCompact obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Fields are compared in declaration order and the chain stops at the first
            // difference, so reference-identical instances return earlier without reaching these
            // comparisons.
            return genrap.fileformatold.types.erschema.EntityCompact.eqTable(this, obj) && genrap.fileformatold.types.erschema.EntityCompact.eqPkey(this, obj) && genrap.fileformatold.types.erschema.EntityCompact.eqAttrs(this, obj) && genrap.fileformatold.types.erschema.EntityCompact.eqIsReturnEntity(this, obj);
        }

        /// <summary>
        /// Two null tables are equal, a null and a non-null table are unequal, and two non-null
        /// tables compare with string Equals, which is case-sensitive.
        /// </summary>
        private static bool eqTable(EntityCompact o1, EntityCompact o2) {
            string table1 = o1.tryGetTable();
            string table2 = o2.tryGetTable();
            if (table1 == null) {
                if (table2 != null) {
                    return false;
                }
            }
            else {
                if (table2 == null || !table1.Equals(table2)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Delegates to PKColumnsCompact.eq, so two key sets count as equal exactly when that
        /// method says so, regardless of reference identity.
        /// </summary>
        private static bool eqPkey(EntityCompact o1, EntityCompact o2) {
            PKColumnsCompact pkey1 = o1.getPkey();
            PKColumnsCompact pkey2 = o2.getPkey();
            if (pkey1 == null) {
                if (pkey2 != null) {
                    return false;
                }
            }
            else {
                if (pkey2 == null || !pkey1.eq(pkey2)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same null pattern as eqPkey, comparing with AttrsCompact.eq.
        /// </summary>
        private static bool eqAttrs(EntityCompact o1, EntityCompact o2) {
            AttrsCompact attrs1 = o1.getAttrs();
            AttrsCompact attrs2 = o2.getAttrs();
            if (attrs1 == null) {
                if (attrs2 != null) {
                    return false;
                }
            }
            else {
                if (attrs2 == null || !attrs1.eq(attrs2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqIsReturnEntity(EntityCompact o1, EntityCompact o2) {
            bool v1 = o1.getIsReturnEntity();
            bool v2 = o2.getIsReturnEntity();
            return v1 == v2;
        }

        /// <summary>
        /// Produces the form {table=..., pkey=..., attrs=..., isReturnEntity=...}, with pkey and
        /// attrs rendered through their own string forms.
        /// </summary>
        public override string ToString() {
            StringBuffer r = new StringBuffer();
            r.append("{");
            r.append("table=");
            r.append(this.tryGetTable());
            r.append(", ");
            r.append("pkey=");
            r.append(this.getPkey());
            r.append(", ");
            r.append("attrs=");
            r.append(this.getAttrs());
            r.append(", ");
            r.append("isReturnEntity=");
            r.append(this.getIsReturnEntity());
            r.append("}");
            return r.ToString();
        }

        /// <summary>
        /// Starts from a seed and XORs in one term per field, each offset by its own constant; a
        /// null table contributes only its offset, and the flag contributes one of two fixed
        /// constants.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int r = 632719776;
                r = r ^ (this.table != null ? StringImpl.hashCode(this.table) + -1595176834 : -1595176834);
                // No null check here, so a pkey or attrs of null would fail at this point; create,
                // setPkey and setAttrs reject null for exactly these two fields.
                r = r ^ (this.pkey.GetHashCode() + -605756097);
                r = r ^ (this.attrs.GetHashCode() + -1612140206);
                r = r ^ (!this.isReturnEntity ? 2016324402 : -2016324403);
                // A combined value of exactly 0 would look uncomputed on the next call, so it is
                // swapped for the seed.
                this.hash = ((r != 0) ? r : 632719776);
            }
            return this.hash;
        }

        /// <summary>
        /// Each call wraps this entity in a fresh FieldTraverser, so callers can hold several
        /// traversers at once.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new EntityCompact.FieldTraverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor() {
            return new genrap.fileformatold.types.erschema.EntityCompact.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// One-shot mutable builder: next counts fields started or skipped, each started field's
        /// child constructor is held until the following step converts it into a value, and dispose
        /// only works after FieldConstr.done has set isDone.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Index of the next field to start, running from 0 to 4; disposePrevious reads next
            /// minus 1 to find the field just started.
            /// </summary>
            private int next;

            private bool isDone;

            /// <summary>
            /// Child constructors for the field in progress, set by nextFieldConstr and cleared
            /// once disposePrevious has read their value; null when the field was skipped or
            /// already finalized.
            /// </summary>
            private SimpleConstr tableConstrOrNull;

            private PKColumnsCompact.Constr pkeyConstrOrNull;

            private AttrsCompact.Constr attrsConstrOrNull;

            private SimpleConstr isReturnEntityConstrOrNull;

            /// <summary>
            /// Collected field values; a skipped field receives null or its default here directly,
            /// without a child constructor.
            /// </summary>
            private string tableVal;

            private PKColumnsCompact pkeyVal;

            private AttrsCompact attrsVal;

            private bool isReturnEntityVal;

            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.tableConstrOrNull = null;
                this.pkeyConstrOrNull = null;
                this.attrsConstrOrNull = null;
                this.isReturnEntityConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new genrap.fileformatold.types.erschema.EntityCompact.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Forwards the collected values to create, so a run that left pkey or attrs null still
            /// fails its non-null checks there; calling it again builds another equal entity from
            /// the same values.
            /// </summary>
            public virtual EntityCompact dispose() {
                SchemaException.ensure(this.isDone);
                return genrap.fileformatold.types.erschema.EntityCompact.create(this.tableVal, this.pkeyVal, this.attrsVal, this.isReturnEntityVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32), InnerAttribute]
            public class FieldConstr : StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Finalizes the field started by the previous step. For example, after
                /// nextFieldConstr hands out field 1, next is 2, so r is 1 and the pkey child's
                /// result lands in pkeyVal. r is -1 before any field has started, and a null child
                /// constructor means the field was skipped, so the value the skip method stored is
                /// kept.
                /// </summary>
                private void disposePrevious() {
                    int r = this.owner.next - 1;
                    if (r == -1) {
                        return;
                    }
                    switch (r) {
                        case 0: {
                            if (this.owner.tableConstrOrNull != null) {
                                this.owner.tableVal = this.owner.tableConstrOrNull.dispose().asString();
                                this.owner.tableConstrOrNull = null;
                            }
                            break;
                        }
                        case 1: {
                            if (this.owner.pkeyConstrOrNull != null) {
                                this.owner.pkeyVal = this.owner.pkeyConstrOrNull.dispose();
                                this.owner.pkeyConstrOrNull = null;
                            }
                            break;
                        }
                        case 2: {
                            if (this.owner.attrsConstrOrNull != null) {
                                this.owner.attrsVal = this.owner.attrsConstrOrNull.dispose();
                                this.owner.attrsConstrOrNull = null;
                            }
                            break;
                        }
                        case 3: {
                            if (this.owner.isReturnEntityConstrOrNull != null) {
                                this.owner.isReturnEntityVal = this.owner.isReturnEntityConstrOrNull.dispose().asBool();
                                this.owner.isReturnEntityConstrOrNull = null;
                            }
                            break;
                        }
                        default: {
                            // Reached when next has passed 4, for example after a field call
                            // following done.
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Finalizes the previous field, then starts the field at next and advances next;
                /// the caller must fill the returned constructor before the next call, because that
                /// call reads its result.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // Post-increment, so the switch sees the index being started while next
                    // already points at the following field.
                    switch (this.owner.next++) {
                        case 0: {
                            return new UntypedConstr(this.owner.tableConstrOrNull = SimpleConstr.create());
                        }
                        case 1: {
                            return (this.owner.pkeyConstrOrNull = PKColumnsCompact.constructor()).asUntyped();
                        }
                        case 2: {
                            return (this.owner.attrsConstrOrNull = AttrsCompact.constructor()).asUntyped();
                        }
                        case 3: {
                            return new UntypedConstr(this.owner.isReturnEntityConstrOrNull = SimpleConstr.create());
                        }
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Only field 0, the table, may be skipped as optional, which stores null; any
                /// other index throws, with next already advanced.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0: {
                            this.owner.tableVal = null;
                            break;
                        }
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Only fields 1 to 3 have defaults; index 0 throws because the table has no
                /// default and must be built or skipped as optional.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 1: {
                            this.owner.pkeyVal = genrap.fileformatold.types.erschema.EntityCompact.DEFAULT_PKEY_VALUE;
                            break;
                        }
                        case 2: {
                            this.owner.attrsVal = genrap.fileformatold.types.erschema.EntityCompact.DEFAULT_ATTRS_VALUE;
                            break;
                        }
                        case 3: {
                            this.owner.isReturnEntityVal = false;
                            break;
                        }
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Requires that done has not already run and that all four fields were started or
                /// skipped (next equals 4), then finalizes field 3 before marking the builder done.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 4);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                /// <summary>
                /// Every FieldConstr created by asUntyped shares the same owner, so all of them
                /// advance one common field counter.
                /// </summary>
                public FieldConstr(Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32), InnerAttribute]
        public class FieldTraverser : StructTraverser {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private EntityCompact entity;

            /// <summary>
            /// Builds a new traverser on each call; an absent table yields null instead of a
            /// traverser, and an index outside 0 to 3 throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                        if (this.entity.tryGetTable() == null) {
                            return null;
                        }
                        else {
                            return new SchemaTraverser(SimpleVal.createString(this.entity.tryGetTable()));
                        }
                    }
                    case 1: {
                        return this.entity.getPkey().traverser();
                    }
                    case 2: {
                        return this.entity.getAttrs().traverser();
                    }
                    case 3: {
                        return new SchemaTraverser(SimpleVal.createBool(this.entity.getIsReturnEntity()));
                    }
                    default: {
                        throw SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// Field 0 and any unknown index fall through to false without throwing, unlike
            /// tryGetField; fields 1 and 2 are compared with eq against the shared defaults.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 1: {
                        return genrap.fileformatold.types.erschema.EntityCompact.DEFAULT_PKEY_VALUE != null ? genrap.fileformatold.types.erschema.EntityCompact.DEFAULT_PKEY_VALUE.eq(this.entity.getPkey()) : this.entity.getPkey() == null;
                    }
                    case 2: {
                        return genrap.fileformatold.types.erschema.EntityCompact.DEFAULT_ATTRS_VALUE != null ? genrap.fileformatold.types.erschema.EntityCompact.DEFAULT_ATTRS_VALUE.eq(this.entity.getAttrs()) : this.entity.getAttrs() == null;
                    }
                    case 3: {
                        // Matches the false that skipNextDefField stores for a skipped flag.
                        return this.entity.getIsReturnEntity() == false;
                    }
                }
                return false;
            }

            public FieldTraverser(EntityCompact entity) {
                this.entity = entity;
                if (entity == null) {
                    ObjectImpl.getClass(entity);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
