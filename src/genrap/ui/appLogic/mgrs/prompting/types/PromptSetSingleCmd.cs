/*
 * Represents an immutable two-case tagged value that holds either a default-value command or a
 * from-list command, and supplies the plumbing to dispatch it. The private constructor stores an
 * integer tag with a non-null payload, the create factories pick the tag, and the is/as accessors
 * test the tag and cast the payload. Nested interfaces describe a handler either as one invoke
 * taking the whole command or as one method per case, and the converter classes wrap one shape as
 * the other. InvokerST keeps a current state and an accumulator, runs each incoming command
 * through a state-transition function, and stores the returned state so successive calls chain in
 * order.
 */
using System;
using schema.runtime.err;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting
{
    namespace types
    {
        public class PromptSetSingleCmd : schema.runtime.datatypes.ImmObject
        {
            /// <summary>
            /// Tag chosen by the factories, 0 for the default-value case and 1 for the from-list
            /// case; the is/as methods and the hash all key off it.
            /// </summary>
            private readonly int variant;
            /// <summary>
            /// Payload typed as object so one field serves both cases; its real type matches the
            /// tag and is recovered by the cast in the matching as method.
            /// </summary>
            private readonly object value;
            /// <summary>
            /// Lazily computed hash, where 0 means not yet computed; see GetHashCode.
            /// </summary>
            private int hash;

            private PromptSetSingleCmd(int variant, object value)
            {
                hash = 0;
                // Rejects a null payload, so every instance holds a value for the accessors' casts
                // to return.
                SchemaException.ensure(value != null);
                this.variant = variant;
                this.value = value;
            }

            public static PromptSetSingleCmd createDefaultVal(PromptSetDefaultValCmd value)
            {
                return new PromptSetSingleCmd(0, value);
            }

            public static PromptSetSingleCmd createFromList(PromptSetFromListCmd value)
            {
                return new PromptSetSingleCmd(1, value);
            }

            public virtual bool isDefaultVal()
            {
                return variant == 0;
            }

            public virtual PromptSetDefaultValCmd asDefaultVal()
            {
                // Asking for the wrong case fails here through SchemaException rather than with an
                // invalid cast on the next line.
                SchemaException.ensure(isDefaultVal());
                return (PromptSetDefaultValCmd)value;
            }

            public virtual bool isFromList()
            {
                return variant == 1;
            }

            public virtual PromptSetFromListCmd asFromList()
            {
                SchemaException.ensure(isFromList());
                return (PromptSetFromListCmd)value;
            }

            /// <summary>
            /// Checks only that the tag is one of the two known cases and throws via Err.errM with
            /// this instance otherwise; the payload is not touched.
            /// </summary>
            public virtual void match()
            {
                if (!isDefaultVal() && !isFromList())
                {
                    throw Err.errM(this);
                }
            }

            /// <summary>
            /// Unlike match, this also calls the accessor for the active case, so that accessor's
            /// ensure check and cast run against the payload.
            /// </summary>
            public virtual void matchUnpack()
            {
                if (isDefaultVal())
                {
                    asDefaultVal();
                }
                else
                {
                    if (isFromList())
                    {
                        asFromList();
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }

            /// <summary>
            /// Renders the case name wrapped around the payload's own text, e.g. a default-value
            /// payload P prints as defaultVal(P); an unknown tag throws instead of returning.
            /// </summary>
            public override string ToString()
            {
                if (isDefaultVal())
                {
                    return new java.lang.StringBuffer().append("defaultVal(").append(asDefaultVal()).append(")").ToString();
                }
                else
                {
                    if (isFromList())
                    {
                        return new java.lang.StringBuffer().append("fromList(").append(asFromList()).append(")").ToString();
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// Structural equality: the same reference short-circuits to true, differing tags give
            /// false, and otherwise the result rests on the payloads' own Equals.
            /// </summary>
            public virtual bool eq(PromptSetSingleCmd obj)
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
                // Any argument that is not a PromptSetSingleCmd, including null, yields false
                // before eq is reached.
                if (obj is PromptSetSingleCmd && eq((PromptSetSingleCmd)obj))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            private const int TYPE_HASH = 1522885940;

            /// <summary>
            /// Computed once and cached in hash. The seed depends only on the tag: tag 0 gives
            /// 0*(0-79)+1601 = 1601, and tag 1 gives 1*(1-79)+1601 = 1523. That seed is XORed with
            /// the payload's hash, using the J# string hash for string payloads and the J# object
            /// hash for others.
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

                    // A computed 0 would read as not cached and be recomputed on every call, so it
                    // is replaced with TYPE_HASH.
                    hash = (h != 0) ? (h) : TYPE_HASH;
                }

                return hash;
            }

            /// <summary>
            /// Handler shape with one method per case, whereas MMST takes the whole command in one
            /// call.
            /// </summary>
            public interface MMIntfST
            {
                void defaultVal(PromptSetDefaultValCmd value);
                void fromList(PromptSetFromListCmd value);
            }

            public interface MMST
            {
                void invoke(PromptSetSingleCmd cmd);
            }

            /// <summary>
            /// Adapters between the two handler shapes; each wrapper holds a handler of the other
            /// shape and forwards every call to it.
            /// </summary>
            public class MMConvST
            {
                public static MMIntfST asIntf(MMST mm)
                {
                    return new MyMMIntf(mm);
                }

                private class MyMMIntf : MMIntfST
                {
                    private readonly MMST mm;

                    public MyMMIntf(MMST mm)
                    {
                        this.mm = mm;
                    }

                    public virtual void defaultVal(PromptSetDefaultValCmd value)
                    {
                        // Rebuilds a whole command from the bare payload, so the wrapped
                        // single-method handler sees the same value a direct caller would pass.
                        mm.invoke(createDefaultVal(value));
                    }

                    public virtual void fromList(PromptSetFromListCmd value)
                    {
                        mm.invoke(createFromList(value));
                    }
                }

                public static MMST asSimple(MMIntfST mm)
                {
                    return new MyMM(mm);
                }

                private class MyMM : MMST
                {
                    private readonly MMIntfST mm;

                    public MyMM(MMIntfST mm)
                    {
                        this.mm = mm;
                    }

                    /// <summary>
                    /// Switches on the tag and hands the unpacked payload to the matching per-case
                    /// method.
                    /// </summary>
                    public virtual void invoke(PromptSetSingleCmd cmd)
                    {
                        if (cmd.isDefaultVal())
                        {
                            mm.defaultVal(cmd.asDefaultVal());
                        }
                        else
                        {
                            if (cmd.isFromList())
                            {
                                mm.fromList(cmd.asFromList());
                            }
                            else
                            {
                                throw Err.err();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// State-transition function that takes the current state and a command, may hand
            /// external commands to the deliverer, and returns the next state.
            /// </summary>
            public interface NianioFunc
            {
                PromptSetSingleState invoke(PromptSetSingleState state, PromptSetSingleCmd cmd, PromptSetSingleExtCmds.AccIntfFunc deliverer);
            }

            public interface NianioMMFunc
            {
                PromptSetSingleState defaultVal(PromptSetSingleState state, PromptSetDefaultValCmd value, PromptSetSingleExtCmds.AccIntfFunc deliverer);
                PromptSetSingleState fromList(PromptSetSingleState state, PromptSetFromListCmd value, PromptSetSingleExtCmds.AccIntfFunc deliverer);
            }

            /// <summary>
            /// Performs the same adaptation as MMConvST, but for state-transition functions; state
            /// and deliverer pass through unchanged and the returned state is handed back.
            /// </summary>
            public class NianioConvFunc
            {
                public static NianioMMFunc asNianioMMFunc(NianioFunc mm)
                {
                    return new MyNianioMMFunc(mm);
                }

                private class MyNianioMMFunc : NianioMMFunc
                {
                    private readonly NianioFunc mm;

                    public MyNianioMMFunc(NianioFunc mm)
                    {
                        this.mm = mm;
                    }

                    public virtual PromptSetSingleState defaultVal(PromptSetSingleState state, PromptSetDefaultValCmd value, PromptSetSingleExtCmds.AccIntfFunc deliverer)
                    {
                        return mm.invoke(state, createDefaultVal(value), deliverer);
                    }

                    public virtual PromptSetSingleState fromList(PromptSetSingleState state, PromptSetFromListCmd value, PromptSetSingleExtCmds.AccIntfFunc deliverer)
                    {
                        return mm.invoke(state, createFromList(value), deliverer);
                    }
                }

                public static NianioFunc asNianioFunc(NianioMMFunc mm)
                {
                    return new MyNianioFunc(mm);
                }

                private class MyNianioFunc : NianioFunc
                {
                    private readonly NianioMMFunc mm;

                    public MyNianioFunc(NianioMMFunc mm)
                    {
                        this.mm = mm;
                    }

                    public virtual PromptSetSingleState invoke(PromptSetSingleState state, PromptSetSingleCmd cmd, PromptSetSingleExtCmds.AccIntfFunc deliverer)
                    {
                        if (cmd.isDefaultVal())
                        {
                            return mm.defaultVal(state, cmd.asDefaultVal(), deliverer);
                        }
                        else
                        {
                            if (cmd.isFromList())
                            {
                                return mm.fromList(state, cmd.asFromList(), deliverer);
                            }
                            else
                            {
                                throw Err.errM(cmd);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Drives a state-transition function imperatively: callers push commands through
            /// getIntf or getMMIntf, and each push replaces state with the function's result.
            /// </summary>
            public class InvokerST
            {
                /// <summary>
                /// Mutable current state, rewritten by every call through either interface;
                /// getResult reads whatever the latest call left here.
                /// </summary>
                private PromptSetSingleState state;
                private readonly MMST mm;
                private readonly MMIntfST mmIntf;
                /// <summary>
                /// Accumulator passed as the deliverer on every call, so external commands from all
                /// calls collect in one place until getExternalCmds reads them.
                /// </summary>
                private readonly PromptSetSingleExtCmds.AccST acc;

                public static InvokerST create(PromptSetSingleState state, NianioFunc func)
                {
                    // Given the single-function form, this builds the per-case form from it so
                    // that both interfaces exist; the overload below does the reverse.
                    return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
                }

                public static InvokerST create(PromptSetSingleState state, NianioMMFunc func)
                {
                    return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
                }

                private InvokerST(PromptSetSingleState state, NianioFunc func, NianioMMFunc mmFunc)
                {
                    // Both inner handler objects capture this invoker, so they share the one state
                    // field and the one accumulator.
                    acc = new PromptSetSingleExtCmds.AccST();
                    this.state = state;
                    mm = new MyIntf(this, func);
                    mmIntf = new MyMMIntf(this, mmFunc);
                }

                public virtual PromptSetSingleState getResult()
                {
                    return state;
                }

                public virtual MMST getIntf()
                {
                    return mm;
                }

                public virtual MMIntfST getMMIntf()
                {
                    return mmIntf;
                }

                public virtual PromptSetSingleExtCmds getExternalCmds()
                {
                    return acc.getResult();
                }

                private class MyIntf : MMST
                {
                    private readonly NianioFunc func;
                    private readonly InvokerST invoker;

                    public MyIntf(InvokerST invoker, NianioFunc func)
                    {
                        this.invoker = invoker;
                        this.func = func;
                    }

                    public virtual void invoke(PromptSetSingleCmd cmd)
                    {
                        // Reads the state left by the previous call and stores the new one, so
                        // commands apply strictly in the order they arrive.
                        invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
                    }
                }

                private class MyMMIntf : MMIntfST
                {
                    private readonly NianioMMFunc func;
                    private readonly InvokerST invoker;

                    public MyMMIntf(InvokerST invoker, NianioMMFunc func)
                    {
                        this.invoker = invoker;
                        this.func = func;
                    }

                    public virtual void defaultVal(PromptSetDefaultValCmd value)
                    {
                        invoker.state = func.defaultVal(invoker.state, value, invoker.acc);
                    }

                    public virtual void fromList(PromptSetFromListCmd value)
                    {
                        invoker.state = func.fromList(invoker.state, value, invoker.acc);
                    }
                }
            }
        }
    }
}
