/*
 * Models a color value as a tagged choice: 0 transparent and 2 unknownVariant carry no payload and
 * are shared singletons, while 1 color carries a string. The type also connects to the schema
 * runtime in two directions. traverser exposes an instance through ColorVariantTraverser, which
 * reports the variant name and, for color only, the string payload. constructor returns a Constr
 * builder that is driven through asUntyped: one variant is chosen by name, the color payload is
 * filled through the returned SimpleConstr, done builds the Color, and dispose hands it out. Both
 * directions use the same three variant names.
 */
namespace genrap.fileformat.types.@base
{
    using System;
    using schema;
    using schema.runtime;
    using schema.runtime.types;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using System.ComponentModel;
    using schema.runtime.accessors.types;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.constructors;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Color : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(Color));
        public const string TYPE_NAME = "Color";
        private const int TYPE_HASH = 65290051;

        int hash;
        /// <summary>
        /// createTransparent and createUnknownVariant return these shared instances, so every
        /// payload-less value of the same variant is the same object.
        /// </summary>
        private static readonly Color CONST_TRANSPARENT = new Color(0);
        private static readonly Color CONST_UNKNOWNVARIANT = new Color(2);
        readonly int variant;
        /// <summary>
        /// Null for variants 0 and 2; a non-null string for variant 1.
        /// </summary>
        readonly object value;

        /// <summary>
        /// Used only for the two payload-less singletons; value stays null.
        /// </summary>
        Color(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        Color(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static Color createTransparent()
        {
            return CONST_TRANSPARENT;
        }

        /// <summary>
        /// A null string is rejected by the two-argument constructor.
        /// </summary>
        public static Color createColor(string value)
        {
            return new Color(1, value);
        }

        public static Color createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        public virtual bool isTransparent()
        {
            return this.variant == 0;
        }

        public virtual bool isColor()
        {
            return this.variant == 1;
        }

        public virtual string asColor()
        {
            SchemaException.ensure(this.isColor());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
        }

        public virtual bool isUnknownVariant()
        {
            return this.variant == 2;
        }

        public virtual void match()
        {
            if (!this.isTransparent() && !this.isColor() && !this.isUnknownVariant())
                throw ocean.common.Err.errM((object)this);
        }

        /// <summary>
        /// Transparent and unknownVariant need no unpacking. For color the payload is read once so
        /// that its string cast runs. Any other tag is reported through Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isTransparent())
                return;
            if (this.isColor())
            {
                this.asColor();
                return;
            }
            if (!this.isUnknownVariant())
                throw ocean.common.Err.errM((object)this);
        }

        public override string ToString()
        {
            if (this.isTransparent())
                return "transparent";
            if (this.isColor())
                return "color" + "(" + this.asColor() + ")";
            if (this.isUnknownVariant())
                return "unknownVariant";
            throw SchemaException.err();
        }

        /// <summary>
        /// The tags must match. For the payload-less variants both values are null and therefore
        /// equal; for color the strings are compared with Equals, so createColor("red") equals
        /// another createColor("red") but not transparent.
        /// </summary>
        public virtual bool eq(Color obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            if (this.variant != obj.variant)
                return false;
            if (this.value == null)
                return obj.value == null;
            return obj.value != null && this.value.Equals(obj.value);
        }

        public override bool Equals(object obj)
        {
            return obj is Color && this.eq((Color)obj);
        }

        /// <summary>
        /// Seeds the hash with variant*(variant-79)+1601: 1601 for transparent, 1523 for color and
        /// 1447 for unknownVariant. A color XORs in its string's hash, while the payload-less
        /// variants XOR in TYPE_HASH instead. A zero result becomes TYPE_HASH so the cache stays
        /// set.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    object current = this.value;
                    result ^= current is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)current) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current);
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps a ColorVariantTraverser over this instance, so schema-driven code can read the
        /// variant through the generic traverser interfaces.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser((VariantTraverser)new ColorVariantTraverser(this));
        }

        /// <summary>
        /// Each call returns a fresh, unfilled builder; see Constr for the required call order.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Runs the runtime clone check, then returns a shallow copy that includes the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder with single-use state. chosen stays -1 until a variant name is given,
        /// colorConstr exists only after the color variant is chosen, and resultOrNull is set by
        /// done. These fields are written only through the VariantConstrImpl that asUntyped
        /// returns.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private SimpleConstr colorConstr;
            private int chosen;
            private Color resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                this.colorConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// Each call wraps a new VariantConstrImpl around the same builder state, so every
            /// returned view shares one choice and one result.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr((VariantConstr)new Constr.VariantConstrImpl(this));
            }

            /// <summary>
            /// Valid only after done has built the result; an earlier call fails
            /// SchemaException.ensure. Repeated calls return the same Color.
            /// </summary>
            public virtual Color dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [JavaFlags(32)]
            public class VariantConstrImpl : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr __Constr_this;

                /// <summary>
                /// Handles the only variant that carries a payload. A name other than "color", or
                /// any choice made after chosen has left -1, is rejected. The returned
                /// UntypedConstr wraps a fresh SimpleConstr, which must hold a string before done
                /// reads it back.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.__Constr_this.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"color"))
                    {
                        this.__Constr_this.chosen = 1;
                        this.__Constr_this.colorConstr = SimpleConstr.create();
                        return new UntypedConstr(this.__Constr_this.colorConstr);
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Selects a payload-less variant by name: "transparent" sets chosen to 0 and
                /// "unknownVariant" sets it to 2. "color" is rejected here because it needs a
                /// payload and must go through typedVariantConstr.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.__Constr_this.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"transparent"))
                        this.__Constr_this.chosen = 0;
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"unknownVariant"))
                        this.__Constr_this.chosen = 2;
                    else
                        throw SchemaException.err();
                }

                /// <summary>
                /// Builds the result only once, so a second call fails the ensure. If chosen is
                /// still -1, the default branch fails, so a variant must be picked first. For
                /// color, the SimpleConstr is disposed and its string read, and the two-argument
                /// constructor then rejects a null.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.__Constr_this.resultOrNull == null);
                    switch (this.__Constr_this.chosen)
                    {
                    case 0:
                        this.__Constr_this.resultOrNull = Color.createTransparent();
                        break;
                    case 1:
                        this.__Constr_this.resultOrNull = Color.createColor(this.__Constr_this.colorConstr.dispose().asString());
                        break;
                    case 2:
                        this.__Constr_this.resultOrNull = Color.createUnknownVariant();
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                public VariantConstrImpl(Constr outer)
                {
                    this.__Constr_this = outer;
                    if (outer == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-side counterpart to Constr: reports a Color through the schema traverser interface.
        /// </summary>
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        public class ColorVariantTraverser : VariantTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Color __this;

            /// <summary>
            /// Only color has a value, returned as a string SimpleVal. Transparent and
            /// unknownVariant yield null, and an unknown tag fails.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (this.__this.isTransparent())
                    return null;
                if (this.__this.isColor())
                    return new SchemaTraverser(SimpleVal.createString(this.__this.asColor()));
                if (this.__this.isUnknownVariant())
                    return null;
                throw SchemaException.err();
            }

            /// <summary>
            /// Returns the same names that Constr accepts, so a traversed Color can be rebuilt by
            /// choosing this name and, for color, supplying the string from tryGetValue.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this.__this.isTransparent())
                    return "transparent";
                if (this.__this.isColor())
                    return "color";
                if (this.__this.isUnknownVariant())
                    return "unknownVariant";
                throw SchemaException.err();
            }

            public ColorVariantTraverser(Color outer)
            {
                this.__this = outer;
                if (outer == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
