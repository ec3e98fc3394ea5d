/*
 * Models a menu entry as a five-way tagged value: subMenu, action and dynamic carry a SubMenuItem,
 * ActionType or DynamicItem payload, while separator and unknownVariant carry none and are shared
 * instances. The integer variant (0 to 4) selects the case and the payload sits in an Object
 * field, so each as-accessor checks the number before casting. Schema code builds entries through
 * Constr: typedVariantConstr starts a nested builder for a payload case, or untypedVariantConstr
 * picks a payload-free case; then done assembles the item and dispose hands it out. Reading goes
 * the other way through VariantTraverserImpl, which reports the case name and the payload's own
 * traverser. Equality and the cached hash both combine the variant number with the payload.
 */
namespace genrap.fileformat.ui
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MenuItem: schema.runtime.datatypes.ImmObject
{
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MenuItem));
    public const string TYPE_NAME = "MenuItem";
    /// <summary>
    /// Mixed into the hash of payload-free variants, and used as the stored hash whenever the
    /// computed value would be 0.
    /// </summary>
    private const int TYPE_HASH = -539451086;
    /// <summary>
    /// Cached hash; 0 means not computed yet, so GetHashCode never returns 0.
    /// </summary>
    private int hash;
    /// <summary>
    /// Separator and unknownVariant have no payload, so these two instances serve every call to
    /// createSeparator and createUnknownVariant.
    /// </summary>
    private static readonly MenuItem CONST_SEPARATOR = new MenuItem(3);
    private static readonly MenuItem CONST_UNKNOWNVARIANT = new MenuItem(4);
    /// <summary>
    /// 0 is subMenu, 1 is action, 2 is dynamic, 3 is separator and 4 is unknownVariant.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Holds the payload for variants 0 to 2 and is null for 3 and 4; it is typed as Object, so the
    /// as-accessors cast it.
    /// </summary>
    private readonly System.Object value;

    /// <summary>
    /// For value-less variants, shared through the CONST_ instances.
    /// </summary>
    private MenuItem(int variant)
    {
        this.hash = 0;
        this.variant = variant;
        this.value = null; 
    }
  
    /// <summary>
    /// Value-carrying variants require a non-null payload.
    /// </summary>
    private MenuItem(int variant, System.Object value)
    {
        this.hash = 0;
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value; 
    }

    public static MenuItem createSubMenu(SubMenuItem value)
    {
        // A null value fails the ensure in the two-argument constructor, so a subMenu item always
        // has a payload.
        return new MenuItem(0, value); 
    }
    
    public static MenuItem createAction(ActionType value)
    {
        // Each call allocates a new item; two actions created separately with equal payloads are
        // still equal through eq.
        return new MenuItem(1, value); 
    }
    
    public static MenuItem createDynamic(DynamicItem value)
    {
        return new MenuItem(2, value); 
    }
    
    public static MenuItem createSeparator()
    {
        return CONST_SEPARATOR; 
    }
    
    public static MenuItem createUnknownVariant()
    {
        return CONST_UNKNOWNVARIANT; 
    }

    /// <summary>
    /// Shortcut that builds the SubMenuItem and wraps it as a subMenu item in one step.
    /// </summary>
    public static MenuItem mkSubMenu(genrap.lang.DictLabelKey id, 
        MenuItems items)
    {
        return createSubMenu(SubMenuItem.create(id, items)); 
    }
  
    public virtual bool isSubMenu()
    {
        return (variant == 0 ? 1 : 0) != 0; 
    }
    
    /// <summary>
    /// Fails unless this is a subMenu item; the same check guards asAction and asDynamic.
    /// </summary>
    public virtual SubMenuItem asSubMenu()
    {
        schema.runtime.err.SchemaException.ensure(isSubMenu());
        // The cast matches, because variant 0 is produced only by createSubMenu with a
        // SubMenuItem; variants 1 and 2 likewise pair only with ActionType and DynamicItem.
        return (SubMenuItem) value; 
    }
    
    public virtual bool isAction()
    {
        return (variant == 1 ? 1 : 0) != 0; 
    }
    
    public virtual ActionType asAction()
    {
        schema.runtime.err.SchemaException.ensure(isAction());
        return (ActionType) value; 
    }
    
    public virtual bool isDynamic()
    {
        return (variant == 2 ? 1 : 0) != 0; 
    }
    
    public virtual DynamicItem asDynamic()
    {
        schema.runtime.err.SchemaException.ensure(isDynamic());
        return (DynamicItem) value; 
    }
    
    public virtual bool isSeparator()
    {
        return (variant == 3 ? 1 : 0) != 0; 
    }
    
    public virtual bool isUnknownVariant()
    {
        return (variant == 4 ? 1 : 0) != 0; 
    }

    public virtual void match()
    {
        // Checks only that the variant is one of the five known numbers and does not read the
        // payload.
        if (isSubMenu())
        {
        }
        else if (isAction())
        {
        }
        else if (isDynamic())
        {
        }
        else if (isSeparator())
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
    /// Unpacks the payload of value-carrying variants; an unknown variant number throws.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isSubMenu())
        {
            asSubMenu();
        }
        else if (isAction())
        {
            asAction();
        }
        else if (isDynamic())
        {
            asDynamic();
        }
        else if (isSeparator())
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
    
    public override System.String ToString()
    {
        if (isSubMenu())
        {
            // The payload's own ToString fills the parentheses, so a nested submenu prints its
            // contents recursively.
            return new java.lang.StringBuffer().append("subMenu(")
                .append((object) asSubMenu()).append(")").ToString();
        }
        else if (isAction())
        {
            return new java.lang.StringBuffer().append("action(")
                .append((object) asAction()).append(")").ToString();
        }
        else if (isDynamic())
        {
            return new java.lang.StringBuffer().append("dynamic(")
                .append((object) asDynamic()).append(")").ToString();
        }
        else if (isSeparator())
        {
            return "separator";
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

    public virtual bool eq(MenuItem obj)
    {
        if (obj == null)
        {
            return false;
        }
        // A reference shortcut, which also covers the shared separator and unknownVariant
        // instances.
        if (this == obj)
        {
            return true;
        }
        // Equal only with the same variant and equal payloads; both payloads null counts as equal.
        if (variant == obj.variant && ((value == null) ? obj.value == null : 
                (obj.value != null && value.Equals(obj.value))))
        {
            return true;
        }
        return false;  
    }
    
    public override bool Equals(System.Object obj)
    {
        // A null argument or one of another type fails the is test, so eq sees only non-null
        // MenuItem arguments.
        return (obj is MenuItem) && eq((MenuItem) (obj));  
    }

    public override int GetHashCode()
    {
        // Computed lazily on first call; the object is immutable, so the cached value stays valid.
        if (this.hash == 0)
        {
            // Variant seed, as in MarginAction: for variant 2, 2 * -77 + 1601 = 1447.
            int h = variant * (variant - 79) + 1601;
            // Variants 0 to 2 always take this branch because their constructor rejects null;
            // separator and unknownVariant take the else branch, e.g. separator seeds 3 * -76 +
            // 1601 = 1373 before TYPE_HASH is XORed in.
            if (this.value != null)
            {
                System.Object hashedValue = this.value;
                // The payload hash is mixed in; strings use the Java string hash so it matches
                // across runtimes.
                h ^= ((!(hashedValue is System.String)) 
                    ? com.ms.vjsharp.lang.ObjectImpl.hashCode(hashedValue) 
                    : com.ms.vjsharp.lang.StringImpl.hashCode(
                        (System.String) hashedValue));
            }
            else
            { 
                // Value-less variants mix in TYPE_HASH instead of a payload hash.
                h ^= TYPE_HASH;
            }
            // A zero result is replaced by TYPE_HASH so the cache marker 0 is never stored.
            this.hash = ((h != 0) ? h : TYPE_HASH);
        }
        // Payload hashes are read only on the first call, so this cache depends on payloads whose
        // hash does not change.
        return this.hash;
    }
  
    public virtual schema.runtime.accessors.traversers.SchemaTraverser 
        traverser()
    {
        // The wrapper holds only a reference to this item; payload traversal happens in
        // tryGetValue.
        return new schema.runtime.accessors.traversers.SchemaTraverser(
            new VariantTraverserImpl(this));
    }
  
    [com.ms.vjsharp.cor.JavaFlags(0x19)]
    public static Constr constructor()
    {
        // Each call returns a fresh builder with no variant chosen and no nested builders.
        return new Constr();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions(
        "1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(0x00408005)]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        // The result of ObjectImpl.clone is discarded; the returned object is
        // base.MemberwiseClone's shallow copy, so the payload and the cached hash are shared with
        // the original.
        return base.MemberwiseClone();
    }
  
    [com.ms.vjsharp.cor.JavaFlags(0x29)]
    public class Constr
    {
        /// <summary>
        /// Only the sub-builder for the chosen variant is set; the others stay null.
        /// </summary>
        private SubMenuItem.Constr subMenuConstr;
        private ActionType.Constr actionConstr;
        private DynamicItem.Constr dynamicConstr;
        /// <summary>
        /// Stays -1 until a variant name is accepted, then holds the same 0 to 4 numbering as
        /// variant.
        /// </summary>
        private int chosen;
        /// <summary>
        /// Written once by done and read by dispose.
        /// </summary>
        private MenuItem resultOrNull;

        [com.ms.vjsharp.cor.JavaFlags(0x2)]
        public Constr()
        {
            this.subMenuConstr = null;
            this.actionConstr = null;
            this.dynamicConstr = null;
            this.chosen = -1;
            this.resultOrNull = null;
        }
      
        public virtual schema.runtime.accessors.constructors.UntypedConstr 
            asUntyped()
        {
            // Every call wraps the same builder state, so choices made through any wrapper are
            // visible to done and dispose.
            return new schema.runtime.accessors.constructors.UntypedConstr(
                new VariantConstrImpl(this));
        }
  
        /// <summary>
        /// Fails until done has stored a result; it can be called repeatedly afterwards and returns
        /// the same item each time.
        /// </summary>
        public virtual MenuItem dispose()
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
            [com.ms.vjsharp.cor.JavaFlags(0x8002)]
            [System.ComponentModel.EditorBrowsable(
                 System.ComponentModel.EditorBrowsableState.Never)]
            private Constr owner;

            /// <summary>
            /// Entry point for variants with a payload; returns the payload's builder, which must
            /// be finished before done.
            /// </summary>
            public virtual 
                schema.runtime.accessors.constructors.UntypedConstr 
                typedVariantConstr(System.String variantName)
            {
                // A variant can be chosen only once per builder.
                schema.runtime.err.SchemaException.ensure(
                    (this.owner.chosen == -1 ? 1 : 0) != 0);
                if (com.ms.vjsharp.lang.StringImpl.equals(variantName, 
                        "subMenu"))
                {
                    // chosen is set before the nested builder is created, so once this branch
                    // runs, any later typedVariantConstr or untypedVariantConstr call on this
                    // builder fails the ensure.
                    this.owner.chosen = 0;
                    // Kept so that done can dispose it; the caller fills the payload's fields
                    // through the untyped view returned below.
                    this.owner.subMenuConstr = SubMenuItem.constructor();
                    return this.owner.subMenuConstr.asUntyped();
                }
                else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, 
                        "action"))
                {
                    this.owner.chosen = 1;
                    this.owner.actionConstr = ActionType.constructor();
                    return this.owner.actionConstr.asUntyped();
                }
                else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, 
                        "dynamic"))
                {
                    this.owner.chosen = 2;
                    this.owner.dynamicConstr = DynamicItem.constructor();
                    return this.owner.dynamicConstr.asUntyped();
                }
                else
                {
                    // A rejected name throws before chosen is assigned, so chosen stays -1 and the
                    // builder can still accept a valid name.
                    throw schema.runtime.err.SchemaException.err();
                }
            }
              
            /// <summary>
            /// Entry point for variants without a payload; typed names such as subMenu are rejected
            /// here.
            /// </summary>
            public virtual void untypedVariantConstr(System.String variantName)
            {
                // Shares the single-choice rule with typedVariantConstr, so a builder accepts only
                // one call across the two methods.
                schema.runtime.err.SchemaException.ensure(
                    (this.owner.chosen == -1 ? 1 : 0) != 0);
                if (com.ms.vjsharp.lang.StringImpl.equals(variantName, 
                        "separator"))
                {
                    // No nested builder is needed, so done can follow directly.
                    this.owner.chosen = 3;
                }
                else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, 
                        "unknownVariant"))
                {
                    this.owner.chosen = 4;
                }
                else
                {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
              
            public virtual void done()
            {
                // done runs once; a second call fails because a result already exists.
                schema.runtime.err.SchemaException.ensure(
                    this.owner.resultOrNull == null);
                // Only the sub-builder for the chosen case is read, which is non-null because
                // typedVariantConstr set it in the same branch that set chosen.
                switch (this.owner.chosen)
                {
                    case 0: 
                        // Disposes the nested builder, which fails if the nested value was left
                        // unfinished.
                        this.owner.resultOrNull = 
                            MenuItem.createSubMenu(this.owner.subMenuConstr.
                            dispose());
                        break;
                    case 1: 
                        // Trace: typedVariantConstr("action") sets chosen to 1 and creates
                        // actionConstr; after the caller fills it, done reaches this case and
                        // wraps actionConstr.dispose() with createAction.
                        this.owner.resultOrNull = 
                            MenuItem.createAction(this.owner.actionConstr.
                            dispose());
                        break;
                    case 2: 
                        this.owner.resultOrNull = 
                            MenuItem.createDynamic(
                            this.owner.dynamicConstr.dispose());
                        break;
                    case 3: 
                        // Returns the shared instance, so every built separator is the same object
                        // as createSeparator().
                        this.owner.resultOrNull = 
                            MenuItem.createSeparator();
                        break;
                    case 4: 
                        this.owner.resultOrNull = 
                            MenuItem.createUnknownVariant();
                        break;
                    default: 
                        // Reached when no variant was chosen (chosen is still -1).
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
        private MenuItem owner;

        /// <summary>
        /// Returns the payload's traverser, or null for separator and unknownVariant.
        /// </summary>
        public virtual 
            schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
        {
            if (this.owner.isSubMenu())
            {
                // asSubMenu cannot fail here because isSubMenu was just checked; the same holds
                // for the action and dynamic branches.
                return this.owner.asSubMenu().traverser();
            }
            else if (this.owner.isAction())
            {
                return this.owner.asAction().traverser();
            }
            else if (this.owner.isDynamic())
            {
                return this.owner.asDynamic().traverser();
            }
            else if (this.owner.isSeparator())
            {
                // A payload-free variant gives null rather than a traverser, which schema code
                // reads as having no nested value.
                return null;
            }
            else if (this.owner.isUnknownVariant())
            {
                return null;
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }
          
        /// <summary>
        /// These names match the builder: subMenu, action and dynamic go through
        /// typedVariantConstr, while separator and unknownVariant go through untypedVariantConstr,
        /// so a traversed item can be rebuilt by name.
        /// </summary>
        public virtual System.String getVariantName()
        {
            if (this.owner.isSubMenu())
            {
                return "subMenu";
            }
            else if (this.owner.isAction())
            {
                return "action";
            }
            else if (this.owner.isDynamic())
            {
                return "dynamic";
            }
            else if (this.owner.isSeparator())
            {
                return "separator";
            }
            else if (this.owner.isUnknownVariant())
            {
                return "unknownVariant";
            }
            else
            {
                // Reached only for a variant number outside 0 to 4, which the constructors shown
                // never produce.
                throw schema.runtime.err.SchemaException.err();
            }
        }
          
        public VariantTraverserImpl(MenuItem arg)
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
