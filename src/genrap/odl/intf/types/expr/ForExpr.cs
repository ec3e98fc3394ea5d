/*
 * Represents a tagged union of five alternatives, stored as a variant number from 0 to 4 beside
 * one Object payload: a ForEntity, a ForEntities join, a GroupByExpr, an IterGroupExpr or a
 * DataErrorInfo. The create methods fix the tag, and the mk methods first build the payload from
 * its parts and then wrap it. Callers test the tag with an is method before calling the matching
 * as method, which fails on any other tag. Equality and the cached hash both combine the tag with
 * the payload.
 */
using schema.runtime.datatypes;
using System;
using schema.runtime;
using ocean.common;
using schema.runtime.err;
using java.math;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.datatypes;
using java.lang;
namespace genrap.odl.intf.types.expr

{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ForExpr : ImmObject
    {
        private const int TYPE_HASH = 986039870;
    
        private int hash;
        
        /// <summary>
        /// Tag chosen by the factory: 0 forEntity, 1 forJoin, 2 groupBy, 3 iterGroup, 4 error; the
        /// is and as methods, ToString and GetHashCode all key off it.
        /// </summary>
        private readonly int variant;
        
        private readonly Object value;
        
        
        /// <summary>
        /// Every factory passes through here, so a null payload is rejected for all five variants.
        /// </summary>
        private ForExpr(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static ForExpr createForEntity(ForEntity value)
        {
            return new ForExpr(0, value);
        }
        
        public static ForExpr createForJoin(ForEntities value)
        {
            return new ForExpr(1, value);
        }
        
        public static ForExpr createGroupBy(GroupByExpr value)
        {
            return new ForExpr(2, value);
        }
        
        public static ForExpr createIterGroup(IterGroupExpr value)
        {
            return new ForExpr(3, value);
        }
        
        public static ForExpr createError(DataErrorInfo value)
        {
            return new ForExpr(4, value);
        }
        
        public static ForExpr mkForEntity(DomainExpr domain, ValueExpr filter)
        {
            return createForEntity(ForEntity.create(domain, filter));
        }
        
        public static ForExpr mkGroupBy(GroupByForExpr iter, GroupItems groupItems, ValueExpr filter)
        {
            return createGroupBy(GroupByExpr.create(iter, groupItems, filter));
        }
        
        public static ForExpr mkIterGroup(int @ref, ValueExpr filter)
        {
            return createIterGroup(IterGroupExpr.create(@ref, filter));
        }
        
        public virtual bool isForEntity()
        {
            return variant == 0;
        }
        
        public virtual ForEntity asForEntity()
        {
            // Fails through SchemaException.ensure if the tag is not 0, so callers check
            // isForEntity first; the cast after it then matches the type stored by
            // createForEntity.
            SchemaException.ensure(isForEntity());
            return ((ForEntity)value);
        }
        
        public virtual bool isForJoin()
        {
            return variant == 1;
        }
        
        public virtual ForEntities asForJoin()
        {
            SchemaException.ensure(isForJoin());
            return ((ForEntities)value);
        }
        
        public virtual bool isGroupBy()
        {
            return variant == 2;
        }
        
        public virtual GroupByExpr asGroupBy()
        {
            SchemaException.ensure(isGroupBy());
            return ((GroupByExpr)value);
        }
        
        public virtual bool isIterGroup()
        {
            return variant == 3;
        }
        
        public virtual IterGroupExpr asIterGroup()
        {
            SchemaException.ensure(isIterGroup());
            return ((IterGroupExpr)value);
        }
        
        public virtual bool isError()
        {
            return variant == 4;
        }
        
        public virtual DataErrorInfo asError()
        {
            SchemaException.ensure(isError());
            return ((DataErrorInfo)value);
        }
        
        /// <summary>
        /// Walks the tags in order and does nothing for any of the five known ones; a tag outside
        /// them reaches Err.errM and throws.
        /// </summary>
        public virtual void match()
        {
            if (isForEntity())
            {
            }
            else if (isForJoin())
            {
            }
            else if (isGroupBy())
            {
            }
            else if (isIterGroup())
            {
            }
            else if (isError())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Follows the same order as match and extracts the payload with the as method for the tag
        /// found; a tag outside 0 to 4 throws through Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isForEntity())
            {
                ForEntity value = asForEntity();
            }
            else if (isForJoin())
            {
                ForEntities value = asForJoin();
            }
            else if (isGroupBy())
            {
                GroupByExpr value = asGroupBy();
            }
            else if (isIterGroup())
            {
                IterGroupExpr value = asIterGroup();
            }
            else if (isError())
            {
                DataErrorInfo value = asError();
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Wraps the tag name around the payload's own text, for example forEntity({domain=D,
        /// filter=F}); an unknown tag throws SchemaException.err instead of returning.
        /// </summary>
        public override string ToString()
        {
            if (isForEntity())
            {
                return (new StringBuffer()).append("forEntity(").append(""+(asForEntity())).append(")").ToString();
            }
            
            if (isForJoin())
            {
                return (new StringBuffer()).append("forJoin(").append(""+(asForJoin())).append(")").ToString();
            }
            
            if (isGroupBy())
            {
                return (new StringBuffer()).append("groupBy(").append(""+(asGroupBy())).append(")").ToString();
            }
            
            if (isIterGroup())
            {
                return (new StringBuffer()).append("iterGroup(").append(""+(asIterGroup())).append(")").ToString();
            }
            
            if (isError())
            {
                return (new StringBuffer()).append("error(").append(""+(asError())).append(")").ToString();
            }
            
            throw SchemaException.err();
        }
        
        public virtual bool eq(ForExpr obj)
        {
            if (obj == null) return false;
            
            if (this==obj) return true;
            
            // Two ForExprs are equal only when the tags agree and the payloads are Equal; the
            // payload's own Equals decides the rest, which for a ForEntity means comparing domain
            // and filter.
            return ((variant == obj.variant) && ((((value) == null) ? ((obj.value) == null) : value.Equals(obj.value))));
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is ForExpr) && eq((ForExpr)obj);
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed depends only on the tag: variant 0 gives 0*(-79)+1601 = 1601 and
                // variant 4 gives 4*(-75)+1601 = 1301, so different tags start from different
                // seeds before the payload hash is XORed in.
                int result = (variant*(variant-79))+1601;
                // A string payload is hashed with StringImpl.hashCode and any other payload with
                // ObjectImpl.hashCode.
                if (value!=null) result^=(((value) is string) ? StringImpl.hashCode((string)(value)) : ObjectImpl.hashCode(value)); else result ^= TYPE_HASH;
                // 0 is the not-computed marker, so a zero result is replaced by TYPE_HASH.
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
