/*
 * Holds one grouping item as a tagged value: a ValueExpr named expr (tag 0), a LinkPath named
 * entity (tag 1), or the payload-free unknownVariant (tag 2). Payload instances come from
 * createExpr or createEntity, which reject null, while unknownVariant is a single shared instance.
 * GroupItem.Constr builds an instance from a variant name plus a nested constructor.
 * VariantTraverserAdapter exposes the same names together with the payload's traverser, so reading
 * and rebuilding use one vocabulary. Equality compares tag and payload, and the hash is computed
 * once and then cached in a field.
 */
namespace genrap.fileformat.types.expr {

using System;
using schema;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;

public class GroupItem : ImmObject {
    public static readonly Schema SCHEMA = new Schema(typeof(GroupItem));
    public const string TYPE_NAME = "GroupItem";
    /// <summary>
    /// XORed into the hash of the payload-free variant, and substituted whenever a computed hash
    /// would be zero.
    /// </summary>
    private const int TYPE_HASH = 520662546;
    /// <summary>
    /// Lazily filled cache in which zero marks a hash that has not been computed yet.
    /// </summary>
    private int hash;
    /// <summary>
    /// The shared instance of this payload-free variant.
    /// </summary>
    private static readonly GroupItem CONST_UNKNOWNVARIANT = new GroupItem(2);
    /// <summary>
    /// Tag that selects the variant: 0 is expr, 1 is entity and 2 is unknownVariant.
    /// </summary>
    private readonly int variant;
    private readonly object value;


    /// <summary>
    /// Used only for the payload-free tag, and leaves value null.
    /// </summary>
    private GroupItem(int variant) {
        hash = 0;
        this.variant = variant;
        this.value = null;
    }


    /// <summary>
    /// Rejects a null payload through SchemaException.ensure, so both payload variants always hold
    /// an object.
    /// </summary>
    private GroupItem(int variant, object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }


    public static GroupItem createExpr(ValueExpr value) {
        return new GroupItem(0, (object) value);
    }


    public static GroupItem createEntity(LinkPath value) {
        return new GroupItem(1, (object) value);
    }


    /// <summary>
    /// Always hands back the same cached instance, so all unknownVariant items share one reference.
    /// </summary>
    public static GroupItem createUnknownVariant() {
        return GroupItem.CONST_UNKNOWNVARIANT;
    }


    public virtual bool isExpr() {
        return this.variant == 0;
    }


    /// <summary>
    /// Reads the ValueExpr payload; the ensure fails unless the tag is 0.
    /// </summary>
    public virtual ValueExpr asExpr() {
        SchemaException.ensure(this.isExpr());
        return (ValueExpr) this.value;
    }


    public virtual bool isEntity() {
        return this.variant == 1;
    }


    /// <summary>
    /// Reads the LinkPath payload; the ensure fails unless the tag is 1.
    /// </summary>
    public virtual LinkPath asEntity() {
        SchemaException.ensure(this.isEntity());
        return (LinkPath) this.value;
    }


    public virtual bool isUnknownVariant() {
        return this.variant == 2;
    }


    /// <summary>
    /// Has no effect for the three known tags and throws Err.errM for any other tag.
    /// </summary>
    public virtual void match() {
        if (this.isExpr()) {
        }
        else if (this.isEntity()) {
        }
        else {
            if (!this.isUnknownVariant()) {
                throw Err.errM((object) this);
            }
        }
    }


    /// <summary>
    /// Also reads the payload through asExpr or asEntity, so their ensure checks run as part of the
    /// match.
    /// </summary>
    public virtual void matchUnpack() {
        if (this.isExpr()) {
            this.asExpr();
        }
        else if (this.isEntity()) {
            this.asEntity();
        }
        else {
            if (!this.isUnknownVariant()) {
                throw Err.errM((object) this);
            }
        }
    }


    /// <summary>
    /// The output looks like expr(...) or entity(...) with the payload's text, or the bare
    /// unknownVariant; any other tag throws SchemaException.
    /// </summary>
    public override string ToString() {
        if (this.isExpr()) {
            return new StringBuffer().append("expr(").append((object) this.asExpr()).append(")").ToString();
        }
        if (this.isEntity()) {
            return new StringBuffer().append("entity(").append((object) this.asEntity()).append(")").ToString();
        }
        if (this.isUnknownVariant()) {
            return "unknownVariant";
        }
        throw SchemaException.err();
    }


    /// <summary>
    /// A null argument gives false and the same reference gives true. Otherwise the tags must agree
    /// and the payloads must be Equals, with two null payloads counting as equal.
    /// </summary>
    public virtual bool eq(GroupItem obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return (this.variant == obj.variant) && (this.value != null ? ((obj.value != null) && this.value.Equals(obj.value)) : (obj.value == null));
    }


    public override bool Equals(object obj) {
        return (obj is GroupItem) && this.eq((GroupItem) obj);
    }


