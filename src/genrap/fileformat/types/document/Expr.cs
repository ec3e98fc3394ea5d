/*
 * Expr is an immutable tagged union whose integer tag picks which payload it holds. Values are
 * built either through the static create and mk factories or through Constr. With Constr, a caller
 * picks a variant by name through ValueConstr, fills the nested builder it gets back, then calls
 * done and finally dispose. Values are read through the is and as accessor pairs or through
 * ValueTraverser, which reports the variant name and a traverser over the payload. Equality,
 * printing and hashing all branch on the same tag numbers, so every part of the class has to agree
 * on that numbering.
 */
namespace genrap.fileformat.types.document {
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using ocean.common;
    using schema.runtime.accessors.types;
    using genrap.fileformat.types.query;
    using schema.runtime.types;
    using System;
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.lang;
    
    
    /// <summary>
    /// Tagged union: variant 0 is global, 1 is local, 2 is error, 3 is exprWithId and 4 is
    /// unknownVariant; value holds the payload and is null only for unknownVariant.
    /// </summary>
    public class Expr : ImmObject {
        
        public static readonly Schema SCHEMA = new Schema(typeof(Expr));
        
        /// <summary>
        /// Shared instance for the payload-free variant 4, returned by createUnknownVariant.
        /// </summary>
        private static readonly Expr CONST_UNKNOWNVARIANT = new Expr(4);
        
        public const string TYPE_NAME = "Expr";
        
        /// <summary>
        /// Tag from 0 to 4. The factories, the is checks, the builder's chosen field and the switch
        /// in done all use the same numbers, so renumbering one of them means renumbering all of
        /// them.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload whose runtime type depends on the tag: VarRef, LocalExpr, string or ExprWithId
        /// for tags 0 to 3. The as accessors cast it only after confirming the tag.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Used twice in GetHashCode: it is mixed in when there is no payload, and it replaces a
        /// hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 2174485;
        
        /// <summary>
        /// Not readonly because GetHashCode fills it in on first use. The cached hash stays correct
        /// because variant and value never change after construction.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Leaves value null. Only the shared unknownVariant constant is built this way.
        /// </summary>
        private Expr(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Every variant that carries a payload requires it to be non-null.
        /// </summary>
        private Expr(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Each payload factory allocates a new instance, and a null argument fails in the
        /// two-argument constructor.
        /// </summary>
        public static Expr createGlobal(VarRef value) {
            return new Expr(0, value);
        }
        
        public static Expr createLocal(LocalExpr value) {
            return new Expr(1, value);
        }
        
        public static Expr createError(string value) {
            return new Expr(2, value);
        }
        
        public static Expr createExprWithId(ExprWithId value) {
            return new Expr(3, value);
        }
        
        /// <summary>
        /// Every unknownVariant value is this one reference, so eq on two of them returns at the
        /// identity check.
        /// </summary>
        public static Expr createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// The mk helpers build the payload with its own create method and wrap it, so mkGlobal(i,
        /// q) equals createGlobal(VarRef.create(i, q)).
        /// </summary>
        public static Expr mkGlobal(string ident, RSQueryVarRef query) {
            return Expr.createGlobal(VarRef.create(ident, query));
        }
        
        public static Expr mkLocal(string text, LocalExprKind kind) {
            return Expr.createLocal(LocalExpr.create(text, kind));
        }
        
        public static Expr mkExprWithId(string id, ExprKind expr) {
            return Expr.createExprWithId(ExprWithId.create(id, expr));
        }
        
        public virtual bool isGlobal() {
            return (this.variant == 0);
        }
        
        public virtual VarRef asGlobal() {
            // The tag check runs before the cast, so calling the wrong accessor raises a
            // SchemaException instead of an invalid cast. The other as accessors follow the same
            // pattern.
            SchemaException.ensure(this.isGlobal());
            return ((VarRef)(this.value));
        }
        
        public virtual bool isLocal() {
            return (this.variant == 1);
        }
        
        public virtual LocalExpr asLocal() {
            SchemaException.ensure(this.isLocal());
            return ((LocalExpr)(this.value));
        }
        
        public virtual bool isError() {
            return (this.variant == 2);
        }
        
        public virtual string asError() {
            SchemaException.ensure(this.isError());
            // The error variant carries plain text rather than a structured value.
            return ((string)(this.value));
        }
        
        public virtual bool isExprWithId() {
            return (this.variant == 3);
        }
        
        public virtual ExprWithId asExprWithId() {
            SchemaException.ensure(this.isExprWithId());
            return ((ExprWithId)(this.value));
        }
        
        /// <summary>
        /// There is no matching as accessor because this variant has no payload.
        /// </summary>
        public virtual bool isUnknownVariant() {
            return (this.variant == 4);
        }
        
        /// <summary>
        /// Checks that the variant is one of the known five and throws otherwise.
        /// </summary>
        public virtual void match() {
            if (this.isGlobal()) {
                return;
            }
            if (this.isLocal()) {
                return;
            }
            if (this.isError()) {
                return;
            }
            if (this.isExprWithId()) {
                return;
            }
            if (this.isUnknownVariant()) {
                return;
            }
            throw Err.errM(this);
        }
        
        /// <summary>
        /// Like match, but also runs each checked accessor on the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isGlobal()) {
                // The accessor's result is discarded; the call exists only to run its tag check
                // and cast.
                this.asGlobal();
                return;
            }
            if (this.isLocal()) {
                this.asLocal();
                return;
            }
            if (this.isError()) {
                this.asError();
                return;
            }
            if (this.isExprWithId()) {
                this.asExprWithId();
                return;
            }
            if (this.isUnknownVariant()) {
                return;
            }
            throw Err.errM(this);
        }
        
