/*
 * Models a closed set of five language tags (pl, en, fr, de and unknownVariant) as shared
 * immutable singletons that are told apart by an integer variant. The create methods hand out the
 * shared instances. The is* tests, ToString and the traverser's getVariantName all map the variant
 * back to its lowercase name. The builder goes the other way: untypedVariantConstr turns a name
 * into a variant index, done() picks the matching singleton, and dispose() returns it. That round
 * trip relies on the name strings staying the same in all three places.
 */
namespace genrap.fileformat.types.document
{
    public class WordyLang : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(WordyLang));
        
        public const string TYPE_NAME = "WordyLang";
        
        /// <summary>
        /// Mixed into every GetHashCode result.
        /// </summary>
        private const int TYPE_HASH = -1378070243;
        
        /// <summary>
        /// The private constructor is called only by these five fields, so variant is always in the
        /// range 0 to 4.
        /// </summary>
        private static readonly WordyLang CONST_PL = new WordyLang(0);
        
        private static readonly WordyLang CONST_EN = new WordyLang(1);
        
        private static readonly WordyLang CONST_FR = new WordyLang(2);
        
        private static readonly WordyLang CONST_DE = new WordyLang(3);
        
        private static readonly WordyLang CONST_UNKNOWNVARIANT = new WordyLang(4);
        
        private readonly int variant;

        private WordyLang(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared instance, so repeated calls give the same object.
        /// </summary>
        public static WordyLang createPl()
        {
            return CONST_PL;
        }

        public static WordyLang createEn()
        {
            return CONST_EN;
        }

        public static WordyLang createFr()
        {
            return CONST_FR;
        }

        public static WordyLang createDe()
        {
            return CONST_DE;
        }

        public static WordyLang createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Returns normally for each of the five known variants and throws through Err.errM for any
        /// other value.
        /// </summary>
        public virtual void match()
        {
            if (this.isPl())
            {
                return;
            }
            if (this.isEn())
            {
                return;
            }
            if (this.isFr())
            {
                return;
            }
            if (this.isDe())
            {
                return;
            }
            if (this.isUnknownVariant())
            {
                return;
            }
            
            throw ocean.common.Err.errM(this);
        }
        
        public virtual bool isPl()
        {
            return variant == 0;
        }

        public virtual bool isEn()
        {
            return variant == 1;
        }

        public virtual bool isFr()
        {
            return variant == 2;
        }

        public virtual bool isDe()
        {
            return variant == 3;
        }

        public virtual bool isUnknownVariant()
        {
            return variant == 4;
        }
        
        /// <summary>
        /// The names returned here are the same strings that untypedVariantConstr accepts and
        /// getVariantName returns.
        /// </summary>
        public override string ToString()
        {
            if (this.isPl())
            {
                return "pl";
            }
            if (this.isEn())
            {
                return "en";
            }
            if (this.isFr())
            {
                return "fr";
            }
            if (this.isDe())
            {
                return "de";
            }
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares the variant number only, so it does not rely on the instances being the shared
        /// singletons.
        /// </summary>
        public virtual bool eq(WordyLang obj)
        {
            if (obj == null)
            {
                return false;
            }

            return this.variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return ((obj is WordyLang) && eq((WordyLang)obj));
        }
        
        /// <summary>
        /// Computes variant * (variant - 79) + 1601 and XORs it with TYPE_HASH. For example, pl (0)
        /// gives 1601, en (1) gives -78 + 1601 = 1523, and fr (2) gives -154 + 1601 = 1447.
        /// </summary>
        public override int GetHashCode()
        {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new WordyLang.VariantTraverserImpl(this));
        }
        
        public static WordyLang.Constr constructor()
        {
            return new WordyLang.Constr();
        }
        
        public class Constr
        {
            /// <summary>
            /// -1 means no variant has been chosen yet. Otherwise it holds the index set by
            /// untypedVariantConstr.
            /// </summary>
            private int chosen;
            
            private WordyLang resultOrNull;
            
            public Constr() 
            {
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new WordyLang.Constr.VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Fails unless VariantConstrImpl.done has already stored a result.
            /// </summary>
            public virtual WordyLang dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);

                return this.resultOrNull;
            }
            
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
            {
                public VariantConstrImpl(WordyLang.Constr a) : base()
                {
                    if (a == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                    this.owner = a;
                }
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private WordyLang.Constr owner;
                
                /// <summary>
                /// Always throws: no variant of this type carries a value, so only
                /// untypedVariantConstr applies.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
                {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                public virtual void untypedVariantConstr(string variantName)
                {
                    // A variant can be chosen only once per builder, so a second call throws.
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);

                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "pl"))
                    {
                        this.owner.chosen = 0;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "en"))
                    {
                        this.owner.chosen = 1;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "fr"))
                    {
                        this.owner.chosen = 2;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "de"))
                    {
                        this.owner.chosen = 3;
                    }
                    else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
                    {
                        this.owner.chosen = 4;
                    }
                    else
                    {
                        // Any name other than the five exact lowercase strings is rejected. For
                        // example, "EN" throws.
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                public virtual void done()
                {
                    // done may run only once. If no variant was chosen, chosen is still -1 and the
                    // default case throws.
                    schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);

                    switch (this.owner.chosen)
                    {
                        default: throw schema.runtime.err.SchemaException.err();
                        case 0:
                            this.owner.resultOrNull = WordyLang.createPl();
                            break;
                        case 1:
                            this.owner.resultOrNull = WordyLang.createEn();
                            break;
                        case 2:
                            this.owner.resultOrNull = WordyLang.createFr();
                            break;
                        case 3:
                            this.owner.resultOrNull = WordyLang.createDe();
                            break;
                        case 4:
                            this.owner.resultOrNull = WordyLang.createUnknownVariant();
                            break;
                    }
                }
            }
        }
        
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
        {
            public VariantTraverserImpl(WordyLang a) : base()
            {
                if (a == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                this.owner = a;
            }
            
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private WordyLang owner;
            
            /// <summary>
            /// Always null, because the variants carry no payload.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {
                return null;
            }
            
            public virtual string getVariantName()
            {
                if (this.owner.isPl())
                {
                    return "pl";
                }
                if (this.owner.isEn())
                {
                    return "en";
                }
                if (this.owner.isFr())
                {
                    return "fr";
                }
                if (this.owner.isDe())
                {
                    return "de";
                }
                if (this.owner.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                
                throw schema.runtime.err.SchemaException.err();
            }
        }
    }
}
