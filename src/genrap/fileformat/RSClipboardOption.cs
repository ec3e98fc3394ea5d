/*
 * Represents a three-way tagged value as an immutable object with an integer variant number: 0 is
 * none, 1 is clipboard carrying an RSClipboardOld, and 2 is unknownVariant. The factories return
 * shared singletons for the variants without a payload, and a new instance for each clipboard
 * value. Constr builds a value from a stream of schema calls: a variant is chosen once by name,
 * the clipboard payload is built through its own nested constructor, and done followed by dispose
 * yields the result. VariantTraverserImpl walks an existing value the other way and reports the
 * same variant names, so traversal and construction agree.
 */
namespace genrap.fileformat {
    using genrap.fileformat.types.clipboard;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using System;
    using System.Runtime.CompilerServices;
    
    
    public class RSClipboardOption : ImmObject {
        
        public const string TYPE_NAME = "RSClipboardOption";
        
        /// <summary>
        /// Fallback hash, used when there is no payload and whenever the computed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -1965093590;

        /// <summary>
        /// Shared variant 0 instance returned by createNone, so every none value from the factories
        /// is this same object.
        /// </summary>
        private static readonly RSClipboardOption CONST_NONE = new RSClipboardOption(0);
        
        /// <summary>
        /// Shared variant 2 instance returned by createUnknownVariant.
        /// </summary>
        private static readonly RSClipboardOption CONST_UNKNOWNVARIANT = new RSClipboardOption(2);

        public static readonly Schema SCHEMA = new Schema(typeof(RSClipboardOption));
        /// <summary>
        /// Builder driven through VariantConstrImpl. Its state moves from chosen -1, meaning
        /// nothing picked, to a variant number, and then to a filled resultOrNull once done runs.
        /// </summary>
        public class Constr {
            
            /// <summary>
            /// Nested builder for the clipboard payload. It is set only when the clipboard variant
            /// is picked, and done reads it back.
            /// </summary>
            private genrap.fileformat.types.clipboard.RSClipboardOld.Constr clipboardConstr;
            
            /// <summary>
            /// Variant number picked so far; it stays -1 until typedVariantConstr or
            /// untypedVariantConstr succeeds.
            /// </summary>
            private int chosen;
            
            private RSClipboardOption resultOrNull;
            
            public Constr() {
                this.clipboardConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Returns the finished value and throws unless done has already stored a result.
            /// </summary>
            public virtual RSClipboardOption dispose() {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }
            
            #region VariantConstrImpl
            public class VariantConstrImpl : VariantConstr {
                
                public VariantConstrImpl(Constr owner) {
                    this.owner = owner;
                }
                
                private Constr owner;

                /// <summary>
                /// Handles variants that carry a payload, and only clipboard qualifies. The check
                /// on chosen makes a second variant choice throw. The caller must complete the
                /// returned constructor before done, because done disposes it.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (variantName.Equals("clipboard")) {
                        this.owner.chosen = 1;
                        this.owner.clipboardConstr = genrap.fileformat.types.clipboard.RSClipboardOld.constructor();
                        return this.owner.clipboardConstr.asUntyped();
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Handles the variants without a payload, none and unknownVariant. Any other name
                /// throws, including clipboard.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (variantName.Equals("none")) {
                        this.owner.chosen = 0;
                        return;
                    }
                    if (variantName.Equals("unknownVariant")) {
                        this.owner.chosen = 2;
                        return;
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Turns the choice into a value, at most once, since resultOrNull must still be
                /// null. If no variant was chosen, chosen is still -1 and the default case throws.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen) {
                        case 0:
                            this.owner.resultOrNull = RSClipboardOption.createNone();
                            break;
                        case 1:
                            this.owner.resultOrNull = RSClipboardOption.createClipboard(this.owner.clipboardConstr.dispose());
                            break;
                        case 2:
                            this.owner.resultOrNull = RSClipboardOption.createUnknownVariant();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
            }
            #endregion
        }
        
        /// <summary>
        /// The is methods and the hash all key on this number: 0 none, 1 clipboard, 2
        /// unknownVariant.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload: null for none and unknownVariant, and the RSClipboardOld for clipboard.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Lazily cached hash. A value of 0 means not yet computed, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
        
