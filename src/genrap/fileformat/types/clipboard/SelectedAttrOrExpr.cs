/*
 * SelectedAttrOrExpr is an immutable tagged value holding one of three variants: an attribute
 * reference, a value expression, or a payload-free unknown variant, coded 0, 1 and 2 in the
 * variant field. Values come from the static factories, or step by step through the nested Constr
 * builder, whose VariantConstrImpl picks a variant by name, fills a child builder and then
 * produces the result. VariantTraverserImpl goes the other way: it reports the variant name and
 * hands out the child's traverser. Equality and a lazily cached hash both rest on the variant code
 * plus the held value.
 */
namespace genrap.fileformat.types.clipboard {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelectedAttrOrExpr : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Schema descriptor built once from this class's runtime type and shared by all instances.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SelectedAttrOrExpr));
        
        public const string TYPE_NAME = "SelectedAttrOrExpr";
        
        /// <summary>
        /// Used in GetHashCode as the value mixed in when there is no payload, and as the
        /// replacement when the computed hash would be 0.
        /// </summary>
        private const int TYPE_HASH = 761832676;
        
        /// <summary>
        /// Lazily filled hash cache; 0 means "not yet computed", which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Single shared unknown-variant instance, so every unknown-variant value from
        /// createUnknownVariant or the builder is the same object and eq matches it by reference.
        /// </summary>
        private static readonly SelectedAttrOrExpr CONST_UNKNOWNVARIANT = new SelectedAttrOrExpr(2);
        
