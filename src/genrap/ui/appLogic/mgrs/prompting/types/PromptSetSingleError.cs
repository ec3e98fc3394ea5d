/*
 * Holds an immutable two-case error value, either an invalid-default error or an invalid-from-list
 * error, stored as an integer tag with a non-null payload. The create factories choose tag 0 or 1,
 * the is methods test the tag, and the as methods check it through SchemaException before casting
 * the payload. Equality compares the tag and then the payload, and the hash is computed once from
 * both and cached.
 */
using System;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting
{
    namespace types
    {
        public class PromptSetSingleError : schema.runtime.datatypes.ImmObject
        {
            /// <summary>
            /// 0 marks the invalid-default case and 1 the invalid-from-list case; the factories set
            /// no other value.
            /// </summary>
            private readonly int variant;
            private readonly object value;
            private int hash;

            private PromptSetSingleError(int variant, object value)
            {
                hash = 0;
                // A null payload is refused, so the as methods always have a value to return.
                SchemaException.ensure(value != null);
                this.variant = variant;
                this.value = value;
            }

            public static PromptSetSingleError createInvalidDefault(InvalidNewDefault value)
            {
                return new PromptSetSingleError(0, value);
            }

            public static PromptSetSingleError createInvalidFromList(InvalidFromList value)
            {
                return new PromptSetSingleError(1, value);
            }

            public virtual bool isInvalidDefault()
            {
                return variant == 0;
            }

            public virtual InvalidNewDefault asInvalidDefault()
            {
                SchemaException.ensure(isInvalidDefault());
                return (InvalidNewDefault)value;
            }

            public virtual bool isInvalidFromList()
            {
                return variant == 1;
            }

            public virtual InvalidFromList asInvalidFromList()
            {
                SchemaException.ensure(isInvalidFromList());
                return (InvalidFromList)value;
            }

            /// <summary>
            /// Only validates the tag; matchUnpack additionally runs the accessor's check and cast
            /// for the active case.
            /// </summary>
            public virtual void match()
            {
                if (!isInvalidDefault() && !isInvalidFromList())
                {
                    throw Err.errM(this);
                }
            }

            public virtual void matchUnpack()
            {
                if (isInvalidDefault())
                {
                    asInvalidDefault();
                }
                else
                {
                    if (isInvalidFromList())
                    {
                        asInvalidFromList();
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }

            /// <summary>
            /// Output takes the form invalidDefault(payload) or invalidFromList(payload), using the
            /// payload's own text.
            /// </summary>
            public override string ToString()
            {
                if (isInvalidDefault())
                {
                    return new java.lang.StringBuffer().append("invalidDefault(").append(asInvalidDefault()).append(")").ToString();
                }
                else
                {
                    if (isInvalidFromList())
                    {
                        return new java.lang.StringBuffer().append("invalidFromList(").append(asInvalidFromList()).append(")").ToString();
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// Distinct tags are never equal even if their payloads compare equal; when the tags
            /// match, the result defers to the payload's Equals.
            /// </summary>
            public virtual bool eq(PromptSetSingleError obj)
            {
                if (obj == null)
                {
                    return false;
                }

                if (this == obj)
                {
                    return true;
                }

                if (variant != obj.variant)
                {
                    return false;
                }

                if (value == null)
                {
                    return obj.value == null;
                }

                return obj.value != null && value.Equals(obj.value);
            }

            public override bool Equals(object obj)
            {
                if (obj is PromptSetSingleError && eq((PromptSetSingleError)obj))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            private const int TYPE_HASH = -1088446590;

            /// <summary>
            /// The cached field uses 0 to mean not computed. The seed is 1601 for tag 0 and 1523
            /// for tag 1, XORed with the payload hash; a zero result is swapped for TYPE_HASH so
            /// the cache stays filled.
            /// </summary>
            public override int GetHashCode()
            {
                if (hash == 0)
                {
                    int h = variant * (variant - 79) + 1601;
                    if (value != null)
                    {
                        h ^= (value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                    }
                    else
                    {
                        h ^= TYPE_HASH;
                    }

                    hash = (h != 0) ? (h) : TYPE_HASH;
                }

                return hash;
            }
        }
    }
}