        private RSClipboardOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used only for variants with a payload; a null payload throws.
        /// </summary>
        private RSClipboardOption(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static RSClipboardOption createNone() {
            return RSClipboardOption.CONST_NONE;
        }
        
        /// <summary>
        /// Each call makes a new instance, so two clipboard values must be compared with eq rather
        /// than by reference.
        /// </summary>
        public static RSClipboardOption createClipboard(genrap.fileformat.types.clipboard.RSClipboardOld value) {
            return new RSClipboardOption(1, value);
        }
        
        public static RSClipboardOption createUnknownVariant() {
            return RSClipboardOption.CONST_UNKNOWNVARIANT;
        }
        
        public virtual bool isNone() {
            return variant == 0;
        }
        
        public virtual bool isClipboard() {
            return variant == 1;
        }
        
        /// <summary>
        /// Throws for any variant other than clipboard, so callers test isClipboard first.
        /// </summary>
        public virtual genrap.fileformat.types.clipboard.RSClipboardOld asClipboard() {
            SchemaException.ensure(this.isClipboard());
            return ((genrap.fileformat.types.clipboard.RSClipboardOld)(this.value));
        }
        
        public virtual bool isUnknownVariant() {
            return variant == 2;
        }
        
        /// <summary>
        /// Checks only that the variant is one of the three known numbers; any other number raises
        /// through ocean.common.Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isNone()) {
                return;
            }
            if (this.isClipboard()) {
                return;
            }
            if (this.isUnknownVariant()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        public virtual void matchUnpack() {
            if (this.isNone()) {
                return;
            }
            if (this.isClipboard()) {
                this.asClipboard();
                return;
            }
            if (this.isUnknownVariant()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// A clipboard value prints its payload's own ToString inside clipboard(...). The other
        /// variants print their names.
        /// </summary>
        public override string ToString() {
            if (this.isNone()) {
                return "none";
            }
            if (this.isClipboard()) {
                return ((("clipboard(" + this.asClipboard()) 
                            + ")"));
            }
            if (this.isUnknownVariant()) {
                return "unknownVariant";
            }
            throw SchemaException.err();
        }
        
        /// <summary>
        /// Two values are equal when their variant numbers match and either both payloads are null
        /// or the payloads are Equals. The reference check settles the shared singletons at once.
        /// </summary>
        public virtual bool eq(RSClipboardOption obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (variant == obj.variant) {
                if ((((this.value == null) 
                            && (obj.value == null)) 
                            || ((this.value != null) 
                            && (this.value.Equals(obj.value))))) {
                    return true;
                }
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            if (((obj is RSClipboardOption) 
                        && this.eq(((RSClipboardOption)(obj))))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Seeds the hash with variant*(variant-79)+1601, which gives 1601 for none, 1523 for
        /// clipboard and 1447 for unknownVariant. It then XORs in the payload's hash, or TYPE_HASH
        /// when there is no payload. String payloads are hashed with StringImpl.hashCode instead of
        /// string.GetHashCode. A zero result is replaced by TYPE_HASH so that the cache test stays
        /// valid.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int localHash = (((this.variant * (this.variant - 79)) 
                            + 1601));
                if ((this.value != null)) {
                    object o = this.value;
                    localHash ^= ((o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode());
                }
                else {
                    localHash ^= RSClipboardOption.TYPE_HASH;
                }
                this.hash = ((localHash != 0) ? localHash : RSClipboardOption.TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
        
        #region VariantTraverserImpl
        public class VariantTraverserImpl : VariantTraverser {

            public VariantTraverserImpl(RSClipboardOption option) {
                this.option = option;
            }
            
            private RSClipboardOption option;
            
            /// <summary>
            /// Returns null for variants without a payload, since there is nothing further to walk.
            /// For clipboard it hands over to the payload's own traverser.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                if (this.option.isNone()) {
                    return null;
                }
                if (this.option.isClipboard()) {
                    return this.option.asClipboard().traverser();
                }
                if (this.option.isUnknownVariant()) {
                    return null;
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// These names must match the ones accepted by the VariantConstrImpl methods, so that a
            /// traversed value can be rebuilt.
            /// </summary>
            public virtual string getVariantName() {
                if (this.option.isNone()) {
                    return "none";
                }
                if (this.option.isClipboard()) {
                    return "clipboard";
                }
                if (this.option.isUnknownVariant()) {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }
        }
        #endregion
        
        public static Constr constructor() {
            return new Constr();
        }
    }
}
