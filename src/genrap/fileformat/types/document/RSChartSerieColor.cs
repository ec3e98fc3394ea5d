/*
 * Represents a color choice for a chart series as a tagged value with three variants, held in
 * variant: 0 for default, 1 for custom (with a string in value) and 2 for unknownVariant. Default
 * and unknownVariant come back as shared singletons from their factory methods, while each custom
 * call makes a new instance. Equality compares variant and payload, and the hash is computed once
 * and then cached in hash. The nested Constr is filled through VariantConstrImpl by picking one
 * variant name and calling done, after which dispose returns the value. VariantTraverserImpl
 * reports the same names and payload back for reading.
 */
namespace genrap.fileformat.types.document {
    
    
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSChartSerieColor : global::schema.runtime.datatypes.ImmObject {
        
        public static readonly global::schema.runtime.types.Schema SCHEMA;
        
        public const string TYPE_NAME = "RSChartSerieColor";
        
        /// <summary>
        /// Mixed into the hash of the payload-less variants. It is also the stored hash whenever
        /// the computed one comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -614574780;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed. That is why a computed 0 is replaced by
        /// TYPE_HASH before it is stored.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Shared instances for the two variants that carry no value. createDefault and
        /// createUnknownVariant hand out the same object on every call.
        /// </summary>
        private static readonly RSChartSerieColor CONST_DEFAULT = new RSChartSerieColor(0);
        
        private static readonly RSChartSerieColor CONST_UNKNOWNVARIANT = new RSChartSerieColor(2);
        
        private readonly int variant;
        
        private readonly object value;
        
        /// <summary>
        /// Used for the variants without a payload; value stays null.
        /// </summary>
        private RSChartSerieColor(int variant) : 
                base() {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used for the variant with a payload, which must not be null.
        /// </summary>
        private RSChartSerieColor(int variant, object value) : 
                base() {
            this.hash = 0;
            global::schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static RSChartSerieColor createDefault() {
            return CONST_DEFAULT;
        }
        
        /// <summary>
        /// Rejects a null string through the payload constructor. Two calls with equal strings give
        /// distinct objects that still compare equal through eq.
        /// </summary>
        public static RSChartSerieColor createCustom(string value) {
            return new RSChartSerieColor(1, value);
        }
        
        public static RSChartSerieColor createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }
        
        public virtual bool isDefault() {
            if ((this.variant == 0)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        public virtual bool isCustom() {
            return ((this.variant == 1) 
                        == true);
        }
        
        /// <summary>
        /// Fails unless this is the custom variant, so callers test isCustom first.
        /// </summary>
        public virtual string asCustom() {
            global::schema.runtime.err.SchemaException.ensure(this.isCustom());
            return ((string)(this.value));
        }
        
        public virtual bool isUnknownVariant() {
            return ((this.variant == 2) 
                        == true);
        }
        
        /// <summary>
        /// Returns without effect for variants 0, 1 and 2, and throws the error from Err.errM for
        /// any other variant number.
        /// </summary>
        public virtual void match() {
            if ((this.isDefault() || this.isCustom())) {
                return ;
            }
            if (this.isUnknownVariant()) {
                return ;
            }
            throw global::ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Same dispatch as match, but for custom it also reads the payload through asCustom, whose
        /// isCustom check passes at that point.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isDefault()) {
                return ;
            }
            if (this.isCustom()) {
                this.asCustom();
                return ;
            }
            if (this.isUnknownVariant()) {
                return ;
            }
            throw global::ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Gives "default", "custom(&lt;value&gt;)" or "unknownVariant". A custom value "red", for
        /// example, prints as "custom(red)".
        /// </summary>
        public override string ToString() {
            if (this.isDefault()) {
                return "default";
            }
            if (this.isCustom()) {
                return ((("custom(" 
                            + this.asCustom()) 
                            + ")"));
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw global::schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Two colors are equal when they are the same reference, or share a variant with both
        /// payloads null or with payloads equal by Equals. A null argument gives false.
        /// </summary>
        public virtual bool eq(RSChartSerieColor obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.variant == obj.variant)) {
                if ((this.value == null)) {
                    if ((obj.value == null)) {
                        return true;
                    }
                }
                else {
                    if (((obj.value != null) 
                                && this.value.Equals(obj.value))) {
                        return true;
                    }
                }
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if (((obj is RSChartSerieColor) 
                        && this.eq(((RSChartSerieColor)(obj))))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// h starts as variant*(variant-79)+1601, which is 1601 for default, 1523 for custom and
        /// 1447 for unknownVariant. Custom then XORs in the hash of its string, and the other two
        /// XOR in TYPE_HASH. The result is computed on the first call and reused after that.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = (((this.variant * (this.variant 
                                - 79)) 
                                + 1601));
                if ((this.value != null)) {
                    {
                        // String payloads are hashed with StringImpl.hashCode and any other object
                        // with ObjectImpl.hashCode.
                        int x = (((this.value is string) ? true : false)
                                    ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)((this.value))))
                                    : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value));
                        h = (h ^ x);
                    }
                }
                else {
                    h = (h ^ TYPE_HASH);
                }
                // 0 is reserved for "not computed". A zero result is stored as TYPE_HASH so the
                // cache does not trigger a recompute on every call.
                this.hash = (((h != 0)
                            ? h
                            : TYPE_HASH));
            }
            return this.hash;
        }
        
        public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new global::schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builder state: chosen is -1 until a variant is picked, customConstr is the payload
        /// builder used only for custom, and resultOrNull is filled in by done.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            private global::schema.runtime.accessors.constructors.SimpleConstr customConstr;
            
            private int chosen;
            
            private RSChartSerieColor resultOrNull;
            
            [global::com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() : 
                    base() {
                this.customConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new global::schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Fails until done has produced a value; repeated calls return that same instance.
            /// </summary>
            public virtual RSChartSerieColor dispose() {
                global::schema.runtime.err.SchemaException.ensure((this.resultOrNull != null));
                return this.resultOrNull;
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Writes into owner. All untyped views obtained from one Constr share its state, so a
            /// single variant choice covers them all.
            /// </summary>
            [global::com.ms.vjsharp.cor.JavaFlags(32)]
            [global::com.ms.vjsharp.cor.InnerAttribute()]
            [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl : global::schema.runtime.accessors.constructors.VariantConstr {
                
                [global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
                [global::com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;
                
                /// <summary>
                /// Only "custom" is accepted here, because it carries a payload. It opens a
                /// SimpleConstr that the caller fills with the string. Any other name fails, and so
                /// does any call once chosen has left -1.
                /// </summary>
                public virtual global::schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    global::schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if ((variantName == "custom")) {
                        this.owner.chosen = 1;
                        this.owner.customConstr = global::schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new global::schema.runtime.accessors.constructors.UntypedConstr(this.owner.customConstr);
                    }
                    throw global::schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Accepts the payload-less names "default" and "unknownVariant" and records their
                /// numbers. "custom" fails here because it needs typedVariantConstr, and a second
                /// choice fails the chosen == -1 check.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    global::schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if ((variantName == "default")) {
                        this.owner.chosen = 0;
                        return ;
                    }
                    if ((variantName == "unknownVariant")) {
                        this.owner.chosen = 2;
                        return ;
                    }
                    throw global::schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Runs once, because resultOrNull must still be null. chosen selects the factory;
                /// for custom, the filled SimpleConstr is disposed and read as a string. If no
                /// variant was picked, chosen is still -1 and control reaches the error after the
                /// switch.
                /// </summary>
                public virtual void done() {
                    global::schema.runtime.err.SchemaException.ensure((this.owner.resultOrNull == null));
                    switch (this.owner.chosen) {
                        case 0:
                            this.owner.resultOrNull = RSChartSerieColor.createDefault();
                            return ;
                        case 1:
                            this.owner.resultOrNull = RSChartSerieColor.createCustom(this.owner.customConstr.dispose().asString());
                            return ;
                        case 2:
                            this.owner.resultOrNull = RSChartSerieColor.createUnknownVariant();
                            return ;
                    }
                    throw global::schema.runtime.err.SchemaException.err();
                }
                
                public VariantConstrImpl(Constr outer) : 
                        base() {
                    this.owner = outer;
                    if ((outer == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                    }
                }
                
                [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
                [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// Read-only view of a color for schema traversal. The names it reports are the ones
        /// VariantConstrImpl accepts, so a traversed value can be rebuilt from them.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        [global::com.ms.vjsharp.cor.InnerAttribute()]
        public class VariantTraverserImpl : global::schema.runtime.accessors.traversers.VariantTraverser {
            
            [global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [global::com.ms.vjsharp.cor.JavaFlags(32770)]
            private RSChartSerieColor owner;
            
            /// <summary>
            /// Null means the variant has no payload, as with default and unknownVariant. Custom
            /// yields its string wrapped as a SimpleVal.
            /// </summary>
            public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if (this.owner.isDefault()) {
                    return null;
                }
                if (this.owner.isCustom()) {
                    return new global::schema.runtime.accessors.traversers.SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createString(this.owner.asCustom()));
                }
                if (this.owner.isUnknownVariant()) {
                    return null;
                }
                throw global::schema.runtime.err.SchemaException.err();
            }
            
            public virtual string getVariantName() {
                if (this.owner.isDefault()) {
                    return "default";
                }
                if (this.owner.isCustom()) {
                    return "custom";
                }
                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw global::schema.runtime.err.SchemaException.err();
            }
            
            public VariantTraverserImpl(RSChartSerieColor outer) : 
                    base() {
                this.owner = outer;
                if ((outer == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
