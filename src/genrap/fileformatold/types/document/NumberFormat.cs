/*
 * Models an immutable three-way choice of number format (european, arabicIndic and
 * easternArabicIndic), tagged 0, 1 and 2, with each variant served as a single shared instance.
 * The is methods test the tag, and ToString and the Traverser map it to the same names that the
 * nested Constr accepts, so values round-trip through the schema runtime's untyped constructor
 * protocol. No variant carries a payload, so equality and hashing depend on the tag alone and
 * nothing is cached.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NumberFormat : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(NumberFormat));
        public const string TYPE_NAME = "NumberFormat";
        private const int TYPE_HASH = 843036864;
        /// <summary>
        /// Every instance is one of these three shared constants, so a factory returns the same
        /// object each time for the same variant.
        /// </summary>
        private static readonly NumberFormat CONST_EUROPEAN = new NumberFormat(0);
        private static readonly NumberFormat CONST_ARABICINDIC = new NumberFormat(1);
        private static readonly NumberFormat CONST_EASTERNARABICINDIC = new NumberFormat(2);
        private readonly int variant;
    
        private NumberFormat(int variant)
        {
            this.variant = variant;
        }
    
        public static NumberFormat createEuropean()
        {
            return NumberFormat.CONST_EUROPEAN;
        }
    
        public static NumberFormat createArabicIndic()
        {
            return NumberFormat.CONST_ARABICINDIC;
        }
    
        public static NumberFormat createEasternArabicIndic()
        {
            return NumberFormat.CONST_EASTERNARABICINDIC;
        }
    
        /// <summary>
        /// Throws the error built by Err.errM unless the tag is one of the three known values; the
        /// private constructor is only called with 0, 1 and 2.
        /// </summary>
        public virtual void match()
        {
            if (this.isEuropean())
                return;
            if (this.isArabicIndic())
                return;
            if (this.isEasternArabicIndic())
                return;
            throw Err.errM((object)this);
        }
    
        public virtual bool isEuropean()
        {
            return this.variant == 0;
        }
    
        public virtual bool isArabicIndic()
        {
            return this.variant == 1;
        }
    
        public virtual bool isEasternArabicIndic()
        {
            return this.variant == 2;
        }
    
        public override string ToString()
        {
            if (this.isEuropean())
                return "european";
            if (this.isArabicIndic())
                return "arabicIndic";
            if (this.isEasternArabicIndic())
                return "easternArabicIndic";
            throw SchemaException.err();
        }

        /// <summary>
        /// Equality compares only the tag, and null is never equal.
        /// </summary>
        public virtual bool eq(NumberFormat obj)
        {
            if (obj == null)
                return false;
            return this.variant == obj.variant;
        }

        public override bool Equals(System.Object obj)
        {
            return obj is NumberFormat && this.eq((NumberFormat)obj);
        }

        /// <summary>
        /// Operator precedence makes this (variant * (variant - 79) + 1601) XOR the type hash.
        /// Before the XOR, tag 0 gives 1601, tag 1 gives 1 * -78 + 1601 = 1523 and tag 2 gives 2 *
        /// -77 + 1601 = 1447, so the three hashes differ. The value is recomputed on each call.
        /// </summary>
        public override int GetHashCode()
        {
            return this.variant * (this.variant - 79) + 1601 ^ 843036864;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser((VariantTraverser)new NumberFormat.Traverser(this));
        }

        [JavaFlags(25)]
        public static NumberFormat.Constr constructor()
        {
            return new NumberFormat.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Stays -1 until a name is chosen; done throws if it is still -1.
            /// </summary>
            private int chosen;
            private NumberFormat resultOrNull;
    
            [JavaFlags(2)]
            public Constr()
            {
                this.chosen = -1;
                this.resultOrNull = (NumberFormat)null;
            }
    
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr((VariantConstr)new NumberFormat.Constr.ConstrVariant(this));
            }
    
            public virtual NumberFormat dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }
    
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
    
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
    
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            public class ConstrVariant : VariantConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private NumberFormat.Constr constr;
    
                /// <summary>
                /// No variant here carries a payload, so the typed path always throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(System.String variantName)
                {
                    throw SchemaException.err();
                }
    
                /// <summary>
                /// Maps each of the three names to its tag; the tag is written only after a match,
                /// so an unknown name throws and leaves the builder unchosen.
                /// </summary>
                public virtual void untypedVariantConstr(System.String variantName)
                {
                    SchemaException.ensure(this.constr.chosen == -1);
                    if (StringImpl.equals(variantName, (object)"european"))
                        this.constr.chosen = 0;
                    else if (StringImpl.equals(variantName, (object)"arabicIndic"))
                        this.constr.chosen = 1;
                    else if (!StringImpl.equals(variantName, (object)"easternArabicIndic"))
                        throw SchemaException.err();
                    else
                        this.constr.chosen = 2;
                }
    
                /// <summary>
                /// Turns the chosen tag into one of the shared instances; it can succeed only once,
                /// because a second call finds resultOrNull already set.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.constr.resultOrNull == null);
                    switch (this.constr.chosen)
                    {
                    case 0:
                        this.constr.resultOrNull = NumberFormat.createEuropean();
                        break;
                    case 1:
                        this.constr.resultOrNull = NumberFormat.createArabicIndic();
                        break;
                    case 2:
                        this.constr.resultOrNull = NumberFormat.createEasternArabicIndic();
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }
    
                public ConstrVariant(NumberFormat.Constr constr)
                {
                    this.constr = constr;
                    if (constr != null)
                        return;
                    ObjectImpl.getClass(constr);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
    
                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class Traverser : VariantTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private NumberFormat format;
    
            /// <summary>
            /// Always null, since no variant has a payload to descend into.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return (SchemaTraverser)null;
            }
    
            /// <summary>
            /// Returns the same names that ToString prints and untypedVariantConstr accepts.
            /// </summary>
            public virtual System.String getVariantName()
            {
                if (this.format.isEuropean())
                    return "european";
                if (this.format.isArabicIndic())
                    return "arabicIndic";
                if (this.format.isEasternArabicIndic())
                    return "easternArabicIndic";
                throw SchemaException.err();
            }
    
            public Traverser(NumberFormat format)
            {
                this.format = format;
                if (format != null)
                    return;
                ObjectImpl.getClass(format);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
    
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
