/*
 * Immutable reference holding a single non-null string key. create and setKey check the key and
 * return a new instance, and eq compares keys with ordinal string equality. GetHashCode derives a
 * cached hash from the key's StringImpl hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.expr
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AttrRef : ImmObject
    {
        private const int TYPE_HASH = 989785282;
        private int hash;

        /// <summary>
        /// Key text, never null after create or setKey; it is also the lookup key used when the
        /// reference is stored in an AttrRefDict.
        /// </summary>
        private readonly System.String key;

        private AttrRef(System.String key) 
        {
            this.hash = 0;
            this.key = key;
        }

        public static AttrRef create(System.String key)
        {
            SchemaException.ensure(key != null);
            return new AttrRef(key);
        }

        public virtual System.String getKey()
        {
            return key;
        }

        /// <summary>
        /// Builds a fresh reference instead of changing this one, so the cached hash is not carried
        /// over.
        /// </summary>
        public virtual AttrRef setKey(System.String key)
        {
            SchemaException.ensure(key != null);
            return new AttrRef(key);
        }

        public override bool Equals( System.Object obj)
        {
            return obj is AttrRef && eq((AttrRef) obj);
        }

        public virtual bool eq(AttrRef obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqKey(this, obj);
        }

        private static bool eqKey(AttrRef o1, AttrRef o2)
        {
            System.String f1 = o1.getKey();
            System.String f2 = o2.getKey();
            if (f1 == null)
                return f2 == null;
            // System.String.Equals compares ordinally, so keys that differ only in case are
            // different.
            return f2 != null && f1.Equals(f2);
        }

        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            // Output form is {key=name}.
            buf.append("key=");
            buf.append(getKey());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int code = TYPE_HASH;
                // XORs the type constant with the key's hash plus a fixed offset; a 0 result is
                // replaced by TYPE_HASH so that 0 keeps meaning not computed.
                code = code ^ (StringImpl.hashCode(key) + 1227380495);
                this.hash = code != 0 ? code : TYPE_HASH;
            }
            return this.hash;
        }

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
