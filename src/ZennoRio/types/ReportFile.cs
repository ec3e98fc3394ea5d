/*
 * Models a tagged value with three variants: initial with no payload, buildIn carrying an int, and
 * user carrying a string. The variant number selects the case and the value field holds the
 * payload, boxed as a java Integer for buildIn. Callers test with isInitial, isBuildIn or isUser
 * before calling asBuildIn or asUser, which fail their check when the variant does not match.
 * Equality, hashing and text output all branch on the variant.
 */
using StringBuffer = java.lang.StringBuffer;
namespace ZennoRio.types {
    using System;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReportFile : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -370548496;
        
        private int hash;
        
        /// <summary>
        /// Shared instance for the payload-free initial variant, returned by every createInitial
        /// call.
        /// </summary>
        private static readonly ReportFile CONST_INITIAL = new ReportFile(0);
        
        /// <summary>
        /// Selects the case: 0 initial, 1 buildIn, 2 user.
        /// </summary>
        private readonly int variant;
        
        private readonly object value;
        
        private ReportFile(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used for the two payload variants; a null value fails the check, so createUser(null) is
        /// refused.
        /// </summary>
        private ReportFile(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((Object)value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static ReportFile createInitial() {
            return ReportFile.CONST_INITIAL;
        }
        
        /// <summary>
        /// Boxes the int so it can sit in the object-typed value field; asBuildIn unboxes it again.
        /// </summary>
        public static ReportFile createBuildIn(int value) {
            return new ReportFile(1, new java.lang.Integer(value));
        }
        
        public static ReportFile createUser(string value) {
            return new ReportFile(2, value);
        }
        
        public virtual bool isInitial() {
            return this.variant == 0? true: false;
        }
        
        public virtual bool isBuildIn() {
            return this.variant == 1? true: false;
        }
        
        /// <summary>
        /// Must only be called when isBuildIn is true; otherwise the check fails before the cast is
        /// reached.
        /// </summary>
        public virtual int asBuildIn() {
            schema.runtime.err.SchemaException.ensure(this.isBuildIn());
            int _t = ((java.lang.Integer)(value)).intValue();
            return _t;
        }
        
        public virtual bool isUser() {
            return this.variant == 2? true: false;
        }
        
        /// <summary>
        /// Requires the user variant; the check runs before the value is converted to a string.
        /// </summary>
        public virtual string asUser() {
            schema.runtime.err.SchemaException.ensure(this.isUser());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
        }
        
        /// <summary>
        /// Walks the three known variants without acting on them and throws the error built by
        /// Err.errM for any other variant number.
        /// </summary>
        public virtual void match() {
            if (this.isInitial()) {
            }
            else {
                if (this.isBuildIn()) {
                }
                else {
                    if (this.isUser()) {
                    }
                    else {
                        throw ocean.common.Err.errM(this)
                        ;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same dispatch as match, but also calls the accessor for the active variant, so a payload
        /// that does not match its variant surfaces here.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isInitial()) {
            }
            else {
                if (this.isBuildIn()) {
                    this.asBuildIn();
                }
                else {
                    if (this.isUser()) {
                        this.asUser();
                    }
                    else {
                        throw ocean.common.Err.errM(this)
                        ;
                    }
                }
            }
        }
        
        /// <summary>
        /// Produces "initial", "buildIn(5)" for createBuildIn(5), or "user(abc)" for
        /// createUser("abc").
        /// </summary>
        public override string ToString() {
            string _t = null;
            if (this.isInitial()) {
                _t = "initial";
            }
            else {
                if (this.isBuildIn()) {
                    _t = new StringBuffer().append("buildIn(").append(this.asBuildIn()).append(")").ToString();
                }
                else {
                    if (this.isUser()) {
                        _t = new StringBuffer().append("user(").append(this.asUser()).append(")").ToString();
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            return _t;
        }
        
        /// <summary>
        /// Equal when the variants agree and the payloads are both null or equal by Equals; a
        /// buildIn 5 and a user "5" differ by variant.
        /// </summary>
        public virtual bool eq(ReportFile obj) {
            return (Object)obj == null? false: (Object)this == (Object)obj? true: this.variant == obj.variant && ((Object)this.value == null? (Object)obj.value == null: (Object)obj.value != null && ((Object)this.value).Equals(obj.value));
        }
        
        public override bool Equals(object obj) {
            return obj is ReportFile && this.eq(((ReportFile)(obj))) ? true : false;
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Seeds from the variant: 0 gives 0*(-79)+1601 = 1601, 1 gives 1*(-78)+1601 =
                // 1523, 2 gives 2*(-77)+1601 = 1447.
                int _s = this.variant * (this.variant - 79) + 1601;
                if ((((Object)this.value) != null)) {
                    int _r = _s;
                    object o = ((System.Object)(this.value));
                    // Strings are hashed with StringImpl.hashCode and other payloads, such as the
                    // boxed Integer, with ObjectImpl.hashCode.
                    _s = _r ^ (o is string? StringImpl.hashCode(((string)(o))): ObjectImpl.hashCode(o));
                }
                else {
                    // Only the initial variant has no payload, so its hash is 1601 XOR TYPE_HASH.
                    _s ^= ReportFile.TYPE_HASH;
                }
                // Keeps 0 free as the "not computed" marker by storing TYPE_HASH instead.
                this.hash = _s != 0? _s: ReportFile.TYPE_HASH;
            }
            int _t = this.hash;
            return _t;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
