/*
 * A two-valued kind telling how an entity value is entered: as an input field (variant 0) or as a
 * combobox (variant 1). The only two instances are created once in static fields, and the
 * factories return those shared objects. Every query, ToString, eq and GetHashCode branches on the
 * integer variant. match does nothing for the two known variants and throws through Err.errM for
 * any other.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityValueInputKind : global::schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1848478448;
        
        /// <summary>
        /// Shared singletons. The constructor is private and only these two instances are created
        /// here, so callers always receive one of them.
        /// </summary>
        private static readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind CONST_INPUTFIELD = new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind(0x0);
        
        private static readonly global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind CONST_COMBOBOX = new global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind(0x1);
        
        private readonly int variant;
        
        private EntityValueInputKind(int variant) {
            this.variant = variant;
        }
        
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind createInputField() {
            return global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind.CONST_INPUTFIELD;
        }
        
        public static global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind createCombobox() {
            return global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind.CONST_COMBOBOX;
        }
        
        /// <summary>
        /// Both known branches are empty. The only effect is an exception when the variant is
        /// neither 0 nor 1.
        /// </summary>
        public virtual void match() {
            if (this.isInputField()) {
            }
            else {
                if (!this.isCombobox()) {
                    throw global::ocean.common.Err.errM(this);
                }
            }
        }
        
        public virtual bool isInputField() {
            if ((this.variant != 0x0)) {
                return false;
            }
            else {
                return true;
            }
        }
        
        public virtual bool isCombobox() {
            return (this.variant == 0x1);
        }
        
        public override string ToString() {
            if (this.isInputField()) {
                return "inputField";
            }
            if (this.isCombobox()) {
                return "combobox";
            }
            // Reached only for a variant outside 0 and 1.
            throw global::schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Compares by variant rather than by reference, so a memberwise clone is equal to its
        /// source.
        /// </summary>
        public virtual bool eq(global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this.variant != obj.variant)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Returns true only for an EntityValueInputKind that eq accepts. The is test already
        /// rejects null.
        /// </summary>
        public override bool Equals(object obj) {
            if ((!(obj is global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind) 
                        || (!(this.eq(((global::genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind)(obj)))) || (obj == null)))) {
                return false;
            }
            return true;
        }
        
        public override int GetHashCode() {
            // Worked values: for variant 0, 0*(0-79)+1601 gives 1601; for variant 1, 1*(1-79)+1601
            // gives 1523. Each is then XORed with TYPE_HASH, so the two kinds hash differently.
            return (((this.variant * (this.variant - 0x4f)) + 0x641) ^ TYPE_HASH);
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
