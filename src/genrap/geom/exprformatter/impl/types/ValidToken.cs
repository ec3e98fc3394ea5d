/*
 * Wraps a single non-null token string as an immutable value, and ValidTokens uses that string as
 * the key under which it stores each instance. Equality and hashing depend only on the token text,
 * so two ValidToken objects with the same text are interchangeable.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.exprformatter.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValidToken : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1937748861;

        private int hash;

        /*final*/
        private readonly String token;

        private ValidToken(String token) {
            this.hash = 0;
            this.token = token;
        }

        public static ValidToken create(String token) {
            // Only null is rejected; the string is stored as given.
            schema.runtime.err.SchemaException.ensure(token != null);
            return new ValidToken(token);
        }

        public virtual String getToken() {
            return token;
        }

        /// <summary>
        /// Returns a new ValidToken, and the receiver keeps its old text.
        /// </summary>
        public virtual ValidToken setToken(String token) {
            schema.runtime.err.SchemaException.ensure(token != null);
            return new ValidToken(token);
        }

        public override bool Equals(Object obj) {
            return (obj is ValidToken && eq((ValidToken)obj));
        }

        
		public virtual bool eq(ValidToken obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqToken(this, obj);
        }

        private static bool eqToken(ValidToken o1, ValidToken o2) {
            String o1Token = o1.getToken();
            String o2Token = o2.getToken();
            return (o1Token == null) ? (o2Token == null) : (o2Token != null && StringImpl.equals(o1Token, o2Token));
        }

        /// <summary>
        /// Produces text such as {token=abc}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("token=");
            sb.append(getToken());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                unchecked {
                    int h = TYPE_HASH;
                    // The hash comes from StringImpl.hashCode of the text plus an offset, XORed
                    // into TYPE_HASH; a 0 result is stored as TYPE_HASH so the lazy cache stays
                    // set.
                    h = h ^ (((token == null) ? 0 : StringImpl.hashCode(token)) + (-1594751319));
                    hash = (h == 0 ? TYPE_HASH : h);
                }
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
