/*
 * Holds one of three outcomes as an immutable tagged value: an RSQueryArgsAndUpdateData record
 * (variant 0), an error message (variant 1), or a not-found marker (variant 2) that has no
 * payload. The two payload cases are built through factories that go through the constructor
 * requiring a non-null value. Not-found is a single shared instance made by the payload-less
 * constructor. Callers test isArgs, isError or isNotFound before reading with asArgs or asError,
 * which verify the variant with SchemaException.ensure. Equality compares variant and payload, and
 * the hash is cached after its first computation.
 */
namespace genrap.ui.appLogic.helpers.types
{
    using System;
    using schema.runtime.@internal.datatypes;
    
    
    using com.ms.vjsharp.cor;
    using System.Runtime.CompilerServices;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgsAndUpdateDataOrError : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1020901409;
        private int hash;
        /// <summary>
        /// Shared not-found instance, so createNotFound returns the same object every time and the
        /// reference check in eq matches it at once.
        /// </summary>
        private static readonly RSQueryArgsAndUpdateDataOrError CONST_NOTFOUND = new RSQueryArgsAndUpdateDataOrError(2);
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// Sets value to null and so has no non-null check; only CONST_NOTFOUND is built with it.
        /// </summary>
        private RSQueryArgsAndUpdateDataOrError(int variant) : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used by createArgs and createError; a null payload fails SchemaException.ensure.
        /// </summary>
        private RSQueryArgsAndUpdateDataOrError(int variant, Object value) : base()
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSQueryArgsAndUpdateDataOrError createArgs(RSQueryArgsAndUpdateData value)
        {
            return new RSQueryArgsAndUpdateDataOrError(0, value);
        }

        public static RSQueryArgsAndUpdateDataOrError createError(String value)
        {
            return new RSQueryArgsAndUpdateDataOrError(1, value);
        }

        public static RSQueryArgsAndUpdateDataOrError createNotFound()
        {
            return CONST_NOTFOUND;
        }

        /// <summary>
        /// Builds the record with RSQueryArgsAndUpdateData.create, which checks both parts for
        /// null, and then wraps it as the args case.
        /// </summary>
        public static RSQueryArgsAndUpdateDataOrError mkArgs(genrap.odl.intf.types.query.RSQueryArgs args, genrap.logic.intf.types.ArgNamesDict argsNotToUpdate)
        {
            return RSQueryArgsAndUpdateDataOrError.createArgs(genrap.ui.appLogic.helpers.types.RSQueryArgsAndUpdateData.create(args, argsNotToUpdate));
        }

        public virtual bool isArgs()
        {
            return (variant == 0);
        }

        public virtual RSQueryArgsAndUpdateData asArgs()
        {
            schema.runtime.err.SchemaException.ensure(isArgs());
            return (RSQueryArgsAndUpdateData) value;
        }

        public virtual bool isError()
        {
            return (variant == 1);
        }

        public virtual String asError()
        {
            schema.runtime.err.SchemaException.ensure(isError());
            // The error payload is the String passed to createError, so this returns that text.
            return "" + value;
        }

        public virtual bool isNotFound()
        {
            return (variant == 2);
        }

        /// <summary>
        /// Throws for any variant outside 0 to 2; the factories and the singleton only produce
        /// those three.
        /// </summary>
        public virtual void match()
        {
            if (!isArgs() && !isError() && !isNotFound())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Reads the args or error payload and drops it. Not-found has nothing to unpack and
        /// passes, so only an unknown variant throws.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isArgs())
            {
                asArgs();
            }
            else
            {
                if (isError())
                {
                    asError();
                }
                else
                {
                    if (!isNotFound())
                    {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }

        /// <summary>
        /// Renders args(...), error(...), or the plain word notFound.
        /// </summary>
        public override String ToString()
        {
            if (isArgs())
            {
                return (new System.Text.StringBuilder("").Append("args(").Append(asArgs()).Append(")")).ToString();
            }
            else
            {
                if (isError())
                {
                    return (new System.Text.StringBuilder("").Append("error(").Append(asError()).Append(")")).ToString();
                }
                else
                {
                    if (isNotFound())
                    {
                        return "notFound";
                    }
                    else
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
        }

        public virtual bool eq(RSQueryArgsAndUpdateDataOrError obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object) this == (Object) obj)
            {
                return true;
            }
            if ((variant == obj.variant))
            {
                // Only the not-found case has a null payload, so any two not-found values compare
                // equal here even if they are distinct objects.
                if ((this.value == null))
                {
                    return (obj.value == null);
                }
                return ((obj.value != null) && this.value.Equals(obj.value));
            }

            return false;
        }

        public override bool Equals(Object obj)
        {
            return (((obj is RSQueryArgsAndUpdateDataOrError) 
                        && this.eq((RSQueryArgsAndUpdateDataOrError) obj)));
        }

        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Worked example: variant 0 seeds 1601 and variant 1 seeds 1*(1-79)+1601 = 1523.
                // Not-found (variant 2) seeds 2*(2-79)+1601 = 1447, and because it has no payload
                // it is XORed with TYPE_HASH instead.
                int hash = ((variant * (variant - 79)) + 1601);
                if ((value != null))
                {
                    hash = (hash ^ ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)));
                }
                else
                {
                    hash = (hash ^ TYPE_HASH);
                }
                // Zero is replaced by TYPE_HASH so the cache check above keeps working.
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // The value returned by ObjectImpl.clone is dropped, and the copy handed back comes
            // from base.MemberwiseClone.
            object tempObject=this;
            com.ms.vjsharp.lang.ObjectImpl.clone(tempObject);
			return base.MemberwiseClone();
        }
    }

}
