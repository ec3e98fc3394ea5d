/*
 * Holds either a query argument or an error message as one immutable tagged value. The private
 * constructor stores a variant number (0 for an argument, 1 for an error) together with a payload
 * that SchemaException.ensure requires to be non-null. The two factory methods are the only way to
 * build an instance. Callers test isArg or isError before reading with asArg or asError, and those
 * readers check the variant again through ensure. Equality compares variant and payload, and the
 * hash is computed on first use and then cached.
 */
namespace genrap.ui.appLogic.helpers.types
{
    using System;
    using schema.runtime.@internal.datatypes;
    
    using com.ms.vjsharp.cor;
    using System.Runtime.CompilerServices;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryArgOrError : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Used as the fallback hash when the combined value comes out as zero, and XORed in when
        /// there is no payload.
        /// </summary>
        private const int TYPE_HASH = 2058508566;
        /// <summary>
        /// Cached hash code, where zero means not yet computed; GetHashCode never stores zero, so
        /// this check stays reliable.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly Object value;
        private RSQueryArgOrError(int variant, Object value) : base()
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSQueryArgOrError createArg(genrap.odl.intf.types.query.RSQueryArg value)
        {
            return new RSQueryArgOrError(0, value);
        }

        public static RSQueryArgOrError createError(String value)
        {
            return new RSQueryArgOrError(1, value);
        }

        public virtual bool isArg()
        {
            return (variant == 0);
        }

        public virtual genrap.odl.intf.types.query.RSQueryArg asArg()
        {
            schema.runtime.err.SchemaException.ensure(isArg());
            return (genrap.odl.intf.types.query.RSQueryArg) value;
        }

        public virtual bool isError()
        {
            return (variant == 1);
        }

        public virtual String asError()
        {
            schema.runtime.err.SchemaException.ensure(isError());
            // The payload of the error case is always the String given to createError, so the
            // concatenation returns that same text.
            return "" + value;
        }

        /// <summary>
        /// Throws when the variant is neither argument nor error; the factories only set 0 or 1, so
        /// this guards against any other value.
        /// </summary>
        public virtual void match()
        {
            if (!isArg() && !isError())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Reads the payload through the accessor for its case and drops it, so the only effects
        /// are the ensure check and the throw for an unknown variant.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isArg())
            {
                asArg();
            }
            else
            {
                if (isError())
                {
                    asError();
                }
                else
                {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        public override String ToString()
        {
            // Renders as arg(...) or error(...), using the payload's own string form.
            if (isArg())
            {
                return (new System.Text.StringBuilder("").Append("arg(").Append(asArg()).Append(")")).ToString();
            }
            else
            {
                if (isError())
                {
                    return (new System.Text.StringBuilder("").Append("error(").Append(asError()).Append(")")).ToString();
                }
                else
                {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
        }

        public virtual bool eq(RSQueryArgOrError obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object) this == (Object) obj)
            {
                return true;
            }
            // Two values match only when their variants are equal and their payloads are Equal;
            // the null branch covers a payload-less case, which this type's constructor never
            // produces.
            if ((variant == obj.variant))
            {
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
            return (((obj is RSQueryArgOrError) && this.eq((RSQueryArgOrError) obj)));
        }

        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Worked example: an argument (variant 0) seeds 0*(0-79)+1601 = 1601, and an error
                // (variant 1) seeds 1*(1-79)+1601 = 1523, before the payload hash is XORed in.
                int hash = ((variant * (variant - 79)) + 1601);
                if ((value != null))
                {
                    hash = (hash ^ ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)));
                }
                else
                {
                    hash = (hash ^ TYPE_HASH);
                }
                // A zero result is replaced by TYPE_HASH so that a stored zero still means "not
                // computed".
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
