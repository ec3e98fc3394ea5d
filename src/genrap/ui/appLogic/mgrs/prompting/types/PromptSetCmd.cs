/*
 * Holds a closed tagged union of five prompt-set commands (basic, advanced, setEr, setUfn and
 * open), stored as an integer variant 0–4 plus a payload object, with the payload-free open
 * variant kept as one shared instance. Adapters translate between two ways of handling commands: a
 * single invoke that takes a whole command, and one method per variant. Each direction wraps the
 * other, either by building a command from per-variant arguments or by dispatching on the isX/asX
 * pairs. The Nianio types do the same for functions that take a PromptSetState and an accumulator
 * and return the next state. InvokerST binds such a function to a starting state; callers create
 * it, push commands through getIntf or getMMIntf, then read the final state with getResult and the
 * gathered external commands with getExternalCmds.
 */
using System;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    /*internal*/ public class PromptSetCmd : schema.runtime.datatypes.ImmObject
    {
        /*internal*/ public interface MMST
        {
            /// <summary>
            /// Single-entry handler. The receiver must tell the variant apart itself, usually
            /// through the isX/asX pairs below.
            /// </summary>
            void invoke(PromptSetCmd cmd);
        }
        /*internal*/ public interface MMIntfST
        {
            /// <summary>
            /// Per-variant handler with one method for each of the five variants. Open has no
            /// argument because that variant carries no payload.
            /// </summary>
            void basic(PromptSetBasicCmd value);
            void advanced(PromptSetAdvancedCmd value);
            void setEr(genrap.odl.intf.types.erschema.ERSchema value);
            void setUfn(genrap.ufn.intf.types.UFNames value);
            void open();
        }
        /*internal*/ public class MMConvST
        {
            /*internal*/ public static PromptSetCmd.MMIntfST asIntf(PromptSetCmd.MMST mm)
            {
                // Wraps a single-entry handler so that each per-variant call is first rebuilt into
                // a PromptSetCmd and then passed to invoke.
                return new PromptSetCmd.MMConvST.MyMMIntf(mm);
            }
            /*internal*/ public static PromptSetCmd.MMST asSimple(PromptSetCmd.MMIntfST mm)
            {
                // Wraps a per-variant handler so that invoke dispatches on the command's variant
                // to the matching method.
                return new PromptSetCmd.MMConvST.MyMM(mm);
            }
            private class MyMM : PromptSetCmd.MMST
            {
                private readonly PromptSetCmd.MMIntfST mm;
                public MyMM(PromptSetCmd.MMIntfST mm)
                {
                    this.mm = mm;
                }
                /// <summary>
                /// Tests the variants in order 0 to 4 and calls exactly one method. Each payload is
                /// unpacked with the checked asX accessor, so a payload of the wrong type cannot
                /// slip through.
                /// </summary>
                public virtual void invoke(PromptSetCmd cmd)
                {
                    if (cmd.isBasic())
                    {
                        mm.basic(cmd.asBasic());
                    }
                    else
                    {
                        if (cmd.isAdvanced())
                        {
                            mm.advanced(cmd.asAdvanced());
                        }
                        else
                        {
                            if (cmd.isSetEr())
                            {
                                mm.setEr(cmd.asSetEr());
                            }
                            else
                            {
                                if (cmd.isSetUfn())
                                {
                                    mm.setUfn(cmd.asSetUfn());
                                }
                                else
                                {
                                    if (cmd.isOpen())
                                    {
                                        mm.open();
                                    }
                                    else
                                    {
                                        // This is reached only if variant lies outside 0–4. The
                                        // private constructors and factories shown never produce
                                        // such a value.
                                        throw ocean.common.Err.err();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            private class MyMMIntf : PromptSetCmd.MMIntfST
            {
                private readonly PromptSetCmd.MMST mm;
                public MyMMIntf(PromptSetCmd.MMST mm)
                {
                    this.mm = mm;
                }
                /// <summary>
                /// Each method builds a fresh command through the public factories. Open reuses the
                /// shared CONST_OPEN instance, so round trips through both adapters give commands
                /// that are equal by eq.
                /// </summary>
                public virtual void basic(PromptSetBasicCmd value)
                {
                    mm.invoke(PromptSetCmd.createBasic(value));
                }
                public virtual void advanced(PromptSetAdvancedCmd value)
                {
                    mm.invoke(PromptSetCmd.createAdvanced(value));
                }
                public virtual void setEr(genrap.odl.intf.types.erschema.ERSchema value)
                {
                    mm.invoke(PromptSetCmd.createSetEr(value));
                }
                public virtual void setUfn(genrap.ufn.intf.types.UFNames value)
                {
                    mm.invoke(PromptSetCmd.createSetUfn(value));
                }
                public virtual void open()
                {
                    mm.invoke(PromptSetCmd.createOpen());
                }
            }
        }
        /*internal*/ public interface NianioFunc
        {
            /// <summary>
            /// State-transition form: takes the current state and one command and returns the next
            /// state. Side effects go to the deliverer accumulator instead of the return value.
            /// </summary>
            PromptSetState invoke(PromptSetState state, PromptSetCmd cmd, PromptSetExtCmds.AccIntfFunc deliverer);
        }
        /*internal*/ public interface NianioMMFunc
        {
            /// <summary>
            /// Per-variant form of the transition function. Every method takes and returns the
            /// state and gets the same deliverer, so the two forms can stand in for each other.
            /// </summary>
            PromptSetState basic(PromptSetState state, PromptSetBasicCmd value, PromptSetExtCmds.AccIntfFunc deliverer);
            PromptSetState advanced(PromptSetState state, PromptSetAdvancedCmd value, PromptSetExtCmds.AccIntfFunc deliverer);
            PromptSetState setEr(PromptSetState state, genrap.odl.intf.types.erschema.ERSchema value, PromptSetExtCmds.AccIntfFunc deliverer);
            PromptSetState setUfn(PromptSetState state, genrap.ufn.intf.types.UFNames value, PromptSetExtCmds.AccIntfFunc deliverer);
            PromptSetState open(PromptSetState state, PromptSetExtCmds.AccIntfFunc deliverer);
        }
        /*internal*/ public class NianioConvFunc
        {
            /*internal*/ public static PromptSetCmd.NianioMMFunc asNianioMMFunc(PromptSetCmd.NianioFunc mm)
            {
                // Adapts a single transition function to the per-variant form by wrapping each
                // argument back into a PromptSetCmd.
                return new PromptSetCmd.NianioConvFunc.MyNianioMMFunc(mm);
            }
            /*internal*/ public static PromptSetCmd.NianioFunc asNianioFunc(PromptSetCmd.NianioMMFunc mm)
            {
                return new PromptSetCmd.NianioConvFunc.MyNianioFunc(mm);
            }
            /// <summary>
            /// Passes state and deliverer through unchanged. Only the command is rebuilt, so the
            /// wrapped function sees the same state object it would have received directly.
            /// </summary>
            private class MyNianioMMFunc : PromptSetCmd.NianioMMFunc
            {
                private readonly PromptSetCmd.NianioFunc mm;
                public MyNianioMMFunc(PromptSetCmd.NianioFunc mm)
                {
                    this.mm = mm;
                }
                public virtual PromptSetState basic(PromptSetState state, PromptSetBasicCmd value, PromptSetExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCmd.createBasic(value), deliverer);
                }
                public virtual PromptSetState advanced(PromptSetState state, PromptSetAdvancedCmd value, PromptSetExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCmd.createAdvanced(value), deliverer);
                }
                public virtual PromptSetState setEr(PromptSetState state, genrap.odl.intf.types.erschema.ERSchema value, PromptSetExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCmd.createSetEr(value), deliverer);
                }
                public virtual PromptSetState setUfn(PromptSetState state, genrap.ufn.intf.types.UFNames value, PromptSetExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCmd.createSetUfn(value), deliverer);
                }
                public virtual PromptSetState open(PromptSetState state, PromptSetExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCmd.createOpen(), deliverer);
                }
            }
            private class MyNianioFunc : PromptSetCmd.NianioFunc
            {
                private readonly PromptSetCmd.NianioMMFunc mm;
                public MyNianioFunc(PromptSetCmd.NianioMMFunc mm)
                {
                    this.mm = mm;
                }
                /// <summary>
                /// Mirrors MyMM.invoke but returns the new state from whichever per-variant method
                /// matches.
                /// </summary>
                public virtual PromptSetState invoke(PromptSetState state, PromptSetCmd cmd, PromptSetExtCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isBasic())
                    {
                        return mm.basic(state, cmd.asBasic(), deliverer);
                    }
                    else
                    {
                        if (cmd.isAdvanced())
                        {
                            return mm.advanced(state, cmd.asAdvanced(), deliverer);
                        }
                        else
                        {
                            if (cmd.isSetEr())
                            {
                                return mm.setEr(state, cmd.asSetEr(), deliverer);
                            }
                            else
                            {
                                if (cmd.isSetUfn())
                                {
                                    return mm.setUfn(state, cmd.asSetUfn(), deliverer);
                                }
                                else
                                {
                                    if (cmd.isOpen())
                                    {
                                        return mm.open(state, deliverer);
                                    }
                                    else
                                    {
                                        // Unlike MyMM, the error here is built with the offending
                                        // command, which gives more context when the variant is
                                        // unrecognised.
                                        throw ocean.common.Err.errM(cmd);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /*internal*/ public class InvokerST
        {
            /// <summary>
            /// Holds the current state. It is replaced, not mutated, after every command, so
            /// getResult always returns the state produced by the latest call.
            /// </summary>
            private PromptSetState state;
            private readonly PromptSetCmd.MMST mm;
            private readonly PromptSetCmd.MMIntfST mmIntf;
            /// <summary>
            /// Accumulator shared by every command routed through this invoker. External commands
            /// emitted across several calls pile up here until getExternalCmds reads them.
            /// </summary>
            private readonly PromptSetExtCmds.AccST acc;
            /// <summary>
            /// Both interface views are built over the same invoker. Commands sent through either
            /// one advance the same state and feed the same accumulator, so they can be mixed
            /// freely.
            /// </summary>
            private InvokerST(PromptSetState state, PromptSetCmd.NianioFunc func, PromptSetCmd.NianioMMFunc mmFunc)
            {
                this.acc = new PromptSetExtCmds.AccST();
                this.state = state;
                this.mm = new PromptSetCmd.InvokerST.MyIntf(this,func);
                this.mmIntf = new PromptSetCmd.InvokerST.MyMMIntf(this,mmFunc);
            }
            /*internal*/ public static PromptSetCmd.InvokerST create(PromptSetState state, PromptSetCmd.NianioFunc func)
            {
                // Derives the per-variant form from the given function, so both views end up
                // calling the same underlying logic.
                return new PromptSetCmd.InvokerST(state, func, PromptSetCmd.NianioConvFunc.asNianioMMFunc(func));
            }
            /*internal*/ public static PromptSetCmd.InvokerST create(PromptSetState state, PromptSetCmd.NianioMMFunc func)
            {
                // Same as the other overload but in the opposite direction: the single-entry view
                // is derived from the per-variant function.
                return new PromptSetCmd.InvokerST(state, PromptSetCmd.NianioConvFunc.asNianioFunc(func), func);
            }
            /*internal*/ public virtual PromptSetState getResult()
            {
                // Only meaningful after the commands have been sent; before that it returns the
                // initial state passed to create.
                return state;
            }
            /*internal*/ public virtual PromptSetCmd.MMST getIntf()
            {
                return mm;
            }
            /*internal*/ public virtual PromptSetCmd.MMIntfST getMMIntf()
            {
                return mmIntf;
            }
            /*internal*/ public virtual PromptSetExtCmds getExternalCmds()
            {
                // The result is taken from the accumulator at the time of the call. Commands sent
                // afterwards are reflected by a later call, as far as AccST keeps collecting.
                return acc.getResult();
            }
            private class MyIntf : PromptSetCmd.MMST
            {
                private readonly PromptSetCmd.NianioFunc func; 
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private PromptSetCmd.InvokerST invoker;
                public MyIntf(PromptSetCmd.InvokerST owner, PromptSetCmd.NianioFunc func)
                {
                    invoker = owner;
                    // Calling a method on a null owner throws at once. Construction therefore
                    // fails right away, rather than on the first invoke, if no owner is given.
                    if (owner == null)
                    {
                        owner.GetType();
                    }
                    this.func = func;
                }
                public virtual void invoke(PromptSetCmd cmd)
                {
                    // Reads the invoker's current state, runs the function, and writes the
                    // returned state back. This read-then-write is what chains successive
                    // commands.
                    invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
                }
            }
            private class MyMMIntf : PromptSetCmd.MMIntfST
            {
                private readonly PromptSetCmd.NianioMMFunc func;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private PromptSetCmd.InvokerST invoker;
                public MyMMIntf(PromptSetCmd.InvokerST owner, PromptSetCmd.NianioMMFunc func)
                {
                    invoker = owner;
                    if (owner == null)
                    {
                        owner.GetType();
                    }
                    this.func = func;
                }
                /// <summary>
                /// Each per-variant method follows the same read-apply-store pattern as
                /// MyIntf.invoke, but skips building a PromptSetCmd.
                /// </summary>
                public virtual void basic(PromptSetBasicCmd value)
                {
                    invoker.state = func.basic(invoker.state, value, invoker.acc);
                }
                public virtual void advanced(PromptSetAdvancedCmd value)
                {
                    invoker.state = func.advanced(invoker.state, value, invoker.acc);
                }
                public virtual void setEr(genrap.odl.intf.types.erschema.ERSchema value)
                {
                    invoker.state = func.setEr(invoker.state, value, invoker.acc);
                }
                public virtual void setUfn(genrap.ufn.intf.types.UFNames value)
                {
                    invoker.state = func.setUfn(invoker.state, value, invoker.acc);
                }
                public virtual void open()
                {
                    // Open carries no value, so only the state and accumulator are passed.
                    invoker.state = func.open(invoker.state, invoker.acc);
                }
            }
        }
        /// <summary>
        /// Fallback hash, mixed in when the payload is null and also used when the computed hash
        /// would be zero.
        /// </summary>
        private const int TYPE_HASH = -1064019940;
        /// <summary>
        /// Variant tag: 0 basic, 1 advanced, 2 setEr, 3 setUfn, 4 open. Every isX and asX method
        /// tests it.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for variants 0–3. It is null only for the open variant built by the one-argument
        /// constructor.
        /// </summary>
        private readonly System.Object value;
        /// <summary>
        /// Single shared open command. Since open has no payload, one instance serves every caller
        /// of createOpen.
        /// </summary>
        private static readonly PromptSetCmd CONST_OPEN = new PromptSetCmd(4);
        /// <summary>
        /// Lazily cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so
        /// the cache works after the first call.
        /// </summary>
        private int hash;
        /// <summary>
        /// Payload-free constructor. In the code shown it is used only for the open variant.
        /// </summary>
        private PromptSetCmd(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        private PromptSetCmd(int variant, System.Object value)
        {
            this.hash = 0;
            // Rejects a null payload, so every non-open variant is guaranteed to carry a value and
            // asX never returns null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /*internal*/ public static PromptSetCmd createBasic(PromptSetBasicCmd value)
        {
            // Factories fix the variant number for each payload type. Together with the typed
            // parameters, this keeps the casts in asX consistent with the stored value.
            return new PromptSetCmd(0, value);
        }
        /*internal*/ public static PromptSetCmd createAdvanced(PromptSetAdvancedCmd value)
        {
            return new PromptSetCmd(1, value);
        }
        /*internal*/ public static PromptSetCmd createSetEr(genrap.odl.intf.types.erschema.ERSchema value)
        {
            return new PromptSetCmd(2, value);
        }
        /*internal*/ public static PromptSetCmd createSetUfn(genrap.ufn.intf.types.UFNames value)
        {
            return new PromptSetCmd(3, value);
        }
        /*internal*/ public static PromptSetCmd createOpen()
        {
            // Returns the same object every time, so two open commands are also equal by
            // reference.
            return PromptSetCmd.CONST_OPEN;
        }
        /*internal*/ public virtual bool isBasic()
        {
            return variant == 0;
        }
        /*internal*/ public virtual PromptSetBasicCmd asBasic()
        {
            // Throws if the variant is not basic, so a wrong unpack fails here instead of as an
            // invalid cast. The other asX accessors follow the same pattern.
            schema.runtime.err.SchemaException.ensure(isBasic());
            return (PromptSetBasicCmd)value;
        }
        /*internal*/ public virtual bool isAdvanced()
        {
            return variant == 1;
        }
        /*internal*/ public virtual PromptSetAdvancedCmd asAdvanced()
        {
            schema.runtime.err.SchemaException.ensure(isAdvanced());
            return (PromptSetAdvancedCmd)value;
        }
        /*internal*/ public virtual bool isSetEr()
        {
            return variant == 2;
        }
        /*internal*/ public virtual genrap.odl.intf.types.erschema.ERSchema asSetEr()
        {
            schema.runtime.err.SchemaException.ensure(isSetEr());
            return (genrap.odl.intf.types.erschema.ERSchema)value;
        }
        /*internal*/ public virtual bool isSetUfn()
        {
            return variant == 3;
        }
        /*internal*/ public virtual genrap.ufn.intf.types.UFNames asSetUfn()
        {
            schema.runtime.err.SchemaException.ensure(isSetUfn());
            return (genrap.ufn.intf.types.UFNames)value;
        }
        /*internal*/ public virtual bool isOpen()
        {
            return variant == 4;
        }
        /*internal*/ public virtual void match()
        {
            // Only validates that the variant is one of the five known ones and throws otherwise.
            // It reads no payload.
            if (!(isBasic()))
            {
                if (!(isAdvanced()))
                {
                    if (!(isSetEr()))
                    {
                        if (!(isSetUfn()))
                        {
                            if (!(isOpen()))
                            {
                                throw ocean.common.Err.errM(this);
                            }
                        }
                    }
                }
            }
        }
        /*internal*/ public virtual void matchUnpack()
        {
            // Goes a step further than match by running the checked accessor for the current
            // variant. This also exercises the cast of the payload to its declared type.
            if (isBasic())
            {
                this.asBasic();
            }
            else
            {
                if (isAdvanced())
                {
                    this.asAdvanced();
                }
                else
                {
                    if (isSetEr())
                    {
                        this.asSetEr();
                    }
                    else
                    {
                        if (isSetUfn())
                        {
                            this.asSetUfn();
                        }
                        else
                        {
                            if (!(isOpen()))
                            {
                                throw ocean.common.Err.errM(this);
                            }
                        }
                    }
                }
            }
        }
        public override System.String ToString()
        {
            if (isBasic())
            {
                // The string has the form "name(payload)". For example, setEr prints "setEr("
                // followed by the schema's own string form and ")"; open prints just "open".
                return new java.lang.StringBuffer().append("basic(").append(this.asBasic()).append(")").ToString();
            }
            else
            {
                if (isAdvanced())
                {
                    return new java.lang.StringBuffer().append("advanced(").append(this.asAdvanced()).append(")").ToString();
                }
                else
                {
                    if (isSetEr())
                    {
                        return new java.lang.StringBuffer().append("setEr(").append(this.asSetEr()).append(")").ToString();
                    }
                    else
                    {
                        if (isSetUfn())
                        {
                            return new java.lang.StringBuffer().append("setUfn(").append(this.asSetUfn()).append(")").ToString();
                        }
                        else
                        {
                            if (isOpen())
                            {
                                return "open";
                            }
                            else
                            {
                                // Reached only for a variant outside 0–4, which the constructors
                                // shown never produce.
                                throw schema.runtime.err.SchemaException.err();
                            }
                        }
                    }
                }
            }
        }
        /*internal*/ public virtual bool eq(PromptSetCmd obj)
        {
            // Null is never equal. The reference check below handles the shared open instance and
            // self-comparison cheaply.
            if (obj == null)
            {
                return false;
            }
            else
            {
                if (((object)this) == ((object)obj))
                {
                    return true;
                }
                else
                {
                    // Equal when the variants match and the payloads are equal by Equals. Two
                    // nulls count as equal, which applies only to the open variant.
                    return variant == obj.variant && ((value == null) ? obj.value == null : obj.value != null && value.Equals(obj.value));
                }
            }
        }
        public override System.Boolean Equals(System.Object obj)
        {
            // Delegates to eq after a type test, so comparing with a non-PromptSetCmd or null
            // gives false instead of throwing.
            return obj is PromptSetCmd && this.eq(((PromptSetCmd)obj));
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds the hash from the variant alone. Worked values: variant 0 gives 1601, 1
                // gives 1*(-78)+1601 = 1523, 2 gives 1447, 3 gives 1373, and 4 gives 4*(-75)+1601
                // = 1301.
                int lvar = variant * (variant - 79) + 1601;
                if (this.value != null)
                {
                    // XORs in the payload's hash. Strings take a separate hashing path from other
                    // objects, while all other payloads use the general object hash.
                    lvar = lvar ^ (!(this.value is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value):com.ms.vjsharp.lang.StringImpl.hashCode((System.String)(this.value)));
                }
                else
                {
                    // Only the open variant reaches this branch, giving 1301 XOR TYPE_HASH.
                    lvar = lvar ^ TYPE_HASH;
                }
                // If the XOR happens to give 0, TYPE_HASH is stored instead. Zero is the "not
                // computed" marker, so storing it would force a recompute on every call.
                return this.hash = lvar != 0?lvar:TYPE_HASH;
            }
            else
            {
                return this.hash;
            }
        }
    }
}
