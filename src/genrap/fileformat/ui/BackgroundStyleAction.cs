/*
 * Represents a two-case choice value and lets a schema runtime both rebuild it and read it back.
 * Values exist only as the two shared instances handed out by the create methods. The nested
 * Constr builds a value through its VariantsConstr in a fixed order: untypedVariantConstr once
 * with a variant name, then done, then dispose on Constr. VariantsTraverser goes the other way and
 * reports an existing value's variant name, with no payload. The names in ToString, getVariantName
 * and untypedVariantConstr are spelled the same, so a name read out by the traverser is accepted
 * when building a value again.
 */
namespace genrap.fileformat.ui {
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.fileformat.ui;
    using java.lang;
    using ocean.common;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    
    /// <summary>
    /// An immutable two-case choice, stored as a variant number: 0 means showBackgroundStyleDialog
    /// and 1 means unknownVariant. Each case is a shared instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BackgroundStyleAction : ImmObject {
        
        public static readonly Schema SCHEMA = new Schema(typeof(BackgroundStyleAction));
        
        public const string TYPE_NAME = "BackgroundStyleAction";
        private const int TYPE_HASH = 2102130969;
        /// <summary>
        /// The constructor is private and only these two fields call it, so every instance in the
        /// shown code has variant 0 or 1. For such values the throwing branches in match, ToString
        /// and getVariantName are never reached.
        /// </summary>
        private readonly static BackgroundStyleAction CONST_SHOWBACKGROUNDSTYLEDIALOG = new BackgroundStyleAction(0);
        private readonly static BackgroundStyleAction CONST_UNKNOWNVARIANT = new BackgroundStyleAction(1);
        /// <summary>
        /// The variant number is the only state, and eq, GetHashCode and the traverser all read it.
        /// </summary>
        private readonly int variant;
        
        private BackgroundStyleAction(int variant) {
            this.variant = variant;
        }
        
        /// <summary>
        /// Returns the shared instance rather than allocating one, so repeated calls give the same
        /// reference and reference comparison also works between these values.
        /// </summary>
        public static BackgroundStyleAction createShowBackgroundStyleDialog() {
            return BackgroundStyleAction.CONST_SHOWBACKGROUNDSTYLEDIALOG;
        }
        
        public static BackgroundStyleAction createUnknownVariant() {
            return BackgroundStyleAction.CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// For either known variant this returns without any other effect. Its only effect is the
        /// throw for an unrecognized variant number.
        /// </summary>
        public virtual void match() {
            if (this.isShowBackgroundStyleDialog()) {
                return;
            }
            if (this.isUnknownVariant()) {
                return;
            }
            // Only the two known variants return normally; any other variant number throws.
            throw Err.errM(this);
        }
        
        public virtual bool isShowBackgroundStyleDialog() {
            return (this.variant == 0);
        }
        
        public virtual bool isUnknownVariant() {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// The text is the variant name itself, with the same spelling that getVariantName returns
        /// and that untypedVariantConstr accepts.
        /// </summary>
        public override string ToString() {
            if (this.isShowBackgroundStyleDialog()) {
                return "showBackgroundStyleDialog";
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }
        
        public virtual bool eq(BackgroundStyleAction obj) {
            if ((obj == null)) {
                return false;
            }
            // Equality compares only the variant number, so shared and separately built instances
            // with the same variant are equal.
            return (this.variant == obj.variant);
        }
        
        /// <summary>
        /// A null argument or one of another type gives false, because the is test fails before eq
        /// is reached.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is BackgroundStyleAction) 
                        && this.eq(((BackgroundStyleAction)(obj))));
        }
        
        /// <summary>
        /// The hash depends only on the variant, which keeps it consistent with eq. The quadratic
        /// term gives the two variants different values (1601 and 1523) before the XOR, so their
        /// hashes differ.
        /// </summary>
        public override int GetHashCode() {
            // For variant 0 this computes 1601 ^ 2102130969, and for variant 1 it computes (1 *
            // -78 + 1601) = 1523, then XORs that with the same constant.
            return ((((this.variant * (this.variant - 79)) + 1601) 
                        ^ 2102130969) | 0);
        }
        
        /// <summary>
        /// The traverser reads this value through VariantsTraverser, which exposes only the variant
        /// name.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new BackgroundStyleAction.VariantsTraverser(this));
        }
        
