/*
 * Tagged union holding either an XmlForResult (variant 0, "ok") or a DataErrorInfo (variant 1,
 * "error"). The private constructor is reached only through createOk and createError, and mkOk
 * builds the XmlForResult and wraps it in one call. Callers test isOk or isError before calling
 * asOk or asError, because each accessor fails its ensure check on the other variant. Equality
 * needs both the same variant and equal values.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.odl_xml.types
{

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlForResultOrError : schema.runtime.datatypes.ImmObject
    {

        /// 
        /// Type designator ("magic number")
        /// 
        private const int TYPE_HASH = 1425747670;

        private int hash;
        /// <summary>
        /// 0 means ok and 1 means error; only createOk and createError set it.
        /// </summary>
        private readonly int variant;
        private readonly Object value;

        private XmlForResultOrError(int variant, Object value)
        {
            this.hash = 0;
            // Null values are refused for both variants, so asOk and asError never return null.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static XmlForResultOrError createOk(XmlForResult value)
        {
            return new XmlForResultOrError(0, value);
        }
        
        public static XmlForResultOrError createError(genrap.odl.intf.types.datatypes.DataErrorInfo value)
        {
            return new XmlForResultOrError(1, value);
        }

        /// <summary>
        /// Follows the null rules of XmlForResult.create: records are required and the group may be
        /// null.
        /// </summary>
        public static XmlForResultOrError mkOk(XmlEnvStackRecords records, XmlForResultGroup groupsOrNull)
        {
            return createOk(XmlForResult.create(records, groupsOrNull));
        }

        public virtual bool isOk()
        {
            return ((this.variant == 0));
        }
        public virtual XmlForResult asOk()
        {
            SchemaException.ensure(isOk());
            // The cast holds because variant 0 is only set by createOk, which takes an
            // XmlForResult.
            return ((XmlForResult) this.value);
        }

        public virtual bool isError()
        {
            return ((this.variant == 1));
        }
        public virtual genrap.odl.intf.types.datatypes.DataErrorInfo asError()
        {
            SchemaException.ensure(isError());
            return ((genrap.odl.intf.types.datatypes.DataErrorInfo) this.value);
        }

        /// <summary>
        /// Only checks that the variant is known. With just the two factories, the throwing branch
        /// cannot be reached.
        /// </summary>
        public virtual void match()
        {
            if (isOk()) {}
            else if (isError()) {}
            else
                throw Err.errM(this);
        }

        /// <summary>
        /// Calls the matching accessor for its ensure check and discards the value it returns.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isOk())
            {
                asOk();
            } 
            else if (isError())
            {
                asError();
            }
            else
                throw Err.errM(this);
        }

	    public override String ToString()
	    {
		    if (isOk())
			    return (new java.lang.StringBuffer()).append("ok(").append(asOk()).append(")").ToString();
		    if (isError())
			    return (new java.lang.StringBuffer()).append("error(").append(asError()).append(")").ToString();
		    throw SchemaException.err();
	    }

        public virtual bool eq(XmlForResultOrError obj)
        {
            if (obj == null) 
                return false;
            if (this == obj)
                return true;
		    // Values are compared with Equals, and for an XmlForResult that delegates to its eq,
		    // so two ok results with equal records and groups are equal.
		    if ((this.variant == obj.variant))
			    if ((this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))))
				    return true;
		    return false;
        }

        public override bool Equals(Object obj)
        {
            return (((obj is XmlForResultOrError) && (this.eq((XmlForResultOrError) obj))));
        }

        public override int GetHashCode()
        {
		    if (hash == 0) 
		    {
			    // Seed from the variant: 0 gives 0x641 (1601) and 1 gives 1*(1-79)+1601 = 1523, so
			    // ok and error differ before the value is mixed in.
			    int r = this.variant * (this.variant - 0x4F) + 0x641;
			    if (this.value != null)
			    {
				    Object v = this.value;
				    r ^= ((v is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)v) : com.ms.vjsharp.lang.ObjectImpl.hashCode(v));
			    }
			    else r ^= TYPE_HASH;
                // A computed 0 is stored as TYPE_HASH, so the cache check stays reliable.
                hash = (r != 0) ? r : TYPE_HASH; 
		    } 
		    return this.hash;
        }

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			//shallow copy:
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
