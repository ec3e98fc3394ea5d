/*
 * Immutable four-case registration state: error (0), unregistered (1), registered (2) carrying a
 * RegisteredData, and noNeedToRegister (3). The three cases without data are shared static
 * instances returned by their factories. Each registered value is a new instance whose data must
 * be non-null. Callers branch with the is methods and read the data with asRegistered. match and
 * matchUnpack test the four cases in order and throw for any other variant. Equality compares
 * variant and payload, and the hash is cached after its first use.
 */
using System;
using genrap.registration.types;
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.types {
    public class RegistrationData : ImmObject {
        
        private const int TYPE_HASH = -748450781;
        
        private int hash;
        
        /// <summary>
        /// Shared instances for the cases without data; the factories hand these out, so each of
        /// these cases is one shared object.
        /// </summary>
        private static readonly RegistrationData CONST_ERROR = new RegistrationData(0);
        
        private static readonly RegistrationData CONST_UNREGISTERED = new RegistrationData(1);
        
        private static readonly RegistrationData CONST_NONEEDTOREGISTER = new RegistrationData(3);
        
        private readonly int variant;
        
        private readonly object value;
        
        /// <summary>
        /// Used only by the three shared constants; value stays null.
        /// </summary>
        private RegistrationData(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used for the registered case; a null payload is rejected.
        /// </summary>
        private RegistrationData(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static RegistrationData createError() {
            return CONST_ERROR;
        }
        
        public static RegistrationData createUnregistered() {
            return CONST_UNREGISTERED;
        }
        
        /// <summary>
        /// Variant 2 is the only case that is built fresh on each call.
        /// </summary>
        public static RegistrationData createRegistered(RegisteredData value) {
            return new RegistrationData(2, value);
        }
        
        public static RegistrationData createNoNeedToRegister() {
            return CONST_NONEEDTOREGISTER;
        }
        
        public virtual bool isError() {
            return (this.variant == 0);
        }
        
        public virtual bool isUnregistered() {
            return (this.variant == 1);
        }
        
        public virtual bool isRegistered() {
            return (this.variant == 2);
        }
        
        /// <summary>
        /// Only valid in the registered case; any other case fails the ensure check.
        /// </summary>
        public virtual RegisteredData asRegistered() {
            SchemaException.ensure(this.isRegistered());
            return ((RegisteredData)(this.value));
        }
        
        public virtual bool isNoNeedToRegister() {
            return (this.variant == 3);
        }
        
        public virtual void match() {
            if (this.isError()) {
            }
            else {
                if (this.isUnregistered()) {
                }
                else {
                    if (this.isRegistered()) {
                    }
                    else {
                        if (this.isNoNeedToRegister()) {
                        }
                        else {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same chain as match, but it reads the data in the registered case.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isError()) {
            }
            else {
                if (this.isUnregistered()) {
                }
                else {
                    if (this.isRegistered()) {
                        this.asRegistered();
                    }
                    else {
                        if (this.isNoNeedToRegister()) {
                        }
                        else {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Prints the case name, or registered(...) using the data's ToString.
        /// </summary>
        public override string ToString() {
            if (this.isError()) {
                return "error";
            }
            if (this.isUnregistered()) {
                return "unregistered";
            }
            if (this.isRegistered()) {
                return ((("registered(" + this.asRegistered()) 
                            + ")"));
            }
            if (this.isNoNeedToRegister()) {
                return "noNeedToRegister";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Two values of the same shared case are the same object and pass the reference check.
        /// Registered values compare their data with Equals.
        /// </summary>
        public virtual bool eq(RegistrationData obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((this.variant == obj.variant) 
                        && ((this.value == null) 
                            ? (obj.value == null) : ((obj.value != null) 
                                && this.value.Equals(obj.value))));
        }
        
        public override bool Equals(object obj) {
            return (((obj is RegistrationData) 
                        && this.eq(((RegistrationData)(obj)))));
        }
        
        /// <summary>
        /// The base value is variant*(variant-79)+1601, which gives 1601, 1523, 1447 and 1373 for
        /// cases 0 to 3. The registered case XORs this with the data hash, and the others XOR it
        /// with TYPE_HASH. A 0 result becomes TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    object val = this.value;
                    tmp = (tmp ^ val.GetHashCode());
                }
                else {
                    tmp = (tmp ^ TYPE_HASH);
                }
                this.hash = ((tmp == 0) 
                            ? TYPE_HASH : tmp);
            }
            return this.hash;
        }
    }
}
