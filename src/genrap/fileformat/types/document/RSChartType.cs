/*
 * Represents a chart kind as one of five fixed variants: pie, bar, stackedBar, line and
 * unknownVariant. Each variant is a shared immutable instance identified by an integer tag. The
 * create methods hand out those instances, and the is methods test the tag. ToString, the
 * traverser and the builder all use the same variant names, so a name read through getVariantName
 * can be passed back to a Constr to rebuild an equal value. A value is built by calling
 * constructor(), then asUntyped(), then untypedVariantConstr once with a name, then done(), and
 * finally dispose() to fetch the result.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSChartType : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSChartType));

        public const string TYPE_NAME = "RSChartType";

        /// <summary>
        /// XORed into every hash code that GetHashCode returns.
        /// </summary>
        private const int TYPE_HASH = -1161573641;

        /// <summary>
        /// One shared instance per variant. The create methods and the builder return these, so two
        /// values of the same variant obtained through them are the same object as well as equal
        /// under eq.
        /// </summary>
        private static readonly RSChartType CONST_PIE = new RSChartType(0);

        private static readonly RSChartType CONST_BAR = new RSChartType(1);

        private static readonly RSChartType CONST_STACKEDBAR = new RSChartType(2);

        private static readonly RSChartType CONST_LINE = new RSChartType(3);

        private static readonly RSChartType CONST_UNKNOWNVARIANT = new RSChartType(4);

        /// <summary>
        /// The tags are 0 pie, 1 bar, 2 stackedBar, 3 line and 4 unknownVariant. The private
        /// constructor is called only with these five values in this class.
        /// </summary>
        private readonly int variant;

        private RSChartType(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared pie instance instead of allocating a new one, as every create method
        /// here does for its variant.
        /// </summary>
        public static RSChartType createPie()
        {
            return CONST_PIE;
        }

        public static RSChartType createBar()
        {
            return CONST_BAR;
        }

        public static RSChartType createStackedBar()
        {
            return CONST_STACKEDBAR;
        }

        public static RSChartType createLine()
        {
            return CONST_LINE;
        }

        public static RSChartType createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Returns if the tag is one of the five known ones and throws via Err.errM otherwise.
        /// Because instances come only from the five constants, the throw is reached only if the
        /// tag is outside 0 to 4.
        /// </summary>
        public virtual void match()
        {
            if (isPie())
            {
                return;
            }
            if (isBar())
            {
                return;
            }
            if (isStackedBar())
            {
                return;
            }
            if (isLine())
            {
                return;
            }
            if (isUnknownVariant())
            {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isPie()
        {
            return variant == 0;
        }

        public virtual bool isBar()
        {
            return variant == 1;
        }

        public virtual bool isStackedBar()
        {
            return variant == 2;
        }

        public virtual bool isLine()
        {
            return variant == 3;
        }

        /// <summary>
        /// unknownVariant is an ordinary variant with tag 4, not an error state: match, ToString,
        /// eq and the traverser all accept it.
        /// </summary>
        public virtual bool isUnknownVariant()
        {
            return variant == 4;
        }

        /// <summary>
        /// The names returned here match those accepted by untypedVariantConstr and returned by
        /// getVariantName. For example, a stackedBar value prints as stackedBar.
        /// </summary>
        public override string ToString()
        {
            if (isPie())
            {
                return "pie";
            }
            if (isBar())
            {
                return "bar";
            }
            if (isStackedBar())
            {
                return "stackedBar";
            }
            if (isLine())
            {
                return "line";
            }
            if (isUnknownVariant())
            {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares tags only, and null gives false. Because each variant is a single shared
        /// instance, this agrees with reference equality for values obtained from the create
        /// methods.
        /// </summary>
        public virtual bool eq(RSChartType obj)
        {
            if (obj == null)
            {
                return false;
            }
            return variant == obj.variant;
        }

        /// <summary>
        /// An argument that is not an RSChartType, including null, gives false before eq is
        /// reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RSChartType && eq((RSChartType)obj);
        }

        public override int GetHashCode()
        {
            // Addition binds tighter than XOR, so this is (variant * (variant - 79) + 1601) ^
            // TYPE_HASH. The left part is 1601 for pie (0 * -79 + 1601), 1523 for bar, 1447 for
            // stackedBar, 1373 for line and 1301 for unknownVariant, so the five codes are
            // distinct.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        /// <summary>
        /// Wraps this value so schema-generic code can read its variant name. There is no payload
        /// to descend into.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSChartType.VariantTraverserImpl(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static RSChartType.Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Stays -1 until untypedVariantConstr picks a tag. It does not change afterwards,
            /// because a second pick fails its ensure.
            /// </summary>
            private int chosen;

            /// <summary>
            /// Set once by done(); dispose() requires this to be non-null.
            /// </summary>
            private RSChartType resultOrNull;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                chosen = -1;
                resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSChartType.Constr.VariantConstrImpl(this));
            }

            /// <summary>
            /// Fails unless done() has stored a result. It does not clear the result, so repeated
            /// calls return the same instance.
            /// </summary>
            public virtual RSChartType dispose()
            {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class VariantConstrImpl : VariantConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private RSChartType.Constr owner;

                /// <summary>
                /// No chart variant carries a payload, so no name is accepted here and every call
                /// throws. Callers must use untypedVariantConstr instead.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Maps a variant name to its tag and requires that no variant has been chosen yet.
                /// For example, line sets chosen to 3. Any name not listed here throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(owner.chosen == -1);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "pie"))
                    {
                        owner.chosen = 0;
                        return;
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "bar"))
                    {
                        owner.chosen = 1;
                        return;
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "stackedBar"))
                    {
                        owner.chosen = 2;
                        return;
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "line"))
                    {
                        owner.chosen = 3;
                        return;
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
                    {
                        owner.chosen = 4;
                        return;
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Turns the chosen tag into the shared instance and stores it for dispose(). A
                /// second call fails the ensure. If no name was chosen, the tag is still -1, no
                /// case matches and the final throw is reached.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen)
                    {
                        case 0:
                        {
                            owner.resultOrNull = RSChartType.createPie();
                            return;
                        }

                        case 1:
                        {
                            owner.resultOrNull = RSChartType.createBar();
                            return;
                        }

                        case 2:
                        {
                            owner.resultOrNull = RSChartType.createStackedBar();
                            return;
                        }

                        case 3:
                        {
                            owner.resultOrNull = RSChartType.createLine();
                            return;
                        }

                        case 4:
                        {
                            owner.resultOrNull = RSChartType.createUnknownVariant();
                            return;
                        }
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Keeps the builder by reference, so choices made through this adapter update that
                /// Constr's fields directly.
                /// </summary>
                public VariantConstrImpl(RSChartType.Constr constr)
                {
                    owner = constr;
                    if (constr == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class VariantTraverserImpl : VariantTraverser
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSChartType owner;

            /// <summary>
            /// Always null, because no chart variant holds a nested value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                return null;
            }

            /// <summary>
            /// Uses the same names as ToString and untypedVariantConstr, so a name read here can be
            /// fed back to a builder to select the same variant.
            /// </summary>
            public virtual string getVariantName()
            {
                if (owner.isPie())
                {
                    return "pie";
                }
                if (owner.isBar())
                {
                    return "bar";
                }
                if (owner.isStackedBar())
                {
                    return "stackedBar";
                }
                if (owner.isLine())
                {
                    return "line";
                }
                if (owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Keeps the chart value by reference. Its tag is readonly, so the answers never
            /// change.
            /// </summary>
            public VariantTraverserImpl(RSChartType chartType)
            {
                owner = chartType;
                if (chartType == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(chartType);
                }
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
