/*
 * Holds an immutable pairing of a DomainExpr with a ValueExpr filter, built only through create,
 * which rejects a null for either part. The set methods never change the instance; each checks its
 * argument and returns a new ForEntity that keeps the other field as it was. Equality compares
 * both parts through their own eq methods, and the hash is computed on first request and then
 * cached in the hash field.
 */
using schema.runtime.datatypes;
using System;
using schema.runtime;
using ocean.common;
using schema.runtime.err;
using java.math;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
namespace genrap.odl.intf.types.expr

{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ForEntity : ImmObject
    {
        private const int TYPE_HASH = -1612578324;
    
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        private readonly DomainExpr domain;
        
        private readonly ValueExpr filter;
        
        
        private ForEntity(DomainExpr domain, ValueExpr filter)
        {
            this.hash = 0;
            this.domain = domain;
            this.filter = filter;
        }
        
        public static ForEntity create(DomainExpr domain, ValueExpr filter)
        {
            SchemaException.ensure(domain != null);
            SchemaException.ensure(filter != null);
            return new ForEntity(domain, filter);
        }
        
        public virtual DomainExpr getDomain()
        {
            return domain;
        }
        
        public virtual ValueExpr getFilter()
        {
            return filter;
        }
        
        public virtual ForEntity setDomain(DomainExpr domain)
        {
            SchemaException.ensure(domain != null);
            return new ForEntity(domain, filter);
        }
        
        public virtual ForEntity setFilter(ValueExpr filter)
        {
            SchemaException.ensure(filter != null);
            return new ForEntity(domain, filter);
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is ForEntity) && eq((ForEntity)obj);
        }
        
        public virtual bool eq(ForEntity obj)
        {
            if (obj == null) return false;
            
            if (this==obj) return true;
            
            // Both parts must match; eqDomain runs first, and a mismatch there skips the filter
            // comparison.
            return eqDomain(this, obj) && eqFilter(this, obj);
        }
        
        private static bool eqDomain(ForEntity o1, ForEntity o2)
        {
            DomainExpr v1 = o1.getDomain();
            DomainExpr v2 = o2.getDomain();
            // A null on one side matches only a null on the other; otherwise DomainExpr.eq
            // decides.
            return (((v1) == null) ? ((v2) == null) : v1.eq(v2));
        }
        
        private static bool eqFilter(ForEntity o1, ForEntity o2)
        {
            ValueExpr v1 = o1.getFilter();
            ValueExpr v2 = o2.getFilter();
            return (((v1) == null) ? ((v2) == null) : v1.eq(v2));
        }
        
        public override string ToString()
        {
            // Produces text such as {domain=D, filter=F}, where D and F are the parts' own
            // ToString output.
            StringBuffer _sb = (new StringBuffer());
            _sb.append("{");
            _sb.append("domain"+("="));
            _sb.append(""+(getDomain()));
            _sb.append(", ");
            _sb.append("filter"+("="));
            _sb.append(""+(getFilter()));
            _sb.append("}");
            return _sb.ToString();
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= domain.GetHashCode()+1644305940;
                result ^= filter.GetHashCode()+1696011464;
                // Each part's hash plus a fixed per-field offset is XORed into TYPE_HASH; a zero
                // result is replaced by TYPE_HASH so that the cache, where 0 means empty, still
                // gets filled.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Returns the shallow copy made by base.MemberwiseClone, so the copy shares domain,
            // filter and the cached hash with the original.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
