/*
 * Represents a dialog command as an immutable tagged union. An integer variant from 0 to 5 selects
 * init, first step, second step, next, previous or close, and a payload object is held only for
 * the first step, second step and close variants. Factory methods build the values, is* methods
 * test the variant, and as* accessors cast the payload after checking the variant. Nested adapters
 * translate between one invoke(UnionCmd) entry point and one method per variant, both for plain
 * command sinks and for functions that map a UnionDialogState and a command to a new state.
 * InvokerST joins these: it keeps the current state, runs every command through the function, and
 * collects external commands in an accumulator passed as the deliverer.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.ui.appLogic.dialog.types;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Equality and hashing depend only on the variant and the payload, so two separately created
    /// commands with equal payloads are equal.
    /// </summary>
    public class UnionCmd : ImmObject
    {
        /// <summary>
        /// Seed that is mixed into the hash for payload-less variants, and that replaces a computed
        /// hash of zero.
        /// </summary>
        private const int TYPE_HASH = -231903221;
        /// <summary>
        /// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instances for the three payload-less variants, created once in the static
        /// constructor, so createInitCmd, createNextCmd and createPrevCmd return the same object on
        /// every call.
        /// </summary>
        private static readonly UnionCmd CONST_INITCMD;
        private static readonly UnionCmd CONST_NEXTCMD;
        private static readonly UnionCmd CONST_PREVCMD;
        /// <summary>
        /// Tag values are 0 init, 1 first step, 2 second step, 3 next, 4 prev and 5 close, and
        /// every is* test and dispatcher below relies on this numbering.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload, which is null for variants 0, 3 and 4 and non-null for 1, 2 and 5.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Used only by the static constructor, for the payload-less variants.
        /// </summary>
        private UnionCmd(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used for the payload variants, and the payload is guarded against null by
        /// SchemaException.ensure.
        /// </summary>
        private UnionCmd(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static UnionCmd createInitCmd()
        {
            return CONST_INITCMD;
        }

        /// <summary>
        /// Each call allocates a new instance, unlike the payload-less factories.
        /// </summary>
        public static UnionCmd createFirstStepCmd(UnionFirstStepCmd value)
        {
            return new UnionCmd(1, value);
        }

        public static UnionCmd createSecondStepCmd(UnionSecondStepCmd value)
        {
            return new UnionCmd(2, value);
        }

        public static UnionCmd createNextCmd()
        {
            return CONST_NEXTCMD;
        }

        public static UnionCmd createPrevCmd()
        {
            return CONST_PREVCMD;
        }

        public static UnionCmd createCloseCmd(DialogResult value)
        {
            return new UnionCmd(5, value);
        }

        public virtual bool isInitCmd()
        {
            return this.variant == 0;
        }

        public virtual bool isFirstStepCmd()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Checks the variant with SchemaException.ensure before it casts the stored payload.
        /// </summary>
        public virtual UnionFirstStepCmd asFirstStepCmd()
        {
            SchemaException.ensure(this.isFirstStepCmd());
            return (UnionFirstStepCmd)this.value;
        }

        public virtual bool isSecondStepCmd()
        {
            return this.variant == 2;
        }

        public virtual UnionSecondStepCmd asSecondStepCmd()
        {
            SchemaException.ensure(this.isSecondStepCmd());
            return (UnionSecondStepCmd)this.value;
        }

        public virtual bool isNextCmd()
        {
            return this.variant == 3;
        }

        public virtual bool isPrevCmd()
        {
            return this.variant == 4;
        }

        public virtual bool isCloseCmd()
        {
            return this.variant == 5;
        }

        public virtual DialogResult asCloseCmd()
        {
            SchemaException.ensure(this.isCloseCmd());
            return (DialogResult)this.value;
        }

        /// <summary>
        /// Checks that the variant is one of the six known ones and throws the exception from
        /// Err.errM otherwise, without returning or unpacking anything.
        /// </summary>
        public virtual void match()
        {
            if (!this.isInitCmd())
            {
                if (!this.isFirstStepCmd() && !this.isSecondStepCmd() && !this.isNextCmd() && !this.isPrevCmd() && !this.isCloseCmd())
                {
                    throw Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Works like match, but also calls the as* accessor for each payload variant so that its
        /// variant check and cast run, while next and prev fall through with nothing to unpack.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (!this.isInitCmd())
            {
                if (this.isFirstStepCmd())
                {
                    this.asFirstStepCmd();
                }
                else if (this.isSecondStepCmd())
                {
                    this.asSecondStepCmd();
                }
                else if (!this.isNextCmd() && !this.isPrevCmd())
                {
                    if (this.isCloseCmd())
                    {
                        this.asCloseCmd();
                    }
                    else
                    {
                        throw Err.errM(this);
                    }
                }
            }
        }

        /// <summary>
        /// Payload variants print as name(payload), so a close command prints closeCmd( followed by
        /// the DialogResult's own text and a closing ). The final throw is reached only for a
        /// variant outside 0 to 5, which no factory creates.
        /// </summary>
        public override string ToString()
        {
            if (this.isInitCmd())
            {
                return "initCmd";
            }
            if (this.isFirstStepCmd())
            {
                return "firstStepCmd(" + this.asFirstStepCmd() + ")";
            }
            if (this.isSecondStepCmd())
            {
                return "secondStepCmd(" + this.asSecondStepCmd() + ")";
            }
            if (this.isNextCmd())
            {
                return "nextCmd";
            }
            if (this.isPrevCmd())
            {
                return "prevCmd";
            }
            if (this.isCloseCmd())
            {
                return "closeCmd(" + this.asCloseCmd() + ")";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// The same reference returns true at once. Otherwise the variants must match and the
        /// payloads are compared with Equals, and two null payloads count as equal, which is the
        /// payload-less case.
        /// </summary>
        public virtual bool eq(UnionCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            return this.variant == obj.variant && (this.value != null ? obj.value != null && this.value.Equals(obj.value) : obj.value == null);
        }

        public override bool Equals(Object obj)
        {
            return obj is UnionCmd && this.eq((UnionCmd)obj);
        }

        /// <summary>
        /// Computes the hash lazily and caches it. For nextCmd, variant 3 gives 3*(3-79)+1601 =
        /// 1373, which is then XORed with TYPE_HASH because there is no payload.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int variant = this.variant;
                // For initCmd, variant 0 gives 1601 here before the mixing step.
                int num = variant * (variant - 79) + 1601;
                if (this.value != null)
                {
                    Object obj = this.value;
                    num ^= ((obj is String) ? ((String)obj).GetHashCode() : obj.GetHashCode());
                }
                else
                {
                    num ^= UnionCmd.TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH, so the 0 sentinel is never stored and the
                // value is not recomputed on later calls.
                this.hash = ((num != 0) ? num : UnionCmd.TYPE_HASH);
            }
            return this.hash;
        }

        /// <summary>
        /// Runs before any static member is used, so the three shared instances exist before the
        /// factories return them.
        /// </summary>
        static UnionCmd()
        {
            UnionCmd.CONST_INITCMD = new UnionCmd(0);
            UnionCmd.CONST_NEXTCMD = new UnionCmd(3);
            UnionCmd.CONST_PREVCMD = new UnionCmd(4);
        }

        /// <summary>
        /// Converts in both directions between the single-entry command sink MMST and the
        /// per-variant sink MMIntfST.
        /// </summary>
        public class MMConvST
        {
            public static MMIntfST asIntf(MMST mm)
            {
                return new MyMMIntf(mm);
            }

            public static MMST asSimple(MMIntfST mm)
            {
                return new MyMM(mm);
            }

            /// <summary>
            /// Adapts an MMIntfST to MMST by testing the variant and calling the matching
            /// per-variant method with the unpacked payload.
            /// </summary>
            private sealed class MyMM : MMST
            {
                private readonly MMIntfST mm;

                public MyMM(MMIntfST mm)
                {
                    this.mm = mm;
                }

                public void invoke(UnionCmd cmd)
                {
                    if (cmd.isInitCmd())
                    {
                        this.mm.initCmd();
                    }
                    else if (cmd.isFirstStepCmd())
                    {
                        this.mm.firstStepCmd(cmd.asFirstStepCmd());
                    }
                    else if (cmd.isSecondStepCmd())
                    {
                        this.mm.secondStepCmd(cmd.asSecondStepCmd());
                    }
                    else if (cmd.isNextCmd())
                    {
                        this.mm.nextCmd();
                    }
                    else if (cmd.isPrevCmd())
                    {
                        this.mm.prevCmd();
                    }
                    else
                    {
                        if (!cmd.isCloseCmd())
                        {
                            // Reached only if the command matches none of the six variants.
                            throw Err.err();
                        }
                        this.mm.closeCmd(cmd.asCloseCmd());
                    }
                }
            }

            /// <summary>
            /// Adapts an MMST to MMIntfST by wrapping each call's arguments in a UnionCmd through
            /// the factories and passing that to invoke.
            /// </summary>
            private sealed class MyMMIntf : MMIntfST
            {
                private readonly MMST mm;

                public MyMMIntf(MMST mm)
                {
                    this.mm = mm;
                }

                public void initCmd()
                {
                    this.mm.invoke(createInitCmd());
                }

                public void firstStepCmd(UnionFirstStepCmd value)
                {
                    this.mm.invoke(createFirstStepCmd(value));
                }

                public void secondStepCmd(UnionSecondStepCmd value)
                {
                    this.mm.invoke(createSecondStepCmd(value));
                }

                public void nextCmd()
                {
                    this.mm.invoke(createNextCmd());
                }

                public void prevCmd()
                {
                    this.mm.invoke(createPrevCmd());
                }

                public void closeCmd(DialogResult value)
                {
                    this.mm.invoke(createCloseCmd(value));
                }
            }
        }

        /// <summary>
        /// Performs the same two-way conversion as MMConvST, but for state functions that take the
        /// current UnionDialogState and a deliverer and return the next state.
        /// </summary>
        public class NianioConvFunc
        {
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm)
            {
                return new MyNianioMMFunc(mm);
            }

            public static NianioFunc asNianioFunc(NianioMMFunc mm)
            {
                return new MyNianioFunc(mm);
            }

            /// <summary>
            /// Wraps a NianioFunc so that each per-variant method builds the command, forwards the
            /// state and deliverer unchanged, and returns the function's result.
            /// </summary>
            private sealed class MyNianioMMFunc : NianioMMFunc
            {
                private readonly NianioFunc mm;

                public MyNianioMMFunc(NianioFunc mm)
                {
                    this.mm = mm;
                }

                public UnionDialogState initCmd(UnionDialogState state, UnionExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, createInitCmd(), deliverer);
                }

                public UnionDialogState firstStepCmd(UnionDialogState state, UnionFirstStepCmd value, UnionExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, createFirstStepCmd(value), deliverer);
                }

                public UnionDialogState secondStepCmd(UnionDialogState state, UnionSecondStepCmd value, UnionExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, createSecondStepCmd(value), deliverer);
                }

                public UnionDialogState nextCmd(UnionDialogState state, UnionExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, createNextCmd(), deliverer);
                }

                public UnionDialogState prevCmd(UnionDialogState state, UnionExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, createPrevCmd(), deliverer);
                }

                public UnionDialogState closeCmd(UnionDialogState state, DialogResult value, UnionExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, createCloseCmd(value), deliverer);
                }
            }

            /// <summary>
            /// Wraps a NianioMMFunc by dispatching on the command's variant to the matching
            /// per-variant method, and an unknown variant throws the exception from Err.errM.
            /// </summary>
            private sealed class MyNianioFunc : NianioFunc
            {
                private readonly NianioMMFunc mm;

                public MyNianioFunc(NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                public UnionDialogState invoke(UnionDialogState state, UnionCmd cmd, UnionExtCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isInitCmd())
                    {
                        return this.mm.initCmd(state, deliverer);
                    }
                    if (cmd.isFirstStepCmd())
                    {
                        return this.mm.firstStepCmd(state, cmd.asFirstStepCmd(), deliverer);
                    }
                    if (cmd.isSecondStepCmd())
                    {
                        return this.mm.secondStepCmd(state, cmd.asSecondStepCmd(), deliverer);
                    }
                    if (cmd.isNextCmd())
                    {
                        return this.mm.nextCmd(state, deliverer);
                    }
                    if (cmd.isPrevCmd())
                    {
                        return this.mm.prevCmd(state, deliverer);
                    }
                    if (cmd.isCloseCmd())
                    {
                        return this.mm.closeCmd(state, cmd.asCloseCmd(), deliverer);
                    }
                    throw Err.errM(cmd);
                }
            }
        }

        /// <summary>
        /// Holds the current dialog state and exposes it through both sink interfaces, so callers
        /// can send commands either as UnionCmd values or as per-variant calls.
        /// </summary>
        public class InvokerST
        {
            /// <summary>
            /// Replaced after every command by the function's result, so getResult returns what the
            /// latest command produced, or the initial state if no command was sent.
            /// </summary>
            private UnionDialogState state;
            private readonly MMST mm;
            private readonly MMIntfST mmIntf;
            /// <summary>
            /// Passed to the function as the deliverer on every call, so external commands from all
            /// calls so far collect here and are read back through getExternalCmds.
            /// </summary>
            private readonly UnionExtCmds.AccST acc = new UnionExtCmds.AccST();

            /// <summary>
            /// Given a NianioFunc, builds the per-variant form with NianioConvFunc so that both
            /// interfaces route to the same logic.
            /// </summary>
            public static InvokerST create(UnionDialogState state, NianioFunc func)
            {
                return new InvokerST(state, func, UnionCmd.NianioConvFunc.asNianioMMFunc(func));
            }

            /// <summary>
            /// Given a NianioMMFunc, derives the single-entry form instead.
            /// </summary>
            public static InvokerST create(UnionDialogState state, NianioMMFunc func)
            {
                return new InvokerST(state, UnionCmd.NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// Both views share this invoker's state and accumulator, so mixing calls through
            /// getIntf and getMMIntf advances a single sequence of states.
            /// </summary>
            private InvokerST(UnionDialogState state, NianioFunc func, NianioMMFunc mmFunc)
            {
                this.state = state;
                this.mm = new MyIntf(this, func);
                this.mmIntf = new MyMMIntf(this, mmFunc);
            }

            public virtual UnionDialogState getResult()
            {
                return this.state;
            }

            public virtual MMST getIntf()
            {
                return this.mm;
            }

            public virtual MMIntfST getMMIntf()
            {
                return this.mmIntf;
            }

            public virtual UnionExtCmds getExternalCmds()
            {
                return this.acc.getResult();
            }

            private class MyIntf : MMST
            {
                private readonly NianioFunc func;
                private InvokerST owner;

                public MyIntf(InvokerST owner, NianioFunc func)
                {
                    this.owner = owner;
                    this.func = func;
                }

                public void invoke(UnionCmd cmd)
                {
                    // Reads the owner's current state, runs the function and writes the result
                    // back, so each command sees the state left by the previous one.
                    this.owner.state = this.func.invoke(this.owner.state, cmd, this.owner.acc);
                }
            }

            private class MyMMIntf : MMIntfST
            {
                private readonly NianioMMFunc func;
                private InvokerST owner;

                public MyMMIntf(InvokerST owner, NianioMMFunc func)
                {
                    this.owner = owner;
                    this.func = func;
                }

                public void initCmd()
                {
                    this.owner.state = this.func.initCmd(this.owner.state, this.owner.acc);
                }

                public void firstStepCmd(UnionFirstStepCmd value)
                {
                    this.owner.state = this.func.firstStepCmd(this.owner.state, value, this.owner.acc);
                }

                public void secondStepCmd(UnionSecondStepCmd value)
                {
                    this.owner.state = this.func.secondStepCmd(this.owner.state, value, this.owner.acc);
                }

                public void nextCmd()
                {
                    this.owner.state = this.func.nextCmd(this.owner.state, this.owner.acc);
                }

                public void prevCmd()
                {
                    this.owner.state = this.func.prevCmd(this.owner.state, this.owner.acc);
                }

                public void closeCmd(DialogResult value)
                {
                    this.owner.state = this.func.closeCmd(this.owner.state, value, this.owner.acc);
                }
            }
        }

        /// <summary>
        /// Command sink with one method per variant, where the payload variants take their payload
        /// as an argument.
        /// </summary>
        public interface MMIntfST
        {
            void initCmd();
            void firstStepCmd(UnionFirstStepCmd value);
            void secondStepCmd(UnionSecondStepCmd value);
            void nextCmd();
            void prevCmd();
            void closeCmd(DialogResult value);
        }

        /// <summary>
        /// Command sink with a single entry point that takes the whole union.
        /// </summary>
        public interface MMST
        {
            void invoke(UnionCmd cmd);
        }

        /// <summary>
        /// State transition that takes the current state, a command and a deliverer for external
        /// commands, and returns the new state.
        /// </summary>
        public interface NianioFunc
        {
            UnionDialogState invoke(UnionDialogState state, UnionCmd cmd, UnionExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-variant form of NianioFunc, with the same state-in, state-out contract.
        /// </summary>
        public interface NianioMMFunc
        {
            UnionDialogState initCmd(UnionDialogState state, UnionExtCmds.AccIntfFunc deliverer);
            UnionDialogState firstStepCmd(UnionDialogState state, UnionFirstStepCmd value, UnionExtCmds.AccIntfFunc deliverer);
            UnionDialogState secondStepCmd(UnionDialogState state, UnionSecondStepCmd value, UnionExtCmds.AccIntfFunc deliverer);
            UnionDialogState nextCmd(UnionDialogState state, UnionExtCmds.AccIntfFunc deliverer);
            UnionDialogState prevCmd(UnionDialogState state, UnionExtCmds.AccIntfFunc deliverer);
            UnionDialogState closeCmd(UnionDialogState state, DialogResult value, UnionExtCmds.AccIntfFunc deliverer);
        }
    }
}
