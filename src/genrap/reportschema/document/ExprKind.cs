/*
 * Describes where an expression comes from, as an immutable three-way choice: a reference to a
 * global query variable, a new local expression, or an error carrying a message string. The tag
 * picks the case, and the value field holds its payload, which the constructor requires to be
 * non-null for every case. Callers create instances through the three factories, test with
 * isGlobal, isLocal or isError, and read the payload with the matching as method, which fails
 * through SchemaException.ensure on a mismatch.
 */
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.query;
using StringBuffer = java.lang.StringBuffer;


namespace genrap.reportschema.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprKind : ImmObject
    {
        private const int TYPE_HASH = -1859794103;
        /// <summary>
        /// Lazily computed hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Case tag: 0 global, 1 local, 2 error.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        
        /// <summary>
        /// Every case has a payload, so there is no payload-free constructor or shared constant,
        /// and each factory call allocates a new instance.
        /// </summary>
        private ExprKind(int variant, Object value)
        {
            hash = 0;
			
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static ExprKind createGlobal(RSQueryVarRef value)
        {
            return new ExprKind(0, value);
        }
        
        public static ExprKind createLocal(NewLocalExpr value)
        {
            return new ExprKind(1, value);
        }
        
        public static ExprKind createError(String value)
        {
            return new ExprKind(2, value);
        }
        
        public /*virtual*/ bool isGlobal()
        {
            return (this.variant == 0) ? true : false;
        }
        
        public /*virtual*/ RSQueryVarRef asGlobal()
        {
            SchemaException.ensure(isGlobal());
            return (RSQueryVarRef)this.value;
        }

        public /*virtual*/ bool isLocal()
        {
            return (this.variant == 1) ? true : false;
        }
        
        public /*virtual*/ NewLocalExpr asLocal()
        {
            SchemaException.ensure(isLocal());
            return (NewLocalExpr)this.value;
        }

        public /*virtual*/ bool isError()
        {
            return (this.variant == 2) ? true : false;
        }
        
        public /*virtual*/ String asError()
        {
            SchemaException.ensure(isError());
            return (String)this.value;
        }
        
        public /*virtual*/ void match()
        {
            // Accepts tags 0 to 2 without action and throws via Err.errM for any other tag.
            if (isGlobal())
			{
				// if values used -> nothing
			}
			else if (isLocal())
			{
				// if values used -> nothing
			}
			else if (isError())
			{
				// if values used -> nothing
			}
			else
			{
				throw Err.errM(this);
			}
        }

        public /*virtual*/ void matchUnpack()
        {
            // Also calls the accessor for the current case, which runs its tag check and cast.
            if (isGlobal())
			{
				asGlobal();
			}
			else if (isLocal())
			{
				asLocal();
			}
			else if (isError())
			{
				asError();
			}
			else
			{
				throw Err.errM(this);
			}
        }

        public override String ToString()
        {
            if (isGlobal())
            {
                return new StringBuffer().append("global(").append((Object)asGlobal()).append(")").ToString();
            }
            else if (isLocal())
            {
                return new StringBuffer().append("local(").append((Object)asLocal()).append(")").ToString();
            }
            else if (isError())
            {
                // The error payload is a String, so it is appended directly. For example,
                // createError("x") prints as error(x).
                return new StringBuffer().append("error(").append(asError()).append(")").ToString();
            }
            else
            {
                throw SchemaException.err();
            }
        }

        public /*virtual*/ bool eq(ExprKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object)this == (Object)obj)
            {
                return true;
            }
            // Values are equal when the tags match and the payloads are equal by Equals. Two
            // errors with the same message text are therefore equal even as distinct instances.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value == null) ? false : this.value.Equals(obj.value)))) ? true : false;
        }

        public override bool Equals(Object obj)
        {
            return ((obj is ExprKind) && eq((ExprKind)obj)) ? true : false;
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Uses the same tag seed as ExprFormatKind: 1601 for global, 1523 for local, 1447
                // for error. Error messages hash through StringImpl.hashCode.
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    Object o = this.value;
                    result = result ^ ((!(o is String)) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((String)o));
                }
                else
                {
                    result = result ^ TYPE_HASH;
                }
                // Caches the result. A computed zero becomes TYPE_HASH, so zero keeps meaning not
                // yet computed.
                this.hash = (result == 0) ? TYPE_HASH : result;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public /*virtual*/ Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Returns a shallow copy, carrying the cached hash, which stays valid because both
			// fields are readonly.
			return base.MemberwiseClone();
		}
	}
}
