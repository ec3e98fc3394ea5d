/*
 * Associates a string key with a RelError in an immutable record. create and the set* methods
 * reject null arguments, and each set* returns a copy with one field replaced while the receiver
 * stays unchanged. Keys are compared with the string equality helper and errors with RelError.eq.
 * The hash mixes both field hashes and is cached after the first call.
 */
namespace genrap.odl.intf.types.misc { 
/*
* Using JavaThrownExceptions
*/
using System;

using SchemaException = schema.runtime.err.SchemaException;
using Err = ocean.common.Err;
using StringBuffer = java.lang.StringBuffer;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using VerifierFix = com.ms.vjsharp.lang.VerifierFix;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelErrorEntry: schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 376497315;
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        private readonly String key;
        private readonly genrap.odl.intf.types.misc.RelError error;
        /// <summary>
        /// Unchecked; the callers create, setKey and setError validate their arguments first.
        /// </summary>
        private  RelErrorEntry(String key, genrap.odl.intf.types.misc.RelError error)
        {
            this.key = key;
            this.error = error;
        }
        
        public static genrap.odl.intf.types.misc.RelErrorEntry create(String key, genrap.odl.intf.types.misc.RelError error)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.err.SchemaException.ensure(error != null);
            return new RelErrorEntry(key, error);
        }
        
        public virtual String getKey()
        {
            return this.key;
        }
        
        public virtual genrap.odl.intf.types.misc.RelError getError()
        {
            return this.error;
        }
        
        /// <summary>
        /// Returns a new entry that keeps the current error; this instance is not modified.
        /// </summary>
        public virtual RelErrorEntry setKey(String key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new RelErrorEntry(key, this.error);
        }
        
        public virtual RelErrorEntry setError(genrap.odl.intf.types.misc.RelError error)
        {
            schema.runtime.err.SchemaException.ensure(error != null);
            return new RelErrorEntry(this.key, error);
        }
        
        public override bool Equals(object obj)
        {
            return (obj is RelErrorEntry && eq((RelErrorEntry)obj));
        }
        public virtual bool eq(RelErrorEntry obj)
        {
            return ((obj != null)
                     && (((object)this == (object)obj)
                     || (eqKey(this, obj) && eqError(this, obj))));
        }
        /// <summary>
        /// Null-tolerant string comparison through StringImpl.equals, so keys match by content
        /// rather than by reference.
        /// </summary>
        private static bool eqKey(RelErrorEntry o1, RelErrorEntry o2)
        {
            string v1 = o1.getKey();
            string v2 = o2.getKey();
            return (v1 == null) ? (v2 == null) : (v2 != null && StringImpl.equals(v1, v2));
        }
        private static bool eqError(RelErrorEntry o1, RelErrorEntry o2)
        {
            genrap.odl.intf.types.misc.RelError v1 = o1.getError();
            genrap.odl.intf.types.misc.RelError v2 = o2.getError();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }
        
        /// <summary>
        /// Produces text such as "{key=..., error=...}".
        /// </summary>
        public override string ToString()
        {
            StringBuffer s = new StringBuffer();
            s.append("{");
            s.append("key=");
            s.append(getKey());
            s.append(", ");
            s.append("error=");
            s.append(getError());
            s.append("}");
            return s.ToString();
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts from TYPE_HASH and XORs in each field hash plus a fixed offset; key and
                // error are non-null here because every construction path checks them.
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(key) + 1227380495;
                h ^= error.GetHashCode() + - 1608507720;
                // A zero result is stored as TYPE_HASH so the cache check does not recompute on
                // every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
