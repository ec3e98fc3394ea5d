/*
 * Defines a closed set of four header states, each a shared instance made once when the class is
 * initialised and returned by its create method. The integer variant, fixed at 0 to 3 by the four
 * constants, drives every query: the is-tests, the ToString names, eq and the hash read only that
 * field. The constructor is private, so no other variant can be built from outside. Because eq
 * compares variants rather than references, a clone still equals the constant it was copied from.
 */
namespace genrap.ui.appLogic.mgrs.backgrounds.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BackgroundStyleDialogHeader : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1900165784;
    
        /// <summary>
        /// Variant 0; the four constants use distinct variants 0 to 3, and each is-test checks for
        /// exactly one of them.
        /// </summary>
        private static readonly BackgroundStyleDialogHeader CONST_DISPLPROMPT = new BackgroundStyleDialogHeader(0);
        
        private static readonly BackgroundStyleDialogHeader CONST_DISPLNOSELECTION = new BackgroundStyleDialogHeader(1);
        
        private static readonly BackgroundStyleDialogHeader CONST_DISPLERRORIMAGEFILEPATH = new BackgroundStyleDialogHeader(2);
        
        private static readonly BackgroundStyleDialogHeader CONST_DISPLERRORNOIMAGEFILEPATH = new BackgroundStyleDialogHeader(3);
        
        private readonly int variant;
        
        private BackgroundStyleDialogHeader(int variant) {
            this.variant = variant;
        }
        
        /// <summary>
        /// Returns the shared instance rather than a new one, so repeated calls give the same
        /// reference.
        /// </summary>
        public static BackgroundStyleDialogHeader createDisplPrompt() {
            return CONST_DISPLPROMPT;
        }
        
        public static BackgroundStyleDialogHeader createDisplNoSelection() {
            return CONST_DISPLNOSELECTION;
        }
        
        public static BackgroundStyleDialogHeader createDisplErrorImageFilePath() {
            return CONST_DISPLERRORIMAGEFILEPATH;
        }
        
        public static BackgroundStyleDialogHeader createDisplErrorNoImageFilePath() {
            return CONST_DISPLERRORNOIMAGEFILEPATH;
        }
        
        /// <summary>
        /// The empty branches accept the four known variants and return normally; only a variant
        /// outside 0 to 3 reaches the throw through Err.errM.
        /// </summary>
        public virtual void match() {
            if (isDisplPrompt()) {
            } else if (isDisplNoSelection()) {
            } else if (isDisplErrorImageFilePath()) {
            } else if (!isDisplErrorNoImageFilePath()) {
                throw ocean.common.Err.errM((object)this);
            }
        }
        
        public virtual bool isDisplPrompt() {
            return variant == 0;
        }
        
        public virtual bool isDisplNoSelection() {
            return variant == 1;
        }
        
        public virtual bool isDisplErrorImageFilePath() {
            return variant == 2;
        }
        
        public virtual bool isDisplErrorNoImageFilePath() {
            return variant == 3;
        }
        
        public  override string ToString() {
            if (isDisplPrompt()) {
                return "displPrompt";
            } else if (isDisplNoSelection()) {
                return "displNoSelection";
            } else if (isDisplErrorImageFilePath()) {
                return "displErrorImageFilePath";
            } else if (isDisplErrorNoImageFilePath()) {
                return "displErrorNoImageFilePath";
            } else {
                // Reached only by a variant outside 0 to 3.
                throw schema.runtime.err.SchemaException.err();
            };
        }
        
        /// <summary>
        /// Compares only the variant, so two distinct objects with the same variant are equal.
        /// </summary>
        public virtual bool eq(BackgroundStyleDialogHeader obj) {
            if (obj == null) {
                return false;
            } else {
                return variant == obj.variant;
            };
        }
        
        public  override bool Equals(object obj) {
            return obj is BackgroundStyleDialogHeader && eq((BackgroundStyleDialogHeader)obj);
        }
        
        /// <summary>
        /// Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH, since ^ binds looser than *
        /// and +; variants 0, 1, 2 and 3 give 1601, 1523, 1447 and 1373 before the XOR, so the four
        /// hashes differ. It is recomputed on each call rather than cached.
        /// </summary>
        public  override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public  virtual object MemberwiseClone() {
            // Runs ObjectImpl.clone first, then returns a shallow field-by-field copy holding the
            // same variant.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
