/*
 * Keeps a reference into report data as an immutable pair of a folio ident, which may be null, and
 * a data pointer. create and setPtr require the pointer to be non-null via SchemaException.ensure.
 * Both setters return a new instance. Equality compares the folio as text and the pointer through
 * its eq, and the hash mixes the same two fields once and caches it.
 */
namespace genrap.odl_rs.impl.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable reference into report data: the folio ident (null outside a folio) and the data path.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataRef : ImmObject
    {
        private const int TYPE_HASH = -1187131287;
        private int hash;
        /// <summary>
        /// Null stands for a reference outside a folio; nothing checks this field on the way in.
        /// </summary>
        private readonly String folio;
        private readonly DataPtr ptr;
        private DataRef(String folioOrNull, DataPtr ptr)
        {
            this.hash = 0;
            this.folio = folioOrNull;
            this.ptr = ptr;
        }
        public static DataRef create(String folioOrNull, DataPtr ptr)
        {
            {
                SchemaException.ensure(ptr != null);
            }
            ;
            return new DataRef(folioOrNull, ptr);
        }
        public virtual String tryGetFolio()
        {
            return folio;
        }
        public virtual DataPtr getPtr()
        {
            return ptr;
        }
        /// <summary>
        /// Accepts null and returns a new instance with the same pointer, so a reference can be
        /// moved out of a folio this way.
        /// </summary>
        public virtual DataRef setFolio(String folioOrNull)
        {
            return new DataRef(folioOrNull, ptr);
        }
        public virtual DataRef setPtr(DataPtr ptr)
        {
            {
                SchemaException.ensure(ptr != null);
            }
            ;
            return new DataRef(folio, ptr);
        }
        public override bool Equals(Object obj)
        {
            return obj is DataRef && this.eq((DataRef)obj);
        }
        public virtual bool eq(DataRef obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqFolio(this, obj) && eqPtr(this, obj);
        }
        private static bool eqFolio(DataRef o1, DataRef o2)
        {
            String v1 = o1.tryGetFolio();
            String v2 = o2.tryGetFolio();
            // Two null folios are equal; null against a non-null folio is not.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqPtr(DataRef o1, DataRef o2)
        {
            DataPtr v1 = o1.getPtr();
            DataPtr v2 = o2.getPtr();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("folio=");
            v.append(this.tryGetFolio());
            v.append(", ");
            v.append("ptr=");
            v.append((Object)this.getPtr());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                // A null folio adds 0 before the constant, so references outside a folio still get
                // a stable hash and equal references hash alike.
                v ^= (this.folio == null ? 0 : StringImpl.hashCode(this.folio)) + 778076004;
                v ^= this.ptr.GetHashCode() + 1270091753;
                // A zero result is replaced by TYPE_HASH because hash uses 0 to mean not yet
                // computed.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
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
