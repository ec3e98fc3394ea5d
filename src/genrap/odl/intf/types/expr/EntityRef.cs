/*
 * Holds an immutable reference to an entity by name. create and setEntityName both reject a null
 * name and return a new object, leaving the receiver unchanged. Equality compares names with
 * StringImpl.equals, and the hash is cached after first use.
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

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityRef : ImmObject
    {
        private const int TYPE_HASH = 1263390096;

        public static EntityRef create(String entityName)
        {
            SchemaException.ensure(entityName != null);
            return new EntityRef(entityName);
        }

        /// <summary>
        /// Filled lazily by GetHashCode; 0 means not computed.
        /// </summary>
        private int hash;
        private readonly String entityName;

        private EntityRef(String entityName)
        {
            this.hash = 0;
            this.entityName = entityName;
        }

        public virtual String getEntityName()
        {
            return this.entityName;
        }

        /// <summary>
        /// Returns a fresh EntityRef with the new name and an empty hash cache; this instance is
        /// left as it was.
        /// </summary>
        public virtual EntityRef setEntityName(String entityName)
        {
            SchemaException.ensure(entityName != null);
            return new EntityRef(entityName);
        }

        public override bool Equals(Object obj)
        {
            return obj is EntityRef && this.eq((EntityRef)obj);
        }

        public virtual bool eq(EntityRef obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqEntityName(this, obj);
        }

        private static bool eqEntityName(EntityRef o1, EntityRef o2)
        {
            String __v1 = o1.getEntityName();
            String __v2 = o2.getEntityName();
        // Two references are equal when their names are equal by StringImpl.equals, whether or not
        // they are the same object.
        return (__v1 == null ? __v2 == null : __v2 != null && StringImpl.equals(__v1, (Object)__v2));
        }

        public override String ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            // Produces text such as {entityName=Order}, which DomainExpr and EntityRefs embed in
            // their own output.
            res.append("{");
            res.append("entityName=");
            res.append(this.getEntityName());
            res.append("}");
            return res.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // The name's hash plus a fixed offset is XORed onto TYPE_HASH, and a result of 0
                // is stored as TYPE_HASH so the cache stays non-zero.
                h ^= StringImpl.hashCode(this.entityName) + 717310558;
                this.hash = h != 0 ? h : TYPE_HASH;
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
