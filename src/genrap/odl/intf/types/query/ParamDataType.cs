/*
 * Holds an immutable parameter type: a non-null DataType plus a flag that says whether the
 * parameter is a list. Instances come only from create, which rejects a null simple type. Each
 * setter returns a fresh instance, so a value never changes once it is built. Equality compares
 * the simple type through DataType.eq and compares the flag. GetHashCode caches its result in
 * hash, where zero means not yet computed.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParamDataType : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed result comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -527573615;

        /// <summary>
        /// Cached hash code; zero until the first GetHashCode call fills it.
        /// </summary>
        private int hash;

        private readonly DataType simpleType;	/* not null */

        private readonly bool list;

        /// <summary>
        /// Does no checks itself: create and setSimpleType check the type before calling it. The
        /// hash starts at zero so the first GetHashCode computes it.
        /// </summary>
        private ParamDataType(DataType simpleType, bool list)
        {
            this.hash = 0;
            this.simpleType = simpleType;
            this.list = list;
        }

        public static ParamDataType create(DataType simpleType, bool list)
        {
            SchemaException.ensure(simpleType != null);
            SchemaException.ensure(true);
            return new ParamDataType(simpleType, list);
        }

        public virtual DataType getSimpleType()
        {
            return simpleType;
        }

        public virtual bool getList()
        {
            return list;
        }

        /// <summary>
        /// Returns a new value with the given type and the current list flag; this instance is left
        /// as it is.
        /// </summary>
        public virtual ParamDataType setSimpleType(DataType simpleType)
        {
            SchemaException.ensure(simpleType != null);
            return new ParamDataType(simpleType, list);
        }

        /// <summary>
        /// Returns a new value with the given flag and the current simple type.
        /// </summary>
        public virtual ParamDataType setList(bool list)
        {
            SchemaException.ensure(true);
            return new ParamDataType(simpleType, list);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is ParamDataType && eq((ParamDataType)obj);
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true, before any field is
        /// compared.
        /// </summary>
        public virtual bool eq(ParamDataType obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqSimpleType(this, obj) && eqList(this, obj);
        }

        private static bool eqSimpleType(ParamDataType o1, ParamDataType o2)
        {
            DataType p1 = o1.getSimpleType();
            DataType p2 = o2.getSimpleType();
            return p1 == null ? p2 == null :
                    p2 != null && p1.eq(p2);
        }

        private static bool eqList(ParamDataType o1, ParamDataType o2)
        {
            bool p1 = o1.getList();
            bool p2 = o2.getList();
            return p1 == p2;
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("simpleType=");
            sb.append(getSimpleType());
            sb.append(", ");
            sb.append("list=");
            sb.append(getList());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs the seed with the simple type's hash plus a constant, and with one of two constants
        /// picked by the flag. A result of zero is stored as TYPE_HASH so the cached field never
        /// reads as empty.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= simpleType.GetHashCode() + 768945500;
                h ^= list ? -605876754 : 605876753;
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
