/*
 * Represents a value with two cases: an aggregated link path (variant 0, holding an AggrLinkPath)
 * or a plain link path (variant 1, holding a LinkPath). The variant number and a non-null value
 * are fixed at construction. isAggr and isSimple test the tag, and asAggr and asSimple check it
 * before casting the value. Equality needs the same variant and equal values, and the hash is
 * cached. The nested Constr lets a generic reader pick a case by name ("aggr" or "simple"), fill
 * that case's sub-constructor and finish with done, while VariantsTraverser reports the case name
 * and the value's traverser.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.fileformatold.types.query {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ScalarLinkPath
        : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(ScalarLinkPath));

        public const string TYPE_NAME = "ScalarLinkPath";

        private const int TYPE_HASH = 330473323;
        private           int hash;
        /// <summary>
        /// 0 for aggr and 1 for simple. It is set only through the private constructor, which the
        /// two create methods call.
        /// </summary>
        private readonly  int variant;
        /// <summary>
        /// An AggrLinkPath when variant is 0, a LinkPath when it is 1.
        /// </summary>
        private readonly  object value;

        /// <summary>
        /// Rejects a null value, so every instance carries a payload.
        /// </summary>
        private ScalarLinkPath(int variant, object value) {
            this.hash = 0;
            int notNull;
            if(value == null) {
                notNull = 0;
            }
            else {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            this.variant = variant;
            this.value = value;
        }

        public static ScalarLinkPath createAggr(AggrLinkPath value) {
            return new ScalarLinkPath(0, value);
        }

        public static ScalarLinkPath createSimple(LinkPath value) {
            return new ScalarLinkPath(1, value);
        }

        /// <summary>
        /// Builds the AggrLinkPath from its two parts first, then wraps it as the aggr case.
        /// </summary>
        public static ScalarLinkPath mkAggr(LinkPath linkPath, AggrFunction aggrKind) {
            return createAggr(AggrLinkPath.create(linkPath, aggrKind));
        }

        /// <summary>
        /// Any variant other than 0 counts as not aggregated.
        /// </summary>
        public virtual bool isAggr() {
            int aggr;
            if(this.variant != 0) {
                aggr = 0;
            }
            else {
                aggr = 1;
            }

            return aggr != 0;
        }

        /// <summary>
        /// Throws through SchemaException.ensure unless this is the aggr case, so the cast below
        /// runs only on an AggrLinkPath.
        /// </summary>
        public virtual AggrLinkPath asAggr() {
            SchemaException.ensure(this.isAggr());
            return (AggrLinkPath)this.value;
        }

        public virtual bool isSimple() {return this.variant == 1;}

        public virtual LinkPath asSimple() {
            SchemaException.ensure(this.isSimple());
            return (LinkPath)this.value;
        }

        /// <summary>
        /// Checks that the tag is one of the two known cases and throws Err.errM with this value
        /// otherwise. Nothing is extracted.
        /// </summary>
        public virtual void match() {
            if(this.isAggr()) {
                return;
            }

            if(this.isSimple()) {
                return;
            }

            throw Err.errM((object)this);
        }

        /// <summary>
        /// Works like match, but also runs the checked accessor for the matching case. The returned
        /// value is not kept.
        /// </summary>
        public virtual void matchUnpack() {
            if(this.isAggr()) {
                this.asAggr();
            }
            else if(this.isSimple()) {
                this.asSimple();
            }
            else {
                throw Err.errM((object)this);
            }
        }

        /// <summary>
        /// Prints the case name around the value, as aggr(...) or simple(...).
        /// </summary>
        public override string ToString() {
            if(this.isAggr()) {
                return new StringBuffer().append("aggr(").append((object)this.asAggr()).append(")").ToString();
            }

            if(this.isSimple()) {
                return new StringBuffer().append("simple(").append((object)this.asSimple()).append(")").ToString();
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise both the variant and the
        /// value must match. Values are compared through Equals, and two null values count as
        /// equal.
        /// </summary>
        public virtual bool eq(ScalarLinkPath obj) {
            if(obj == null) {
                return false;
            }

            if((object)this == (object)obj) {
                return true;
            }
            else {
                if(this.variant == obj.variant) {
                    int sameValue;
                    if(this.value == null) {
                        if(obj.value != null) {
                            sameValue = 0;
                        }
                        else {
                            sameValue = 1;
                        }
                    }
                    else if(obj.value != null && this.value.Equals(obj.value)) {
                        sameValue = 1;
                    }
                    else {
                        sameValue = 0;
                    }

                    if(sameValue != 0) {
                        return true;
                    }
                }

                return false;
            }
        }

        public override bool Equals(object obj) {
            int equal;
            if(!(obj is ScalarLinkPath) || !this.eq((ScalarLinkPath)obj)) {
                equal = 0;
            }
            else {
                equal = 1;
            }

            return equal != 0;
        }

        /// <summary>
        /// Computed once and cached. The seed depends only on the variant:
        /// variant*(variant-79)+1601 gives 1601 for aggr and 1*(-78)+1601 = 1523 for simple. The
        /// value's hash is XORed in, using StringImpl.hashCode for strings and ObjectImpl.hashCode
        /// for anything else. A result of 0 is replaced by 330473323 so that 0 keeps meaning not
        /// yet computed.
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0) {
                int h = this.variant * (this.variant + -79) + 1601;
                if(this.value != null) {
                    int prev = h;
                    object val = this.value;
                    h = prev ^ (!(val is string) ? ObjectImpl.hashCode(val) : StringImpl.hashCode((string)val));
                }
                else {
                    h ^= 330473323;
                }

                this.hash = h != 0 ? h : 330473323;
            }

            return this.hash;
        }

        public virtual SchemaTraverser traverser() { return new SchemaTraverser(new ScalarLinkPath.VariantsTraverser(this)); }

        [JavaFlags(25)]
        public static ScalarLinkPath.Constr constructor() {return new ScalarLinkPath.Constr();}

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder for one case. chosen is -1 until a case is picked, then 0 or 1. Only the
        /// sub-constructor for the picked case is created, and VariantsConstr.done fills
        /// resultOrNull.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private AggrLinkPath.Constr aggrConstr;
            private LinkPath.Constr simpleConstr;
            private int chosen;
            private ScalarLinkPath resultOrNull;

            [JavaFlags(2)]
            public Constr() {
                this.aggrConstr = null;
                this.simpleConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ScalarLinkPath.Constr.VariantsConstr(this));
            }

            /// <summary>
            /// Fails until VariantsConstr.done has produced a result. After that it returns the
            /// same instance on every call.
            /// </summary>
            public virtual ScalarLinkPath dispose() {
                int hasResult;
                if(this.resultOrNull == null) {
                    hasResult = 0;
                }
                else {
                    hasResult = 1;
                }

                SchemaException.ensure(hasResult != 0);
                return this.resultOrNull;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {return ObjectImpl.jloToString(this);}

            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            [JavaFlags(32)]
            public class VariantsConstr : VariantConstr {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private ScalarLinkPath.Constr owner;

                /// <summary>
                /// A case may be picked only once. The name must be exactly aggr or simple. The
                /// method records the case index and returns a new sub-constructor for that case's
                /// value, which the caller fills before calling done.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if(StringImpl.equals(variantName, "aggr")) {
                        this.owner.chosen = 0;
                        this.owner.aggrConstr = AggrLinkPath.constructor();
                        return this.owner.aggrConstr.asUntyped();
                    }
                    else if(StringImpl.equals(variantName, "simple")) {
                        this.owner.chosen = 1;
                        this.owner.simpleConstr = LinkPath.constructor();
                        return this.owner.simpleConstr.asUntyped();
                    }
                    else {
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Both cases carry a value, so picking a case without one always throws, after
                /// checking that no case was picked yet.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    throw SchemaException.err();
                }

                /// <summary>
                /// May run only once, because an existing result fails the check. It disposes the
                /// picked case's sub-constructor and wraps the value with the matching create
                /// method. If no case was picked (chosen is -1), it throws.
                /// </summary>
                public virtual void done() {
                    int noResult;
                    if(this.owner.resultOrNull != null) {
                        noResult = 0;
                    }
                    else {
                        noResult = 1;
                    }

                    SchemaException.ensure(noResult != 0);
                    switch(this.owner.chosen) {
                    case 0:
                        this.owner.resultOrNull = ScalarLinkPath.createAggr(this.owner.aggrConstr.dispose());
                        break;
                    case 1:
                        this.owner.resultOrNull = ScalarLinkPath.createSimple(this.owner.simpleConstr.dispose());
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                public VariantsConstr(ScalarLinkPath.Constr owner) {
                    this.owner = owner;
                    if(owner == null) {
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
                public override string ToString() {return ObjectImpl.jloToString(this);}
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class VariantsTraverser : VariantTraverser {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ScalarLinkPath owner;

            /// <summary>
            /// Returns the traverser of the held AggrLinkPath or LinkPath, matching the case name
            /// that getVariantName reports.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                if(this.owner.isAggr()) {
                    return this.owner.asAggr().traverser();
                }
                else if(this.owner.isSimple()) {
                    return this.owner.asSimple().traverser();
                }
                else {
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Gives the same names that typedVariantConstr accepts, so a traversed value can be
            /// rebuilt through Constr.
            /// </summary>
            public virtual string getVariantName() {
                if(this.owner.isAggr()) {
                    return "aggr";
                }
                else if(this.owner.isSimple()) {
                    return "simple";
                }
                else {
                    throw SchemaException.err();
                }
            }

            public VariantsTraverser(ScalarLinkPath owner) {
                this.owner = owner;
                if(owner == null) {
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
            public override string ToString() {return ObjectImpl.jloToString(this);}
        }
    }
}
