/*
 * Models a domain expression as an immutable tagged union with four variants: link, all, where and
 * userFunct. Each variant holds one non-null payload (LinkExpr, EntityRef, WhereDomain or
 * UserFunct) under a tag from 0 to 3. The create methods wrap a ready payload, the mk methods
 * first build the payload from its parts, and each is/as pair tests and unwraps it. Equality
 * compares tag and payload, and the hash code is computed once and cached. Constr rebuilds a value
 * in order: choose a variant name, fill the nested payload constructor it returns, then call done
 * and dispose.
 */
using java.lang;
namespace genrap.fileformatold.types.query {

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;
using EntityRef = genrap.fileformatold.types.erschema.EntityRef;
using FunctionRef = genrap.fileformatold.types.erschema.FunctionRef;
using ocean.common;
using SchemaException = schema.runtime.err.SchemaException;
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DomainExpr : ImmObject {

    public static readonly Schema SCHEMA = new Schema(typeof(DomainExpr));
    public const System.String TYPE_NAME = "DomainExpr";

    private const int TYPE_HASH = 749133049;

    /// <summary>
    /// Holds a tag from 0 to 3 that selects which as accessor may cast value.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// The run-time type of value matches variant, because only the create methods call the private
    /// constructor and each passes its own payload type with a fixed tag.
    /// </summary>
    private readonly System.Object value;

    /// <summary>
    /// Caches the hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// The ensure throws SchemaException for a null payload before any field is assigned.
    /// </summary>
    private DomainExpr(int variant, System.Object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public  static DomainExpr createLink(LinkExpr value) {
        return new DomainExpr(0, value);
    }

    public  static DomainExpr createAll(EntityRef value) {
        return new DomainExpr(1, value);
    }

    public  static DomainExpr createWhere(WhereDomain value) {
        return new DomainExpr(2, value);
    }

    public  static DomainExpr createUserFunct(UserFunct value) {
        return new DomainExpr(3, value);
    }

    /// <summary>
    /// Builds the LinkExpr payload with LinkExpr.create and wraps it as the link variant; mkWhere
    /// and mkUserFunct follow the same two steps.
    /// </summary>
    public  static DomainExpr mkLink(EnvRef envRef, LinkPath linkPath) {
        return createLink(LinkExpr.create(envRef, linkPath));
    }

    public  static DomainExpr mkWhere(EntityRef entity, ValueExpr condition) {
        return createWhere(WhereDomain.create(entity, condition));
    }

    public  static DomainExpr mkUserFunct(FunctionRef name, ValueExprs args) {
        return createUserFunct(UserFunct.create(name, args));
    }

    public virtual bool isLink() {
        return variant == 0;
    }

    /// <summary>
    /// The ensure turns a wrong-variant call into a SchemaException before the cast can fail; the
    /// other as accessors guard themselves the same way.
    /// </summary>
    public virtual LinkExpr asLink() {
        SchemaException.ensure(isLink());
        return (LinkExpr)value;
    }

    public virtual bool isAll() {
        return variant == 1;
    }

    public virtual EntityRef asAll() {
        SchemaException.ensure(isAll());
        return (EntityRef)value;
    }

    public virtual bool isWhere() {
        return variant == 2;
    }

    public virtual WhereDomain asWhere() {
        SchemaException.ensure(isWhere());
        return (WhereDomain)value;
    }

    public virtual bool isUserFunct() {
        return variant == 3;
    }

    public virtual UserFunct asUserFunct() {
        SchemaException.ensure(isUserFunct());
        return (UserFunct)value;
    }

    /// <summary>
    /// Makes no change and has no result: it throws Err.errM only when the tag matches no variant.
    /// </summary>
    public virtual void  match() {
        if (isLink()) {
        }
        else if (isAll()) {
        }
        else if (isWhere()) {
        }
        else if (isUserFunct()) {
        }
        else {
            throw Err.errM(this);
        }
    }

    /// <summary>
    /// Calls the matching as accessor and discards its result, so it both checks the tag and
    /// exercises the cast.
    /// </summary>
    public virtual void  matchUnpack() {
        if (isLink()) {
            asLink();
        }
        else if (isAll()) {
            asAll();
        }
        else if (isWhere()) {
            asWhere();
        }
        else if (isUserFunct()) {
            asUserFunct();
        }
        else {
            throw Err.errM(this);
        }
    }

    /// <summary>
    /// Wraps the payload's text in the variant name. For example, an all value prints as "all("
    /// followed by the entity's text and ")".
    /// </summary>
    public override System.String ToString() {
        if (isLink()) {
            return new StringBuffer().append("link(").append(asLink()).append(")").ToString();
        }
        else if (isAll()) {
            return new StringBuffer().append("all(").append(asAll()).append(")").ToString();
        }
        else if (isWhere()) {
            return new StringBuffer().append("where(").append(asWhere()).append(")").ToString();
        }
        else if (isUserFunct()) {
            return new StringBuffer().append("userFunct(").append(asUserFunct()).append(")").ToString();
        }
        else {
            throw SchemaException.err();
        }
    }

    /// <summary>
    /// Same reference gives true at once. Otherwise the tags must match and the payloads must be
    /// Equal; the constructor rules out a null payload.
    /// </summary>
    public virtual bool eq(DomainExpr obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return variant == obj.variant && ((value == null) ? obj.value == null : (obj.value != null) && value.Equals(obj.value));
    }

    public override System.Boolean Equals(System.Object obj) {
        return obj is DomainExpr && eq((DomainExpr)obj);
    }

    /// <summary>
    /// Computed lazily from the tag and the payload hash. For example, userFunct has tag 3, so
    /// 3*(3-79)+1601 = 1373, which is XORed with the payload's hash. A String payload would be
    /// hashed through StringImpl instead of ObjectImpl.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = variant * (variant - 79) + 1601;
            if (value != null) {
                System.Object tmp1 = value;
                h = h ^ ((!(tmp1 is System.String)) ? ObjectImpl.hashCode(tmp1) : StringImpl.hashCode((System.String)tmp1));
            }
            else {
                h = h ^ TYPE_HASH;
            }
            // A result of 0 is replaced by TYPE_HASH, so the cache never holds 0 and is not
            // recomputed on every call.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new TraverserImpl(this));
    }

    [JavaFlags(25)]
    public static DomainExpr.Constr constructor() {
        return new DomainExpr.Constr();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [JavaFlags(32)]
    [InnerAttribute]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    public class TraverserImpl : VariantTraverser {

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private readonly DomainExpr domainExpr;

        /// <summary>
        /// Returns the payload's own traverser so a generic walker can descend into the nested
        /// value.
        /// </summary>
        public virtual SchemaTraverser tryGetValue() {
            if (domainExpr.isLink()) {
                return domainExpr.asLink().traverser();
            }
            else if (domainExpr.isAll()) {
                return domainExpr.asAll().traverser();
            }
            else if (domainExpr.isWhere()) {
                return domainExpr.asWhere().traverser();
            }
            else if (domainExpr.isUserFunct()) {
                return domainExpr.asUserFunct().traverser();
            }
            else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// These names are exactly the ones that typedVariantConstr accepts, so a traversed value
        /// can be rebuilt by name.
        /// </summary>
        public virtual System.String getVariantName() {
            if (domainExpr.isLink()) {
                return "link";
            }
            else if (domainExpr.isAll()) {
                return "all";
            }
            else if (domainExpr.isWhere()) {
                return "where";
            }
            else if (domainExpr.isUserFunct()) {
                return "userFunct";
            }
            else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// A null argument throws NullReferenceException from GetType after the field is assigned.
        /// </summary>
        public TraverserImpl(DomainExpr a) {
            domainExpr = a;
            if (a == null) {
                a.GetType();
            }
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override System.String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }

    [JavaFlags(41)]
    public class Constr {

        private LinkExpr.Constr linkConstr;

        private EntityRef.Constr allConstr;

        private WhereDomain.Constr whereConstr;

        private UserFunct.Constr userFunctConstr;

        private int chosen;

        private DomainExpr resultOrNull;

        [JavaFlags(2)]
        public Constr() {
            linkConstr = null;
            allConstr = null;
            whereConstr = null;
            userFunctConstr = null;
            chosen = -1;
            resultOrNull = null;
        }

        /// <summary>
        /// Every view returned here shares this builder's fields, so a choice made through one view
        /// is seen by the others.
        /// </summary>
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new VariantConstrImpl(this));
        }

        /// <summary>
        /// Fails through SchemaException.ensure until done has stored a result.
        /// </summary>
        public virtual DomainExpr dispose() {
            SchemaException.ensure(resultOrNull != null);
            return resultOrNull;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override System.String ToString() {
            return ObjectImpl.jloToString(this);
        }

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        public class VariantConstrImpl : VariantConstr {

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private readonly DomainExpr.Constr constr;

            /// <summary>
            /// The ensure allows one choice only. A known name records its tag, creates that
            /// payload's builder and returns its untyped view for the caller to fill; for example,
            /// "where" sets chosen to 2 and creates whereConstr. An unknown name throws and leaves
            /// chosen at -1.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(System.String variantName) {
                SchemaException.ensure(constr.chosen == -1);
                if (StringImpl.equals(variantName, "link")) {
                    constr.chosen = 0;
                    constr.linkConstr = LinkExpr.constructor();
                    return constr.linkConstr.asUntyped();
                }
                else if (StringImpl.equals(variantName, "all")) {
                    constr.chosen = 1;
                    constr.allConstr = EntityRef.constructor();
                    return constr.allConstr.asUntyped();
                }
                else if (StringImpl.equals(variantName, "where")) {
                    constr.chosen = 2;
                    constr.whereConstr = WhereDomain.constructor();
                    return constr.whereConstr.asUntyped();
                }
                else if (StringImpl.equals(variantName, "userFunct")) {
                    constr.chosen = 3;
                    constr.userFunctConstr = UserFunct.constructor();
                    return constr.userFunctConstr.asUntyped();
                }
                else {
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Every variant needs a payload, so this always throws; when a variant has already
            /// been chosen, the ensure fails first.
            /// </summary>
            public virtual void untypedVariantConstr(System.String variantName) {
                SchemaException.ensure(constr.chosen == -1);
                throw SchemaException.err();
            }

            /// <summary>
            /// The ensure blocks a second done. The chosen nested builder is disposed and its
            /// payload wrapped with the matching create method, so the payload must be complete
            /// before done is called. With no choice made, chosen is -1 and default throws.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(constr.resultOrNull == null);
                switch (constr.chosen) {
                case 0: 
                    constr.resultOrNull = createLink(constr.linkConstr.dispose());
                    break;
                case 1: 
                    constr.resultOrNull = createAll(constr.allConstr.dispose());
                    break;
                case 2: 
                    constr.resultOrNull = createWhere(constr.whereConstr.dispose());
                    break;
                case 3: 
                    constr.resultOrNull = createUserFunct(constr.userFunctConstr.dispose());
                    break;
                default: 
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// A null builder is rejected here with NullReferenceException from GetType.
            /// </summary>
            public VariantConstrImpl(DomainExpr.Constr a) {
                constr = a;
                if (a == null) {
                    a.GetType();
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}}
