/*
 * Wraps a single ExprFormat as an immutable formatting description. create and setFormat both
 * require a non-null format, and setFormat returns a fresh instance rather than changing the
 * receiver. Equality delegates to ExprFormat.eq, and the hash is derived from the format's hash
 * once, then cached.
 */
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;


namespace genrap.reportschema.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Formatting : ImmObject
    {
        private const int TYPE_HASH = -1976740987;
        /// <summary>
        /// Lazily computed hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly ExprFormat format;
        
        private Formatting(ExprFormat format)
        {
            hash = 0;
			
            this.format = format;
        }
        
        public static Formatting create(ExprFormat format)
        {
            SchemaException.ensure(format != null);
            return new Formatting(format);
        }
        
        public /*virtual*/ ExprFormat getFormat()
        {
            return this.format;
        }
        
        public /*virtual*/ Formatting setFormat(ExprFormat format)
        {
            SchemaException.ensure(format != null);
            // Since format is the only field, the result is built from the argument alone and
            // matches what create returns for it.
            return new Formatting(format);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is Formatting) && eq((Formatting)obj)) ? true : false;
        }

        public /*virtual*/ bool eq(Formatting obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object)this == (Object)obj)
            {
                return true;
            }
            // After the null and identity shortcuts, equality rests entirely on the wrapped
            // format.
            return eqFormat(this, obj);
        }

        private static bool eqFormat(Formatting o1, Formatting o2)
        {
            ExprFormat e1 = o1.getFormat();
            ExprFormat e2 = o2.getFormat();
            return ((e1 == null) ? (e2 == null) : ((e2 == null) ? false : e1.eq(e2))) ? true : false;
        }
        
        public override String ToString()
        {
            StringBuffer result = new StringBuffer();
            
            result.append("{");
            result.append("format=");
            result.append((Object)getFormat());
            result.append("}");
            
            return result.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result1 = TYPE_HASH;
                // Offsets the format's hash by a fixed constant before XORing it with TYPE_HASH.
                result1 ^= this.format.GetHashCode() + 1701724487;
                // A final zero is replaced by TYPE_HASH so the cache check stays meaningful.
                this.hash = (result1 == 0) ? TYPE_HASH : result1;
            }
            return this.hash;
        }

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public /*virtual*/ Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
