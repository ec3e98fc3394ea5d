/*
 * Holds either a UnionResult payload (the result variant) or no value (the none variant).
 * createNone always returns one shared static instance. createResult and mkResult build a new
 * instance around a non-null UnionResult. mkResult first builds the UnionResult through
 * UnionResult.create, so it applies that factory's checks before wrapping. Equality and hashing
 * combine the tag with the payload.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    public class UnionResultType : ImmObject
    {
        /// <summary>
        /// Hash term for the none variant and the replacement for a zero hash.
        /// </summary>
        private const int TYPE_HASH = 1542220038;

        private const int RESULT = 0;
        private const int NONE = 1;

        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private  int HashCode;

        /// <summary>
        /// Single shared instance for the none variant. It is built by the one-argument
        /// constructor, which leaves Value null.
        /// </summary>
        private static readonly UnionResultType CONST_NONE = new UnionResultType(NONE);

        private readonly int Variant;
        private readonly object Value;

        private UnionResultType(int variant)
        {
            this.HashCode = 0;
            this.Variant = variant;
            this.Value = null;
        }

        /// <summary>
        /// Used only for the result variant, so a result always carries a non-null UnionResult.
        /// </summary>
        private UnionResultType(int variant, object value)
        {
            this.HashCode = 0;
            SchemaException.ensure(value != null);
            Variant = variant;
            Value = value;
        }

        public static UnionResultType createResult(UnionResult value)
        {
            return new UnionResultType(RESULT, value);
        }

        public static UnionResultType createNone()
        {
            return CONST_NONE;
        }

        /// <summary>
        /// Shortcut for createResult(UnionResult.create(...)). A null entName or columns fails
        /// inside UnionResult.create before any wrapper is built.
        /// </summary>
        public static UnionResultType mkResult(string entName, bool distinct, UnionColumnsResult columns)
        {
            return createResult(UnionResult.create(entName, distinct, columns));
        }

        public virtual bool isResult() { return Variant == RESULT; }

        /// <summary>
        /// The ensure stops the none variant, whose Value is null, from being read as a result.
        /// </summary>
        public virtual UnionResult asResult()
        {
            SchemaException.ensure(isResult());
            return (UnionResult)Value;
        }

        public virtual bool isNone() { return Variant == NONE; }

        public virtual void match()
        {
            if (isResult())
            {
                return;
            }
            else if (isNone())
            {
                return;
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Only the result variant has a payload to unpack, so the none branch is left empty.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isResult())
            {
                asResult();
            }
            else if (isNone())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (isResult())
            {
                return "result(" + asResult() + ")";
            }
            if (isNone())
            {
                return "none";
            }

            throw SchemaException.err();
        }

        public virtual bool eq(UnionResultType Obj)
        {
            if (Obj == null)
            {
                return false;
            }
            if (this == Obj)
            {
                return true;
            }
            // A none instance equals any other none instance by tag alone, because both Values are
            // null. A result needs Equals-equal UnionResult payloads.
            if (((this.Variant == Obj.Variant) && ((this.Value == null) ? (Obj.Value == null) : ((Obj.Value != null) && this.Value.Equals(Obj.Value)))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object Obj)
        {
            return ((Obj is UnionResultType) && this.eq((UnionResultType)(Obj)));
        }

        public override int GetHashCode()
        {
            if (this.HashCode == 0)
            {
                object HashedValue = this.Value;
                // Seeds are 1601 for result (tag 0) and 1523 for none (tag 1). None then XORs its
                // seed with TYPE_HASH, and result XORs it with the UnionResult hash.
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
                // A computed 0 is stored as TYPE_HASH instead, so the cache test above stays
                // valid.
                this.HashCode = ((Hash != 0) ? Hash : TYPE_HASH);
            }
            return this.HashCode;
        }

    }

}
