/*
 * Wraps one of two loop payloads, a ForEntity or an IterGroupExpr, in an immutable value tagged 0
 * or 1. Each create method fixes the tag together with the payload's type, and the mk shortcuts
 * build and check the payload before wrapping it. The is and as pairs read the tag and payload
 * back, with as checking the tag before it casts. Equality needs the same tag and equal payloads.
 * The hash is computed lazily from the tag and payload, then cached in a field where zero means
 * not yet computed.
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
    /// <summary>
    /// Source iteration of a grouping: either a loop over a domain (tag 0) or a loop over an
    /// existing group (tag 1).
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GroupByForExpr : ImmObject
    {
        private const int TYPE_HASH = -1419620760;
    
        /// <summary>
        /// Cached hash; zero means not yet computed, and GetHashCode fills it on first use.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Tag 0 pairs with a ForEntity payload and tag 1 with an IterGroupExpr; only the create
        /// methods set it.
        /// </summary>
        private readonly int variant;
        
        private readonly Object value;
        
        
        private GroupByForExpr(int variant, Object value)
        {
            this.hash = 0;
            // A null payload fails here, so createForEntity(null) and createIterGroup(null) throw
            // before any instance exists.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// The parameter type alone ties tag 0 to a ForEntity payload, so asForEntity's later cast
        /// holds.
        /// </summary>
        public static GroupByForExpr createForEntity(ForEntity value)
        {
            return new GroupByForExpr(0, value);
        }
        
        public static GroupByForExpr createIterGroup(IterGroupExpr value)
        {
            return new GroupByForExpr(1, value);
        }
        
        /// <summary>
        /// Builds and checks the ForEntity payload in one step.
        /// </summary>
        public static GroupByForExpr mkForEntity(DomainExpr domain, ValueExpr filter)
        {
            return createForEntity(ForEntity.create(domain, filter));
        }
        
        /// <summary>
        /// The integer reference is passed through to IterGroupExpr.create without checks here.
        /// </summary>
        public static GroupByForExpr mkIterGroup(int @ref, ValueExpr filter)
        {
            return createIterGroup(IterGroupExpr.create(@ref, filter));
        }
        
        public virtual bool isForEntity()
        {
            return variant == 0;
        }
        
        public virtual ForEntity asForEntity()
        {
            // A wrong tag fails this check, so the cast on the next line is never reached with an
            // IterGroupExpr.
            SchemaException.ensure(isForEntity());
            return ((ForEntity)value);
        }
        
        public virtual bool isIterGroup()
        {
            return variant == 1;
        }
        
        public virtual IterGroupExpr asIterGroup()
        {
            SchemaException.ensure(isIterGroup());
            return ((IterGroupExpr)value);
        }
        
        public virtual void match()
        {
            if (isForEntity())
            {
            }
            else if (isIterGroup())
            {
            }
            else
            {
                // Reachable only if a tag other than 0 or 1 is ever introduced.
                throw Err.errM(this);
            }
        }
        
        public virtual void matchUnpack()
        {
            if (isForEntity())
            {
                ForEntity value = asForEntity();
            }
            else if (isIterGroup())
            {
                IterGroupExpr value = asIterGroup();
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public override string ToString()
        {
            if (isForEntity())
            {
                return (new StringBuffer()).append("forEntity(").append(""+(asForEntity())).append(")").ToString();
            }
            
            if (isIterGroup())
            {
                return (new StringBuffer()).append("iterGroup(").append(""+(asIterGroup())).append(")").ToString();
            }
            
            // Unreachable while the only tags are 0 and 1.
            throw SchemaException.err();
        }
        
        public virtual bool eq(GroupByForExpr obj)
        {
            // A null argument is unequal rather than an error, so Equals can pass any
            // GroupByForExpr through.
            if (obj == null) return false;
            
            if (this==obj) return true;
            
            // Payloads are compared with Equals, which their types override to compare structure.
            return ((variant == obj.variant) && ((((value) == null) ? ((obj.value) == null) : value.Equals(obj.value))));
        }
        
        public override bool Equals(Object obj)
        {
            // Anything that is not a GroupByForExpr, null included, gives false without calling
            // eq.
            return (obj is GroupByForExpr) && eq((GroupByForExpr)obj);
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Tag 0 seeds 1601 and tag 1 seeds 1523, so the same payload under the two tags
                // hashes differently.
                int result = (variant*(variant-79))+1601;
                // The payload is a ForEntity or an IterGroupExpr, never a string, so the Java
                // string hash branch is not taken; the TYPE_HASH branch is unreachable because the
                // constructor rejects null.
                if (value!=null) result^=(((value) is string) ? StringImpl.hashCode((string)(value)) : ObjectImpl.hashCode(value)); else result ^= TYPE_HASH;
                // A result of zero is replaced by TYPE_HASH; otherwise it would look uncomputed
                // and be recalculated on every call.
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
