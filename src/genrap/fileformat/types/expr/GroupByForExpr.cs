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

public class GroupByForExpr : ImmObject {
    public static readonly Schema SCHEMA = new Schema(typeof(GroupByForExpr));
    public const string TYPE_NAME = "GroupByForExpr";
    /// <summary>
    /// XORed into the hash of the payload-free variant, and stored instead of the computed hash
    /// whenever that hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1419620760;
    /// <summary>
    /// Cached hash code; zero means not yet computed, so GetHashCode fills it on its first call.
    /// </summary>
    private int hash;
    /// <summary>
    /// The shared instance of this payload-free variant.
    /// </summary>
    private static readonly GroupByForExpr CONST_UNKNOWNVARIANT = new GroupByForExpr(2);
    /// <summary>
    /// Variant tag: 0 is forEntity, 1 is iterGroupExt and 2 is unknownVariant. Only the private
    /// constructors set it.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload object. It is null only for instances made by the one-argument constructor, which
    /// the shared unknownVariant instance uses.
    /// </summary>
    private readonly object value;


    private GroupByForExpr(int variant) {
        hash = 0;
        this.variant = variant;
        this.value = null;
    }


    /// <summary>
    /// Payload variants are built here, so a null payload fails SchemaException.ensure and these
    /// instances always carry a value.
    /// </summary>
    private GroupByForExpr(int variant, object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }


    public static GroupByForExpr createForEntity(ForEntity value) {
        return new GroupByForExpr(0, (object) value);
    }


    public static GroupByForExpr createIterGroupExt(IterGroupExpr value) {
        return new GroupByForExpr(1, (object) value);
    }


    /// <summary>
    /// Returns the single shared instance rather than a new one, so every unknownVariant value is
    /// the same reference.
    /// </summary>
    public static GroupByForExpr createUnknownVariant() {
        return GroupByForExpr.CONST_UNKNOWNVARIANT;
    }


    /// <summary>
    /// Builds the ForEntity payload from its parts, then wraps it as variant 0.
    /// </summary>
    public static GroupByForExpr mkForEntity(DomainExpr domain, ValueExprWithText filter) {
        return GroupByForExpr.createForEntity(ForEntity.create(domain, filter));
    }


    public static GroupByForExpr mkIterGroupExt(int @ref, ValueExpr filter) {
        return GroupByForExpr.createIterGroupExt(IterGroupExpr.create(@ref, filter));
    }


    public virtual bool isForEntity() {
        return this.variant == 0;
    }


    /// <summary>
    /// Callers should check isForEntity first; on any other tag the ensure fails rather than
    /// performing a wrong cast.
    /// </summary>
    public virtual ForEntity asForEntity() {
        SchemaException.ensure(this.isForEntity());
        return (ForEntity) this.value;
    }


    public virtual bool isIterGroupExt() {
        return this.variant == 1;
    }


    public virtual IterGroupExpr asIterGroupExt() {
        SchemaException.ensure(this.isIterGroupExt());
        return (IterGroupExpr) this.value;
    }


    public virtual bool isUnknownVariant() {
        return this.variant == 2;
    }


    /// <summary>
    /// The empty branches do nothing, so the only effect is to throw Err.errM when the tag is none
    /// of the three known variants.
    /// </summary>
    public virtual void match() {
        if (this.isForEntity()) {
        }
        else if (this.isIterGroupExt()) {
        }
        else {
            if (!this.isUnknownVariant()) {
                throw Err.errM((object) this);
            }
        }
    }


    /// <summary>
    /// Like match, but it also reads the payload through the matching as* accessor, so a tag that
    /// disagrees with the payload is caught by that accessor's ensure.
    /// </summary>
    public virtual void matchUnpack() {
        if (this.isForEntity()) {
            this.asForEntity();
        }
        else if (this.isIterGroupExt()) {
            this.asIterGroupExt();
        }
        else {
            if (!this.isUnknownVariant()) {
                throw Err.errM((object) this);
            }
        }
    }


    /// <summary>
    /// Prints the variant name with the payload's own ToString in parentheses, for example
    /// forEntity(...). The bare name is printed for unknownVariant, and an unrecognized tag throws.
    /// </summary>
    public override string ToString() {
        if (this.isForEntity()) {
            return new StringBuffer().append("forEntity(").append((object) this.asForEntity()).append(")").ToString();
        }
        if (this.isIterGroupExt()) {
            return new StringBuffer().append("iterGroupExt(").append((object) this.asIterGroupExt()).append(")").ToString();
        }
        if (this.isUnknownVariant()) {
            return "unknownVariant";
        }
        throw SchemaException.err();
    }


    public virtual bool eq(GroupByForExpr obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // The tags must match and the payloads must compare equal with Equals. The null branch
        // covers unknownVariant, where both payloads are null.
        return (this.variant == obj.variant) && (this.value != null ? ((obj.value != null) && this.value.Equals(obj.value)) : (obj.value == null));
    }


