/*
 * Holds one of three outcomes as an immutable tagged value: query arguments (variant 0), an error
 * message (variant 1), or a payload-less not-found marker (variant 2). createArgs and createError
 * go through the constructor that requires a non-null payload, and createNotFound hands out one
 * shared instance. asArgs and asError check the variant with SchemaException.ensure, so callers
 * test isArgs, isError or isNotFound first. eq compares variant and payload, and GetHashCode
 * caches its result in the hash field after the first call.
 */
namespace genrap.ui.appLogic.helpers.types
{
    using System;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;
    using System.Runtime.CompilerServices;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgsOrError : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// XORed into the hash of the payload-less not-found case, and also used in place of a zero
        /// result.
        /// </summary>
        private const int TYPE_HASH = -2045182783;
        /// <summary>
        /// Zero marks "not computed yet"; GetHashCode never stores zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// The one not-found instance, so repeated createNotFound calls give the same reference.
        /// </summary>
        private static readonly RSQueryArgsOrError CONST_NOTFOUND = new RSQueryArgsOrError(2);
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// Sets value to null and so skips the payload check; only CONST_NOTFOUND is made with it.
        /// </summary>
        private RSQueryArgsOrError(int variant) : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used by createArgs and createError; a null payload fails SchemaException.ensure.
        /// </summary>
        private RSQueryArgsOrError(int variant, Object value) : base()
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSQueryArgsOrError createArgs(genrap.odl.intf.types.query.RSQueryArgs value)
        {
            return new RSQueryArgsOrError(0, value);
        }

        public static RSQueryArgsOrError createError(String value)
        {
            return new RSQueryArgsOrError(1, value);
        }

        public static RSQueryArgsOrError createNotFound()
        {
            return CONST_NOTFOUND;
        }

        public virtual bool isArgs()
        {
            return (variant == 0);
        }

        public virtual genrap.odl.intf.types.query.RSQueryArgs asArgs()
        {
            schema.runtime.err.SchemaException.ensure(isArgs());
            // Variant 0 is only created by createArgs, which stores an RSQueryArgs, so this cast
            // matches what was stored.
            return (genrap.odl.intf.types.query.RSQueryArgs) value;
        }

        public virtual bool isError()
        {
            return (variant == 1);
        }

        public virtual String asError()
        {
            schema.runtime.err.SchemaException.ensure(isError());
            return "" + value;
        }

        public virtual bool isNotFound()
        {
            return (variant == 2);
        }

        /// <summary>
        /// Throws for a variant other than 0, 1 or 2, none of which the factories produce.
        /// </summary>
        public virtual void match()
        {
            if (!isArgs() && !isError() && !isNotFound())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Reads the payload of the args or error case and drops it. Not-found passes without
        /// unpacking, and only an unknown variant throws.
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

        public virtual bool eq(RSQueryArgsOrError obj)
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
                // Only not-found carries a null payload, so two not-found values compare equal
                // regardless of identity.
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
            return (((obj is RSQueryArgsOrError) && this.eq((RSQueryArgsOrError) obj)));
        }

        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Worked example: args seeds 1601, error seeds 1523, and not-found seeds
                // 2*(2-79)+1601 = 1447, which is then XORed with TYPE_HASH because there is no
                // payload.
                int hash = ((variant * (variant - 79)) + 1601);
                if ((value != null))
                {
                    hash = (hash ^ ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)));
                }
                else
                {
                    hash = (hash ^ TYPE_HASH);
                }
                // Zero is swapped for TYPE_HASH so a stored zero keeps meaning "not computed".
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
