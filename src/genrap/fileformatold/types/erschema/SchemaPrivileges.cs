/*
 * Holds an immutable pair of required fields: the current group option and the privilege groups.
 * create and both setters reject null and build a new instance, so existing values are never
 * modified. Equality compares each field through its own eq, and the hash is computed once and
 * cached. Constr fills the fields strictly in order through StructConstrImpl: nextFieldConstr
 * opens the builder for field 0, then for field 1. Each opened builder is disposed when the next
 * field is requested or when done() runs, and dispose() on Constr then calls create.
 */
namespace genrap.fileformatold.types.erschema {


[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SchemaPrivileges : schema.runtime.datatypes.ImmObject {
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SchemaPrivileges));
    public const string TYPE_NAME = "SchemaPrivileges";
    private const int TYPE_HASH = -2089721725;
    /// <summary>
    /// Cached hash code, where 0 means not computed yet.
    /// </summary>
    private int hash;
    private readonly GroupOption currGroup;
    private readonly PrivilegeGroups privilegeGroups;

    /// <summary>
    /// Performs no checks itself; every caller shown (create and the two setters) checks for null
    /// first.
    /// </summary>
    private SchemaPrivileges(GroupOption currGroup, PrivilegeGroups privilegeGroups) {
        this.hash = 0;
        this.currGroup = currGroup;
        this.privilegeGroups = privilegeGroups;
    }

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
    /// Returns a copy with currGroup replaced, sharing the existing privilegeGroups object.
    /// </summary>
    public virtual SchemaPrivileges setCurrGroup(GroupOption currGroup) {
        schema.runtime.err.SchemaException.ensure(currGroup != null);
        return new SchemaPrivileges(currGroup, this.privilegeGroups);
    }

    /// <summary>
    /// Returns a copy with privilegeGroups replaced, sharing the existing currGroup.
    /// </summary>
    public virtual SchemaPrivileges setPrivilegeGroups(PrivilegeGroups privilegeGroups) {
        schema.runtime.err.SchemaException.ensure(privilegeGroups != null);
        return new SchemaPrivileges(this.currGroup, privilegeGroups);
    }

    public override bool Equals(object obj) {
        return obj is SchemaPrivileges && eq((SchemaPrivileges) obj);
    }

    public virtual bool eq(SchemaPrivileges obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Both fields must match; the check stops after the first field that differs.
        return eqCurrGroup(this, obj) && eqPrivilegeGroups(this, obj);
    }

    private static bool eqCurrGroup(SchemaPrivileges o1, SchemaPrivileges o2) {
        GroupOption f1 = o1.getCurrGroup();
        GroupOption f2 = o2.getCurrGroup();
        // The null branches let two null fields count as equal, although create and the setters
        // never let a null field in.
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    }

    private static bool eqPrivilegeGroups(SchemaPrivileges o1, SchemaPrivileges o2) {
        PrivilegeGroups f1 = o1.getPrivilegeGroups();
        PrivilegeGroups f2 = o2.getPrivilegeGroups();
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    }

    public override string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("currGroup=");
        sb.append((object) getCurrGroup());
        sb.append(", ");
        sb.append("privilegeGroups=");
        sb.append((object) getPrivilegeGroups());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// Dereferences both fields without a null check, which depends on the non-null checks in
    /// create and the setters.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int result = TYPE_HASH;
            // Each field's hash gets its own offset before the XOR. Because the offsets differ,
            // two fields with the same hash h give (h+1393738781) XOR (h-182229867), which is not
            // zero, so they do not cancel out.
            result = result ^ (this.currGroup.GetHashCode() + 1393738781);
            result = result ^ (this.privilegeGroups.GetHashCode() + -182229867);
            // A computed zero is replaced so the cache field never stays at its "not computed"
            // value.
            this.hash = result == 0 ? TYPE_HASH : result;
        }
        return this.hash;
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
    }

    public static Constr constructor() {
        return new Constr();
    }
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
        /// <summary>
        /// Index of the next field to open: 0 for currGroup and 1 for privilegeGroups. It reaches 2
        /// once both fields are opened.
        /// </summary>
        private int next;
        private bool isDone;
        /// <summary>
        /// Builder for the field currently being filled, or null when that field's builder is not
        /// open.
        /// </summary>
        private GroupOption.Constr currGroupConstrOrNull;
        private PrivilegeGroups.Constr privilegeGroupsConstrOrNull;
        private GroupOption currGroupVal;
        private PrivilegeGroups privilegeGroupsVal;
        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr() {
            this.next = 0;
            this.isDone = false;
            this.currGroupConstrOrNull = null;
            this.privilegeGroupsConstrOrNull = null;
        }
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
        }
        /// <summary>
        /// Requires done(). create then rechecks that neither collected value is null.
        /// </summary>
        public virtual SchemaPrivileges dispose() {
            schema.runtime.err.SchemaException.ensure(this.isDone);
            return SchemaPrivileges.create(this.currGroupVal, this.privilegeGroupsVal);
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private Constr owner;
            public StructConstrImpl(Constr owner) {
                this.owner = owner;
            }
            /// <summary>
            /// Looks at the field opened most recently (next-1) and turns its builder into a value.
            /// With next = 0 nothing has been opened yet.
            /// </summary>
            private void disposePrevious() {
                switch (this.owner.next - 1) {
                case -1: {
                    // no previous
                    break;
                }
                case 0: {
                    schema.runtime.err.SchemaException.ensure(this.owner.currGroupConstrOrNull != null);
                    this.owner.currGroupVal = this.owner.currGroupConstrOrNull.dispose();
                    this.owner.currGroupConstrOrNull = null;
                    break;
                }
                case 1: {
                    schema.runtime.err.SchemaException.ensure(this.owner.privilegeGroupsConstrOrNull != null);
                    this.owner.privilegeGroupsVal = this.owner.privilegeGroupsConstrOrNull.dispose();
                    this.owner.privilegeGroupsConstrOrNull = null;
                    break;
                }
                default: {
                    throw schema.runtime.err.SchemaException.err();
                }
                }
            }
            /// <summary>
            /// Typical sequence: a first call sets next from 0 to 1 and returns the GroupOption
            /// builder. A second call disposes that builder into currGroupVal, sets next to 2 and
            /// returns the PrivilegeGroups builder. done() then disposes that second builder.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                disposePrevious();
                // The post-increment advances next before the default branch throws, so a third
                // call leaves next at 3.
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
            /// Neither field is optional, so this switch has only a throwing default branch. It
            /// still disposes the previous builder and advances next first.
            /// </summary>
            public virtual void skipNextOptField() {
                disposePrevious();
                switch (this.owner.next++) {
                default: {
                    throw schema.runtime.err.SchemaException.err();
                }
                }
            }
            /// <summary>
            /// Neither field has a default value, so skipping one is always an error.
            /// </summary>
            public virtual void skipNextDefField() {
                throw schema.runtime.err.SchemaException.err();
            }
            public virtual void done() {
                schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                // Both fields must have been opened before done() is allowed; here disposePrevious
                // only turns the privilegeGroups builder into a value.
                schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
                disposePrevious();
                this.owner.isDone = true;
            }
        }

    }

    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private SchemaPrivileges owner;
        public StructTraverserImpl(SchemaPrivileges owner) {
            this.owner = owner;
        }
        /// <summary>
        /// Field indexes follow the construction order: 0 is currGroup and 1 is privilegeGroups.
        /// Any other index throws.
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
        /// Neither field has a default, so every index reports false.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            return false;
        }
    }

}
}