    public override bool Equals(object obj) {
        return (obj is GroupByForExpr) && this.eq((GroupByForExpr) obj);
    }


    public override int GetHashCode() {
        if (this.hash == 0) {
            // The seed comes from the tag: 0*(0-79)+1601 = 1601, 1*(1-79)+1601 = 1523 and
            // 2*(2-79)+1601 = 1447. The payload hash is XORed into it, or TYPE_HASH when there is
            // no payload.
            int hash = ((this.variant * (this.variant - 79)) + 1601);
            if (this.value != null) {
                object value = this.value;
                hash ^= ((value is string) ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value));
            }
            else {
                hash ^= TYPE_HASH;
            }
            // Zero is the not-computed marker, so a zero result is stored as TYPE_HASH. Without
            // this, the hash would be recomputed on every call.
            this.hash = (hash != 0) ? hash : TYPE_HASH;
        }
        return this.hash;
    }


    public virtual SchemaTraverser traverser() {
        // Wraps this value in a VariantTraverserAdapter so generic schema code can read its
        // variant name and payload.
        return new SchemaTraverser((VariantTraverser) new GroupByForExpr.VariantTraverserAdapter(this));
    }


    public static GroupByForExpr.Constr constructor() {
        return new GroupByForExpr.Constr();
    }


    public virtual object MemberwiseClone() {
        ObjectImpl.clone((object) this);
        return base.MemberwiseClone();
    }


    /// <summary>
    /// Step-by-step builder: choose a variant once, complete the nested constructor for a payload
    /// variant, call done, then call dispose to get the result.
    /// </summary>
    public class Constr {
        private ForEntity.Constr forEntityConstr;
        private IterGroupExpr.Constr iterGroupExtConstr;
        /// <summary>
        /// Stays -1 until a variant is chosen, then holds the tag 0, 1 or 2 that done uses to pick
        /// the factory.
        /// </summary>
        private int chosen;
        /// <summary>
        /// Set by done; dispose fails until then.
        /// </summary>
        private GroupByForExpr resultOrNull;

        public Constr() {
            this.forEntityConstr = null;
            this.iterGroupExtConstr = null;
            this.chosen = -1;
            this.resultOrNull = null;
        }


        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr((VariantConstr) new GroupByForExpr.Constr.VariantConstrAdapter(this));
        }


        public virtual GroupByForExpr dispose() {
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
                private GroupByForExpr.Constr owner;


                /// <summary>
                /// Accepts only the payload variants, and the ensure on chosen == -1 makes a second
                /// variant choice fail. Returns the nested constructor, which the caller must
                /// complete before done.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, "forEntity")) {
                        this.owner.chosen = 0;
                        this.owner.forEntityConstr = ForEntity.constructor();
                        return this.owner.forEntityConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "iterGroupExt")) {
                        this.owner.chosen = 1;
                        this.owner.iterGroupExtConstr = IterGroupExpr.constructor();
                        return this.owner.iterGroupExtConstr.asUntyped();
                    }
                    throw SchemaException.err();
                }


                /// <summary>
                /// Only unknownVariant is accepted here, because it has no payload to build.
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
                /// Turns the chosen tag into an instance by disposing the nested constructor, which
                /// fails if that constructor was not completed. Calling done twice, or before any
                /// variant was chosen (chosen still -1), throws.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen) {
                        case 0:
                            this.owner.resultOrNull = GroupByForExpr.createForEntity(this.owner.forEntityConstr.dispose());
                            break;
                        case 1:
                            this.owner.resultOrNull = GroupByForExpr.createIterGroupExt(this.owner.iterGroupExtConstr.dispose());
                            break;
                        case 2:
                            this.owner.resultOrNull = GroupByForExpr.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }


                public VariantConstrAdapter(GroupByForExpr.Constr a) {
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
        private GroupByForExpr owner;


        /// <summary>
        /// Returns the payload's traverser, or null for unknownVariant, which has no value.
        /// </summary>
        public virtual SchemaTraverser tryGetValue() {
            if (this.owner.isForEntity()) {
                return this.owner.asForEntity().traverser();
            }
            if (this.owner.isIterGroupExt()) {
                return this.owner.asIterGroupExt().traverser();
            }
            if (!this.owner.isUnknownVariant()) {
                throw SchemaException.err();
            }
            return null;
        }


        /// <summary>
        /// These names must stay identical to the strings VariantConstrAdapter accepts, otherwise
        /// traversed data cannot be rebuilt through Constr.
        /// </summary>
        public virtual string getVariantName() {
            if (this.owner.isForEntity()) {
                return "forEntity";
            }
            if (this.owner.isIterGroupExt()) {
                return "iterGroupExt";
            }
            if (!this.owner.isUnknownVariant()) {
                throw SchemaException.err();
            }
            return "unknownVariant";
        }


        public VariantTraverserAdapter(GroupByForExpr a) {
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
