/*
 * Holds either a result, an SPResultColArray, or an error message string. The case is tagged by
 * variant 0 or 1, and the payload sits in one shared value field. Instances come only from
 * createRes or createError, and both go through the private constructor, which rejects a null
 * payload, so value is never null. Callers test the case with isRes or isError before reading it
 * with asRes or asError; each accessor fails through SchemaException.ensure when asked for the
 * other case. Equality, hashing and printing all branch on the same variant number.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SPResOrError : ImmObject
    {
        /// <summary>
        /// Cached hash, filled on the first GetHashCode call; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// 0 means result and 1 means error; only the two factories set it.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        private SPResOrError(int variant, Object value)
        {
            // Rejects a null payload, so every instance holds a value.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static SPResOrError createRes(genrap.odl.intf.types.erschema.SPResultColArray value)
        {
            return new SPResOrError(0, value);
        }
        public static SPResOrError createError(String value)
        {
            return new SPResOrError(1, value);
        }
        public virtual bool isRes()
        {
            return variant == 0 ? true : false;
        }
        public virtual genrap.odl.intf.types.erschema.SPResultColArray asRes()
        {
            // Asking an error instance for its result fails here, before the cast below.
            SchemaException.ensure(this.isRes());
            return (genrap.odl.intf.types.erschema.SPResultColArray)value;
        }
        public virtual bool isError()
        {
            return variant == 1 ? true : false;
        }
        public virtual String asError()
        {
            SchemaException.ensure(this.isError());
            return (String)value;
        }
        /// <summary>
        /// Returns without doing anything for variant 0 or 1 and throws Err.errM for any other
        /// variant.
        /// </summary>
        public virtual void match()
        {
            if (!this.isRes())
            {
                if (!this.isError())
                {
                    throw Err.errM(this);
                }
            }
        }
        /// <summary>
        /// Takes the branch for the held case and reads its payload through the checked accessor;
        /// any other variant throws Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isRes())
            {
                asRes();
            }
            else if (this.isError())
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
            if (this.isRes())
            {
                // Gives text such as res(...) or error(message), using the payload's own text
                // inside the parentheses.
                return (new java.lang.StringBuffer()).append("res(").append((Object)asRes()).append(")").ToString();
            }
            if (this.isError())
            {
                return (new java.lang.StringBuffer()).append("error(").append(asError()).append(")").ToString();
            }
            // Reached only if variant is neither 0 nor 1, which the factories never produce.
            throw SchemaException.err();
        }
        public virtual bool eq(SPResOrError obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Equal when both hold the same case and the payloads are the same object or equal by
            // Equals. A result and an error are never equal, because their variants differ.
            if (variant == obj.variant &&
                (this.value == null ? obj.value == null : this.value == obj.value || this.value.Equals(obj.value)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override bool Equals(Object obj)
        {
            if (obj is SPResOrError && this.eq((SPResOrError)obj))
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            const int TYPE_HASH = -2007741598;
            if (this.hash == 0)
            {
                // The seed is 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1, so the
                // two cases start apart before the payload hash is mixed in.
                int h = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    // A string payload is hashed by the runtime's string hash; any other payload
                    // by its object hash.
                    h ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A result of 0 is stored as TYPE_HASH instead, so the zero test above keeps
                // meaning "not computed".
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime's clone step, then returns a shallow copy that shares the payload
            // and keeps the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
