/*
 * An immutable pair of a parameter name and the value it selects, with structural equality and a
 * cached hash. create and both setters reject null through SchemaException.ensure, and each setter
 * returns a new node instead of changing this one. Equals delegates to eq, which compares the
 * names as strings and the values with SelValue's own eq. GetHashCode computes the hash on first
 * use and stores it in hash.
 */
namespace genrap.ufscomp.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable tree node of a value parameter: the parameter name and the value it selects.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTValueParamNd : ImmObject
    {
        /// <summary>
        /// The seed into which the two field hashes are mixed by XOR.
        /// </summary>
        private const int TYPE_HASH = -572995595;
        /// <summary>
        /// 0 means the hash has not been computed yet; GetHashCode fills it in.
        /// </summary>
        private int hash;
        private readonly String name;
        private readonly SelValue selValue;
        /// <summary>
        /// Only create and the setters call this constructor, and they have already checked both
        /// arguments for null.
        /// </summary>
        private UFTValueParamNd(String name, SelValue selValue)
        {
            this.hash = 0;
            this.name = name;
            this.selValue = selValue;
        }
        public static UFTValueParamNd create(String name, SelValue selValue)
        {
            {
                SchemaException.ensure(name != null);
            }
            ;
            {
                SchemaException.ensure(selValue != null);
            }
            ;
            return new UFTValueParamNd(name, selValue);
        }
        public virtual String getName()
        {
            return name;
        }
        public virtual SelValue getSelValue()
        {
            return selValue;
        }
        public virtual UFTValueParamNd setName(String name)
        {
            {
                SchemaException.ensure(name != null);
            }
            ;
            return new UFTValueParamNd(name, selValue);
        }
        public virtual UFTValueParamNd setSelValue(SelValue selValue)
        {
            {
                SchemaException.ensure(selValue != null);
            }
            ;
            return new UFTValueParamNd(name, selValue);
        }
        public override bool Equals(Object obj)
        {
            return obj is UFTValueParamNd && this.eq((UFTValueParamNd)obj);
        }
        public virtual bool eq(UFTValueParamNd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqName(this, obj) && eqSelValue(this, obj);
        }
        private static bool eqName(UFTValueParamNd o1, UFTValueParamNd o2)
        {
            String v1 = o1.getName();
            String v2 = o2.getName();
            // The null branches here and in eqSelValue cannot be reached for nodes made by create
            // or the setters, because those reject null fields.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqSelValue(UFTValueParamNd o1, UFTValueParamNd o2)
        {
            SelValue v1 = o1.getSelValue();
            SelValue v2 = o2.getSelValue();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("name=");
            v.append(this.getName());
            v.append(", ");
            v.append("selValue=");
            v.append((Object)this.getSelValue());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // When the mixed value comes out as 0 it is replaced by TYPE_HASH. This keeps 0
            // meaning "not computed", so the hash is not recomputed on every call.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.name) + 1113234660;
                v ^= this.selValue.GetHashCode() + 14539536;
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
