/*
 * Represents one of thirteen kinds of multi-argument expression as a tagged value: an integer tag
 * from 0 to 12, plus a payload that only the userFunc kind (tag 3) carries, a FunctionRef. Kinds
 * without a payload are shared instances handed out by the create factories, while createUserFunc
 * and mkUserFunc build a new instance on each call. The isX tests, ToString, eq/Equals and
 * GetHashCode all branch on the tag, and the nested VariantTraverserImpl exposes a value as a
 * variant name plus an optional payload traverser. The nested Constr builder works in the other
 * direction: a caller gets an untyped view, picks one variant by name, then calls done() and
 * finally dispose(), in that order, to get the finished value.
 */
#pragma warning disable 109 //disable 'new' hides warning.
#pragma warning disable 69 //disable 'event is never used' warning
#pragma warning disable 108 //disable hides warning
#pragma warning disable 162 //disable 'Unreachable code'
#pragma warning disable 429 //disable 'Unreachable code'
using com.ms.vjsharp.lang;
namespace genrap.fileformat.types.expr {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MultiExprKind : global::schema.runtime.datatypes.ImmObject {
        public static readonly global::schema.runtime.types.Schema SCHEMA; 
        /// <summary>
        /// TYPE_HASH is mixed into the hash of every kind without a payload. It also replaces a
        /// computed hash that comes out as zero in GetHashCode.
        /// </summary>
        public const string TYPE_NAME = "MultiExprKind"; private const int TYPE_HASH = 613648226; 
        /// <summary>
        /// Filled in lazily by GetHashCode, where zero means not computed yet. It is the only field
        /// written after construction, which is why it is not readonly like the tag and payload.
        /// </summary>
        private int hash; 
        /// <summary>
        /// There is one shared instance per payload-free kind, created when the type is
        /// initialised. The factories return these, so two such kinds compare equal by reference as
        /// well as by eq. Tag 3 has no entry here because userFunc always needs a payload.
        /// </summary>
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_SUBSTRING = new global::genrap.fileformat.types.expr.MultiExprKind(0); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_INLIST = new global::genrap.fileformat.types.expr.MultiExprKind(1); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_IFELSE = new global::genrap.fileformat.types.expr.MultiExprKind(2); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_TODAY = new global::genrap.fileformat.types.expr.MultiExprKind(4); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_CREATEDATE = new global::genrap.fileformat.types.expr.MultiExprKind(5); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_CREATETIME = new global::genrap.fileformat.types.expr.MultiExprKind(6); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_STRCAT = new global::genrap.fileformat.types.expr.MultiExprKind(7); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_INFIXSTRCAT = new global::genrap.fileformat.types.expr.MultiExprKind(8); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_REPLACE = new global::genrap.fileformat.types.expr.MultiExprKind(9); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_LPAD = new global::genrap.fileformat.types.expr.MultiExprKind(10); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_RPAD = new global::genrap.fileformat.types.expr.MultiExprKind(11); 
        private static readonly global::genrap.fileformat.types.expr.MultiExprKind CONST_UNKNOWNVARIANT = new global::genrap.fileformat.types.expr.MultiExprKind(12); 
        /// <summary>
        /// Tag from 0 to 12. Renumbering it would change isX, the builder mapping, and GetHashCode
        /// all together.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null for every kind except userFunc, where it holds the FunctionRef. eq, GetHashCode and
        /// asUserFunc read it.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Builds a kind without a payload. Both constructors are private, so outside code gets
        /// values only through the create factories, mkUserFunc or the Constr builder.
        /// </summary>
        private MultiExprKind(int variant) { /*private*/
            hash = 0;
            this.variant = variant;
            value = null;
        }
        private MultiExprKind(int variant, object value) { /*private*/
            hash = 0;
            // The value-bearing variant requires a non-null payload. This is why createUserFunc
            // cannot be given null.
            global::schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Each payload-free factory returns the same shared instance on every call, so no object
        /// is allocated and callers must not expect a fresh one.
        /// </summary>
        public static global::genrap.fileformat.types.expr.MultiExprKind createSubstring() { 
            return MultiExprKind.CONST_SUBSTRING;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createInList() { 
            return MultiExprKind.CONST_INLIST;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createIfElse() { 
            return MultiExprKind.CONST_IFELSE;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createUserFunc(global::genrap.fileformat.types.expr.FunctionRef/*!*/ value) { 
            // A new instance is created on every call. Two userFunc kinds are therefore equal only
            // through eq, which compares the FunctionRef values, not through reference identity.
            return new global::genrap.fileformat.types.expr.MultiExprKind(3, value);
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createToday() { 
            return MultiExprKind.CONST_TODAY;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createCreateDate() { 
            return MultiExprKind.CONST_CREATEDATE;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createCreateTime() { 
            return MultiExprKind.CONST_CREATETIME;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createStrCat() { 
            return MultiExprKind.CONST_STRCAT;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createInfixStrCat() { 
            return MultiExprKind.CONST_INFIXSTRCAT;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createReplace() { 
            return MultiExprKind.CONST_REPLACE;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createLpad() { 
            return MultiExprKind.CONST_LPAD;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createRpad() { 
            return MultiExprKind.CONST_RPAD;
        } 
        public static global::genrap.fileformat.types.expr.MultiExprKind createUnknownVariant() { 
            return MultiExprKind.CONST_UNKNOWNVARIANT;
        } 
        /// <summary>
        /// Convenience wrapper that builds the FunctionRef from a name string first.
        /// </summary>
        public static global::genrap.fileformat.types.expr.MultiExprKind mkUserFunc(string/*!*/ fn) {
            // Two results from mkUserFunc compare equal under eq only if their FunctionRef values
            // are equal under Equals.
            return MultiExprKind.createUserFunc(global::genrap.fileformat.types.expr.FunctionRef.create(fn));
        }

        public virtual bool isSubstring() { 
            // Each isX test compares the tag with one fixed number, and the int-and-back ternary
            // reduces to a plain equality test. Since the factories use the distinct tags 0 to 12,
            // exactly one isX test holds for any value built through them.
            return (((this.variant == 0)?1:0)!=0); 
        }
        public virtual bool isInList() { 
            return (((this.variant == 1)?1:0)!=0); 
        }
        public virtual bool isIfElse() { 
            return (((this.variant == 2)?1:0)!=0); 
        }
        public virtual bool isUserFunc() { 
            return (((this.variant == 3)?1:0)!=0); 
        }
        public virtual global::genrap.fileformat.types.expr.FunctionRef asUserFunc() {
            // Reading the payload of any variant other than userFunc fails, rather than returning
            // null.
            global::schema.runtime.err.SchemaException.ensure(this.isUserFunc());
            // The cast holds for every value built through this class, because createUserFunc is
            // the only caller of the payload constructor and it passes a FunctionRef with tag 3.
            return (global::genrap.fileformat.types.expr.FunctionRef) value; 
        }
        public virtual bool isToday() { 
            return (((this.variant == 4)?1:0)!=0); 
        }
        public virtual bool isCreateDate() { 
            return (((this.variant == 5)?1:0)!=0); 
        }
        public virtual bool isCreateTime() { 
            return (((this.variant == 6)?1:0)!=0); 
        }
        public virtual bool isStrCat() { 
            return (((this.variant == 7)?1:0)!=0); 
        }
        public virtual bool isInfixStrCat() { 
            return (((this.variant == 8)?1:0)!=0); 
        }
        public virtual bool isReplace() { 
            return (((this.variant == 9)?1:0)!=0); 
        }
        public virtual bool isLpad() { 
            return (((this.variant == 10)?1:0)!=0); 
        }
        public virtual bool isRpad() { 
            return (((this.variant == 11)?1:0)!=0); 
        }
        public virtual bool isUnknownVariant() { 
            return (((this.variant == 12)?1:0)!=0); 
        }
        /// <summary>
        /// Checks that the tag is one of the known variants and throws otherwise. It gives no
        /// result.
        /// </summary>
        public virtual void match() {
            // Tests the tags in order. Only a tag outside 0 to 12 reaches the final else, which
            // hands the value itself to Err.errM to build the thrown error.
            if (this.isSubstring()) {}
            else if (this.isInList()) {}
            else if (this.isIfElse()) {}
            else if (this.isUserFunc()) {}
            else if (this.isToday()) {}
            else if (this.isCreateDate()) {}
            else if (this.isCreateTime()) {}
            else if (this.isStrCat()) {}
            else if (this.isInfixStrCat()) {}
            else if (this.isReplace()) {}
            else if (this.isLpad()) {}
            else if (this.isRpad()) {}
            else if (this.isUnknownVariant()) {}
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Follows the same walk as match. For userFunc it also reads the payload through
        /// asUserFunc, which checks the tag again and casts the payload to FunctionRef. The result
        /// is not used, so the call only checks that the payload can be read.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isSubstring()) {}
            else if (this.isInList()) {}
            else if (this.isIfElse()) {}
            else if (this.isUserFunc()) { this.asUserFunc(); }
            else if (this.isToday()) {}
            else if (this.isCreateDate()) {}
            else if (this.isCreateTime()) {}
            else if (this.isStrCat()) {}
            else if (this.isInfixStrCat()) {}
            else if (this.isReplace()) {}
            else if (this.isLpad()) {}
            else if (this.isRpad()) {}
            else if (this.isUnknownVariant()) {}
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// A payload-free kind prints its variant name, which is the same string getVariantName
        /// returns and untypedVariantConstr accepts. userFunc prints as userFunc(...) with the
        /// string form of its FunctionRef between the parentheses.
        /// </summary>
        public override string ToString() {
            if (this.isSubstring()) {
                return ("substring");
            }
            else if (this.isInList()) {
                return ("inList");
            }
            else if (this.isIfElse()) {
                return ("ifElse");
            }
            else if (this.isUserFunc()) {
                // The FunctionRef is appended as an object, so its own string form appears between
                // the two literal pieces.
                return new java.lang.StringBuffer().append("userFunc(").append((object)this.asUserFunc()).append(")").ToString();
            }
            else if (this.isToday()) {
                return ("today");
            }
            else if (this.isCreateDate()) {
                return ("createDate");
            }
            else if (this.isCreateTime()) {
                return ("createTime");
            }
            else if (this.isStrCat()) {
                return ("strCat");
            }
            else if (this.isInfixStrCat()) {
                return ("infixStrCat");
            }
            else if (this.isReplace()) {
                return ("replace");
            }
            else if (this.isLpad()) {
                return ("lpad");
            }
            else if (this.isRpad()) {
                return ("rpad");
            }
            else if (this.isUnknownVariant()) {
                return ("unknownVariant");
            }
            else {
                // A tag outside 0 to 12 throws a plain SchemaException here, unlike match, which
                // throws through Err.errM.
                throw global::schema.runtime.err.SchemaException.err();
            }
        }
        /// <summary>
        /// A null argument gives false and the same reference gives true, both before any field is
        /// read.
        /// </summary>
        public virtual bool eq(global::genrap.fileformat.types.expr.MultiExprKind/*!*/ obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Values are equal when the tags match and the payloads are either both null or equal
            // under Equals. This lets singletons and userFunc instances be compared the same way.
            return
                ((variant == obj.variant
                  && ((value == null)
                      ? obj.value == null
                      : (obj.value != null
                         && value.Equals(obj.value))))?1:0)!=0;
        }

        /// <summary>
        /// Anything that is not a MultiExprKind, including null, is unequal. Every other argument
        /// is handed to eq.
        /// </summary>
        public override bool Equals(object/*!*/ obj) {
            return (((obj is genrap.fileformat.types.expr.MultiExprKind) && this.eq((genrap.fileformat.types.expr.MultiExprKind) obj))?1:0)!=0;
        }
        /// <summary>
        /// Computed once and cached in the hash field, and later calls return the cached value. The
        /// inputs are the readonly tag and payload, so the cached value stays valid.
        /// </summary>
        public override int GetHashCode() {
             if (this.hash == 0) {
                // Mixes the tag in as a quadratic. For example, variant 3 gives 3 * (3 - 79) +
                // 1601 = 1373, and variant 0 gives 1601.
                int hash = variant * (variant - 79) + 1601;
                if (value != null) {
                    object o = value;
                    // A string payload is hashed through the Java string hash and anything else
                    // through the Java object hash. This must stay consistent with the value
                    // Equals used in eq.
                    hash ^= (o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
                }
                else {
                    // Every payload-free kind XORs the same TYPE_HASH, so their hashes differ only
                    // through the quadratic tag term.
                    hash ^= TYPE_HASH;
                }
                // Zero is the "not computed" marker, so a result of zero is stored as TYPE_HASH
                // instead.
                this.hash = (((hash != 0)) ? hash : TYPE_HASH);
            }
            // This reads the field, not the local declared inside the if block, so callers always
            // receive the cached value.
            return hash;
        }
        /// <summary>
        /// Each call wraps a new VariantTraverserImpl around this value, and that traverser reads
        /// the tag and payload from it directly.
        /// </summary>
        public virtual global::schema.runtime.accessors.traversers.SchemaTraverser/*!*/ traverser() {
            return new global::schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.expr.MultiExprKind.VariantTraverserImpl(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)] 
        public static genrap.fileformat.types.expr.MultiExprKind.Constr/*!*/ constructor() {
            return new MultiExprKind.Constr();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)] 
        public virtual  object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)] 
        public class Constr {
            /// <summary>
            /// Set only when userFunc is chosen through typedVariantConstr. done() disposes it to
            /// get the payload.
            /// </summary>
            private genrap.fileformat.types.expr.FunctionRef.Constr userFuncConstr; 
            /// <summary>
            /// -1 means no variant has been chosen yet. Otherwise it holds the tag number of the
            /// chosen variant.
            /// </summary>
            private int chosen; 
            /// <summary>
            /// Null until done() succeeds. After that it holds the finished value, which makes any
            /// further done() call fail its check.
            /// </summary>
            private genrap.fileformat.types.expr.MultiExprKind resultOrNull;
            [com.ms.vjsharp.cor.JavaFlags(2)] 
            public Constr() {
                userFuncConstr = null;
                chosen = -1;
                resultOrNull = null;
            }
            public virtual global::schema.runtime.accessors.constructors.UntypedConstr/*!*/ asUntyped() {
                // Each call creates a new VariantConstrImpl, but all of them write into this same
                // builder. A variant chosen through one view is therefore seen by every other view
                // and blocks a second choice.
                return new global::schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.MultiExprKind.Constr.VariantConstrImpl(this));
            }
            public virtual global::genrap.fileformat.types.expr.MultiExprKind/*!*/ dispose() {
            
        
                // dispose fails if done() has not yet produced a result.
                global::schema.runtime.err.SchemaException.ensure(resultOrNull != null);
                // Repeated calls return the same value, because resultOrNull is never cleared.
                return resultOrNull;
            } 
			[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
		public virtual  object MemberwiseClone() {
            // The shallow copy shares userFuncConstr with the original, while chosen and
            // resultOrNull are copied as plain values. After cloning, the two builders can
            // diverge, except that they still share the FunctionRef sub-builder.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
			[com.ms.vjsharp.cor.JavaFlags(4227073)] 
		public override string ToString() {
            // Produces the Java-style default object string for the builder, not the string of the
            // value it builds.
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
            [com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute] 
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")] 
            public class VariantConstrImpl : global::schema.runtime.accessors.constructors.VariantConstr {
            [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
            private genrap.fileformat.types.expr.MultiExprKind.Constr owner;
                public virtual global::schema.runtime.accessors.constructors.UntypedConstr/*!*/ typedVariantConstr(string/*!*/ variantName) {
                    // Only one variant may be chosen per builder. A second choice, whether typed
                    // or untyped, fails here.
                    global::schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
                    // userFunc is the only variant that carries a value. Its FunctionRef
                    // sub-constructor is handed back so the caller can fill it in before done().
                    if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "userFunc"))?1:0)!=0) {
                        owner.chosen = 3;
                        owner.userFuncConstr = global::genrap.fileformat.types.expr.FunctionRef.constructor();
                        return owner.userFuncConstr.asUntyped();
                    }
                    else {
                        // Any name other than userFunc throws, because every other kind has no
                        // payload to build; those names go through untypedVariantConstr. chosen
                        // stays -1 in that case.
                        throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                public virtual void untypedVariantConstr(string/*!*/ variantName) {
                    // Fails if a variant has already been chosen, whether through this method or
                    // through typedVariantConstr.
                    global::schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
                    // The names must match the strings produced by getVariantName and ToString
                    // exactly. Any name not listed here, including "userFunc", is rejected.
                    if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "substring"))?1:0)!=0) {
                        // For example, untypedVariantConstr("lpad") sets chosen to 10, and done()
                        // then stores the shared lpad instance returned by createLpad.
                        owner.chosen = 0;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "inList"))?1:0)!=0) {
                        owner.chosen = 1;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "ifElse"))?1:0)!=0) {
                        owner.chosen = 2;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "today"))?1:0)!=0) {
                        owner.chosen = 4;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "createDate"))?1:0)!=0) {
                        owner.chosen = 5;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "createTime"))?1:0)!=0) {
                        owner.chosen = 6;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "strCat"))?1:0)!=0) {
                        owner.chosen = 7;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "infixStrCat"))?1:0)!=0) {
                        owner.chosen = 8;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "replace"))?1:0)!=0) {
                        owner.chosen = 9;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "lpad"))?1:0)!=0) {
                        owner.chosen = 10;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "rpad"))?1:0)!=0) {
                        owner.chosen = 11;
                    }
                    else if (((com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))?1:0)!=0) {
                        owner.chosen = 12;
                    }
                    else {
                        // An unknown name throws before chosen is written, so chosen stays -1 and
                        // the builder still accepts a valid name afterwards.
                        throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                public virtual void done() {
                    // done may produce a result only once. If no variant was chosen, chosen is
                    // still -1, which falls to the default case and throws.
                    global::schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
                    // Maps the chosen tag back to its factory, using the same numbering as the isX
                    // tests. Payload-free kinds therefore come back as their shared instances.
                    switch (owner.chosen) {
                    case 0:
                        owner.resultOrNull = MultiExprKind.createSubstring(); break;
                    case 1:
                        owner.resultOrNull = MultiExprKind.createInList(); break;
                    case 2:
                        owner.resultOrNull = MultiExprKind.createIfElse(); break;
                    case 3:
                        // The FunctionRef sub-constructor is finished only at this point, so it
                        // must be completely filled in before done() is called.
                        owner.resultOrNull = MultiExprKind.createUserFunc(owner.userFuncConstr.dispose()); break;
                    case 4:
                        owner.resultOrNull = MultiExprKind.createToday(); break;
                    case 5:
                        owner.resultOrNull = MultiExprKind.createCreateDate(); break;
                    case 6:
                        owner.resultOrNull = MultiExprKind.createCreateTime(); break;
                    case 7:
                        owner.resultOrNull = MultiExprKind.createStrCat(); break;
                    case 8:
                        owner.resultOrNull = MultiExprKind.createInfixStrCat(); break;
                    case 9:
                        owner.resultOrNull = MultiExprKind.createReplace(); break;
                    case 10:
                        owner.resultOrNull = MultiExprKind.createLpad(); break;
                    case 11:
                        owner.resultOrNull = MultiExprKind.createRpad(); break;
                    case 12:
                        owner.resultOrNull = MultiExprKind.createUnknownVariant(); break;
                    default:
                        throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                public VariantConstrImpl(MultiExprKind.Constr owner) {
                    this.owner=owner;
                    if (owner == null) com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)] 
                public virtual  object MemberwiseClone() {
                        com.ms.vjsharp.lang.ObjectImpl.clone(this);
                        return base.MemberwiseClone();
                    }
                [com.ms.vjsharp.cor.JavaFlags(4227073)] 
                public override string ToString() {
                        // Returns the Java-style default object string for the adapter, not
                        // anything about the chosen variant.
                        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                    }
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute] 
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")] 
        public class VariantTraverserImpl : global::schema.runtime.accessors.traversers.VariantTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] 
            private genrap.fileformat.types.expr.MultiExprKind owner;
            /// <summary>
            /// Returns the payload traverser for userFunc. Every other variant has no payload and
            /// returns null.
            /// </summary>
            public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                // Checks the tags in order. Only tag 3 leads to a payload, read through
                // asUserFunc, and traversal then continues into that FunctionRef's own traverser.
                if (owner.isSubstring()) { return null; }
                else if (owner.isInList()) { return null; }
                else if (owner.isIfElse()) { return null; }
                else if (owner.isUserFunc()) { return owner.asUserFunc().traverser(); }
                else if (owner.isToday()) { return null; }
                else if (owner.isCreateDate()) { return null; }
                else if (owner.isCreateTime()) { return null; }
                else if (owner.isStrCat()) { return null; }
                else if (owner.isInfixStrCat()) { return null; }
                else if (owner.isReplace()) { return null; }
                else if (owner.isLpad()) { return null; }
                else if (owner.isRpad()) { return null; }
                else if (owner.isUnknownVariant()) { return null; }
                else {
                    // Only a tag outside 0 to 12 reaches this branch.
                    throw global::schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// The names returned here must stay in step with the names accepted by the builder, so
            /// that a traversed value can be rebuilt.
            /// </summary>
            public virtual string getVariantName() {
                // Uses the same ordered checks as ToString, but for userFunc it returns only the
                // bare name, without the payload in parentheses.
                if (owner.isSubstring()) { return "substring"; }
                else if (owner.isInList()) { return "inList"; }
                else if (owner.isIfElse()) { return "ifElse"; }
                else if (owner.isUserFunc()) { return "userFunc"; }
                else if (owner.isToday()) { return "today"; }
                else if (owner.isCreateDate()) { return "createDate"; }
                else if (owner.isCreateTime()) { return "createTime"; }
                else if (owner.isStrCat()) { return "strCat"; }
                else if (owner.isInfixStrCat()) { return "infixStrCat"; }
                else if (owner.isReplace()) { return "replace"; }
                else if (owner.isLpad()) { return "lpad"; }
                else if (owner.isRpad()) { return "rpad"; }
                else if (owner.isUnknownVariant()) { return "unknownVariant"; }
                else {
                    // Reached only for a tag outside 0 to 12, matching the failing branch in
                    // tryGetValue.
                    throw global::schema.runtime.err.SchemaException.err();
                }
            }
                public VariantTraverserImpl(MultiExprKind owner) {
                    this.owner=owner;
                    if (owner == null) com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
                [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
                public virtual  object MemberwiseClone() {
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
