/*
 * Wraps a single non-null function name string as an immutable value; create and setFn both check
 * for null, and setFn returns a new instance. Equality compares the names by string content, and
 * the hash is derived from the name and cached on first use.
 */
using schema.runtime.datatypes;
using System;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using java.math;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
namespace genrap.odl.intf.types.expr

{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionRef : ImmObject
    {
        private const int TYPE_HASH = -278608517;
    
        private int hash;
        
        private readonly String fn;
        
        
        /// <summary>
        /// Private, so the only way in is through create or setFn, which both reject null.
        /// </summary>
        private FunctionRef(String fn)
        {
            this.hash = 0;
            this.fn = fn;
        }
        
        public static FunctionRef create(String fn)
        {
            SchemaException.ensure(fn != null);
            return new FunctionRef(fn);
        }
        
        public virtual String getFn()
        {
            return fn;
        }
        
        public virtual FunctionRef setFn(String fn)
        {
            SchemaException.ensure(fn != null);
            return new FunctionRef(fn);
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is FunctionRef) && eq((FunctionRef)obj);
        }
        
        public virtual bool eq(FunctionRef obj)
        {
            if (obj == null) return false;
            
            if (this==obj) return true;
            
            return eqFn(this, obj);
        }
        
        private static bool eqFn(FunctionRef o1, FunctionRef o2)
        {
            String v1 = o1.getFn();
            String v2 = o2.getFn();
            // Names match by content through StringImpl.equals, not by reference, and a null on
            // one side matches only a null on the other.
            return (((v1) == null) ? ((v2) == null) : ((v2) != null && StringImpl.equals(v1, v2)));
        }
        
        public override string ToString()
        {
            // Gives text like {fn=f} for a name f.
            StringBuffer _sb = (new StringBuffer());
            _sb.append("{");
            _sb.append("fn"+("="));
            _sb.append(""+(getFn()));
            _sb.append("}");
            return _sb.ToString();
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // The name's hash plus a fixed offset is XORed into TYPE_HASH; a zero result is
                // swapped for TYPE_HASH because 0 marks the cache as empty.
                result ^= StringImpl.hashCode(fn)+-1345880552;
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