    public override int GetHashCode() {
        if (this.hash == 0) {
            // For an entity item the seed is 1*(1-79)+1601 = 1523, which is XORed with the
            // LinkPath's hash. For unknownVariant the seed is 2*(2-79)+1601 = 1447, XORed with
            // TYPE_HASH.
            int hash = ((this.variant * (this.variant - 79)) + 1601);
            if (this.value != null) {
                object value = this.value;
                hash ^= ((value is string) ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value));
            }
            else {
                hash ^= TYPE_HASH;
            }
            // Because zero means not computed, a zero result is stored as TYPE_HASH so it stays
            // cached.
            this.hash = (hash != 0) ? hash : TYPE_HASH;
        }
        return this.hash;
    }


    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser((VariantTraverser) new GroupItem.VariantTraverserAdapter(this));
    }


    public static GroupItem.Constr constructor() {
        return new GroupItem.Constr();
    }


    public virtual object MemberwiseClone() {
        ObjectImpl.clone((object) this);
        return base.MemberwiseClone();
    }


    /// <summary>
    /// Builder for GroupItem: exactly one variant is chosen through the adapter, done creates the
    /// instance, and dispose returns it once done has run.
    /// </summary>
    public class Constr {
        private ValueExpr.Constr exprConstr;
        private LinkPath.Constr entityConstr;
        /// <summary>
        /// Stays -1 until a variant name is accepted; done switches on it to pick the factory.
        /// </summary>
        private int chosen;
        private GroupItem resultOrNull;

        public Constr() {
            this.exprConstr = null;
            this.entityConstr = null;
            this.chosen = -1;
            this.resultOrNull = null;
        }


        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr((VariantConstr) new GroupItem.Constr.VariantConstrAdapter(this));
        }


        public virtual GroupItem dispose() {
            SchemaException.ensure(this.resultOrNull != null);
            return this.resultOrNull;
        }


        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }


        public override string ToString() {
            return ObjectImpl.jloToString((object) this);
        }

            public class VariantConstrAdapter : VariantConstr {
                private GroupItem.Constr owner;


                /// <summary>
                /// Starts a nested ValueExpr or LinkPath constructor for a payload variant and
                /// records the tag. A second choice fails the ensure because chosen is no longer
                /// -1.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, "expr")) {
                        this.owner.chosen = 0;
                        this.owner.exprConstr = ValueExpr.constructor();
                        return this.owner.exprConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "entity")) {
                        this.owner.chosen = 1;
                        this.owner.entityConstr = LinkPath.constructor();
                        return this.owner.entityConstr.asUntyped();
                    }
                    throw SchemaException.err();
                }


                /// <summary>
                /// Handles the one variant without a payload; any other name throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, "unknownVariant")) {
                        this.owner.chosen = 2;
                    }
                    else {
                        throw SchemaException.err();
                    }
                }


                /// <summary>
                /// Disposes the nested constructor for tags 0 and 1, so an unfinished element fails
                /// here. It throws if no variant was chosen or if done already ran.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen) {
                        case 0:
                            this.owner.resultOrNull = GroupItem.createExpr(this.owner.exprConstr.dispose());
                            break;
                        case 1:
                            this.owner.resultOrNull = GroupItem.createEntity(this.owner.entityConstr.dispose());
                            break;
                        case 2:
                            this.owner.resultOrNull = GroupItem.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }


                public VariantConstrAdapter(GroupItem.Constr a) {
                    this.owner = a;
                    if (a == null) {
                        ObjectImpl.getClass((object) a);
                    }
                }


                public virtual object MemberwiseClone() {
                    ObjectImpl.clone((object) this);
                    return base.MemberwiseClone();
                }


                public override string ToString() {
                    return ObjectImpl.jloToString((object) this);
                }
            }
    }

    public class VariantTraverserAdapter : VariantTraverser {
        private GroupItem owner;


        /// <summary>
        /// Gives the payload's traverser for expr and entity, and null for unknownVariant.
        /// </summary>
        public virtual SchemaTraverser tryGetValue() {
            if (this.owner.isExpr()) {
                return this.owner.asExpr().traverser();
            }
            if (this.owner.isEntity()) {
                return this.owner.asEntity().traverser();
            }
            if (!this.owner.isUnknownVariant()) {
                throw SchemaException.err();
            }
            return null;
        }


        /// <summary>
        /// Returns the same names typedVariantConstr and untypedVariantConstr match on; renaming
        /// one side breaks rebuilding from traversed data.
        /// </summary>
        public virtual string getVariantName() {
            if (this.owner.isExpr()) {
                return "expr";
            }
            if (this.owner.isEntity()) {
                return "entity";
            }
            if (!this.owner.isUnknownVariant()) {
                throw SchemaException.err();
            }
            return "unknownVariant";
        }


        public VariantTraverserAdapter(GroupItem a) {
            this.owner = a;
            if (a == null) {
                ObjectImpl.getClass((object) a);
            }
        }


        public virtual object MemberwiseClone() {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }


        public override string ToString() {
            return ObjectImpl.jloToString((object) this);
        }
    }
}
}