        public override string ToString() {
            if (this.isGlobal()) {
                // The payload is printed through its own ToString, so an error holding the text x
                // prints as error(x).
                return new java.lang.StringBuffer().append("global(").append(((object)(this.asGlobal()))).append(")").ToString();
            }
            else {
                if (this.isLocal()) {
                    return new java.lang.StringBuffer().append("local(").append(((object)(this.asLocal()))).append(")").ToString();
                }
                else {
                    if (this.isError()) {
                        return new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString();
                    }
                    else {
                        if (this.isExprWithId()) {
                            return new java.lang.StringBuffer().append("exprWithId(").append(((object)(this.asExprWithId()))).append(")").ToString();
                        }
                        else {
                            if (this.isUnknownVariant()) {
                                return "unknownVariant";
                            }
                        }
                    }
                }
            }
            // Reached only if the variant lies outside 0..4, which the factories never produce.
            throw SchemaException.err();
        }
        
        public virtual bool eq(Expr obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Equal only when the variants match and the payloads are equal. Two unknownVariant
            // instances both have null payloads and compare equal.
            if ((this.variant == obj.variant)) {
                bool sameValue;
                if ((value == null)) {
                    sameValue = (obj.value == null);
                }
                else {
                    // Payloads are compared with their own Equals, so equality goes only as deep
                    // as each payload type's Equals goes.
                    sameValue = ((obj.value != null) 
                                && value.Equals(obj.value));
                }
                return sameValue;
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            return ((obj is Expr) 
                        && this.eq(((Expr)(obj))));
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Seed differs per variant. For example, variant 0 gives 1601, variant 2 gives
                // 2*(-77)+1601 = 1447, and variant 4 gives 4*(-75)+1601 = 1301.
                int h = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    // String payloads, which belong only to the error variant, hash through
                    // StringImpl.hashCode. Every other payload uses its own GetHashCode.
                    h = (h ^ (this.value is string ? StringImpl.hashCode(((string)(this.value))) : this.value.GetHashCode()));
                }
                else {
                    // The payload-free variant mixes in TYPE_HASH instead of a payload hash.
                    h = (h ^ Expr.TYPE_HASH);
                }
                // A zero result is replaced by TYPE_HASH so that zero keeps meaning not yet
                // computed.
                this.hash = ((h != 0) 
                            ? h : Expr.TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser() {
            // The traverser reads the fields of this instance, which never change, so it stays
            // valid for as long as it is held.
            return new SchemaTraverser(((VariantTraverser)(new ValueTraverser(this))));
        }
        
        public static Expr.Constr constructor() {
            return new Expr.Constr();
        }
        
        public class ValueTraverser : VariantTraverser {
            
            private Expr owner;
            
            /// <summary>
            /// Returns a traverser over the payload; the error text is wrapped as a simple string
            /// value. Returns null for unknownVariant, which has no payload.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                if (this.owner.isGlobal()) {
                    // Structured payloads hand back their own traversers, so walking an Expr goes
                    // straight into the payload's fields.
                    return this.owner.asGlobal().traverser();
                }
                if (this.owner.isLocal()) {
                    return this.owner.asLocal().traverser();
                }
                if (this.owner.isError()) {
                    // The error text has no traverser of its own, so it is wrapped as a simple
                    // string value.
                    return new SchemaTraverser(SimpleVal.createString(this.owner.asError()));
                }
                if (this.owner.isExprWithId()) {
                    return this.owner.asExprWithId().traverser();
                }
                if (this.owner.isUnknownVariant()) {
                    return null;
                }
                throw SchemaException.err();
            }
            
            public virtual string getVariantName() {
                // These names are the same strings ValueConstr accepts, so a traversed value can
                // be rebuilt variant by variant.
                if (this.owner.isGlobal()) {
                    return "global";
                }
                if (this.owner.isLocal()) {
                    return "local";
                }
                if (this.owner.isError()) {
                    return "error";
                }
                if (this.owner.isExprWithId()) {
                    return "exprWithId";
                }
                if (this.owner.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }
            
            public ValueTraverser(Expr owner) {
                this.owner = owner;
            }
        }
        
        /// <summary>
        /// Builder that accepts exactly one variant choice, then done builds the Expr once, after
        /// which dispose returns it.
        /// </summary>
        public class Constr {
            
            /// <summary>
            /// At most one of the four nested builders is set, the one that matches chosen. The
            /// rest stay null, and done reads only the one its case needs.
            /// </summary>
            private VarRef.Constr globalConstr;
            
            private LocalExpr.Constr localConstr;
            
            private SimpleConstr errorConstr;
            
            private ExprWithId.Constr exprWithIdConstr;
            
            private int chosen;
            
            /// <summary>
            /// Assigned only in done. Once it is non-null, a second done fails, and before that,
            /// dispose fails.
            /// </summary>
            private Expr resultOrNull;
            
            public Constr() {
                this.globalConstr = null;
                this.localConstr = null;
                this.errorConstr = null;
                this.exprWithIdConstr = null;
                // -1 means no variant has been chosen yet.
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                // Each call creates a new ValueConstr, but all of them write into this same
                // builder, so a variant chosen through one view blocks choosing through any other.
                return new UntypedConstr(((VariantConstr)(new ValueConstr(this))));
            }
            
            public virtual Expr dispose() {
                // Can be called repeatedly after done and returns the same instance each time.
                SchemaException.ensure((this.resultOrNull != null));
                return this.resultOrNull;
            }
            
            public class ValueConstr : VariantConstr {
                
                private Expr.Constr owner;
                
                /// <summary>
                /// Only one variant can be chosen per builder. An unknown name throws, and
                /// unknownVariant is rejected here because it takes no payload.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    // Both selection methods check chosen, so picking a second variant fails
                    // whichever method is used.
                    SchemaException.ensure((this.owner.chosen == -1));
                    if (variantName.Equals("global")) {
                        this.owner.chosen = 0;
                        this.owner.globalConstr = VarRef.constructor();
                        // The caller fills this nested builder. Its result is collected only
                        // later, when done calls its dispose.
                        return this.owner.globalConstr.asUntyped();
                    }
                    if (variantName.Equals("local")) {
                        this.owner.chosen = 1;
                        this.owner.localConstr = LocalExpr.constructor();
                        return this.owner.localConstr.asUntyped();
                    }
                    if (variantName.Equals("error")) {
                        this.owner.chosen = 2;
                        // The error text is gathered by a plain SimpleConstr and read back as a
                        // string in done.
                        this.owner.errorConstr = SimpleConstr.create();
                        return new UntypedConstr(this.owner.errorConstr);
                    }
                    if (variantName.Equals("exprWithId")) {
                        this.owner.chosen = 3;
                        this.owner.exprWithIdConstr = ExprWithId.constructor();
                        return this.owner.exprWithIdConstr.asUntyped();
                    }
                    // No assignment happens for an unknown name, so chosen stays -1 and the caller
                    // may try again with a valid name.
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Handles only the payload-free unknownVariant; every other name throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    SchemaException.ensure((this.owner.chosen == -1));
                    if (variantName.Equals("unknownVariant")) {
                        // No nested builder is needed here; done just returns the shared constant.
                        this.owner.chosen = 4;
                        return;
                    }
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// The second done fails, and done with no variant chosen falls through to the
                /// throw because chosen is still -1.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure((this.owner.resultOrNull == null));
                    switch (this.owner.chosen) {
                        case 0:
                            {
                                // This is the point where the nested builder's result is read, so
                                // the nested value must be fully built before done is called.
                                this.owner.resultOrNull = Expr.createGlobal(this.owner.globalConstr.dispose());
                                return;
                            }
                        case 1:
                            {
                                this.owner.resultOrNull = Expr.createLocal(this.owner.localConstr.dispose());
                                return;
                            }
                        case 2:
                            {
                                // The simple value is read as a string, which becomes the error
                                // payload.
                                this.owner.resultOrNull = Expr.createError(this.owner.errorConstr.dispose().asString());
                                return;
                            }
                        case 3:
                            {
                                this.owner.resultOrNull = Expr.createExprWithId(this.owner.exprWithIdConstr.dispose());
                                return;
                            }
                        case 4:
                            {
                                this.owner.resultOrNull = Expr.createUnknownVariant();
                                return;
                            }
                    }
                    throw SchemaException.err();
                }
                
                public ValueConstr(Expr.Constr owner) {
                    this.owner = owner;
                }
            }
        }
    }
}
