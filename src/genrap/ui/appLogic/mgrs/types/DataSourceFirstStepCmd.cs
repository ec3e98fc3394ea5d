/*
 * Represents one command for the data-source first step as an immutable tagged value. Variant 0
 * carries a DataSourceKind and variant 1 carries a DatabaseServerOption, and the payload is never
 * null. Handlers come in two shapes: MMST or NianioFunc take the whole command, and MMIntfST or
 * NianioMMFunc have one method per variant. MMConvST and NianioConvFunc wrap either shape as the
 * other, either by building a command with the create methods or by testing is… and unpacking with
 * as…. InvokerST pairs a handler function with a current DataSourceFirstStepState and an AccST
 * collector. Each call through its handles replaces that state with the function's return value,
 * and getExternalCmds hands out the collected external commands once.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.config;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using CloneNotSupportedException = java.lang.CloneNotSupportedException;

namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Instances come only from createSetKindCmd and createSetLastHistoryChosenCmd. The variant
    /// field decides which as… accessor may be called, and value holds the payload for that
    /// variant.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataSourceFirstStepCmd : ImmObject
    {
        /// <summary>
        /// Whole-command handler shape: the implementation receives the command and dispatches on
        /// it itself. InvokerST.getIntf and MMConvST.asSimple return this shape.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MMST
        {
            void invoke(DataSourceFirstStepCmd cmd);
        }

        /// <summary>
        /// Holds no state of its own. Each wrapper it returns forwards every call to the handler it
        /// wraps, so a round trip through asIntf and then asSimple rebuilds and re-dispatches the
        /// command on each call.
        /// </summary>
        [JavaFlags(41)]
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

            public MMConvST()
            {
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceFirstStepCmd+MMST;")]
            private class MyMM : MMST
            {
                public MyMM(MMIntfST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Turns a whole command back into the matching per-variant call. The tests run in
                /// variant order, and a command that reports neither variant ends in Err.err().
                /// </summary>
                public virtual void invoke(DataSourceFirstStepCmd cmd)
                {
                    if (cmd.isSetKindCmd())
                    {
                        mm.setKindCmd(cmd.asSetKindCmd());
                    }
                    else if (cmd.isSetLastHistoryChosenCmd())
                    {
                        mm.setLastHistoryChosenCmd(cmd.asSetLastHistoryChosenCmd());
                    }
                    else
                    {
                        throw Err.err();
                    }
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                private readonly MMIntfST mm;
            }

            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceFirstStepCmd+MMIntfST;")]
            private class MyMMIntf : MMIntfST
            {
                public MyMMIntf(MMST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Packs value into a command and passes it on to invoke. A null value fails the
                /// command constructor's SchemaException.ensure before mm is reached.
                /// </summary>
                public virtual void setKindCmd(DataSourceKind value)
                {
                    mm.invoke(createSetKindCmd(value));
                }

                public virtual void setLastHistoryChosenCmd(DatabaseServerOption value)
                {
                    mm.invoke(createSetLastHistoryChosenCmd(value));
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                private readonly MMST mm;
            }
        }

        /// <summary>
        /// Step-function shape that takes the current state and one command and may post external
        /// commands to deliverer. It returns the state to use next, and InvokerST stores that
        /// return value in place of the old state.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface NianioFunc
        {
            DataSourceFirstStepState invoke(DataSourceFirstStepState state, DataSourceFirstStepCmd cmd,
                DataSourceFirstStepExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-variant handler shape with one method for each command variant. A new variant would
        /// need a method here and a branch in every dispatcher in this file.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MMIntfST
        {
            void setKindCmd(DataSourceKind value);

            void setLastHistoryChosenCmd(DatabaseServerOption value);
        }

        /// <summary>
        /// Binds a handler function to mutable state. Both handles it hands out write to the same
        /// state field and post into the same AccST, so calls through getIntf and getMMIntf may be
        /// mixed and take effect in call order.
        /// </summary>
        [JavaFlags(41)]
        public class InvokerST
        {
            /// <summary>
            /// Derives the per-variant form from func, so calls through either handle reach the
            /// same whole-command function.
            /// </summary>
            public static InvokerST create(DataSourceFirstStepState state, NianioFunc func)
            {
                return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
            }

            /// <summary>
            /// Derives the whole-command form from func, so calls through either handle end in the
            /// same per-variant methods.
            /// </summary>
            public static InvokerST create(DataSourceFirstStepState state, NianioMMFunc func)
            {
                return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
            }

            private InvokerST(DataSourceFirstStepState state, NianioFunc func, NianioMMFunc mmFunc)
            {
                // Each invoker gets its own collector that starts at EMPTY, so getExternalCmds
                // returns only what was posted through this invoker.
                acc = new DataSourceFirstStepExtCmds.AccST();
                this.state = state;
                mm = new MyIntf(this, func);
                mmIntf = new MyMMIntf(this, mmFunc);
            }

            /// <summary>
            /// Returns the state after all calls made so far through either handle. With no calls
            /// yet, it is the state given to create.
            /// </summary>
            public virtual DataSourceFirstStepState getResult()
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

            /// <summary>
            /// Can be read only once. AccST.getResult clears its list, so a second call, or any
            /// later command that posts an external command, fails Err.ensure.
            /// </summary>
            public virtual DataSourceFirstStepExtCmds getExternalCmds()
            {
                return acc.getResult();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            /// <summary>
            /// Not readonly, because every command handled through MyIntf or MyMMIntf overwrites it
            /// with the handler's result.
            /// </summary>
            private DataSourceFirstStepState state;

            private readonly MMST mm;

            private readonly MMIntfST mmIntf;

            private readonly DataSourceFirstStepExtCmds.AccST acc;

            [JavaFlags(34)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceFirstStepCmd+MMST;")]
            [InnerAttribute]
            private class MyIntf : MMST
            {
                public MyIntf(InvokerST invoker, NianioFunc func)
                {
                    this.invoker = invoker;
                    if (invoker == null)
                    {
                        ObjectImpl.getClass(invoker);
                    }
                    this.func = func;
                }

                public virtual void invoke(DataSourceFirstStepCmd cmd)
                {
                    // Passes the current state in and stores the returned state back, so each
                    // command sees the result of the one before. invoker.acc is the deliverer that
                    // receives any external commands.
                    invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private InvokerST invoker;

                private readonly NianioFunc func;
            }

            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceFirstStepCmd+MMIntfST;")]
            [InnerAttribute]
            [JavaFlags(34)]
            private class MyMMIntf : MMIntfST
            {
                public MyMMIntf(InvokerST invoker, NianioMMFunc func)
                {
                    this.invoker = invoker;
                    if (invoker == null)
                    {
                        ObjectImpl.getClass(invoker);
                    }
                    this.func = func;
                }

                public virtual void setKindCmd(DataSourceKind value)
                {
                    // Same threading as MyIntf.invoke, but it calls the per-variant function
                    // directly without building a command object.
                    invoker.state = func.setKindCmd(invoker.state, value, invoker.acc);
                }

                public virtual void setLastHistoryChosenCmd(DatabaseServerOption value)
                {
                    invoker.state = func.setLastHistoryChosenCmd(invoker.state, value, invoker.acc);
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private InvokerST invoker;

                private readonly NianioMMFunc func;
            }
        }

        /// <summary>
        /// Per-variant step-function shape: each method takes the state, that variant's payload and
        /// the deliverer, and returns the next state.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface NianioMMFunc
        {
            DataSourceFirstStepState setKindCmd(DataSourceFirstStepState state, DataSourceKind value,
                DataSourceFirstStepExtCmds.AccIntfFunc deliverer);

            DataSourceFirstStepState setLastHistoryChosenCmd(DataSourceFirstStepState state,
                DatabaseServerOption value, DataSourceFirstStepExtCmds.AccIntfFunc deliverer);
        }

        [JavaFlags(41)]
        public class NianioConvFunc
        {
            /// <summary>
            /// The wrapper turns each per-variant call into a command and hands it to mm.invoke.
            /// </summary>
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm)
            {
                return new MyNianioMMFunc(mm);
            }

            /// <summary>
            /// The wrapper dispatches each command on its variant to the matching method of mm.
            /// </summary>
            public static NianioFunc asNianioFunc(NianioMMFunc mm)
            {
                return new MyNianioFunc(mm);
            }

            public NianioConvFunc()
            {
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceFirstStepCmd+NianioMMFunc;")]
            [JavaFlags(42)]
            private class MyNianioMMFunc : NianioMMFunc
            {
                public MyNianioMMFunc(NianioFunc mm)
                {
                    this.mm = mm;
                }

                public virtual DataSourceFirstStepState setKindCmd(DataSourceFirstStepState state,
                    DataSourceKind value, DataSourceFirstStepExtCmds.AccIntfFunc deliverer)
                {
                    // Packs value into a command so the whole-command function can dispatch on it.
                    // A null value fails in the command constructor before mm is called.
                    return mm.invoke(state, createSetKindCmd(value), deliverer);
                }

                public virtual DataSourceFirstStepState setLastHistoryChosenCmd(DataSourceFirstStepState state,
                    DatabaseServerOption value, DataSourceFirstStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, createSetLastHistoryChosenCmd(value), deliverer);
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                private readonly NianioFunc mm;
            }

            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceFirstStepCmd+NianioFunc;")]
            [JavaFlags(42)]
            private class MyNianioFunc : NianioFunc
            {
                public MyNianioFunc(NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                public virtual DataSourceFirstStepState invoke(DataSourceFirstStepState state,
                    DataSourceFirstStepCmd cmd, DataSourceFirstStepExtCmds.AccIntfFunc deliverer)
                {
                    // Tests the variants in numeric order and passes the unpacked payload on. A
                    // command that matches neither branch is reported through Err.errM(cmd).
                    if (cmd.isSetKindCmd())
                    {
                        return mm.setKindCmd(state, cmd.asSetKindCmd(), deliverer);
                    }

                    if (cmd.isSetLastHistoryChosenCmd())
                    {
                        return mm.setLastHistoryChosenCmd(state, cmd.asSetLastHistoryChosenCmd(), deliverer);
                    }

                    throw Err.errM(cmd);
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                private readonly NianioMMFunc mm;
            }
        }

        /// <summary>
        /// Rejects a null payload through SchemaException.ensure, so every instance carries a
        /// value. The variant number is not range-checked here; the create methods pass only 0 or
        /// 1.
        /// </summary>
        private DataSourceFirstStepCmd(int variant, object value)
        {
            hash = 0;
            int hasValue;
            if (value == null)
            {
                hasValue = 0;
            }
            else
            {
                hasValue = 1;
            }

            SchemaException.ensure(hasValue != 0);
            this.variant = variant;
            this.value = value;
        }

        public static DataSourceFirstStepCmd createSetKindCmd(DataSourceKind value)
        {
            return new DataSourceFirstStepCmd(0, value);
        }

        public static DataSourceFirstStepCmd createSetLastHistoryChosenCmd(DatabaseServerOption value)
        {
            return new DataSourceFirstStepCmd(1, value);
        }

        public virtual bool isSetKindCmd()
        {
            int result;
            if (variant != 0)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// Checks the variant before the cast, so calling this on a variant 1 command fails the
        /// SchemaException.ensure check rather than reaching the cast.
        /// </summary>
        public virtual DataSourceKind asSetKindCmd()
        {
            SchemaException.ensure(isSetKindCmd());
            return (DataSourceKind) value;
        }

        public virtual bool isSetLastHistoryChosenCmd()
        {
            return variant == 1;
        }

        /// <summary>
        /// Same guard as asSetKindCmd, here for variant 1.
        /// </summary>
        public virtual DatabaseServerOption asSetLastHistoryChosenCmd()
        {
            SchemaException.ensure(isSetLastHistoryChosenCmd());
            return (DatabaseServerOption) value;
        }

        /// <summary>
        /// Only confirms that the command is one of the two known variants and throws Err.errM
        /// otherwise. It does not read the payload.
        /// </summary>
        public virtual void match()
        {
            if (isSetKindCmd())
            {
            }
            else
            {
                if (isSetLastHistoryChosenCmd())
                {
                    return;
                }

                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but it also calls the matching as… accessor, so both the variant guard and
        /// the payload cast are exercised.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSetKindCmd())
            {
                asSetKindCmd();
            }
            else if (isSetLastHistoryChosenCmd())
            {
                asSetLastHistoryChosenCmd();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Prints the variant name with the payload's own string form in parentheses, for example
        /// setKindCmd(…) for variant 0. Any other variant throws SchemaException.err().
        /// </summary>
        public override string ToString()
        {
            if (isSetKindCmd())
            {
                return new StringBuffer().append("setKindCmd(").append(asSetKindCmd()).append(")").ToString();
            }

            if (isSetLastHistoryChosenCmd())
            {
                return new StringBuffer().append("setLastHistoryChosenCmd(").append(asSetLastHistoryChosenCmd())
                    .append(")")
                    .ToString();
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Commands are equal when their variants match and their payloads are equal by Equals. A
        /// null argument gives false, and the same reference gives true without comparing payloads.
        /// </summary>
        public virtual bool eq(DataSourceFirstStepCmd obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (variant == obj.variant)
            {
                int same;
                if (value == null)
                {
                    if (obj.value != null)
                    {
                        same = 0;
                    }
                    else
                    {
                        same = 1;
                    }
                }
                else if (obj.value == null || !value.Equals(obj.value))
                {
                    same = 0;
                }
                else
                {
                    same = 1;
                }

                if (same != 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Anything that is not a DataSourceFirstStepCmd, including null, compares unequal;
        /// otherwise the result comes from eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is DataSourceFirstStepCmd) || !eq((DataSourceFirstStepCmd) obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// Computed on first use and cached in hash, with 0 meaning not yet computed. The seed is
        /// variant*(variant-79)+1601: variant 0 gives 1601 and variant 1 gives 1*(-78)+1601 = 1523.
        /// The seed is then XORed with the payload hash. A final result of 0 is replaced with
        /// 996035363, so the cache never stays at its empty marker.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                var h = variant*(variant - 79) + 1601;
                if (value != null)
                {
                    var prev = h;
                    var obj = value;
                    // String payloads are hashed with StringImpl.hashCode and all others with
                    // ObjectImpl.hashCode.
                    h = prev ^ (obj is string
                                ? StringImpl.hashCode((string) obj)
                                : ObjectImpl.hashCode(obj));
                }
                else
                {
                    h ^= 996035363;
                }

                hash = h != 0 ? h : 996035363;
            }

            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Lazily filled hash cache; 0 means it has not been computed yet.
        /// </summary>
        private int hash;

        private const int TYPE_HASH = 996035363;

        /// <summary>
        /// 0 for setKindCmd and 1 for setLastHistoryChosenCmd, as set by the create methods.
        /// </summary>
        private readonly int variant;

        private readonly object value;
    }
}
