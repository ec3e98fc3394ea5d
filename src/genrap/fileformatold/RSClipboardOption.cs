/*
 * Represents an immutable optional clipboard value as a two-case variant: case 0 is none with no
 * payload, and case 1 wraps an RSClipboardOld. The integer variant picks the case and value holds
 * the payload, and the queries, equality, hash, string form and traverser all branch on that pair.
 * The nested Constr builds an instance for a schema-driven reader by choosing a case by name, then
 * running done and dispose. VariantTraverserImpl reports the case name and payload for a writer,
 * using the same names none and clipboard.
 */
namespace genrap.fileformatold {
    using System;
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSClipboardOption : schema.runtime.datatypes.ImmObject {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSClipboardOption));
        
        public const string TYPE_NAME = "RSClipboardOption";
        
        /// <summary>
        /// Mixed into the hash of the payload-free case, and stored whenever a computed code is
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -1965093590;
        
        /// <summary>
        /// Lazily computed hash, where zero marks it as not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Shared none instance, so each createNone call returns the same reference and eq matches
        /// two nones with the reference check.
        /// </summary>
        private static readonly RSClipboardOption CONST_NONE = new RSClipboardOption(0);
        
        /// <summary>
        /// The factories here produce only 0 for none and 1 for clipboard.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload of the clipboard case, or null for none.
        /// </summary>
        private readonly object value;

        private RSClipboardOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Rejects a null payload, so createClipboard(null) fails instead of building a clipboard
        /// case without a value.
        /// </summary>
        private RSClipboardOption(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static RSClipboardOption createNone() {
            return CONST_NONE;
        }
        
        public static RSClipboardOption createClipboard(genrap.fileformatold.types.clipboard.RSClipboardOld value) {
            return new RSClipboardOption(1, value);
        }
        
        public virtual bool isNone() {
            return (this.variant == 0);
        }
        
        public virtual bool isClipboard() {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// Fails on the none case rather than returning null, so callers check isClipboard first or
        /// handle the error.
        /// </summary>
        public virtual genrap.fileformatold.types.clipboard.RSClipboardOld asClipboard() {
            schema.runtime.err.SchemaException.ensure(this.isClipboard());
            return ((genrap.fileformatold.types.clipboard.RSClipboardOld)(this.value));
        }
        
        /// <summary>
        /// Checks that the variant is one of the two known cases and raises an error through
        /// Err.errM for any other value. Nothing is returned or unpacked.
        /// </summary>
        public virtual void match() {
            if (this.isNone()) {
            }
            else {
                if (this.isClipboard()) {
                    return;
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Like match, but in the clipboard case it also runs asClipboard, which repeats the
        /// variant check when it reads the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNone()) {
            }
            else {
                if (this.isClipboard()) {
                    this.asClipboard();
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Gives none, or clipboard(...) around the payload's string form; an unknown variant is an
        /// error.
        /// </summary>
        public override string ToString() {
            if (this.isNone()) {
                return "none";
            }
            if (this.isClipboard()) {
                return new System.Text.StringBuilder().Append("clipboard(").Append(this.asClipboard()).Append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Equal when the variants match and either both payloads are null or the payloads are
        /// equal by Equals. Null or a different variant gives false.
        /// </summary>
        public virtual bool eq(RSClipboardOption obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if (this.variant == obj.variant) {
                if (this.value == null) {
                    if (obj.value == null) {
                        return true;
                    }
                }
                else {
                    if (obj.value != null && this.value.Equals(obj.value)) {
                        return true;
                    }
                }
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            return (obj is RSClipboardOption) && this.eq(((RSClipboardOption)(obj)));
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Worked numbers: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
                // 1*(1-79)+1601 = 1523, so the two cases start from different seeds before the
                // payload or TYPE_HASH is mixed in.
                int code = (this.variant * 
                            (this.variant - 79) + 1601);
                if ((this.value != null)) {
                    object val = this.value;
                    // String payloads are hashed through StringImpl.hashCode and other payloads
                    // through ObjectImpl.hashCode, not GetHashCode.
                    code = (code ^ ((val is string) 
                                    ? StringImpl.hashCode(((string)(val))) 
                                    : ObjectImpl.hashCode(val)));
                }
                else {
                    code = (code ^ RSClipboardOption.TYPE_HASH);
                }
                // A zero code is replaced by TYPE_HASH, because a stored zero would match the
                // uncomputed marker and force a recompute on every call.
                this.hash = ((code != 0) ? code : RSClipboardOption.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Exposes the instance as a variant traverser that reports its case name and payload.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }
        
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builder for a schema-driven reader. Order: asUntyped, then exactly one of two paths:
        /// typedVariantConstr("clipboard") followed by filling the returned nested constructor, or
        /// untypedVariantConstr("none"). Then call done, then dispose. chosen stays -1 until a case
        /// is picked, and resultOrNull stays null until done.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            
            private genrap.fileformatold.types.clipboard.RSClipboardOld.Constr clipboardConstr;
            
            private int chosen;
            
            private RSClipboardOption resultOrNull;
            
            [JavaFlags(2)]
            public Constr() {
                this.clipboardConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
            }
            
            /// <summary>
            /// Fails until done has produced a result. After that, each call returns the same
            /// instance.
            /// </summary>
            public virtual RSClipboardOption dispose() {
                schema.runtime.err.SchemaException.ensure((this.resultOrNull != null));
                return this.resultOrNull;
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

            /// <summary>
            /// Drives the enclosing Constr through the generic variant constructor interface and
            /// keeps all state in the outer Constr.
            /// </summary>
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute()]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
                
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr outer;
                
                /// <summary>
                /// Only clipboard carries a payload, so only that name is accepted here. It records
                /// case 1 and returns the nested RSClipboardOld builder, which must be filled
                /// before done. A second case choice fails the chosen check.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure((this.outer.chosen == -1));
                    if (StringImpl.equals(variantName, "clipboard")) {
                        this.outer.chosen = 1;
                        this.outer.clipboardConstr = genrap.fileformatold.types.clipboard.RSClipboardOld.constructor();
                        return this.outer.clipboardConstr.asUntyped();
                    }
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Only none has no payload, so only that name is accepted. It records case 0, and
                /// nothing more is needed before done.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure((this.outer.chosen == -1));
                    if (StringImpl.equals(variantName, "none")) {
                        this.outer.chosen = 0;
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Builds the result once; a second call fails because resultOrNull is already set.
                /// For case 1 the nested clipboard builder is disposed here, so it must be
                /// complete. If no case was chosen, chosen is still -1 and the default branch
                /// raises an error.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure((this.outer.resultOrNull == null));
                    switch (this.outer.chosen) {
                    case 0:
                        this.outer.resultOrNull = RSClipboardOption.createNone();
                        break;
                    case 1:
                        this.outer.resultOrNull = RSClipboardOption.createClipboard(this.outer.clipboardConstr.dispose());
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                public VariantConstrImpl(Constr arg) {
                    this.outer = arg;
                    if ((arg == null)) {
                        ObjectImpl.getClass(arg);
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
        
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [InnerAttribute()]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSClipboardOption outer;
            
            /// <summary>
            /// Returns null for none, since that case has no payload, and a traverser over the
            /// RSClipboardOld for clipboard.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if (this.outer.isNone()) {
                    return null;
                }
                if (this.outer.isClipboard()) {
                    return this.outer.asClipboard().traverser();
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            /// <summary>
            /// Returns the same names that VariantConstrImpl accepts when a case is chosen.
            /// </summary>
            public virtual string getVariantName() {
                if (this.outer.isNone()) {
                    return "none";
                }
                if (this.outer.isClipboard()) {
                    return "clipboard";
                }
                throw schema.runtime.err.SchemaException.err();
            }
            
            public VariantTraverserImpl(RSClipboardOption arg) {
                this.outer = arg;
                if ((arg == null)) {
                    ObjectImpl.getClass(arg);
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
