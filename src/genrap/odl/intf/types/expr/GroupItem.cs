/*
 * Holds one item as a tagged value: tag 0 carries a ValueExpr from createExpr and tag 1 a LinkPath
 * from createEntity, and the constructor refuses a null payload for both. Readers call isExpr or
 * isEntity before the matching as method, which throws on the wrong tag. Equality needs equal tags
 * and Equal payloads, and the hash is seeded from the tag and cached after first use.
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
    public class GroupItem : ImmObject
    {
        private const int TYPE_HASH = 520662546;
    
        private int hash;
        
        /// <summary>
        /// 0 for an expression and 1 for an entity path; the two factories produce no other value.
        /// </summary>
        private readonly int variant;
        
        private readonly Object value;
        
        
        private GroupItem(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static GroupItem createExpr(ValueExpr value)
        {
            return new GroupItem(0, value);
        }
        
        public static GroupItem createEntity(LinkPath value)
        {
            return new GroupItem(1, value);
        }
        
        public virtual bool isExpr()
        {
            return variant == 0;
        }
        
        /// <summary>
        /// Fails through SchemaException.ensure unless the tag is 0; the cast then matches what
        /// createExpr stored.
        /// </summary>
        public virtual ValueExpr asExpr()
        {
            SchemaException.ensure(isExpr());
            return ((ValueExpr)value);
        }
        
        public virtual bool isEntity()
        {
            return variant == 1;
        }
        
        public virtual LinkPath asEntity()
        {
            SchemaException.ensure(isEntity());
            return ((LinkPath)value);
        }
        
        public virtual void match()
        {
            if (isExpr())
            {
            }
            else if (isEntity())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Takes the same branches as match and pulls the payload out with the as method for the
        /// tag found; any tag but 0 or 1 throws via Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isExpr())
            {
                ValueExpr value = asExpr();
            }
            else if (isEntity())
            {
                LinkPath value = asEntity();
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public override string ToString()
        {
            if (isExpr())
            {
                // An expression item prints as expr(...) and a path item as entity(...), wrapped
                // around the payload's text.
                return (new StringBuffer()).append("expr(").append(""+(asExpr())).append(")").ToString();
            }
            
            if (isEntity())
            {
                return (new StringBuffer()).append("entity(").append(""+(asEntity())).append(")").ToString();
            }
            
            throw SchemaException.err();
        }
        
        public virtual bool eq(GroupItem obj)
        {
            if (obj == null) return false;
            
            if (this==obj) return true;
            
            // A ValueExpr item and a LinkPath item are never equal, since the tag comparison runs
            // before the payload's Equals.
            return ((variant == obj.variant) && ((((value) == null) ? ((obj.value) == null) : value.Equals(obj.value))));
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is GroupItem) && eq((GroupItem)obj);
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Tag 0 seeds 1601 and tag 1 seeds 1523, then the payload's ObjectImpl hash is
                // XORed in; a zero result is stored as TYPE_HASH instead.
                int result = (variant*(variant-79))+1601;
                if (value!=null) result^=(((value) is string) ? StringImpl.hashCode((string)(value)) : ObjectImpl.hashCode(value)); else result ^= TYPE_HASH;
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
