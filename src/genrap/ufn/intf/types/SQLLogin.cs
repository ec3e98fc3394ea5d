/*
 * Represents how an SQL connection logs in: either trusted, with no payload, or by user and
 * password, carrying a SQLUserpwdLogin. A variant tag (0 trusted, 1 userpwd) picks the case; the
 * trusted case is one shared CONST_TRUSTED instance with a null value, while each userpwd instance
 * holds a non-null payload. Callers test isTrusted or isUserpwd before calling asUserpwd, and
 * equality and the cached hash both treat the missing trusted payload as a case of its own.
 */
#pragma warning disable 108, 114, 219, 162
using System;


using schema.runtime.datatypes;
using io = java.io;
using util = java.util;
using text = java.text;
using com.ms.vjsharp.lang;


namespace genrap.ufn.intf.types{
using lang = java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLLogin : ImmObject{
        private const int TYPE_HASH = -252863909;
    
        private int hash;

        /// <summary>
        /// Single payload-less instance returned by every createTrusted call.
        /// </summary>
        private static readonly SQLLogin CONST_TRUSTED = new SQLLogin(0);

        private readonly int variant;

        private readonly object value;

        /// <summary>
        /// Payload-less constructor; it skips the null check the two-argument constructor applies,
        /// since it sets value to null itself.
        /// </summary>
        private SQLLogin(int variant)
            : base(){
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private SQLLogin(int variant, object value)
            : base(){
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }

        public static SQLLogin createTrusted(){
            return genrap.ufn.intf.types.SQLLogin.CONST_TRUSTED;
        }

        public static SQLLogin createUserpwd(SQLUserpwdLogin value){
            return new SQLLogin(1, value);
        }

        /// <summary>
        /// Builds the SQLUserpwdLogin, which requires a non-null user and allows a null password,
        /// and wraps it as variant 1.
        /// </summary>
        public static genrap.ufn.intf.types.SQLLogin mkUserpwd(string user, string passwordOrNull){
            return genrap.ufn.intf.types.SQLLogin.createUserpwd(SQLUserpwdLogin.create(user, passwordOrNull));
        }

        public virtual bool isTrusted(){
            return (this.variant == 0);
        }

        public virtual bool isUserpwd(){
            return (this.variant == 1);
        }

        public virtual SQLUserpwdLogin asUserpwd(){
            schema.runtime.err.SchemaException.ensure(isUserpwd());
            return (SQLUserpwdLogin)value;
        }

        public virtual void match(){
            if (isTrusted()) {
            }
            else if (isUserpwd()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack(){
            if (isTrusted()) {
            }
            else if (isUserpwd()) {
                this.asUserpwd();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        public override String ToString(){
            if (isTrusted()) {
                return "trusted";
            }
            else {
                if (isUserpwd()) {
                    return (new lang.StringBuffer().append("userpwd(").append((object)asUserpwd()).append(")")).ToString();
                }
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(SQLLogin obj){
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // Two trusted values have null payloads on both sides and so compare equal through the
            // null branch; userpwd values compare their SQLUserpwdLogin payloads with Equals.
            return ((this.variant == obj.variant) && ((value == null)? ((obj.value != null) ? false : true) : ((obj.value != null) && value.Equals(obj.value)) ));
        }

        public override bool Equals(Object obj){
            return (obj is SQLLogin) && eq((SQLLogin)obj);
        }

        public override int GetHashCode(){
            int hash = this.hash;
            if ((0 == hash)) {
                // Tag seeds: trusted gives 0*(0-79)+1601 = 1601, then XORed with TYPE_HASH because
                // value is null; userpwd gives 1*(1-79)+1601 = 1523, XORed with the payload's
                // hash.
                hash = ((this.variant * (this.variant - 79)) + 1601);
                if ((value != null)) {
                    int xor = hash;
                    object item = value;
                    hash = (xor ^ ((item is string)? com.ms.vjsharp.lang.StringImpl.hashCode((string)item): com.ms.vjsharp.lang.ObjectImpl.hashCode(item)));
                }
                else {
                    hash ^= SQLLogin.TYPE_HASH;
                }
                // A 0 result is stored as TYPE_HASH so the cache is not mistaken for empty.
                this.hash = ((hash != 0) ? hash : SQLLogin.TYPE_HASH);
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
} // package genrap.ufn.intf.types
