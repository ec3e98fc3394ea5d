/*
 * Holds one of two alternative values, an IdentExpr (variant 0) or an ExprKind (variant 1), as an
 * immutable tagged union. The single value field is cast back on access, but only after the
 * variant is checked. Instances come either from the two static factories or from the nested
 * Constr builder. The builder lets a generic schema reader pick a variant by name, fill its
 * payload through a sub-builder and then take the finished object. ValueTraverser goes the other
 * way, reporting the variant name and handing out the payload's own traverser, while equality and
 * the cached hash both combine the variant number with the payload.
 */
namespace genrap.fileformatold.types.document
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using ocean.common;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSLinkParamExpr : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSLinkParamExpr));

        public const string TYPE_NAME = "RSLinkParamExpr";

        /// <summary>
        /// Fallback hash used when the computed hash comes out as zero, because zero marks the
        /// cache below as empty.
        /// </summary>
        private const int TYPE_HASH = -87254905;

        /// <summary>
        /// Lazily cached hash where 0 means not yet computed; the first GetHashCode call fills it
        /// in.
        /// </summary>
        private int hash;

        /// <summary>
        /// 0 selects the IdentExpr payload and 1 the ExprKind payload; the private constructor is
        /// reached only through the two factories, which fix these numbers.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        private RSLinkParamExpr(int variant, object value)
        {
            this.hash = 0;
            // A null payload is rejected here, so every instance has a non-null value for its
            // accessors to cast.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSLinkParamExpr createIdentExpr(genrap.fileformatold.types.query.IdentExpr value)
        {
            return new RSLinkParamExpr(0, value);
        }

        public static RSLinkParamExpr createValueExpr(ExprKind value)
        {
            return new RSLinkParamExpr(1, value);
        }

        public virtual bool isIdentExpr() => (variant == 0);
        public virtual genrap.fileformatold.types.query.IdentExpr asIdentExpr()
        {
            // Calling the accessor of the other variant fails this check instead of reaching an
            // invalid cast.
            SchemaException.ensure(this.isIdentExpr());
            return ((genrap.fileformatold.types.query.IdentExpr)value);
        }

        public virtual bool isValueExpr() => (variant == 1);
        public virtual ExprKind asValueExpr()
        {
            SchemaException.ensure(this.isValueExpr());
            return ((ExprKind)value);
        }

        /// <summary>
        /// Only checks that the variant is one of the two known ones and throws the Err.errM error
        /// otherwise; no payload is read.
        /// </summary>
        public virtual void match()
        {
            if (isIdentExpr())
            {
            }
            else if (!isValueExpr())
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but it also runs the accessor of the current variant so that accessor's
        /// check is exercised too; the returned payload is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isIdentExpr())
            {
                asIdentExpr();
            }
            else if (isValueExpr())
            {
                asValueExpr();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders the variant name wrapping the payload's text, e.g. valueExpr(x) for an ExprKind
        /// that prints as x.
        /// </summary>
        public override string ToString()
        {
            if (isIdentExpr())
            {
                return new StringBuffer().append("identExpr(").append(this.asIdentExpr()).append(")").ToString();
            }
            else if (isValueExpr())
            {
                return new StringBuffer().append("valueExpr(").append(this.asValueExpr()).append(")").ToString();
            }
            else
            {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Null gives false; otherwise two instances are equal when they are the same object, or
        /// when they share the variant and have payloads equal under Equals.
        /// </summary>
        public virtual bool eq(RSLinkParamExpr obj) => ((obj != null) && ((ReferenceEquals(this, obj) || ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && (this.value.Equals(obj.value))))))));

        public override bool Equals(object obj) => ((obj is RSLinkParamExpr) && this.eq(((RSLinkParamExpr)(obj))));

        /// <summary>
        /// Mixes a per-variant constant with the payload's hash and caches the result. Variant 0
        /// gives 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-79)+1601 = 1523 before the XOR. A
        /// string payload is hashed through StringImpl and any other payload through ObjectImpl.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = (this.variant * (this.variant - 79)) + 1601;
                if (this.value != null)
                {
                    h = h ^ ((this.value is string) ? (StringImpl.hashCode((string)(this.value))) : (ObjectImpl.hashCode(this.value)));
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH so the cache never holds 0, which would
                // make the next call compute the hash again.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ValueTraverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            private genrap.fileformatold.types.query.IdentExpr.Constr identExprConstr;

            private ExprKind.Constr valueExprConstr;

            /// <summary>
            /// Stays at -1 until a variant is picked, then becomes 0 or 1, matching the variant
            /// numbers of RSLinkParamExpr.
            /// </summary>
            private int chosen;

            private RSLinkParamExpr resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                this.identExprConstr = null;
                this.valueExprConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantBuilder(this));
            }

            public virtual RSLinkParamExpr dispose()
            {
                // Fails unless VariantBuilder.done has already built the result.
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantBuilder : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Accepts exactly "identExpr" or "valueExpr", records the choice and returns the
                /// untyped view of a fresh sub-builder for that payload. Any other name throws, and
                /// so does a second call once a variant is chosen.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (StringImpl.equals(variantName, "identExpr"))
                    {
                        this.owner.chosen = 0;
                        this.owner.identExprConstr = genrap.fileformatold.types.query.IdentExpr.constructor();
                        return this.owner.identExprConstr.asUntyped();
                    }
                    if (StringImpl.equals(variantName, "valueExpr"))
                    {
                        this.owner.chosen = 1;
                        this.owner.valueExprConstr = ExprKind.constructor();
                        return this.owner.valueExprConstr.asUntyped();
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// After the same single-choice check it throws for every name, so
                /// typedVariantConstr is the only way to pick a variant.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    throw SchemaException.err();
                }

                /// <summary>
                /// Disposes the sub-builder of the chosen variant and wraps its result through the
                /// matching factory. It throws if no variant was chosen or if a result already
                /// exists, so it can succeed only once per builder.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        case 0:
                            this.owner.resultOrNull = RSLinkParamExpr.createIdentExpr(this.owner.identExprConstr.dispose());
                            break;
                        case 1:
                            this.owner.resultOrNull = RSLinkParamExpr.createValueExpr(this.owner.valueExprConstr.dispose());
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public VariantBuilder(Constr a)
                {
                    this.owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(0x408001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class ValueTraverser : VariantTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSLinkParamExpr owner;

            /// <summary>
            /// Returns the traverser of the payload itself, so traversal descends into the
            /// IdentExpr or ExprKind.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (this.owner.isIdentExpr())
                {
                    return this.owner.asIdentExpr().traverser();
                }
                if (this.owner.isValueExpr())
                {
                    return this.owner.asValueExpr().traverser();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Returns the same names that VariantBuilder.typedVariantConstr accepts, so a
            /// traversed value names a variant the builder can rebuild.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this.owner.isIdentExpr())
                {
                    return "identExpr";
                }
                if (this.owner.isValueExpr())
                {
                    return "valueExpr";
                }
                throw SchemaException.err();
            }

            public ValueTraverser(RSLinkParamExpr a)
            {
                this.owner = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(0x408005)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
