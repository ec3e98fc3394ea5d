/*
 * Bundles a GroupByForExpr iterator, a GroupItems value and a ValueExpr filter into one immutable
 * value, and create requires all three to be non-null. Each set method checks only its own
 * argument and builds a fresh GroupByExpr around the two fields it keeps. eq compares the fields
 * in the order iter, groupItems, filter and stops at the first mismatch. The hash XORs each
 * field's offset hash into TYPE_HASH and caches the result.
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
    public class GroupByExpr : ImmObject
    {
        private const int TYPE_HASH = 1943774763;
    
        /// <summary>
        /// Lazily filled hash; it stays 0 until GetHashCode first runs, and a computed 0 is never
        /// stored.
        /// </summary>
        private int hash;
        
        private readonly GroupByForExpr iter;
        
        private readonly GroupItems groupItems;
        
        private readonly ValueExpr filter;
        
        
        /// <summary>
        /// Takes the fields as given; the null checks live in create and the set methods, which are
        /// the only callers.
        /// </summary>
        private GroupByExpr(GroupByForExpr iter, GroupItems groupItems, ValueExpr filter)
        {
            this.hash = 0;
            this.iter = iter;
            this.groupItems = groupItems;
            this.filter = filter;
        }
        
        public static GroupByExpr create(GroupByForExpr iter, GroupItems groupItems, ValueExpr filter)
        {
            SchemaException.ensure(iter != null);
            SchemaException.ensure(groupItems != null);
            SchemaException.ensure(filter != null);
            return new GroupByExpr(iter, groupItems, filter);
        }
        
        public virtual GroupByForExpr getIter()
        {
            return iter;
        }
        
        public virtual GroupItems getGroupItems()
        {
            return groupItems;
        }
        
        public virtual ValueExpr getFilter()
        {
            return filter;
        }
        
        /// <summary>
        /// Returns a copy with a new iterator; the original and its cached hash are left as they
        /// are.
        /// </summary>
        public virtual GroupByExpr setIter(GroupByForExpr iter)
        {
            SchemaException.ensure(iter != null);
            return new GroupByExpr(iter, groupItems, filter);
        }
        
        public virtual GroupByExpr setGroupItems(GroupItems groupItems)
        {
            SchemaException.ensure(groupItems != null);
            return new GroupByExpr(iter, groupItems, filter);
        }
        
        public virtual GroupByExpr setFilter(ValueExpr filter)
        {
            SchemaException.ensure(filter != null);
            return new GroupByExpr(iter, groupItems, filter);
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is GroupByExpr) && eq((GroupByExpr)obj);
        }
        
        public virtual bool eq(GroupByExpr obj)
        {
            if (obj == null) return false;
            
            if (this==obj) return true;
            
            return eqIter(this, obj) && eqGroupItems(this, obj) && eqFilter(this, obj);
        }
        
        private static bool eqIter(GroupByExpr o1, GroupByExpr o2)
        {
            GroupByForExpr v1 = o1.getIter();
            GroupByForExpr v2 = o2.getIter();
            // Null matches only null; otherwise GroupByForExpr.eq decides, and the same pattern
            // repeats below for groupItems and filter.
            return (((v1) == null) ? ((v2) == null) : v1.eq(v2));
        }
        
        private static bool eqGroupItems(GroupByExpr o1, GroupByExpr o2)
        {
            GroupItems v1 = o1.getGroupItems();
            GroupItems v2 = o2.getGroupItems();
            return (((v1) == null) ? ((v2) == null) : v1.eq(v2));
        }
        
        private static bool eqFilter(GroupByExpr o1, GroupByExpr o2)
        {
            ValueExpr v1 = o1.getFilter();
            ValueExpr v2 = o2.getFilter();
            return (((v1) == null) ? ((v2) == null) : v1.eq(v2));
        }
        
        public override string ToString()
        {
            // Output takes the form {iter=I, groupItems=G, filter=F}, each part using its own
            // ToString.
            StringBuffer _sb = (new StringBuffer());
            _sb.append("{");
            _sb.append("iter"+("="));
            _sb.append(""+(getIter()));
            _sb.append(", ");
            _sb.append("groupItems"+("="));
            _sb.append(""+(getGroupItems()));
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
                result ^= iter.GetHashCode()+-605955992;
                result ^= groupItems.GetHashCode()+-832284207;
                // The three fields are folded in one at a time; a zero result is replaced by
                // TYPE_HASH so the cache marker 0 is never stored.
                result ^= filter.GetHashCode()+1696011464;
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Produces a shallow copy through base.MemberwiseClone, which shares all three field
            // references and the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
