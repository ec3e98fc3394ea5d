/*
 * Describes one query argument as an immutable triple: a non-null name, an optional string value
 * and a non-null DataType. create and the setters check the non-null fields and return new
 * instances; setValue accepts null. Equality compares name and value as strings by content, and
 * compares type through DataType.eq. The hash mixes all three fields, is computed once, and is
 * then kept in hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class QueryArg : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and the value stored if the mix is zero.
        /// </summary>
        private const int TYPE_HASH = -1102038898;

        /// <summary>
        /// Cached hash; zero means not yet computed.
        /// </summary>
        private int hash;

        private readonly System.String name;	/* not null */

        /// <summary>
        /// May be null; it is read through tryGetValue.
        /// </summary>
        private readonly System.String value;

        private readonly DataType type;	/* not null */

        private QueryArg(System.String name, System.String value, DataType type)
        {
            this.hash = 0;
            this.name = name;
            this.value = value;
            this.type = type;
        }

        /// <summary>
        /// Only name and type are checked; a null value is allowed and kept.
        /// </summary>
        public static QueryArg create(System.String name, System.String valueOrNull, DataType type)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(type != null);
            return new QueryArg(name, valueOrNull, type);
        }

        public virtual System.String getName()
        {
            return name;
        }

        public virtual System.String tryGetValue()
        {
            return value;
        }

        public virtual DataType getType()
        {
            return type;
        }

        public virtual QueryArg setName(System.String name)
        {
            SchemaException.ensure(name != null);
            return new QueryArg(name, value, type);
        }

        /// <summary>
        /// No check here, since a null value is a valid state.
        /// </summary>
        public virtual QueryArg setValue(System.String valueOrNull)
        {
            return new QueryArg(name, valueOrNull, type);
        }

        public virtual QueryArg setType(DataType type)
        {
            SchemaException.ensure(type != null);
            return new QueryArg(name, value, type);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is QueryArg && eq((QueryArg)obj);
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true; otherwise all three
        /// fields must match, name first.
        /// </summary>
        public virtual bool eq(QueryArg obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqName(this, obj) && eqValue(this, obj) && eqType(this, obj);
        }

        private static bool eqName(QueryArg o1, QueryArg o2)
        {
            System.String p1 = o1.getName();
            System.String p2 = o2.getName();
            return p1 == null ? p2 == null :
                    p2 != null && StringImpl.equals(p1, p2);
        }

        /// <summary>
        /// Two null values count as equal; a null and a non-null value do not.
        /// </summary>
        private static bool eqValue(QueryArg o1, QueryArg o2)
        {
            System.String p1 = o1.tryGetValue();
            System.String p2 = o2.tryGetValue();
            return p1 == null ? p2 == null :
                    p2 != null && StringImpl.equals(p1, p2);
        }

        private static bool eqType(QueryArg o1, QueryArg o2)
        {
            DataType p1 = o1.getType();
            DataType p2 = o2.getType();
            return p1 == null ? p2 == null :
                    p2 != null && p1.eq(p2);
        }

        /// <summary>
        /// Gives text of the form {name=n, value=v, type=t}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(getName());
            sb.append(", ");
            sb.append("value=");
            sb.append(tryGetValue());
            sb.append(", ");
            sb.append("type=");
            sb.append(getType());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs the seed with each field's hash plus that field's own constant, and a null value
        /// contributes the constant alone. A zero result is cached as TYPE_HASH so the check above
        /// still treats the cache as filled.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(name) + -605825061;
                h ^= (value != null ? StringImpl.hashCode(value) + -1593319903 : -1593319903);
                h ^= type.GetHashCode() + -605623158;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
