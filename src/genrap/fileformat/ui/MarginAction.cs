/*
 * Models a two-case enumeration value, changeCellMargins or unknownVariant, where neither case
 * carries a payload, so each case is one shared immutable instance and the factory methods never
 * allocate. The case is stored as an integer variant, 0 or 1, and every query, the string form,
 * equality and the hash key on that number. Generic schema code reads a value through traverser,
 * whose VariantTraverserImpl reports the case name. It builds a value through constructor(): take
 * asUntyped, name the case with untypedVariantConstr, call done, and then dispose returns the
 * instance. The same two names appear in ToString, getVariantName and untypedVariantConstr, so a
 * rename has to touch all three.
 */
namespace genrap.fileformat.ui
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MarginAction: schema.runtime.datatypes.ImmObject
{
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MarginAction));
    public const string TYPE_NAME = "MarginAction";
    /// <summary>
    /// XORed into the result of GetHashCode for both variants.
    /// </summary>
    private const int TYPE_HASH = -164574812;
    /// <summary>
    /// The private constructor is called only here and on the next line, so apart from
    /// MemberwiseClone copies every MarginAction is one of these two objects.
    /// </summary>
    private static readonly MarginAction CONST_CHANGECELLMARGINS = new MarginAction(0);
    private static readonly MarginAction CONST_UNKNOWNVARIANT = new MarginAction(1);
    /// <summary>
    /// 0 means changeCellMargins and 1 means unknownVariant.
    /// </summary>
    private readonly int variant;

    private MarginAction(int variant)
    { 
        this.variant = variant; 
    }
  
    /// <summary>
    /// Returns a shared instance, so every changeCellMargins value is the same object.
    /// </summary>
    public static MarginAction createChangeCellMargins()
    {
        return CONST_CHANGECELLMARGINS; 
    }
    
    /// <summary>
    /// Returns the shared unknownVariant instance, in the same way that createChangeCellMargins
    /// returns its own shared instance.
    /// </summary>
    public static MarginAction createUnknownVariant()
    {
        return CONST_UNKNOWNVARIANT; 
    }
    
    /// <summary>
    /// Accepts either known variant and throws on any other variant number.
    /// </summary>
    public virtual void match()
    {
        if (isChangeCellMargins())
        {
        }
        else if (isUnknownVariant())
        {
        }
        else
        {
            throw ocean.common.Err.errM(this);
        }
    }
        
    /// <summary>
    /// The ternary-then-compare form gives the same result as variant == 0.
    /// </summary>
    public virtual bool isChangeCellMargins()
    {
        return (variant == 0 ? 1 : 0) != 0; 
    }
    
    public virtual bool isUnknownVariant()
    {
        return (variant == 1 ? 1 : 0) != 0; 
    }
    
    public override System.String ToString()
    {
        // These strings must match getVariantName and the names that untypedVariantConstr accepts,
        // so that a value's printed name can be fed back into the builder.
        if (isChangeCellMargins())
        {
            return "changeCellMargins";
        }
        else if (isUnknownVariant())
        {
            return "unknownVariant";
        }
        else
        {
            throw schema.runtime.err.SchemaException.err();
        }
    }

    /// <summary>
    /// Compares only the variant number; a null argument gives false.
    /// </summary>
    public virtual bool eq(MarginAction obj)
    {
        if (obj == null)
        {
            return false;
        }
        return (variant == obj.variant ? 1 : 0) != 0;  
    }
    
    public override bool Equals(System.Object obj)
    {
        // A null argument or one of another type fails the is test, so eq is reached only with a
        // non-null MarginAction.
        return (obj is MarginAction) && eq((MarginAction) (obj));  
    }

    /// <summary>
    /// Example: variant 0 gives 0 * -79 + 1601 = 1601, and variant 1 gives 1 * -78 + 1601 = 1523,
    /// each XORed with TYPE_HASH.
    /// </summary>
    public override int GetHashCode()
    {
        // Addition binds tighter than ^, so the quadratic seed is computed first and TYPE_HASH is
        // XORed in last; the result is recomputed on each call and not cached.
        return variant * (variant - 79) + 1601 ^ TYPE_HASH;  
    }
  
    public virtual schema.runtime.accessors.traversers.SchemaTraverser 
        traverser()
    {
        // Each call makes a new wrapper that holds only a reference to this value.
        return new schema.runtime.accessors.traversers.SchemaTraverser(
            new VariantTraverserImpl(this));
    }
  
    [com.ms.vjsharp.cor.JavaFlags(0x19)]
    public static Constr constructor()
    {
        // Each call returns an independent builder with no variant chosen.
        return new Constr();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions(
        "1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        // The result of ObjectImpl.clone is discarded; the returned object comes from
        // base.MemberwiseClone, a shallow field copy.
        return base.MemberwiseClone();
    }
  
    [com.ms.vjsharp.cor.JavaFlags(0x29)]
    public class Constr
    {
        /// <summary>
        /// Becomes 0 or 1 once untypedVariantConstr accepts a name.
        /// </summary>
        private int chosen;
        /// <summary>
        /// Written once by done and read by dispose.
        /// </summary>
        private MarginAction resultOrNull;

        [com.ms.vjsharp.cor.JavaFlags(0x2)]
        public Constr()
        {
            // -1 means no variant picked yet; done fails while it stays -1.
            this.chosen = -1;
            this.resultOrNull = null;
        }
  
        public virtual schema.runtime.accessors.constructors.UntypedConstr 
            asUntyped()
        {
            // Every call wraps the same builder, so a choice made through one wrapper is seen by
            // all of them and by dispose.
            return new schema.runtime.accessors.constructors.UntypedConstr(
                new VariantConstrImpl(this));
        }
  
        /// <summary>
        /// Fails until done has produced a result.
        /// </summary>
        public virtual MarginAction dispose()
        {
            schema.runtime.err.SchemaException.ensure(
                this.resultOrNull != null);
            return this.resultOrNull; 
        }
  
        [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
  
        [com.ms.vjsharp.cor.JavaFlags(0x00408001)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      
        [com.ms.vjsharp.cor.JavaFlags(0x20)]
        [com.ms.vjsharp.cor.JavaInterfaces(
            "1;schema/runtime/accessors/constructors/VariantConstr;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class VariantConstrImpl: schema.runtime.accessors.constructors.VariantConstr
        {
            /// <summary>
            /// The builder whose chosen and resultOrNull fields this wrapper writes.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(0x8002)]
            [System.ComponentModel.EditorBrowsable(
                 System.ComponentModel.EditorBrowsableState.Never)]
            private Constr owner;

            /// <summary>
            /// Both variants carry no value, so asking for a typed variant always fails.
            /// </summary>
            public virtual 
                schema.runtime.accessors.constructors.UntypedConstr 
                typedVariantConstr(System.String variantName)
            {
                throw schema.runtime.err.SchemaException.err();
            }
              
            public virtual void untypedVariantConstr(System.String variantName)
            {
                // A second variant choice on the same builder fails.
                schema.runtime.err.SchemaException.ensure(
                    (this.owner.chosen == -1 ? 1 : 0) != 0);
                if (com.ms.vjsharp.lang.StringImpl.equals(variantName, 
                        "changeCellMargins"))
                {
                    // Trace: untypedVariantConstr("changeCellMargins") sets chosen to 0, then done
                    // stores createChangeCellMargins() and dispose returns it.
                    this.owner.chosen = 0;
                }
                else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, 
                        "unknownVariant"))
                {
                    this.owner.chosen = 1;
                }
                else
                {
                    // Unrecognised names are rejected instead of being mapped to unknownVariant.
                    throw schema.runtime.err.SchemaException.err();
                }
            }
              
            public virtual void done()
            {
                // Guards against calling done twice.
                schema.runtime.err.SchemaException.ensure(
                    this.owner.resultOrNull == null);
                // If no name was accepted, chosen is still -1 and falls to the throwing default,
                // so done requires a prior successful untypedVariantConstr.
                switch (this.owner.chosen)
                {
                    case 0: 
                        this.owner.resultOrNull = 
                            MarginAction.createChangeCellMargins();
                        break;
                    case 1: 
                        this.owner.resultOrNull = 
                            MarginAction.createUnknownVariant();
                        break;
                    default: 
                        throw schema.runtime.err.SchemaException.err();
                }
            }
              
            public VariantConstrImpl(Constr arg)
            {
                owner = arg;
                com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
            }
              
            [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
            [com.ms.vjsharp.cor.JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
              
            [com.ms.vjsharp.cor.JavaFlags(0x00408001)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
      
    [com.ms.vjsharp.cor.JavaFlags(0x20)]
    [com.ms.vjsharp.cor.JavaInterfaces(
        "1;schema/runtime/accessors/traversers/VariantTraverser;")]
    [com.ms.vjsharp.cor.InnerAttribute()]
    public class VariantTraverserImpl: schema.runtime.accessors.traversers.VariantTraverser
    {
        [com.ms.vjsharp.cor.JavaFlags(0x8002)]
        [System.ComponentModel.EditorBrowsable(
             System.ComponentModel.EditorBrowsableState.Never)]
        private MarginAction owner;

        /// <summary>
        /// Neither variant has a payload, so there is never a value to traverse.
        /// </summary>
        public virtual 
            schema.runtime.accessors.traversers.SchemaTraverser 
            tryGetValue()
        {
            // Schema code uses the null result to tell that this variant has no nested value.
            return null;
        }
          
        public virtual System.String getVariantName()
        {
            // Mirrors ToString, so traversal and printing report the same name.
            if (this.owner.isChangeCellMargins())
            {
                return "changeCellMargins";
            }
            else if (this.owner.isUnknownVariant())
            {
                return "unknownVariant";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }
          
        public VariantTraverserImpl(MarginAction arg)
        {
            owner = arg;
            com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
        }
          
        [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
          
        [com.ms.vjsharp.cor.JavaFlags(0x00408001)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}

}
