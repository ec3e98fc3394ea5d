/*
 * Models five editor commands as an immutable tagged union with factories, is/as accessors,
 * structural equality and a cached hash, and adapts them between four handler shapes. MMST takes a
 * whole command, and MMIntfST has one method per variant; NianioFunc and NianioMMFunc are their
 * state-returning counterparts, which also receive a deliverer for outgoing commands. MMConvST and
 * NianioConvFunc wrap one shape as its partner by building a command object or unpacking one.
 * InvokerST holds a current state and an accumulator, and each command sent through either of its
 * views replaces that state with the function's result. Callers send commands in order, then read
 * getResult and getExternalCmds.
 */
using System;
using com.ms.vjsharp.cor;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    /// <summary>
    /// Immutable tagged union of editor commands: variant 0 inputKindChange, 1 inputKindChangeTo, 2
    /// staticValueChange, 3 expresionChange, 4 exprCreatorPressed. Variants 0 and 4 carry no value;
    /// the others always carry a non-null value.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetCondCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The same number is written as a literal in GetHashCode, both as the XOR mask for
        /// valueless variants and as the replacement for a zero hash, so a change here must be
        /// repeated there.
        /// </summary>
        private const int TYPE_HASH = 878183578;
        /// <summary>
        /// Lazily cached hash; 0 means not yet computed, so GetHashCode never stores 0 here.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instances for the valueless variants, so createInputKindChange and
        /// createExprCreatorPressed return the same object every time.
        /// </summary>
        private static readonly PromptSetCondCmd CONST_INPUTKINDCHANGE = new PromptSetCondCmd(0);
        /// <summary>
        /// Because the two shared instances are the only objects of variants 0 and 4, eq finds them
        /// equal through its reference check before it compares fields.
        /// </summary>
        private static readonly PromptSetCondCmd CONST_EXPRCREATORPRESSED = new PromptSetCondCmd(4);
        /// <summary>
        /// Set only by the private constructors, which are called with 0 to 4 in this class, so
        /// every instance built here has one of the five known variants.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Typed as Object so that one field holds every payload; the asX accessors cast it back to
        /// the type their factory stored.
        /// </summary>
        private readonly System.Object value;
        /// <summary>
        /// Used only for the valueless variants; value stays null.
        /// </summary>
        private PromptSetCondCmd(int variant)
        {
            // A zero hash marks the hash as not yet computed, which GetHashCode tests before it
            // computes one.
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Valued variants reject null, so asX accessors never return null and the null branch of
        /// GetHashCode is reached only by valueless variants.
        /// </summary>
        private PromptSetCondCmd(int variant, System.Object value)
        {
            this.hash = 0;
            // The check runs before variant and value are assigned, so a null payload fails
            // construction and leaves no half-built command behind.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static PromptSetCondCmd createInputKindChange()
        {
            // Two calls return the same reference, so callers may compare these commands with ==
            // as well as with Equals.
            return PromptSetCondCmd.CONST_INPUTKINDCHANGE;
        }
        public static PromptSetCondCmd createInputKindChangeTo(PromptSetCondInputKind value)
        {
            // No value check happens here; the constructor's ensure throws if value is null.
            return new PromptSetCondCmd(1, value);
        }
        public static PromptSetCondCmd createStaticValueChange(PromptSetStaticCondKind value)
        {
            // Same as createInputKindChangeTo: only null is rejected, and any
            // PromptSetStaticCondKind is accepted as given.
            return new PromptSetCondCmd(2, value);
        }
        public static PromptSetCondCmd createExpresionChange(String value)
        {
            // Only null is rejected, so an empty or blank expression string is a valid payload.
            return new PromptSetCondCmd(3, value);
        }
        public static PromptSetCondCmd createExprCreatorPressed()
        {
            return PromptSetCondCmd.CONST_EXPRCREATORPRESSED;
        }
        public virtual bool isInputKindChange()
        {
            // Each isX test compares only the variant number, so exactly one of the five returns
            // true for any instance built by the factories.
            return this.variant == 0;
        }
        public virtual bool isInputKindChangeTo()
        {
            return this.variant == 1;
        }
        /// <summary>
        /// Throws unless this is variant 1; test isInputKindChangeTo first.
        /// </summary>
        public virtual PromptSetCondInputKind asInputKindChangeTo()
        {
            SchemaException.ensure(this.isInputKindChangeTo());
            // The cast succeeds for commands from createInputKindChangeTo, since that factory is
            // the only one that stores a PromptSetCondInputKind with variant 1.
            return (PromptSetCondInputKind)this.value;
        }
        public virtual bool isStaticValueChange()
        {
            return this.variant == 2;
        }
        public virtual PromptSetStaticCondKind asStaticValueChange()
        {
            // Same guard as asInputKindChangeTo: calling this on any other variant throws before
            // the cast.
            SchemaException.ensure(this.isStaticValueChange());
            return (PromptSetStaticCondKind)this.value;
        }
        public virtual bool isExpresionChange()
        {
            return this.variant == 3;
        }
        /// <summary>
        /// Throws unless this is variant 3; the stored value is the expression text as given,
        /// including an empty string.
        /// </summary>
        public virtual String asExpresionChange()
        {
            SchemaException.ensure(this.isExpresionChange());
            return StringImpl.castToString(this.value);
        }
        public virtual bool isExprCreatorPressed()
        {
            return this.variant == 4;
        }
        /// <summary>
        /// Checks only that the variant is one of the five known ones; any other variant throws.
        /// Extend both match methods together with any new variant.
        /// </summary>
        public virtual void match()
        {
            // The empty branches do nothing; only falling through all five tests reaches the
            // throw.
            if (this.isInputKindChange())
            {
            }
            else if (this.isInputKindChangeTo())
            {
            }
            else if (this.isStaticValueChange())
            {
            }
            else if (this.isExpresionChange())
            {
            }
            else
            {
                if (this.isExprCreatorPressed())
                {
                    return;
                }
                // Reached only when the variant is none of 0 to 4, which the factories in this
                // class do not produce.
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, but also reads each payload, so a value of the wrong type fails here through
        /// the cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isInputKindChange())
            {
            }
            else if (this.isInputKindChangeTo())
            {
                // The returned payload is discarded; the call is made only for its variant check
                // and cast.
                this.asInputKindChangeTo();
            }
            else if (this.isStaticValueChange())
            {
                this.asStaticValueChange();
            }
            else if (this.isExpresionChange())
            {
                this.asExpresionChange();
            }
            else
            {
                if (this.isExprCreatorPressed())
                {
                    return;
                }
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Text form is the variant name, followed by the value in parentheses for valued variants,
        /// e.g. "expresionChange(a &gt; 1)".
        /// </summary>
        public override String ToString()
        {
            if (this.isInputKindChange())
            {
                return "inputKindChange";
            }
            if (this.isInputKindChangeTo())
            {
                // The payload is appended through its own text form, so the output depends on how
                // PromptSetCondInputKind renders itself.
                return new java.lang.StringBuffer().append("inputKindChangeTo(").append(this.asInputKindChangeTo()).append(")").ToString();
            }
            if (this.isStaticValueChange())
            {
                return new java.lang.StringBuffer().append("staticValueChange(").append(this.asStaticValueChange()).append(")").ToString();
            }
            if (this.isExpresionChange())
            {
                // The expression text is inserted without quoting or escaping, so an empty
                // expression prints as expresionChange() and a closing parenthesis inside the text
                // is not distinguished.
                return new java.lang.StringBuffer().append("expresionChange(").append(this.asExpresionChange()).append(")").ToString();
            }
            if (this.isExprCreatorPressed())
            {
                return "exprCreatorPressed";
            }
            // Like the throw in match, this is reached only for a variant outside 0 to 4.
            throw SchemaException.err();
        }
        /// <summary>
        /// Equal when the variants match and the values are both null or are equal by Equals; the
        /// cached hash takes no part.
        /// </summary>
        public virtual bool eq(PromptSetCondCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Identity short-circuits the field comparison, which also covers every comparison
            // between the shared valueless instances.
            if ((System.Object)this == (System.Object)obj)
            {
                return true;
            }
            // Valueless variants compare only by variant, since both values are null.
            if (this.variant == obj.variant && ((this.value == null && obj.value == null) || (this.value != null && obj.value != null && this.value.Equals(obj.value))))
            {
                // Payloads are compared with their own Equals, so two commands holding distinct
                // but equal payload objects are equal.
                return true;
            }
            return false;
        }
        public override bool Equals(System.Object obj)
        {
            // A null argument or an object of another type fails the is test, so Equals returns
            // false without calling eq.
            return obj is PromptSetCondCmd && this.eq((PromptSetCondCmd)obj);
        }
        /// <summary>
        /// Example: variant 3 gives 3 * (3 - 79) + 1601 = 1373, which is then XORed with the
        /// value's hash. Valueless variants XOR with the type constant instead.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Distinct variants give distinct bases: 0 gives 1601, 1 gives 1523, 2 gives 1447,
                // 4 gives 1301.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // The base hash is copied into hh before h is overwritten with the XOR result.
                    int hh = h;
                    System.Object v = this.value;
                    // Strings are hashed through StringImpl so the result matches the Java string
                    // hash of the same text.
                    h = hh ^ (v is String ? StringImpl.hashCode(((String)v)) : ObjectImpl.hashCode(v));
                }
                else
                {
                    // Valueless variants get their own mask, so for example variant 0 hashes to
                    // 1601 ^ 878183578 and differs from any valued command whose payload hash
                    // happens to be zero.
                    h = h ^ 878183578;
                }
                // A result of 0 is replaced by the type constant so the cache test at the top
                // stays valid.
                this.hash = h != 0 ? h : 878183578;
            }
            // Variant and value never change after construction, so a cached result stays correct
            // for the life of the instance, and equal commands give equal hashes because both
            // parts come from compared fields.
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // base.MemberwiseClone makes a shallow copy, so the copy shares the same payload
            // object and keeps any hash already cached.
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Converts between the single-method dispatcher (MMST) and the one-method-per-variant
        /// interface (MMIntfST), in either direction.
        /// </summary>
        [JavaFlags(41)]
        public class MMConvST
        {
            /// <summary>
            /// Each per-variant call on the result builds a command object and passes it to
            /// mm.invoke.
            /// </summary>
            public static PromptSetCondCmd.MMIntfST asIntf(PromptSetCondCmd.MMST mm)
            {
                return new PromptSetCondCmd.MMConvST.MyMMIntf(mm);
            }
            /// <summary>
            /// Wrapping is not undone by the reverse call: asSimple(asIntf(x)) is a new wrapper
            /// around a wrapper, not x itself.
            /// </summary>
            public static PromptSetCondCmd.MMST asSimple(PromptSetCondCmd.MMIntfST mm)
            {
                return new PromptSetCondCmd.MMConvST.MyMM(mm);
            }
            public MMConvST()
            {
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondCmd+MMST;")]
            private class MyMM : PromptSetCondCmd.MMST
            {
                /// <summary>
                /// The per-variant handler that invoke forwards to; it is stored as given, without
                /// a null check.
                /// </summary>
                private readonly PromptSetCondCmd.MMIntfST mm;
                public MyMM(PromptSetCondCmd.MMIntfST mm)
                {
                    this.mm = mm;
                }
                /// <summary>
                /// Unpacks the command and calls the matching per-variant method; an unknown
                /// variant throws.
                /// </summary>
                public virtual void invoke(PromptSetCondCmd cmd)
                {
                    // Tests run in variant order and the first match calls exactly one handler
                    // method with the unpacked payload.
                    if (cmd.isInputKindChange())
                    {
                        mm.inputKindChange();
                    }
                    else if (cmd.isInputKindChangeTo())
                    {
                        mm.inputKindChangeTo(cmd.asInputKindChangeTo());
                    }
                    else if (cmd.isStaticValueChange())
                    {
                        mm.staticValueChange(cmd.asStaticValueChange());
                    }
                    else if (cmd.isExpresionChange())
                    {
                        mm.expresionChange(cmd.asExpresionChange());
                    }
                    else if (cmd.isExprCreatorPressed())
                    {
                        mm.exprCreatorPressed();
                    }
                    else
                    {
                        // Unlike the other dispatchers, this throw passes no command to the error.
                        throw Err.err();
                    }
                    return ;
                }
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondCmd+MMIntfST;")]
            private class MyMMIntf : PromptSetCondCmd.MMIntfST
            {
                /// <summary>
                /// Rebuilds each call as a command object and sends it to the single invoke method.
                /// </summary>
                private readonly PromptSetCondCmd.MMST mm;
                /// <summary>
                /// Stores the single-method handler that every per-variant call below forwards to.
                /// </summary>
                public MyMMIntf(PromptSetCondCmd.MMST mm)
                {
                    this.mm = mm;
                }
                public virtual void inputKindChange()
                {
                    this.mm.invoke(PromptSetCondCmd.createInputKindChange());
                }
                public virtual void inputKindChangeTo(PromptSetCondInputKind value)
                {
                    // A null value makes createInputKindChangeTo throw, so mm.invoke is not called
                    // at all.
                    this.mm.invoke(PromptSetCondCmd.createInputKindChangeTo(value));
                }
                public virtual void staticValueChange(PromptSetStaticCondKind value)
                {
                    this.mm.invoke(PromptSetCondCmd.createStaticValueChange(value));
                }
                public virtual void expresionChange(String value)
                {
                    this.mm.invoke(PromptSetCondCmd.createExpresionChange(value));
                }
                public virtual void exprCreatorPressed()
                {
                    this.mm.invoke(PromptSetCondCmd.createExprCreatorPressed());
                }
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Same two-way conversion as MMConvST, but for pure state-update functions that take a
        /// state and a deliverer for outgoing commands and return the new state.
        /// </summary>
        [JavaFlags(41)]
        public class NianioConvFunc
        {
            /// <summary>
            /// The result turns each per-variant call into one NianioFunc.invoke, passing the state
            /// and deliverer through unchanged and returning whatever state it gives.
            /// </summary>
            public static PromptSetCondCmd.NianioMMFunc asNianioMMFunc(PromptSetCondCmd.NianioFunc mm)
            {
                return new PromptSetCondCmd.NianioConvFunc.MyNianioMMFunc(mm);
            }
            /// <summary>
            /// The result unpacks each command and calls the matching NianioMMFunc method with the
            /// same state and deliverer.
            /// </summary>
            public static PromptSetCondCmd.NianioFunc asNianioFunc(PromptSetCondCmd.NianioMMFunc mm)
            {
                return new PromptSetCondCmd.NianioConvFunc.MyNianioFunc(mm);
            }
            public NianioConvFunc()
            {
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondCmd+NianioMMFunc;")]
            private class MyNianioMMFunc : PromptSetCondCmd.NianioMMFunc
            {
                /// <summary>
                /// The whole-command function that each per-variant method below wraps its
                /// arguments for.
                /// </summary>
                private readonly PromptSetCondCmd.NianioFunc mm;
                public MyNianioMMFunc(PromptSetCondCmd.NianioFunc mm)
                {
                    this.mm = mm;
                }
                public virtual PromptSetCondState inputKindChange(PromptSetCondState state, PromptSetCondExtCmds.AccIntfFunc deliverer)
                {
                    // The state goes in and the returned state comes out unchanged by the wrapper;
                    // any outgoing commands are sent by mm through deliverer.
                    return mm.invoke(state, PromptSetCondCmd.createInputKindChange(), deliverer);
                }
                public virtual PromptSetCondState inputKindChangeTo(PromptSetCondState state, PromptSetCondInputKind value, PromptSetCondExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCondCmd.createInputKindChangeTo(value), deliverer);
                }
                public virtual PromptSetCondState staticValueChange(PromptSetCondState state, PromptSetStaticCondKind value, PromptSetCondExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCondCmd.createStaticValueChange(value), deliverer);
                }
                public virtual PromptSetCondState expresionChange(PromptSetCondState state, String value, PromptSetCondExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCondCmd.createExpresionChange(value), deliverer);
                }
                public virtual PromptSetCondState exprCreatorPressed(PromptSetCondState state, PromptSetCondExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, PromptSetCondCmd.createExprCreatorPressed(), deliverer);
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondCmd+NianioFunc;")]
            [JavaFlags(42)]
            private class MyNianioFunc : PromptSetCondCmd.NianioFunc
            {
                private readonly PromptSetCondCmd.NianioMMFunc mm;
                public MyNianioFunc(PromptSetCondCmd.NianioMMFunc mm)
                {
                    this.mm = mm;
                }
                /// <summary>
                /// Each branch returns the new state from the matching per-variant function; an
                /// unknown variant throws instead of returning the old state.
                /// </summary>
                public virtual PromptSetCondState invoke(PromptSetCondState state, PromptSetCondCmd cmd, PromptSetCondExtCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isInputKindChange())
                    {
                        return mm.inputKindChange(state, deliverer);
                    }
                    if (cmd.isInputKindChangeTo())
                    {
                        return mm.inputKindChangeTo(state, cmd.asInputKindChangeTo(), deliverer);
                    }
                    if (cmd.isStaticValueChange())
                    {
                        return mm.staticValueChange(state, cmd.asStaticValueChange(), deliverer);
                    }
                    if (cmd.isExpresionChange())
                    {
                        return mm.expresionChange(state, cmd.asExpresionChange(), deliverer);
                    }
                    if (cmd.isExprCreatorPressed())
                    {
                        return mm.exprCreatorPressed(state, deliverer);
                    }
                    // A command of no known variant throws here, so no state is returned for it.
                    throw Err.errM(cmd);
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// Holds a mutable current state and applies commands to it through either interface form.
        /// Outgoing commands collect in one accumulator shared by both forms.
        /// </summary>
        [JavaFlags(41)]
        public class InvokerST
        {
            /// <summary>
            /// Starts as the state passed to create and is replaced after every command sent
            /// through either view.
            /// </summary>
            private PromptSetCondState state;
            /// <summary>
            /// The whole-command view, whose invoke applies the NianioFunc to the current state.
            /// </summary>
            private readonly PromptSetCondCmd.MMST mm;
            /// <summary>
            /// The per-variant view, which applies the NianioMMFunc methods to the same state.
            /// </summary>
            private readonly PromptSetCondCmd.MMIntfST mmIntf;
            /// <summary>
            /// Passed as the deliverer on every call, so outgoing commands from all commands add up
            /// in this one accumulator.
            /// </summary>
            private readonly PromptSetCondExtCmds.AccST acc;
            /// <summary>
            /// Accepts either function form and builds the other with NianioConvFunc, so both views
            /// update the same state.
            /// </summary>
            public static PromptSetCondCmd.InvokerST create(PromptSetCondState state, PromptSetCondCmd.NianioFunc func)
            {
                // Calls through getMMIntf reach func by way of MyNianioMMFunc, which rebuilds a
                // command object for each call.
                return new PromptSetCondCmd.InvokerST(state, func, PromptSetCondCmd.NianioConvFunc.asNianioMMFunc(func));
            }
            public static PromptSetCondCmd.InvokerST create(PromptSetCondState state, PromptSetCondCmd.NianioMMFunc func)
            {
                // Calls through getIntf reach func by way of MyNianioFunc, which unpacks each
                // command into a per-variant call.
                return new PromptSetCondCmd.InvokerST(state, PromptSetCondCmd.NianioConvFunc.asNianioFunc(func), func);
            }
            /// <summary>
            /// acc is created before the views so that every command delivers into the same
            /// accumulator.
            /// </summary>
            private InvokerST(PromptSetCondState state, PromptSetCondCmd.NianioFunc func, PromptSetCondCmd.NianioMMFunc mmFunc)
            {
                this.acc = new PromptSetCondExtCmds.AccST();
                this.state = state;
                // The views receive this invoker while it is still being constructed; they only
                // read and write its fields later, when commands are sent.
                this.mm = new PromptSetCondCmd.InvokerST.MyIntf(this, func);
                this.mmIntf = new PromptSetCondCmd.InvokerST.MyMMIntf(this, mmFunc);
            }
            public virtual PromptSetCondState getResult()
            {
                // Before any command is sent this returns the initial state given to create.
                return this.state;
            }
            public virtual PromptSetCondCmd.MMST getIntf()
            {
                return this.mm;
            }
            public virtual PromptSetCondCmd.MMIntfST getMMIntf()
            {
                return this.mmIntf;
            }
            /// <summary>
            /// Returns the external commands collected so far across all commands applied through
            /// this invoker.
            /// </summary>
            public virtual PromptSetCondExtCmds getExternalCmds()
            {
                return this.acc.getResult();
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [InnerAttribute()]
            [JavaFlags(34)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondCmd+MMST;")]
            private class MyIntf : PromptSetCondCmd.MMST
            {
                private readonly PromptSetCondCmd.NianioFunc func;
                private PromptSetCondCmd.InvokerST owner;
                public MyIntf(PromptSetCondCmd.InvokerST owner, PromptSetCondCmd.NianioFunc func)
                {
                    this.owner = owner;
                    ObjectImpl.getClass(owner);
                    this.func = func;
                }
                /// <summary>
                /// If func throws, the assignment does not happen, so owner.state keeps the value
                /// it had before this command.
                /// </summary>
                public virtual void invoke(PromptSetCondCmd cmd)
                {
                    // Replaces the owner's state with the function's result; the next command sees
                    // this new state, so command order matters.
                    owner.state = func.invoke(owner.state, cmd, owner.acc);
                }
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
            [InnerAttribute()]
            [JavaFlags(34)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetCondCmd+MMIntfST;")]
            private class MyMMIntf : PromptSetCondCmd.MMIntfST
            {
                private readonly PromptSetCondCmd.NianioMMFunc func;
                /// <summary>
                /// Points back to the invoker whose state and accumulator every method reads and
                /// replaces.
                /// </summary>
                private PromptSetCondCmd.InvokerST owner;
                public MyMMIntf(PromptSetCondCmd.InvokerST owner, PromptSetCondCmd.NianioMMFunc func)
                {
                    this.owner = owner;
                    ObjectImpl.getClass(owner);
                    this.func = func;
                }
                public virtual void inputKindChange()
                {
                    // Same state-threading as MyIntf.invoke, called one method per variant.
                    owner.state = func.inputKindChange(owner.state, owner.acc);
                }
                public virtual void inputKindChangeTo(PromptSetCondInputKind value)
                {
                    // A null value is passed on as given; whether it is accepted depends on func,
                    // unlike in the command-building wrappers.
                    owner.state = func.inputKindChangeTo(owner.state, value, owner.acc);
                }
                public virtual void staticValueChange(PromptSetStaticCondKind value)
                {
                    owner.state = func.staticValueChange(owner.state, value, owner.acc);
                }
                public virtual void expresionChange(String value)
                {
                    // The expression text goes straight to func without being wrapped in a
                    // command, so no null check applies on this path.
                    owner.state = func.expresionChange(owner.state, value, owner.acc);
                }
                public virtual void exprCreatorPressed()
                {
                    // Valueless variants pass only the state and the accumulator.
                    owner.state = func.exprCreatorPressed(owner.state, owner.acc);
                }
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        /// <summary>
        /// One method per command variant, each with that variant's payload as its parameter;
        /// MMConvST converts it to and from MMST.
        /// </summary>
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface MMIntfST
        {
            void inputKindChange();
            void inputKindChangeTo(PromptSetCondInputKind value);
            void staticValueChange(PromptSetStaticCondKind value);
            void expresionChange(String value);
            void exprCreatorPressed();
        }
        /// <summary>
        /// Receives the whole command and must itself branch on the variant.
        /// </summary>
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface MMST
        {
            void invoke(PromptSetCondCmd cmd);
        }
        /// <summary>
        /// A state update that takes the current state and a command, sends any outgoing commands
        /// through deliverer and returns the next state.
        /// </summary>
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface NianioFunc
        {
            PromptSetCondState invoke(PromptSetCondState state, PromptSetCondCmd cmd, PromptSetCondExtCmds.AccIntfFunc deliverer);
        }
        /// <summary>
        /// The per-variant counterpart of NianioFunc; each method returns the next state in the
        /// same way.
        /// </summary>
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface NianioMMFunc
        {
            PromptSetCondState inputKindChange(PromptSetCondState state, PromptSetCondExtCmds.AccIntfFunc deliverer);
            PromptSetCondState inputKindChangeTo(PromptSetCondState state, PromptSetCondInputKind value, PromptSetCondExtCmds.AccIntfFunc deliverer);
            PromptSetCondState staticValueChange(PromptSetCondState state, PromptSetStaticCondKind value, PromptSetCondExtCmds.AccIntfFunc deliverer);
            PromptSetCondState expresionChange(PromptSetCondState state, String value, PromptSetCondExtCmds.AccIntfFunc deliverer);
            PromptSetCondState exprCreatorPressed(PromptSetCondState state, PromptSetCondExtCmds.AccIntfFunc deliverer);
        }
    }
}
