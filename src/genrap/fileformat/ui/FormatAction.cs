/*
 * Models a two-case, enum-like value (showParDialog or unknownVariant) as an immutable object
 * identified by a private int variant, 0 or 1. Values come only from the two factory methods,
 * which return shared singletons, so equality and hashing reduce to comparing that int. A schema
 * runtime reads a value through traverser(), whose VariantTraverserImpl reports the variant name.
 * It builds one through constructor(): pick a name on the Constr's VariantConstrImpl, call done,
 * then call dispose to get the singleton. Neither case carries a payload, so the traverser reports
 * no value and the typed constructor path throws.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.fileformat.ui {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FormatAction : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(FormatAction));
        public const String TYPE_NAME = "FormatAction";
        private const int TYPE_HASH = 1556980013;
        
        /// <summary>
        /// These two shared instances are the only values the shown code creates, and every check
        /// below maps variant 0 to showParDialog and variant 1 to unknownVariant.
        /// </summary>
        private static readonly FormatAction CONST_SHOWPARDIALOG = new FormatAction(0);
        private static readonly FormatAction CONST_UNKNOWNVARIANT = new FormatAction(1);
        private readonly int variant;
        
        /// <summary>
        /// The constructor is private so that callers get the shared constants from the factory
        /// methods and never create new instances.
        /// </summary>
        private FormatAction(int variant) {
            this.variant = variant;
        }
        
        public static FormatAction createShowParDialog() {
            return CONST_SHOWPARDIALOG;
        }
        
        public static FormatAction createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// Does nothing for either known variant; it only checks that variant is 0 or 1 and
        /// otherwise throws the error built by ocean.common.Err.errM.
        /// </summary>
        public virtual void match() {
            if(isShowParDialog()) {
            } else if(isUnknownVariant()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public virtual bool isShowParDialog() {
            return variant == 0;
        }
        
        public virtual bool isUnknownVariant() {
            return variant == 1;
        }
        
        /// <summary>
        /// Returns the same names that VariantTraverserImpl.getVariantName reports and
        /// untypedVariantConstr accepts; any other variant value throws.
        /// </summary>
        public override String ToString() {
            if(isShowParDialog()) {
                return "showParDialog";
            }
            if(isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }
        
        /// <summary>
        /// A null argument gives false rather than an exception; otherwise two values are equal
        /// exactly when their variant ints match.
        /// </summary>
        public virtual bool eq(FormatAction obj) {
            if(obj == null) {
                return false;
            }
            return variant == obj.variant;
        }
        
        public override bool Equals(Object obj) {
            return obj is FormatAction && eq((FormatAction) obj);
        }
        
        public override int GetHashCode() {
            // Because + binds tighter than ^, this is (variant*(variant-79)+1601) XOR TYPE_HASH:
            // variant 0 gives 1601 ^ TYPE_HASH and variant 1 gives 1523 ^ TYPE_HASH, so the two
            // cases hash differently.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// chosen stays -1 until a variant name is picked and then holds 0 or 1; resultOrNull
            /// stays null until done() fills it.
            /// </summary>
            private int chosen;
            private FormatAction resultOrNull;
            [JavaFlags(2)]
            public Constr() {
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Valid only after done() has set a result, otherwise the ensure check fails; repeated
            /// calls return the same singleton.
            /// </summary>
            public virtual FormatAction dispose() {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual new System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl : VariantConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr _parent;
                
                /// <summary>
                /// Always throws, because neither variant has a value to construct.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName) {
                    throw SchemaException.err();
                }
                
                public virtual void untypedVariantConstr(String variantName) {
                    // A name can be chosen only once per Constr, so a second call fails this
                    // check; an unrecognised name throws and leaves chosen at -1.
                    SchemaException.ensure(_parent.chosen == -1);
                    if(StringImpl.equals(variantName, "showParDialog")) {
                        _parent.chosen = 0;
                    } else if(StringImpl.equals(variantName, "unknownVariant")) {
                        _parent.chosen = 1;
                    } else {
                        throw SchemaException.err();
                    }
                }
                
                public virtual void done() {
                    // done() may run only once and only after a name was chosen; if chosen is
                    // still -1, the default branch throws.
                    SchemaException.ensure(_parent.resultOrNull == null);
                    switch (_parent.chosen) {
                        case 0 :
                            _parent.resultOrNull = FormatAction.createShowParDialog();
                            break;
                        case 1 :
                            _parent.resultOrNull = FormatAction.createUnknownVariant();
                            break;
                        default :
                            throw SchemaException.err();
                    }
                }
                
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual new System.Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
                public VariantConstrImpl(Constr a) {
                    // This helper writes chosen and resultOrNull on the Constr it was created for.
                    this._parent = a;
                    if(a == null) {
                        ObjectImpl.getClass(a);
                    }
                }
            }
        }
        
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class VariantTraverserImpl : VariantTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private FormatAction _parent;
            
            /// <summary>
            /// Returns null because neither variant has a payload to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                return null;
            }
            
            /// <summary>
            /// These names match the ones untypedVariantConstr accepts, so a value that has been
            /// traversed can be rebuilt through Constr under the same name.
            /// </summary>
            public virtual String getVariantName() {
                if(_parent.isShowParDialog()) {
                    return "showParDialog";
                }
                if(_parent.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual new System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            public VariantTraverserImpl(FormatAction a) {
                // Holds the value whose variant is reported; traverser() creates a new wrapper on
                // each call.
                this._parent = a;
                if(a == null) {
                    ObjectImpl.getClass(a);
                }
            }
        }
    }
}
