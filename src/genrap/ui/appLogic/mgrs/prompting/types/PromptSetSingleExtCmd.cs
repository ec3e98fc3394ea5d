/*
 * Holds an immutable two-case external command, either a single-value control command or an
 * expression-creator command carrying an id and an inner command. A tag of 0 or 1 and a non-null
 * payload are set through the create factories, and mkExprCreator first packs an id and a command
 * into an ExprCreatorIdCmd before wrapping it. Accessors, matching, text output, equality and a
 * cached hash all follow the tag.
 */
using System;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting
{
    namespace types
    {
        public class PromptSetSingleExtCmd : schema.runtime.datatypes.ImmObject
        {
            /// <summary>
            /// 0 means control and 1 means expression creator; the tag alone decides which as
            /// method may be called.
            /// </summary>
            private readonly int variant;
            private readonly object value;
            private int hash;

            private PromptSetSingleExtCmd(int variant, object value)
            {
                hash = 0;
                // Payloads must be non-null, and this check also covers the result of
                // ExprCreatorIdCmd.create that mkExprCreator passes in.
                SchemaException.ensure(value != null);
                this.variant = variant;
                this.value = value;
            }

            public static PromptSetSingleExtCmd createControl(SingleValueControlCmd value)
            {
                return new PromptSetSingleExtCmd(0, value);
            }

            public static PromptSetSingleExtCmd createExprCreator(ExprCreatorIdCmd value)
            {
                return new PromptSetSingleExtCmd(1, value);
            }

            /// <summary>
            /// Convenience for callers holding an id and a command separately; the pair becomes one
            /// payload so the union still stores a single value.
            /// </summary>
            public static PromptSetSingleExtCmd mkExprCreator(ExprCreatorId id, ExprCreatorCmd cmd)
            {
                return createExprCreator(ExprCreatorIdCmd.create(id, cmd));
            }

            public virtual bool isControl()
            {
                return variant == 0;
            }

            public virtual SingleValueControlCmd asControl()
            {
                SchemaException.ensure(isControl());
                return (SingleValueControlCmd)value;
            }

            public virtual bool isExprCreator()
            {
                return variant == 1;
            }

            /// <summary>
            /// Calling this on a control command fails the ensure check instead of reaching the
            /// cast.
            /// </summary>
            public virtual ExprCreatorIdCmd asExprCreator()
            {
                SchemaException.ensure(isExprCreator());
                return (ExprCreatorIdCmd)value;
            }

            public virtual void match()
            {
                if (!isControl() && !isExprCreator())
                {
                    throw Err.errM(this);
                }
            }

            /// <summary>
            /// Besides checking the tag as match does, this forces the active accessor's check and
            /// cast to run.
            /// </summary>
            public virtual void matchUnpack()
            {
                if (isControl())
                {
                    asControl();
                }
                else
                {
                    if (isExprCreator())
                    {
                        asExprCreator();
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }

            /// <summary>
            /// Prints control(payload) or exprCreator(payload), where the exprCreator form shows
            /// the text of the combined id-and-command payload.
            /// </summary>
            public override string ToString()
            {
                if (isControl())
                {
                    return new java.lang.StringBuffer().append("control(").append(asControl()).append(")").ToString();
                }
                else
                {
                    if (isExprCreator())
                    {
                        return new java.lang.StringBuffer().append("exprCreator(").append(asExprCreator()).append(")").ToString();
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// Compares tags first and then payloads with their own Equals; a reference to the same
            /// instance is equal at once.
            /// </summary>
            public virtual bool eq(PromptSetSingleExtCmd obj)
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
                if (obj is PromptSetSingleExtCmd && eq((PromptSetSingleExtCmd)obj))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            private const int TYPE_HASH = 623452447;

            /// <summary>
            /// Cached after the first call, with 0 meaning not yet computed. The tag seed, 1601 for
            /// control and 1523 for expression creator, is XORed with the payload hash, and a 0
            /// result becomes TYPE_HASH.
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
