/*
 * Models an immutable choice among six variant numbers: 0 is folioSum and carries a FolioSum
 * payload, while 1 to 5 (pageNr, pagesCount, rowNr, rowsCount, unknownVariant) carry nothing and
 * come from shared singletons. Code builds values with the create and mk methods, tests them with
 * the is methods and reads the payload with asFolioSum. For generic schema handling, Constr and
 * its VariantConstrImpl build a value from a variant name plus an optional nested FolioSum
 * builder, and VariantTraverserImpl reads the name and payload back out. Both sides use the same
 * names and numbers. Equality and the cached hash both depend on the variant number plus the
 * payload.
 */
namespace genrap.fileformat.types.document {
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LocalExprKind : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Created once from typeof(LocalExprKind) and shared by all instances.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(LocalExprKind));
        
        public const string TYPE_NAME = "LocalExprKind";
        
        /// <summary>
        /// Mixed into the hash of every payload-free variant. It is also stored as the hash
        /// whenever the computed value comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 1731608468;
        
        /// <summary>
        /// Lazily cached hash, where 0 means not computed yet. GetHashCode never stores 0, so once
        /// computed the value is never recomputed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Payload-free variants are shared singletons, so the create methods for them never
        /// allocate.
        /// </summary>
        private static readonly LocalExprKind CONST_PAGENR = new LocalExprKind(1);
        
        private static readonly LocalExprKind CONST_PAGESCOUNT = new LocalExprKind(2);
        
        private static readonly LocalExprKind CONST_ROWNR = new LocalExprKind(3);
        
        private static readonly LocalExprKind CONST_ROWSCOUNT = new LocalExprKind(4);
        
        /// <summary>
        /// unknownVariant has its own number, 5, and is handled like the other payload-free
        /// variants: every switch and is test treats it as a regular case.
        /// </summary>
        private static readonly LocalExprKind CONST_UNKNOWNVARIANT = new LocalExprKind(5);
        
        /// <summary>
        /// Only the values 0 to 5 are recognised. Any other value makes match, ToString and the
        /// traverser throw.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Null for every variant except folioSum, which holds a FolioSum.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Leaves value null, which is what marks a payload-free variant in eq and GetHashCode.
        /// Only the static singletons above call this constructor.
        /// </summary>
        private LocalExprKind(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used only for the folioSum variant. A null payload fails the ensure, so asFolioSum can
        /// cast without a null check.
        /// </summary>
        private LocalExprKind(int variant, object value) {
            this.hash = 0;
            int tempResult3;
            if ((value == null)) {
                tempResult3 = 0;
            }
            else {
                tempResult3 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tempResult3 != 0));
            // The variant number is not checked here. createFolioSum is the only caller and always
            // passes 0.
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Always allocates a new instance. Equality with another folioSum value therefore depends
        /// on FolioSum.Equals, not on reference identity.
        /// </summary>
        public static LocalExprKind createFolioSum(FolioSum value) {
            // 0 is the folioSum number that isFolioSum, the builder's done and the traverser all
            // test for.
            return new LocalExprKind(0, value);
        }
        
        public static LocalExprKind createPageNr() {
            return CONST_PAGENR;
        }
        
        public static LocalExprKind createPagesCount() {
            return CONST_PAGESCOUNT;
        }
        
        public static LocalExprKind createRowNr() {
            return CONST_ROWNR;
        }
        
        public static LocalExprKind createRowsCount() {
            return CONST_ROWSCOUNT;
        }
        
        public static LocalExprKind createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// Shorthand that builds the FolioSum payload and wraps it in one step.
        /// </summary>
        public static LocalExprKind mkFolioSum(VarRef expr, FolioSumKind kind) {
            return LocalExprKind.createFolioSum(FolioSum.create(expr, kind));
        }
        
        /// <summary>
        /// True only for variant 0. The two-step form gives the same result as comparing variant
        /// with 0 directly.
        /// </summary>
        public virtual bool isFolioSum() {
            int tempResult4;
            if ((this.variant != 0)) {
                tempResult4 = 0;
            }
            else {
                tempResult4 = 1;
            }
            return (tempResult4 != 0);
        }
        
        public virtual FolioSum asFolioSum() {
            // Calling this on any other variant fails the ensure instead of returning null.
            schema.runtime.err.SchemaException.ensure(this.isFolioSum());
            return ((FolioSum)(this.value));
        }
        
        /// <summary>
        /// Each of these tests compares the variant with one fixed number (pageNr 1, pagesCount 2,
        /// rowNr 3, rowsCount 4, unknownVariant 5), so for any value from 0 to 5 exactly one is
        /// method returns true.
        /// </summary>
        public virtual bool isPageNr() {
            int tempResult5;
            if ((this.variant == 1)) {
                tempResult5 = 1;
            }
            else {
                tempResult5 = 0;
            }
            return (tempResult5 != 0);
        }
        
        public virtual bool isPagesCount() {
            int tempResult6;
            if ((this.variant == 2)) {
                tempResult6 = 1;
            }
            else {
                tempResult6 = 0;
            }
            return (tempResult6 != 0);
        }
        
        public virtual bool isRowNr() {
            int tempResult7;
            if ((this.variant == 3)) {
                tempResult7 = 1;
            }
            else {
                tempResult7 = 0;
            }
            return (tempResult7 != 0);
        }
        
        public virtual bool isRowsCount() {
            int tempResult8;
            if ((this.variant == 4)) {
                tempResult8 = 1;
            }
            else {
                tempResult8 = 0;
            }
            return (tempResult8 != 0);
        }
        
        public virtual bool isUnknownVariant() {
            int tempResult9;
            if ((this.variant == 5)) {
                tempResult9 = 1;
            }
            else {
                tempResult9 = 0;
            }
            return (tempResult9 != 0);
        }
        
        /// <summary>
        /// Succeeds only when the variant number is one of the six known values, otherwise it
        /// throws through Err.errM.
        /// </summary>
        public virtual void match() {
            // Every instance made by this class's create methods has a number from 0 to 5, so
            // those instances never reach this throw.
            if ((this.isFolioSum() == false) 
                        && (this.isPageNr() == false) 
                        && (this.isPagesCount() == false) 
                        && (this.isRowNr() == false) 
                        && (this.isRowsCount() == false) 
                        && (this.isUnknownVariant() == false)) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// For folioSum this also runs the cast, so a mistyped payload would surface here.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isFolioSum()) {
                this.asFolioSum();
                return;
            }
            // Reaching this check means the value is not folioSum, so only the five payload-free
            // numbers are left to accept.
            if ((this.isPageNr() == false) 
                        && (this.isPagesCount() == false) 
                        && (this.isRowNr() == false) 
                        && (this.isRowsCount() == false) 
                        && (this.isUnknownVariant() == false)) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// The folioSum text nests the payload's own ToString, for example "folioSum(" + payload +
        /// ")". Variant numbers outside 0 to 5 throw.
        /// </summary>
        public override string ToString() {
            // Payload-free variants return their schema name, which is the same text the traverser
            // reports as the variant name.
            if ((this.isFolioSum() == false)) {
            }
            else {
                return new java.lang.StringBuffer().append("folioSum(").append(this.asFolioSum()).append(")").ToString();
            }
            if ((this.isPageNr() == false)) {
            }
            else {
                return "pageNr";
            }
            if ((this.isPagesCount() == false)) {
            }
            else {
                return "pagesCount";
            }
            if ((this.isRowNr() == false)) {
            }
            else {
                return "rowNr";
            }
            if ((this.isRowsCount() == false)) {
            }
            else {
                return "rowsCount";
            }
            if ((this.isUnknownVariant() == false)) {
            }
            else {
                return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(LocalExprKind obj) {
            if ((obj == null)) {
                return false;
            }
            // Because payload-free variants are shared singletons, this identity check can settle
            // their comparisons without looking at the fields.
            if ((this == obj)) {
                return true;
            }
            // Variants with different numbers are never equal, even though both sides may have a
            // null payload.
            if ((this.variant != obj.variant)) {
                return false;
            }
            // Payload comparison treats two nulls as equal and otherwise defers to the payload's
            // Equals.
            int tempResult10;
            if ((this.value == null)) {
                if ((obj.value != null)) {
                    tempResult10 = 0;
                }
                else {
                    tempResult10 = 1;
                }
            }
            else if (((obj.value != null) 
                        && this.value.Equals(obj.value))) {
                tempResult10 = 1;
            }
            else {
                tempResult10 = 0;
            }
            return (tempResult10 != 0);
        }
        
        /// <summary>
        /// A null or non-LocalExprKind argument gives false without calling eq. Otherwise the
        /// result is whatever eq returns.
        /// </summary>
        public override bool Equals(object obj) {
            int tempResult12;
            if (((obj is LocalExprKind) 
                        && this.eq(((LocalExprKind)(obj))))) {
                tempResult12 = 1;
            }
            else {
                tempResult12 = 0;
            }
            return (tempResult12 != 0);
        }
        
        public override int GetHashCode() {
            // The remaining seeds are 1447 for pagesCount (2), 1373 for rowNr (3), 1301 for
            // rowsCount (4) and 1231 for unknownVariant (5), so distinct variant numbers start
            // from distinct seeds before anything is mixed in.
            if ((this.hash == 0)) {
                // The seed depends only on the variant, via v*(v-79)+1601. For example, v=0 gives
                // 1601 and v=1 gives 1523.
                int x = ((this.variant * (this.variant - 79)) 
                            + 1601);
                // Payload-free variants mix in TYPE_HASH. folioSum mixes in the payload's hash
                // instead, using the Java string hash when the payload is a string.
                if ((this.value == null)) {
                    x = (x ^ TYPE_HASH);
                }
                else {
                    // For folioSum the seed is always 1601, so the stored hash is 1601 XOR the
                    // payload's hash, or TYPE_HASH if that XOR happens to be 0.
                    int y = x;
                    object z = this.value;
                    if ((z is string)) {
                        x = (y ^ com.ms.vjsharp.lang.StringImpl.hashCode(((string)(z))));
                    }
                    else {
                        x = (y ^ com.ms.vjsharp.lang.ObjectImpl.hashCode(z));
                    }
                }
                // A computed 0 would look like "not cached" and be recalculated on every call, so
                // it is replaced by TYPE_HASH.
                if ((x == 0)) {
                    this.hash = TYPE_HASH;
                }
                else {
                    this.hash = x;
                }
            }
            // Later calls return the stored value without recomputing it, because the fields it
            // depends on are readonly.
            return this.hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            // Wraps this value for generic reading through the schema runtime.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            // Each call returns a fresh single-use builder.
            return new Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone is called first and its result is dropped. The object returned is
            // the shallow copy from base.MemberwiseClone, which shares the payload and copies the
            // cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        #region Constr
        /// <summary>
        /// A single-use builder. Pick one variant through the view from asUntyped, fill the nested
        /// FolioSum builder if folioSum was picked, call done, then take the value with dispose.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// Set only by typedVariantConstr, together with chosen = 0, so done can read it in
            /// case 0 without a null check.
            /// </summary>
            private FolioSum.Constr folioSumConstr;
            
            /// <summary>
            /// -1 means no variant has been chosen yet. Otherwise it holds one of the variant
            /// numbers 0 to 5.
            /// </summary>
            private int chosen;
            
            /// <summary>
            /// Stays null until done() has run. dispose() relies on this.
            /// </summary>
            private LocalExprKind resultOrNull;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.folioSumConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            /// <summary>
            /// Every call wraps this same builder, so all untyped views share one choice and one
            /// result.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Valid only after done(). Calling it earlier fails the ensure.
            /// </summary>
            public virtual LocalExprKind dispose() {
                int tempResult13;
                if ((this.resultOrNull == null)) {
                    tempResult13 = 0;
                }
                else {
                    tempResult13 = 1;
                }
                schema.runtime.err.SchemaException.ensure((tempResult13 != 0));
                return this.resultOrNull;
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                // Same clone pattern as the outer class. A copy shares the nested builder
                // reference with the original.
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                // Delegates to the runtime's default object text. It does not describe the chosen
                // variant.
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            #region VariantConstrImpl
            /// <summary>
            /// The untyped side of Constr. The schema runtime calls typedVariantConstr or
            /// untypedVariantConstr once to record the variant, then calls done to store the built
            /// value in the owning builder.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute()]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
                
                /// <summary>
                /// Every method reads and writes this shared Constr, which holds chosen, the nested
                /// builder and the result.
                /// </summary>
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private LocalExprKind.Constr owner;
                
                /// <summary>
                /// Only folioSum carries a payload, so it is the only name accepted here. The
                /// caller must fill the returned nested builder before done.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    // A second choice fails here whether it comes through this method or
                    // untypedVariantConstr, since both of them set chosen.
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "folioSum") == false)) {
                    }
                    else {
                        // chosen is recorded and the nested builder is created before the view is
                        // returned, so done's case 0 always finds folioSumConstr set.
                        this.owner.chosen = 0;
                        this.owner.folioSumConstr = FolioSum.constructor();
                        return this.owner.folioSumConstr.asUntyped();
                    }
                    // Any other name, including the payload-free ones, throws and leaves chosen at
                    // -1.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// For the payload-free variants. "folioSum" is not accepted here and throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    // Like typedVariantConstr, this refuses to run once a variant has been chosen.
                    schema.runtime.err.SchemaException.ensure((this.owner.chosen == -1));
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "pageNr") == false)) {
                    }
                    else {
                        this.owner.chosen = 1;
                        return;
                    }
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "pagesCount") == false)) {
                    }
                    else {
                        this.owner.chosen = 2;
                        return;
                    }
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "rowNr") == false)) {
                    }
                    else {
                        this.owner.chosen = 3;
                        return;
                    }
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "rowsCount") == false)) {
                    }
                    else {
                        this.owner.chosen = 4;
                        return;
                    }
                    if ((com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant") == false)) {
                    }
                    else {
                        this.owner.chosen = 5;
                        return;
                    }
                    // Unrecognised names throw without touching chosen, so the builder keeps -1
                    // and a valid name can still be picked afterwards.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Can run only once per builder. With no variant chosen (-1), the switch falls
                /// through and throws.
                /// </summary>
                public virtual void done() {
                    int tempResult14;
                    if ((this.owner.resultOrNull != null)) {
                        tempResult14 = 0;
                    }
                    else {
                        tempResult14 = 1;
                    }
                    schema.runtime.err.SchemaException.ensure((tempResult14 != 0));
                    // Cases 1 to 5 store the shared singletons, so two builders that pick the same
                    // payload-free name produce the same reference.
                    switch (this.owner.chosen) {
                        case 0:
                            // dispose() on the nested builder fails if the FolioSum payload was
                            // never completed.
                            this.owner.resultOrNull = LocalExprKind.createFolioSum(this.owner.folioSumConstr.dispose());
                            return;
                        case 1:
                            this.owner.resultOrNull = LocalExprKind.createPageNr();
                            return;
                        case 2:
                            this.owner.resultOrNull = LocalExprKind.createPagesCount();
                            return;
                        case 3:
                            this.owner.resultOrNull = LocalExprKind.createRowNr();
                            return;
                        case 4:
                            this.owner.resultOrNull = LocalExprKind.createRowsCount();
                            return;
                        case 5:
                            this.owner.resultOrNull = LocalExprKind.createUnknownVariant();
                            return;
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                
                public VariantConstrImpl(LocalExprKind.Constr outer) : 
                        base() {
                    this.owner = outer;
                    // The getClass call on null is there to raise the null-reference error
                    // straight away.
                    if ((outer == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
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
            #endregion
        }
        #endregion
        
        #region VariantTraverserImpl
        /// <summary>
        /// The reading side of the variant. The schema runtime asks for the variant name and,
        /// through tryGetValue, for a traverser over the payload if there is one.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private LocalExprKind owner;
            
            /// <summary>
            /// Only folioSum yields a traverser, which is built by the payload's own traverser
            /// method. The five payload-free variants return null, and an unknown number throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if ((this.owner.isFolioSum() == false)) {
                }
                else {
                    return this.owner.asFolioSum().traverser();
                }
                if ((this.owner.isPageNr() == false)) {
                }
                else {
                    return null;
                }
                if ((this.owner.isPagesCount() == false)) {
                }
                else {
                    return null;
                }
                if ((this.owner.isRowNr() == false)) {
                }
                else {
                    return null;
                }
                if ((this.owner.isRowsCount() == false)) {
                }
                else {
                    return null;
                }
                if ((this.owner.isUnknownVariant() == false)) {
                }
                else {
                    return null;
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// The returned names are the exact strings the builder accepts: folioSum goes through
            /// typedVariantConstr and the others through untypedVariantConstr. A name read here can
            /// therefore be fed back to rebuild the same variant.
            /// </summary>
            public virtual string getVariantName() {
                if ((this.owner.isFolioSum() == false)) {
                }
                else {
                    return "folioSum";
                }
                if ((this.owner.isPageNr() == false)) {
                }
                else {
                    return "pageNr";
                }
                if ((this.owner.isPagesCount() == false)) {
                }
                else {
                    return "pagesCount";
                }
                if ((this.owner.isRowNr() == false)) {
                }
                else {
                    return "rowNr";
                }
                if ((this.owner.isRowsCount() == false)) {
                }
                else {
                    return "rowsCount";
                }
                if ((this.owner.isUnknownVariant() == false)) {
                }
                else {
                    return "unknownVariant";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Stores the value being read. A null outer goes through the getClass call below,
            /// which raises the error at construction rather than on first use.
            /// </summary>
            public VariantTraverserImpl(LocalExprKind outer) : 
                    base() {
                this.owner = outer;
                if ((outer == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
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
        #endregion
    }
}
