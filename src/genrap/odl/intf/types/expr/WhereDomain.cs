/*
 * Pairs an entity reference with a condition expression in an immutable value. Instances come only
 * from create, setEntity or setCondition. Each of these checks that its argument is non-null and
 * builds a new object through the private constructor, so neither field is ever null. Equality
 * compares both fields through their eq methods, and the hash is computed on first use and then
 * cached.
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable pair of an entity reference and its filter condition; both are never null.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class WhereDomain : ImmObject
    {
        /// <summary>
        /// This is the seed for the hash. It is also the value stored when the combined hash comes
        /// out as zero.
        /// </summary>
        private const int TYPE_HASH = -234709909;
        /// <summary>
        /// This is the cached hash, where zero means not yet computed. Caching is valid because
        /// both fields are readonly.
        /// </summary>
        private int hash;
        private readonly EntityRef entity;
        private readonly ValueExpr condition;
        private WhereDomain(EntityRef entity, ValueExpr condition)
        {
            this.hash = 0;
            this.entity = entity;
            this.condition = condition;
        }
        public static WhereDomain create(EntityRef entity, ValueExpr condition)
        {
            {
                SchemaException.ensure(entity != null);
            }
            ;
            {
                SchemaException.ensure(condition != null);
            }
            ;
            return new WhereDomain(entity, condition);
        }
        public virtual EntityRef getEntity()
        {
            return entity;
        }
        public virtual ValueExpr getCondition()
        {
            return condition;
        }
        /// <summary>
        /// Keeps the current condition and returns a new pair, leaving this instance unchanged.
        /// setCondition works the same way for the other field.
        /// </summary>
        public virtual WhereDomain setEntity(EntityRef entity)
        {
            {
                SchemaException.ensure(entity != null);
            }
            ;
            return new WhereDomain(entity, condition);
        }
        public virtual WhereDomain setCondition(ValueExpr condition)
        {
            {
                SchemaException.ensure(condition != null);
            }
            ;
            return new WhereDomain(entity, condition);
        }
        public override bool Equals(Object obj)
        {
            return obj is WhereDomain && this.eq((WhereDomain)obj);
        }
        public virtual bool eq(WhereDomain obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqEntity(this, obj) && eqCondition(this, obj);
        }
        /// <summary>
        /// The null branches here are never taken for objects of this class, since every
        /// construction path checks both fields. Two pairs are equal only when both field
        /// comparisons succeed.
        /// </summary>
        private static bool eqEntity(WhereDomain o1, WhereDomain o2)
        {
            EntityRef v1 = o1.getEntity();
            EntityRef v2 = o2.getEntity();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqCondition(WhereDomain o1, WhereDomain o2)
        {
            ValueExpr v1 = o1.getCondition();
            ValueExpr v2 = o2.getCondition();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            // The output has the form {entity=..., condition=...}, using each field's own
            // ToString.
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("entity=");
            v.append((Object)this.getEntity());
            v.append(", ");
            v.append("condition=");
            v.append((Object)this.getCondition());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // Each field's hash is shifted by its own constant and XORed into TYPE_HASH. If the
            // result is zero, TYPE_HASH is stored instead, so that the zero marker does not force
            // a recomputation on every call.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= this.entity.GetHashCode() + -30396730;
                v ^= this.condition.GetHashCode() + 568464216;
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // As in ValueExprs, the runtime clone rules run before the shallow copy, so
            // CloneNotSupportedException may come from here.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
