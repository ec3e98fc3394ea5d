/*
 * Models three fixed password-header states as shared instances told apart by an int variant:
 * normal, empty-user error and empty-password error. Callers get an instance from a create method
 * and then branch on the is-predicates. eq and Equals compare only the variant. ToString and
 * GetHashCode also derive everything from that one field, so two instances in the same state
 * behave identically even if they are different objects.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DSPasswdHeader : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Per-type constant that GetHashCode XORs onto its variant formula.
        /// </summary>
        private const int TYPE_HASH = -243232518;

        private static readonly genrap.ui.appLogic.mgrs.types.DSPasswdHeader CONST_NORMAL;
        private static readonly genrap.ui.appLogic.mgrs.types.DSPasswdHeader CONST_EMPTYUSERERROR;
        private static readonly genrap.ui.appLogic.mgrs.types.DSPasswdHeader CONST_EMPTYPASSWDERROR;

        /// <summary>
        /// Builds the three shared instances once. The private constructor has no other caller
        /// here, so these are the only variants the class creates itself.
        /// </summary>
        static DSPasswdHeader() {
            CONST_NORMAL=new genrap.ui.appLogic.mgrs.types.DSPasswdHeader(0);
            CONST_EMPTYUSERERROR=new genrap.ui.appLogic.mgrs.types.DSPasswdHeader(1);
            CONST_EMPTYPASSWDERROR=new genrap.ui.appLogic.mgrs.types.DSPasswdHeader(2);
        }

        /// <summary>
        /// 0 is normal, 1 is empty-user error and 2 is empty-password error. Every predicate,
        /// ToString, eq and the hash read only this field.
        /// </summary>
        private readonly int variant;

        private DSPasswdHeader(int variant) {
            this.variant=variant;
        }

        public static genrap.ui.appLogic.mgrs.types.DSPasswdHeader createNormal() {
            return CONST_NORMAL;
        }

        public static genrap.ui.appLogic.mgrs.types.DSPasswdHeader createEmptyUserError() {
            return CONST_EMPTYUSERERROR;
        }

        public static genrap.ui.appLogic.mgrs.types.DSPasswdHeader createEmptyPasswdError() {
            return CONST_EMPTYPASSWDERROR;
        }

        /// <summary>
        /// Confirms the value is one of the three known states and returns nothing. A variant
        /// outside 0..2 reaches the Err.errM throw instead.
        /// </summary>
        public virtual void match() {
            if(isNormal()) {
                return;
            }
            if(isEmptyUserError()) {
                return;
            }
            if(isEmptyPasswdError()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isNormal() {
            return variant == 0;
        }

        public virtual bool isEmptyUserError() {
            return variant == 1;
        }

        public virtual bool isEmptyPasswdError() {
            return variant == 2;
        }        

        /// <summary>
        /// Maps each state to a fixed name. The final throw covers a variant outside 0..2.
        /// </summary>
        public override String ToString() {
            if(isNormal()) {
                return "normal";
            }
            else if(isEmptyUserError()) {
                return "emptyUserError";
            }
            else if(isEmptyPasswdError()) {
                return "emptyPasswdError";
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.DSPasswdHeader obj) {
            if(obj==null) {
                return false;
            }            

            return variant == obj.variant;
        }

        public override bool Equals(Object obj) {
            return obj is DSPasswdHeader && eq((DSPasswdHeader)obj);
        }

        /// <summary>
        /// Since + binds tighter than ^, normal (0) gives 1601 ^ TYPE_HASH, empty-user (1) gives
        /// (1*(-78)+1601) = 1523 ^ TYPE_HASH, and empty-password (2) gives 1447 ^ TYPE_HASH. The
        /// result is recomputed on every call.
        /// </summary>
        public override int GetHashCode() {
            return variant*(variant-79)+1601 ^ TYPE_HASH;
        }        
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