        /// <summary>
        /// Each call returns a fresh builder. One builder produces one value, because its done step
        /// can succeed only once.
        /// </summary>
        [JavaFlags(25)]
        public static BackgroundStyleAction.Constr constructor() {
            return new BackgroundStyleAction.Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// Holds -1 until a name is accepted, then 0 or 1, which matches the variant numbers
            /// used by the outer type.
            /// </summary>
            private int chosen;
            
            /// <summary>
            /// Stays null until done succeeds. It therefore also marks completion for dispose and
            /// for a repeated done.
            /// </summary>
            private BackgroundStyleAction resultOrNull;
            
            /// <summary>
            /// <code>(konstruktor zwykły)
            ///                           \*
            ///                           \* resetuje stan
            ///                          */</code>
            /// </summary>
            [JavaFlags(2)]
            public Constr() {
                // A value of -1 means no variant has been chosen yet, and done rejects it through
                // the default branch.
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            /// <summary>
            /// Each call wraps a new VariantsConstr around this same builder, so every wrapper
            /// reads and writes the shared chosen and resultOrNull fields.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new Constr.VariantsConstr(this));
            }
            
            /// <summary>
            /// <code>\* kończy konstrukcję \*
            ///                        \* zwraca ukonstruowany obiekt      */</code>
            /// </summary>
            public virtual BackgroundStyleAction dispose() {
                // Calling dispose before done fails. Later calls return the same shared instance
                // each time, since resultOrNull is never cleared.
                SchemaException.ensure((this.resultOrNull != null));
                return this.resultOrNull;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantsConstr : VariantConstr {
                
                /// <summary>
                /// <code>\* trzymający referencję na obiekt zewnętrzny
                ///                         */</code>
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private BackgroundStyleAction.Constr outer;
                
                /// <summary>
                /// Neither variant carries a value, so a typed variant can never be requested.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    throw SchemaException.err();
                }
                
                public virtual void untypedVariantConstr(string variantName) {
                    // Only one variant name may be given; a second call fails because chosen is no
                    // longer -1.
                    SchemaException.ensure((this.outer.chosen == -1));
                    // Names must match exactly, with the same spelling that ToString and
                    // getVariantName produce; any other name throws.
                    if (StringImpl.equals(variantName, "showBackgroundStyleDialog")) {
                        this.outer.chosen = 0;
                    }
                    else {
                        if (StringImpl.equals(variantName, "unknownVariant")) {
                            this.outer.chosen = 1;
                        }
                        else {
                            throw SchemaException.err();
                        }
                    }
                }
                
                public virtual void done() {
                    // A second call to done fails because the result has already been set.
                    SchemaException.ensure((this.outer.resultOrNull == null));
                    // If no name was given, chosen is still -1 and falls into the default branch.
                    // As a result, done without a prior untypedVariantConstr throws.
                    switch (this.outer.chosen) {
                        case 0:
                        {
                            // Stores the shared instance, so a built value is the same reference
                            // that createShowBackgroundStyleDialog returns.
                            this.outer.resultOrNull = BackgroundStyleAction.createShowBackgroundStyleDialog();
                            break;
                        }
                        
                        case 1:
                        {
                            // Likewise, this stores the shared unknownVariant instance instead of
                            // a new object.
                            this.outer.resultOrNull = BackgroundStyleAction.createUnknownVariant();
                            break;
                        }
                        
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                
                public VariantsConstr(BackgroundStyleAction.Constr outer) {
                    this.outer = outer;
                    if (outer == null) {
                        ObjectImpl.getClass(outer);
                    }
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// Gives read access to an existing value. It reports the variant name through
        /// getVariantName, and tryGetValue always yields null.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class VariantsTraverser : VariantTraverser {
            
            /// <summary>
            /// <code>\* trzymający referencję na obiekt zewnętrzny
            ///                         */</code>
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private BackgroundStyleAction outer;
            
            /// <summary>
            /// Both variants carry no payload, so there is never a value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                return null;
            }
            
            /// <summary>
            /// The returned name is exactly what untypedVariantConstr expects. For example, a
            /// traversed showBackgroundStyleDialog value passed back by name rebuilds the same
            /// shared instance.
            /// </summary>
            public virtual string getVariantName() {
                if (this.outer.isShowBackgroundStyleDialog()) {
                    return "showBackgroundStyleDialog";
                }
                if (this.outer.isUnknownVariant()) {
                    return "unknownVariant";
                }
                // This is reached only for a variant number other than 0 or 1, which the shared
                // instances never have.
                throw SchemaException.err();
            }
            
            
            public VariantsTraverser(BackgroundStyleAction outer) {
                this.outer = outer;
                if (outer == null) {
                    ObjectImpl.getClass(outer);
                }
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
