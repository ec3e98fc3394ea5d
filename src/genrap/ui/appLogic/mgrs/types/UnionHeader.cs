/*
 * Holds a header that is either a normal header wrapping a UnionNormalHeader or an error header
 * wrapping a UnionErrorHeader. A private Variant tag picks the kind, and a non-null payload goes
 * with it. Instances come only from the two factories and never change afterwards, so callers read
 * them through the isX tests and the checked asX accessors. Equality compares the tag and the
 * payload. The hash mixes the same two parts, so equal headers hash alike as long as the payload
 * types keep Equals and GetHashCode consistent.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    public class UnionHeader : ImmObject
    {
        /// <summary>
        /// Stands in for the payload hash when the payload is null, and replaces any computed hash
        /// of 0.
        /// </summary>
        private const int TYPE_HASH = 2109290012;

        private const int NORMAL = 0;
        private const int ERROR = 1;

        /// <summary>
        /// Lazily filled hash cache, where 0 means the hash has not been computed yet.
        /// </summary>
        private  int HashCode;

        private readonly int Variant;
        private readonly object Value;

        /// <summary>
        /// Private, so the tag can only be set through createNormal or createError. The ensure
        /// rejects a null payload, so every header carries a value.
        /// </summary>
        private UnionHeader(int Variant, object Value)
        {
            this.HashCode = 0;
            SchemaException.ensure(Value != null);
            this.Variant = Variant;
            this.Value = Value;
        }

        public static UnionHeader createNormal(UnionNormalHeader Value)
        {
            return new UnionHeader(NORMAL, Value);
        }

        public static UnionHeader createError(UnionErrorHeader Value)
        {
            return new UnionHeader(ERROR, Value);
        }

        public virtual bool isNormal()
        {
            return (this.Variant == NORMAL);
        }

        /// <summary>
        /// The ensure fails on an error header before the cast is attempted.
        /// </summary>
        public virtual UnionNormalHeader asNormal()
        {
            SchemaException.ensure(this.isNormal());
            return (UnionNormalHeader)(this.Value);
        }

        public virtual bool isError()
        {
            return (this.Variant == ERROR);
        }

        public virtual UnionErrorHeader asError()
        {
            SchemaException.ensure(this.isError());
            return (UnionErrorHeader)(this.Value);
        }

        public virtual void match()
        {
            if (isNormal())
            {
                return;
            }
            else if (isError())
            {
                return;
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Calls the accessor for the held variant and discards the result, which runs that
        /// accessor's tag check and cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNormal())
            {
                asNormal();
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

        public override string ToString()
        {
            if (isNormal())
            {
                return "normal(" + asNormal() + ")";
            }
            if (isError())
            {
                return "error(" + asError() + ")";
            }

            throw SchemaException.err();
        }

        public virtual bool eq(UnionHeader Obj)
        {
            if (Obj == null)
            {
                return false;
            }
            if (this == Obj)
            {
                return true;
            }
            // Two distinct instances are equal when they have the same tag and Equals-equal
            // payloads.
            if (((this.Variant == Obj.Variant) && ((this.Value == null) ? (Obj.Value == null) : ((Obj.Value != null) && this.Value.Equals(Obj.Value)))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object Obj)
        {
            return ((Obj is UnionHeader) && this.eq((UnionHeader)(Obj)));
        }

        public override int GetHashCode()
        {
            if (this.HashCode == 0)
            {
                object HashedValue = this.Value;
                // The seed depends only on the tag. NORMAL (0) gives 0*(0-79)+1601 = 1601, and
                // ERROR (1) gives 1*(1-79)+1601 = 1523, so the two kinds start apart before the
                // payload hash is XORed in.
                int Hash = ((this.Variant * (this.Variant - 79)) + 1601);
                if (this.Value != null)
                {
                    if ((HashedValue is string))
                    {
                        Hash = (Hash ^ com.ms.vjsharp.lang.StringImpl.hashCode((string)HashedValue));
                    }
                    else
                    {
                        Hash = (Hash ^ (HashedValue).GetHashCode());
                    }
                }
                else
                {
                    Hash = (Hash ^ TYPE_HASH);
                }
                // A hash of 0 is replaced by TYPE_HASH, so the cache test above never mistakes a
                // real hash for an empty cache.
                this.HashCode = ((Hash != 0) ? Hash : TYPE_HASH);
            }
            return this.HashCode;
        }

    }

}
