/*
 * Pairs a Schema with a TypeDef as one immutable value. create and both setters check for non-null
 * arguments and return new instances. eq compares the schema and then the type definition through
 * their own eq methods. GetHashCode mixes their hash codes into a value cached in hash.
 */
#pragma warning disable 1591

using System;
using vjc = global::com.ms.vjsharp.cor;
using vjl = global::com.ms.vjsharp.lang;
using vju = global::com.ms.vjsharp.util;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace schema.runtime.types
{
    [vjc::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FullType: ImmObject
    {
        /// <summary>
        /// Seed for the hash, and the value stored if the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1395698313;
        /// <summary>
        /// Lazily cached hash; zero marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly Schema schema;
        private readonly TypeDef typeDef;
        private FullType(Schema schema, TypeDef typeDef)
        {
            this.hash = 0;
            this.schema = schema;
            this.typeDef = typeDef;
        }
        static public FullType create(Schema schema, TypeDef typeDef)
        {
            SchemaException.ensure(schema != null);
            SchemaException.ensure(typeDef != null);
            return new FullType(schema, typeDef);
        }
        virtual public Schema getSchema()
        {
            return this.schema;
        }
        virtual public TypeDef getTypeDef()
        {
            return this.typeDef;
        }
        /// <summary>
        /// Returns a new FullType that keeps the current typeDef; this instance is left unchanged.
        /// </summary>
        virtual public FullType setSchema(Schema schema)
        {
            SchemaException.ensure(schema != null);
            return new FullType(schema, this.typeDef);
        }
        virtual public FullType setTypeDef(TypeDef typeDef)
        {
            SchemaException.ensure(typeDef != null);
            return new FullType(this.schema, typeDef);
        }
        public override bool Equals(System.Object obj)
        {
            var a = obj;
            return (a != null) && (a is FullType && this.eq((FullType) a));
        }
        virtual public bool eq(FullType obj)
        {
            if (obj == null) {
                return false;
            }
            if ((System.Object) this == (System.Object) obj) {
                return true;
            }
            // Schema is compared first, so a differing schema skips the typeDef comparison.
            return FullType.eqSchema(this, obj) && FullType.eqTypeDef(this, obj);
        }
        static private bool eqSchema(FullType o1, FullType o2)
        {
            var x1 = o1.getSchema();
            var x2 = o2.getSchema();
            // Uses Schema.eq, so two distinct but equal schemas match; two nulls also count as
            // equal.
            return ((x1 == null) ? x2 == null : ((x2 != null) && x1.eq(x2)));
        }
        static private bool eqTypeDef(FullType o1, FullType o2)
        {
            var x1 = o1.getTypeDef();
            var x2 = o2.getTypeDef();
            return ((x1 == null) ? x2 == null : ((x2 != null) && x1.eq(x2)));
        }
        public override System.String ToString()
        {
            // Output looks like {schema=..., typeDef=...}, with each part rendered by its own
            // ToString.
            var sb = new global::java.lang.StringBuffer();
            sb.append("{");
            sb.append("schema=");
            sb.append((System.Object) this.getSchema());
            sb.append(", ");
            sb.append("typeDef=");
            sb.append((System.Object) this.getTypeDef());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            // Each part's hash is shifted by a constant before being XORed into TYPE_HASH, and a
            // zero result becomes TYPE_HASH so the cache test stays meaningful. This agrees with
            // eq only as long as Schema and TypeDef give equal values equal hash codes.
            if (this.hash == 0) {
                var h = FullType.TYPE_HASH;
                h = h ^ (this.schema.GetHashCode() + 2062515953);
                h = h ^ (this.typeDef.GetHashCode() + 1038179099);
                this.hash = (h != 0) ? h : FullType.TYPE_HASH;
            }
            return this.hash;
        }
        [vjc::JavaFlags(4227077)]
        [vjc::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        virtual public Object MemberwiseClone()
        {
            // Returns a shallow copy that shares the same schema and typeDef and keeps the cached
            // hash.
            vjl::ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
