/*
 * Holds an SQL user name with an optional password as an immutable value. create and setUser
 * require a non-null user while the password may be null, and each setter returns a new instance
 * with the other field copied. Equality compares both strings, with two null passwords counting as
 * equal, and the hash, cached on first use, mixes in the password only when one is present.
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
    public class SQLUserpwdLogin : ImmObject{
        private const int TYPE_HASH = -118342715;
    
        /// <summary>
        /// Hash cache, where 0 means not computed yet.
        /// </summary>
        private int hash;

        private readonly string user;

        /// <summary>
        /// May be null; tryGetPassword returns it as stored.
        /// </summary>
        private readonly string password;

        private SQLUserpwdLogin(string user, string password)
            : base(){
            this.hash = 0;
            this.user = user;
            this.password = password;
        }

        public static SQLUserpwdLogin create(string user, string passwordOrNull){
            // user is the required field; passwordOrNull is passed through as is.
            schema.runtime.err.SchemaException.ensure((user != null));
            return new SQLUserpwdLogin(user, passwordOrNull);
        }

        public virtual string getUser(){
            return this.user;
        }

        public virtual string tryGetPassword(){
            return this.password;
        }

        public virtual SQLUserpwdLogin setUser(string user){
            schema.runtime.err.SchemaException.ensure((user != null));
            return new SQLUserpwdLogin(user, this.password);
        }

        /// <summary>
        /// No null check here, so setPassword(null) keeps the user and drops the password.
        /// </summary>
        public virtual SQLUserpwdLogin setPassword(string passwordOrNull){
            return new SQLUserpwdLogin(this.user, passwordOrNull);
        }

        public override bool Equals(Object obj){
            return (obj is SQLUserpwdLogin) && eq((SQLUserpwdLogin)obj);
        }

        public virtual bool eq(SQLUserpwdLogin obj){
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            return (genrap.ufn.intf.types.SQLUserpwdLogin.eqUser(this, obj) && genrap.ufn.intf.types.SQLUserpwdLogin.eqPassword(this, obj));
        }

        private static bool eqUser(SQLUserpwdLogin o1, SQLUserpwdLogin o2){
            string a = o1.getUser();
            string b = o2.getUser();
            return (a == null)? ((b != null) ? false : true) : ((b != null) && com.ms.vjsharp.lang.StringImpl.equals(a, (object)b)) ;
        }

        private static bool eqPassword(SQLUserpwdLogin o1, SQLUserpwdLogin o2){
            string a = o1.tryGetPassword();
            string b = o2.tryGetPassword();
            // A null password only matches another null one; "pw" against null is unequal, and two
            // non-null passwords compare by string value.
            return (a == null)? ((b != null) ? false : true) : ((b != null) && com.ms.vjsharp.lang.StringImpl.equals(a, (object)b)) ;
        }

        public override String ToString(){
            lang.StringBuffer s = new lang.StringBuffer();
            s.append("{");
            s.append("user=");
            s.append(getUser());
            s.append(", ");
            s.append("password=");
            s.append(tryGetPassword());
            s.append("}");
            return s.ToString();
        }

        public override int GetHashCode(){
            int hash = this.hash;
            if ((0 == hash)) {
                hash = SQLUserpwdLogin.TYPE_HASH;
                hash ^= (-605599461 + com.ms.vjsharp.lang.StringImpl.hashCode(this.user));
                // A null password contributes the bare constant, so the hash is defined for both
                // cases without calling hashCode on null.
                hash ^= ((this.password != null)? (-282398741 + com.ms.vjsharp.lang.StringImpl.hashCode(this.password)): -282398741);
                // 0 is replaced by TYPE_HASH so the stored value never looks like the empty cache.
                this.hash = ((hash != 0) ? hash : SQLUserpwdLogin.TYPE_HASH);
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