        /// <summary>
        /// 0 = attr (AttrRef payload), 1 = expr (ValueExpr payload), 2 = unknownVariant (no
        /// payload); the private constructors are only called with these codes here.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload whose runtime type follows the variant: AttrRef for 0, ValueExpr for 1, null
        /// only for the payload-free unknown variant.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Payload-free form, used here only to build CONST_UNKNOWNVARIANT.
        /// </summary>
        private SelectedAttrOrExpr(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private SelectedAttrOrExpr(int variant, object value) {
            this.hash = 0;
            int a;
            if ((null == value)) {
                a = 0;
            }
            else {
                a = 1;
            }
            // A null payload fails this check, so the attr and expr variants always carry a
            // non-null value.
            schema.runtime.err.SchemaException.ensure((a != 0));
            this.variant = variant;
            this.value = value;
        }
        
        public static SelectedAttrOrExpr createAttr(genrap.fileformat.types.expr.AttrRef value) {
            return new SelectedAttrOrExpr(0, value);
        }
        
        public static SelectedAttrOrExpr createExpr(genrap.fileformat.types.expr.ValueExpr value) {
            return new SelectedAttrOrExpr(1, value);
        }
        
        public static SelectedAttrOrExpr createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// True only for variant code 0.
        /// </summary>
        public virtual bool isAttr() {
            int a;
            if ((this.variant != 0)) {
                a = 0;
            }
            else {
                a = 1;
            }
            return (a != 0);
        }
        
        public virtual genrap.fileformat.types.expr.AttrRef asAttr() {
            // Calling this on an expr or unknown value fails the ensure instead of returning a
            // wrongly typed cast.
            schema.runtime.err.SchemaException.ensure(this.isAttr());
            return ((genrap.fileformat.types.expr.AttrRef)(this.value));
        }
        
        public virtual bool isExpr() {
            return (this.variant == 1);
        }
        
        public virtual genrap.fileformat.types.expr.ValueExpr asExpr() {
            schema.runtime.err.SchemaException.ensure(this.isExpr());
            return ((genrap.fileformat.types.expr.ValueExpr)(this.value));
        }
        
        public virtual bool isUnknownVariant() {
            return (this.variant == 2);
        }
        
        /// <summary>
        /// Accepts only the three known variant codes and throws for anything else.
        /// </summary>
        public virtual void match() {
            if (this.isAttr()) {
            }
            else {
                if (!this.isExpr() && !this.isUnknownVariant()) {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Like match, but also reads the payload through the accessor for the held variant, so
        /// that accessor's ensure runs as well.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isAttr()) {
                genrap.fileformat.types.expr.AttrRef x0 = this.asAttr();
            }
            else {
                if (this.isExpr()) {
                    genrap.fileformat.types.expr.ValueExpr x1 = this.asExpr();
                }
                else {
                    if (!this.isUnknownVariant()) {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps the payload's text in the variant name, e.g. an attr value prints as "attr(" +
        /// payload + ")"; the unknown variant prints just its name.
        /// </summary>
        public override string ToString() {
            if (this.isAttr()) {
                return new java.lang.StringBuffer().append("attr(").append(this.asAttr()).append(")").ToString();
            }
            if (this.isExpr()) {
                return new java.lang.StringBuffer().append("expr(").append(this.asExpr()).append(")").ToString();
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            // Reached only if variant is outside 0..2, which the private constructors do not
            // produce here.
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Compares the variant codes first, then the payloads with Equals; a null argument gives
        /// false and the same reference gives true.
        /// </summary>
        public virtual bool eq(SelectedAttrOrExpr obj) {
            if ((null == obj)) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if ((this.variant != obj.variant)) {
                return false;
            }
            int a;
            // Only the unknown variant has a null payload, and its instances are shared, so two
            // null payloads with equal codes count as equal.
            if ((null == this.value)) {
                if ((null != obj.value)) {
                    a = 0;
                }
                else {
                    a = 1;
                }
            }
            else {
                if (((null != obj.value) 
                            && this.value.Equals(obj.value))) {
                    a = 1;
                }
                else {
                    a = 0;
                }
            }
            return (a != 0);
        }
        
        /// <summary>
        /// Any non-SelectedAttrOrExpr argument, including null, yields false before eq is reached.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if (((obj is SelectedAttrOrExpr) 
                        && this.eq(((SelectedAttrOrExpr)(obj))))) {
                a = 1;
            }
            else {
                a = 0;
            }
            return (a != 0);
        }
        
        public override int GetHashCode() {
            if ((0 == this.hash)) {
                // Seed from the variant code: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, 2 gives
                // 2*(-77)+1601 = 1447.
                int a = (this.variant * (this.variant - 79) + 1601);
                if ((null != this.value)) {
                    object value_2 = this.value;
                    // Strings are hashed through the string helper and other payloads through the
                    // general object helper, then XORed into the seed.
                    a = (a 
                                ^ ((value_2 is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(value_2))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value_2)));
                }
                else {
                    a = (a ^ SelectedAttrOrExpr.TYPE_HASH);
                }
                // If the XOR happens to come out as 0, TYPE_HASH is stored instead, keeping the
                // cache non-zero so it is not recomputed on every call.
                this.hash = ((a != 0) ? a : SelectedAttrOrExpr.TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            // Each call wraps this value in a new VariantTraverserImpl.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            private genrap.fileformat.types.expr.AttrRef.Constr attrConstr;
            
            private genrap.fileformat.types.expr.ValueExpr.Constr exprConstr;
            
            /// <summary>
            /// -1 until a variant is chosen, then 0, 1 or 2, matching the value's variant codes.
            /// </summary>
            private int chosen;
            
            /// <summary>
            /// Stays null until done builds the value; dispose checks it to reject a call made
            /// before done.
            /// </summary>
            private SelectedAttrOrExpr resultOrNull;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.attrConstr = null;
                this.exprConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Requires done to have run; calling it again returns the same instance.
            /// </summary>
            public virtual SelectedAttrOrExpr dispose() {
                int a;
                if ((null == this.resultOrNull)) {
                    a = 0;
                }
                else {
                    a = 1;
                }
                schema.runtime.err.SchemaException.ensure((a != 0));
                return this.resultOrNull;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
                
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;
                
                /// <summary>
                /// Handles the payload-carrying variants: "attr" or "expr" records the code,
                /// creates the matching child builder and returns it in untyped form for the caller
                /// to fill; any other name throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    // A variant may be chosen only once per builder, whichever of the two choice
                    // methods is used.
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "attr")) {
                        this.owner.chosen = 0;
                        this.owner.attrConstr = genrap.fileformat.types.expr.AttrRef.constructor();
                        return this.owner.attrConstr.asUntyped();
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "expr")) {
                        this.owner.chosen = 1;
                        this.owner.exprConstr = genrap.fileformat.types.expr.ValueExpr.constructor();
                        return this.owner.exprConstr.asUntyped();
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Handles the payload-free variant; only the name "unknownVariant" is accepted,
                /// and no child builder is created.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant")) {
                        this.owner.chosen = 2;
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                public virtual void done() {
                    int b;
                    if ((null != this.owner.resultOrNull)) {
                        b = 0;
                    }
                    else {
                        b = 1;
                    }
                    // done may run only once, since a second call would find resultOrNull already
                    // set.
                    schema.runtime.err.SchemaException.ensure((b != 0));
                    switch (this.owner.chosen) {
                        case 0:
                        {
                            // Takes the filled attr child's result, so that child builder must
                            // have been completed before done is called.
                            this.owner.resultOrNull = SelectedAttrOrExpr.createAttr(this.owner.attrConstr.dispose());
                        }break;
                        case 1:
                        {
                            this.owner.resultOrNull = SelectedAttrOrExpr.createExpr(this.owner.exprConstr.dispose());
                        }break;
                        case 2:
                        {
                            this.owner.resultOrNull = SelectedAttrOrExpr.createUnknownVariant();
                        }break;
                        default:
                        {
                            // Reached when no variant was chosen (chosen still -1).
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Binds the builder whose fields the choice methods and done update.
                /// </summary>
                public VariantConstrImpl(Constr a) {
                    this.owner = a;
                    if ((null == a)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            private SelectedAttrOrExpr owner;
            
            /// <summary>
            /// Delegates to the payload's traverser for attr and expr; the unknown variant has no
            /// payload and yields null.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if (this.owner.isAttr()) {
                    return this.owner.asAttr().traverser();
                }
                if (this.owner.isExpr()) {
                    return this.owner.asExpr().traverser();
                }
                if (this.owner.isUnknownVariant()) {
                    return null;
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Returns the same names that VariantConstrImpl accepts, so a traversed value can be
            /// rebuilt through Constr.
            /// </summary>
            public virtual string getVariantName() {
                if (this.owner.isAttr()) {
                    return "attr";
                }
                if (this.owner.isExpr()) {
                    return "expr";
                }
                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            public VariantTraverserImpl(SelectedAttrOrExpr a) {
                this.owner = a;
                if ((null == a)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
