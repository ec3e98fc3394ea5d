/*
 * Models a reference into an environment as a tagged union: a parameter identified by a string, or
 * a local entry given as a LocalEnvRef. Construction requires a non-null payload. Callers check
 * isParam or isLocal before reading with asParam or asLocal, which enforce the variant. Equality
 * combines the variant with the payload's Equals, and the hash is computed once and cached.
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EnvRef : ImmObject
    {
        private const int TYPE_HASH = 2080596102;

        private const int VARIANT_PARAM = 0;
        private const int VARIANT_LOCAL = 1;

        public static EnvRef createParam(String value)
        {
            return new EnvRef(VARIANT_PARAM, value);
        }

        public static EnvRef createLocal(LocalEnvRef value)
        {
            return new EnvRef(VARIANT_LOCAL, value);
        }

        /// <summary>
        /// Builds the LocalEnvRef from the two indices and wraps it as a local reference.
        /// </summary>
        public static EnvRef mkLocal(int stackIx, int itemIx)
        {
            return EnvRef.createLocal(LocalEnvRef.create(stackIx, itemIx));
        }

        private int hash;
        private readonly int variant;
        private readonly Object value;

        private EnvRef(int variant, Object value)
        {
            this.hash = 0;
            // Both create methods pass through here, so createParam(null) and createLocal(null)
            // fail in ensure.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isParam()
        {
            return this.variant == VARIANT_PARAM;
        }

        public virtual String asParam()
        {
            SchemaException.ensure(this.isParam());
            // After the variant check the payload is the string passed to createParam, since only
            // that method uses the param variant; it is returned through
            // VerifierFix.genCastToString.
            return VerifierFix.genCastToString(this.value);
        }

        public virtual bool isLocal()
        {
            return this.variant == VARIANT_LOCAL;
        }

        public virtual LocalEnvRef asLocal()
        {
            SchemaException.ensure(this.isLocal());
            return (LocalEnvRef)this.value;
        }

        public virtual void match()
        {
            if (this.isParam())
            {
                return;
            }
            if (this.isLocal())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Calls the accessor for the current variant so its check runs, discarding the returned
        /// payload; an unknown variant throws through Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isParam())
            {
                this.asParam();
            }
            else if (this.isLocal())
            {
                this.asLocal();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (this.isParam())
            {
                // Gives text like param(x) or local(...), with the LocalEnvRef's own string
                // inside.
                return new java.lang.StringBuffer().append("param(").append(this.asParam()).append(")").ToString();
            }
            if (this.isLocal())
            {
                return new java.lang.StringBuffer().append("local(").append((Object)this.asLocal()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(EnvRef obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // A param and a local reference are never equal, even when their payloads would
            // compare equal, because the variants must match first.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is EnvRef && this.eq((EnvRef)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Param (0) starts from 1601 and local (1) from 1523. The payload's hash is then
                // XORed in, with strings hashed by StringImpl.hashCode.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // Stores TYPE_HASH in place of 0 so a zero result is not recomputed on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
