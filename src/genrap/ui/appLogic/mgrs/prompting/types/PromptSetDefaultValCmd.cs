/*
 * Models the commands of a prompt's default-value editor as an immutable tagged union and routes
 * them into a state-transforming function. A command is an int variant (0 to 5) plus an optional
 * non-null payload: static factories build it, isX tests read the variant, and asX accessors check
 * the variant before returning the payload. MMConvST and NianioConvFunc wrap one consumer style in
 * the other, so the same dispatch works either way. One style is a single method taking the whole
 * command, the other has one method per variant. InvokerST holds the current state and an
 * accumulator for outgoing commands, and each call through either of its views passes both to the
 * function and stores the state it returns, so commands take effect in the order they are sent.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types {

using System;
using System.ComponentModel;

public class PromptSetDefaultValCmd
        : schema.runtime.datatypes.ImmObject {
                
    /// <summary>
    /// Mixed into the hash when there is no payload, and also used in place of a computed hash of
    /// 0, so that 0 can keep meaning "not yet computed" in hash.
    /// </summary>
    private const int TYPE_HASH = -1887480740;
    
    /// <summary>
    /// Lazily cached hash code where 0 means not yet computed; GetHashCode never stores 0, so once
    /// set it is not recomputed.
    /// </summary>
    private int hash;
    
    /// <summary>
    /// The three payload-free variants are shared singletons, so their factories allocate nothing
    /// and eq on two of them returns at the reference check.
    /// </summary>
    private static readonly PromptSetDefaultValCmd CONST_TOGGLEENABLED = new PromptSetDefaultValCmd(0);
    
    private static readonly PromptSetDefaultValCmd CONST_INPUTKINDCHANGE = new PromptSetDefaultValCmd(1);
    
    private static readonly PromptSetDefaultValCmd CONST_EXPRESSIONCREATORPRESSED = new PromptSetDefaultValCmd(5);
    
    /// <summary>
    /// Tag selecting the case: 0 toggleEnabled, 1 inputKindChange, 2 inputKindChangeTo, 3
    /// inputChange, 4 expressionChange, 5 expressionCreatorPressed. The factories, isX tests and
    /// every dispatcher in this file use these same numbers, so a change to one must be made in
    /// all.
    /// </summary>
    private readonly int variant;
    
    /// <summary>
    /// Payload for variants 2, 3 and 4 (a PromptSetDefaultInputKind or a String); null for the
    /// payload-free variants 0, 1 and 5.
    /// </summary>
    private readonly System.Object value;
    
    /// <summary>
    /// Used only for the payload-free singletons, which is why value is left null here.
    /// </summary>
    private PromptSetDefaultValCmd(int variant) {
        this.hash = 0;
        this.variant = variant;
        value = null;
    }
    
    private PromptSetDefaultValCmd(int variant, System.Object value) {
        this.hash = 0;
        {
            // Rejects a null payload, so createInputChange(null) fails here instead of yielding a
            // command whose asInputChange returns null; an empty string is still accepted.
            schema.runtime.err.SchemaException.ensure(((System.Object)(value)) != (null));
        }
        this.variant = variant;
        this.value = value;
    }
    
    /// <summary>
    /// Returns the shared instance rather than a new one, so repeated calls give the same
    /// reference.
    /// </summary>
    public static PromptSetDefaultValCmd createToggleEnabled() {
        return CONST_TOGGLEENABLED;
    }
    
    public static PromptSetDefaultValCmd createInputKindChange() {
        return CONST_INPUTKINDCHANGE;
    }
    
    /// <summary>
    /// Each payload factory allocates a new command; two commands built from equal payloads are
    /// distinct objects but equal under Equals.
    /// </summary>
    public static PromptSetDefaultValCmd createInputKindChangeTo(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind value) {
        return new PromptSetDefaultValCmd(2, value);
    }
    
    public static PromptSetDefaultValCmd createInputChange(System.String value) {
        return new PromptSetDefaultValCmd(3, value);
    }
    
    public static PromptSetDefaultValCmd createExpressionChange(System.String value) {
        return new PromptSetDefaultValCmd(4, value);
    }
    
    public static PromptSetDefaultValCmd createExpressionCreatorPressed() {
        return CONST_EXPRESSIONCREATORPRESSED;
    }
    
    public virtual bool isToggleEnabled() {
        // True only for variant 0; every other isX test compares variant with its own number in
        // the same way.
        return ((((variant) == (0)) ? 1 : 0) != 0);
    }
    
    public virtual bool isInputKindChange() {
        return ((((variant) == (1)) ? 1 : 0) != 0);
    }
    
    public virtual bool isInputKindChangeTo() {
        return ((((variant) == (2)) ? 1 : 0) != 0);
    }
    
    /// <summary>
    /// Throws through SchemaException.ensure unless this is variant 2, then casts the payload;
    /// asInputChange and asExpressionChange follow the same check-then-cast pattern for variants 3
    /// and 4.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind asInputKindChangeTo() {
        {
            schema.runtime.err.SchemaException.ensure(isInputKindChangeTo());
        }
        return ((genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind)(value));
    }
    
    public virtual bool isInputChange() {
        return ((((variant) == (3)) ? 1 : 0) != 0);
    }
    
    public virtual System.String asInputChange() {
        {
            schema.runtime.err.SchemaException.ensure(isInputChange());
        }
        return ((System.String)(value));
    }
    
    public virtual bool isExpressionChange() {
        return ((((variant) == (4)) ? 1 : 0) != 0);
    }
    
    public virtual System.String asExpressionChange() {
        {
            schema.runtime.err.SchemaException.ensure(isExpressionChange());
        }
        return ((System.String)(value));
    }
    
    public virtual bool isExpressionCreatorPressed() {
        return ((((variant) == (5)) ? 1 : 0) != 0);
    }
    
    /// <summary>
    /// Checks that the variant is one of the six known cases and throws Err.errM with this command
    /// otherwise; payloads are not read.
    /// </summary>
    public virtual void match() {
        if (isToggleEnabled()) {
            // ok
        } else if (isInputKindChange()) {
            // ok
        } else if (isInputKindChangeTo()) {
            // ok
        } else if (isInputChange()) {
            // ok
        } else if (isExpressionChange()) {
            // ok
        } else if (isExpressionCreatorPressed()) {
            // ok
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    
    /// <summary>
    /// Like match, but for payload variants it also calls the matching accessor, so that accessor's
    /// variant check and cast run too.
    /// </summary>
    public virtual void matchUnpack() {
        if (isToggleEnabled()) {
            // ok
        } else if (isInputKindChange()) {
            // ok
        } else if (isInputKindChangeTo()) {
            asInputKindChangeTo();
        } else if (isInputChange()) {
            asInputChange();
        } else if (isExpressionChange()) {
            asExpressionChange();
        } else if (isExpressionCreatorPressed()) {
            // ok
        } else {
            throw ocean.common.Err.errM(this);
        }
    }

    ///<summary>
    /// Returns string representation of the object.</summary>
    ///<returns>
    /// Returns string representation of the object.</returns>
    public override System.String ToString() {
        // Payload-free variants print their bare name; payload variants print name(payload), e.g.
        // createInputChange("abc") gives inputChange(abc).
        if (isToggleEnabled()) {
            return "toggleEnabled";
        } else if (isInputKindChange()) {
            return "inputKindChange";
        } else if (isInputKindChangeTo()) {
            return ( new java.lang.StringBuffer().append("inputKindChangeTo(").append((System.Object)(asInputKindChangeTo())).append(")").ToString());
        } else if (isInputChange()) {
            return ( new java.lang.StringBuffer().append("inputChange(").append((System.Object)(asInputChange())).append(")").ToString());
        } else if (isExpressionChange()) {
            return ( new java.lang.StringBuffer().append("expressionChange(").append((System.Object)(asExpressionChange())).append(")").ToString());
        } else if (isExpressionCreatorPressed()) {
            return "expressionCreatorPressed";
        } else {
            // Reached only for a variant outside 0 to 5.
            throw schema.runtime.err.SchemaException.err();
        }
    }
    
    ///<summary>
    /// Fast equality test that does not test the type</summary>
    public virtual bool eq(PromptSetDefaultValCmd obj) {
        // A null argument is never equal.
        if ((((System.Object)(obj)) == (null))) {
            return (false) ? (true) : false;
        }
        // The same reference, which covers two uses of a shared singleton, is equal without
        // further checks.
        if ((((System.Object)(this)) == (((System.Object)(obj))))) {
            return (true) ? (true) : false;
        }
        // Otherwise equal when the variants match and the payloads are both null or both non-null
        // and equal by Equals; e.g. inputChange("a") equals another inputChange("a") but not
        // expressionChange("a"), because variants 3 and 4 differ.
        return ((((variant) == (obj.variant)) && (((((value) == (null)) ? 1 : 0) != 0) ? ((((obj.value) == (null)) ? 1 : 0) != 0) : (((((obj.value) == (null)) ? 1 : 0) == 0) && ((value).Equals(obj.value)))))) ? (1 != 0) : (0 != 0);
    }
    
    public override bool Equals(System.Object obj) {
        // Only instances of this class reach eq, so anything else, including null, gives false.
        return (((((obj) is genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd)) && (eq(((PromptSetDefaultValCmd)(obj)))))) ? (true) : false;
    }

    ///<summary>
    /// The hash function for the Java part</summary>
    public override int GetHashCode() {
        // Computed once, on the first call, then served from the hash field.
        if ((hash) == 0) {
            // Seed from the variant: variant 0 gives 0*(0-79)+1601 = 1601, variant 3 gives
            // 3*(3-79)+1601 = 1373, variant 5 gives 5*(5-79)+1601 = 1231, so each of the six
            // variants starts from a different value.
            int h = variant * (variant - 79) + 1601;
            
            // The payload hash is folded in by XOR, using StringImpl.hashCode for string payloads
            // and ObjectImpl.hashCode for any other payload.
            if (((System.Object)(value)) != null) {
                h ^= value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            }
            else {
                // Payload-free variants XOR in TYPE_HASH instead.
                h ^= TYPE_HASH;
            }
            
            // A computed 0 is replaced by TYPE_HASH so the zero check at the top keeps the cached
            // value from being recomputed.
            hash = (int) ((h) == (0) ? TYPE_HASH : h);
        }
        return hash;
    }
    
    /// <summary>
    /// Declared with the name of Object's protected MemberwiseClone, it hides that method and makes
    /// copying public; the copy comes from base.MemberwiseClone, a shallow copy that shares value
    /// and the cached hash.
    /// </summary>
    public virtual System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    /// <summary>
    /// Converts between the two push-style consumer views: MMST takes a whole command, while
    /// MMIntfST has one method per variant. Each conversion wraps its argument in a new adapter, so
    /// converting back and forth builds a chain of wrappers rather than returning the original
    /// object.
    /// </summary>
    public class MMConvST {
        
        ///<seealso cref="PromptSetDefaultValCmd.MMST"/>
        public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMIntfST asIntf(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMST mm) {
            // The returned MMIntfST turns each method call into the matching command and passes it
            // to mm.invoke.
            return new PromptSetDefaultValCmd.MMConvST.MyMMIntf(mm);
        }
        
        ///<seealso cref="PromptSetDefaultValCmd.MMIntfST"/>
        public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMST asSimple(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMIntfST mm) {
            // The returned MMST reads each command's variant and calls the matching MMIntfST
            // method with the unpacked payload.
            return new PromptSetDefaultValCmd.MMConvST.MyMM(mm);
        }
        
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override System.String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        private class MyMM : genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMST {
            private readonly PromptSetDefaultValCmd.MMIntfST mm;
            public MyMM(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMIntfST mm) {
                this.mm = mm;
            }
            /// <summary>
            /// Tests variants in the order 0 to 5, and asX unpacks the payload only after its isX
            /// test has matched; a variant outside that range ends in Err.err, which is not given
            /// the command.
            /// </summary>
            public virtual void invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd cmd) {
                if (cmd.isToggleEnabled()) {
                    mm.toggleEnabled();
                } else if (cmd.isInputKindChange()) {
                    mm.inputKindChange();
                } else if (cmd.isInputKindChangeTo()) {
                    mm.inputKindChangeTo(cmd.asInputKindChangeTo());
                } else if (cmd.isInputChange()) {
                    mm.inputChange(cmd.asInputChange());
                } else if (cmd.isExpressionChange()) {
                    mm.expressionChange(cmd.asExpressionChange());
                } else if (cmd.isExpressionCreatorPressed()) {
                    mm.expressionCreatorPressed();
                } else {
                    throw ocean.common.Err.err();
                }
            }
            public virtual System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        private class MyMMIntf : genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMIntfST {
            private readonly PromptSetDefaultValCmd.MMST mm;
            public MyMMIntf(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMST mm) {
                this.mm = mm;
            }
            public virtual void toggleEnabled() {
                // Payload-free calls reuse the shared singleton commands, so no command is
                // allocated.
                mm.invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createToggleEnabled());
            }
            public virtual void inputKindChange() {
                mm.invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createInputKindChange());
            }
            public virtual void inputKindChangeTo(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind value) {
                mm.invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createInputKindChangeTo(value));
            }
            public virtual void inputChange(System.String value) {
                // A null value fails the constructor's ensure before mm.invoke runs.
                mm.invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createInputChange(value));
            }
            public virtual void expressionChange(System.String value) {
                mm.invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createExpressionChange(value));
            }
            public virtual void expressionCreatorPressed() {
                mm.invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createExpressionCreatorPressed());
            }
            public virtual System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Does for state functions what MMConvST does for push consumers: NianioFunc takes (state,
    /// command, deliverer) and returns the next state, and NianioMMFunc has one such method per
    /// variant. State and deliverer pass through unchanged, and the returned state is whatever the
    /// wrapped function returns.
    /// </summary>
    public class NianioConvFunc {
        
        ///<seealso cref="PromptSetDefaultValCmd.NianioFunc"/>
        public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioMMFunc asNianioMMFunc(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioFunc mm) {
            // Each per-variant call of the result builds the matching command and forwards it to
            // mm.invoke with the same state and deliverer.
            return new PromptSetDefaultValCmd.NianioConvFunc.MyNianioMMFunc(mm);
        }
        
        ///<seealso cref="PromptSetDefaultValCmd.NianioMMFunc"/>
        public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioFunc asNianioFunc(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioMMFunc mm) {
            // The result dispatches each command to the per-variant method of mm.
            return new PromptSetDefaultValCmd.NianioConvFunc.MyNianioFunc(mm);
        }
        
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override System.String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        private class MyNianioMMFunc : genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioMMFunc {
            private readonly PromptSetDefaultValCmd.NianioFunc mm;
            public MyNianioMMFunc(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioFunc mm) {
                this.mm = mm;
            }
            public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState toggleEnabled(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createToggleEnabled(), deliverer);
            }
            public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState inputKindChange(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createInputKindChange(), deliverer);
            }
            public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState inputKindChangeTo(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind value, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createInputKindChangeTo(value), deliverer);
            }
            public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState inputChange(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, System.String value, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createInputChange(value), deliverer);
            }
            public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState expressionChange(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, System.String value, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createExpressionChange(value), deliverer);
            }
            public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState expressionCreatorPressed(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer) {
                return mm.invoke(state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.createExpressionCreatorPressed(), deliverer);
            }
            public virtual System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        private class MyNianioFunc : genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioFunc {
            private readonly PromptSetDefaultValCmd.NianioMMFunc mm;
            public MyNianioFunc(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioMMFunc mm) {
                this.mm = mm;
            }
            /// <summary>
            /// Forwards state and deliverer as given and passes the unpacked payload to the
            /// matching per-variant method; for a variant outside 0 to 5 it throws Err.errM with
            /// the command.
            /// </summary>
            public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd cmd, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer) {
                if (cmd.isToggleEnabled()) {
                    return mm.toggleEnabled(state, deliverer);
                } else if (cmd.isInputKindChange()) {
                    return mm.inputKindChange(state, deliverer);
                } else if (cmd.isInputKindChangeTo()) {
                    return mm.inputKindChangeTo(state, cmd.asInputKindChangeTo(), deliverer);
                } else if (cmd.isInputChange()) {
                    return mm.inputChange(state, cmd.asInputChange(), deliverer);
                } else if (cmd.isExpressionChange()) {
                    return mm.expressionChange(state, cmd.asExpressionChange(), deliverer);
                } else if (cmd.isExpressionCreatorPressed()) {
                    return mm.expressionCreatorPressed(state, deliverer);
                } else {
                    throw ocean.common.Err.errM(cmd);
                }
            }
            public virtual System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Drives a state function over a mutable current state. Each command sent through getIntf or
    /// getMMIntf replaces state with the function's result and lets the function deliver outgoing
    /// commands into acc; getResult and getExternalCmds read the outcome afterwards.
    /// </summary>
    public class InvokerST {
        
        /// <summary>
        /// The current state starts as the state given to create and is replaced after every
        /// command, so it reflects all calls in the order they were made.
        /// </summary>
        private PromptSetDefaultValState state;
        
        private readonly PromptSetDefaultValCmd.MMST mm;
        
        private readonly PromptSetDefaultValCmd.MMIntfST mmIntf;
        
        /// <summary>
        /// Passed as the deliverer to every function call, so outgoing commands from all calls on
        /// this invoker collect in one accumulator.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccST acc;
        
        ///<seealso cref="PromptSetDefaultValCmd.NianioFunc"/>
        public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.InvokerST create(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioFunc func) {
            // Derives the per-variant form from func, so both views end up calling the same
            // function.
            return new PromptSetDefaultValCmd.InvokerST(state, func, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioConvFunc.asNianioMMFunc(func));
        }
        
        ///<seealso cref="PromptSetDefaultValCmd.NianioMMFunc"/>
        public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.InvokerST create(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioMMFunc func) {
            // Derives the single-method form from the per-variant func, so both views again share
            // one function.
            return new PromptSetDefaultValCmd.InvokerST(state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioConvFunc.asNianioFunc(func), func);
        }
        
        private InvokerST(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioFunc func, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.NianioMMFunc mmFunc) {
                // acc and state are set before the adapters are built, because the adapters keep
                // this and read both fields on every call.
                this.acc = new genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccST();
            this.state = state;
            mm = new MyIntf(this, func);
            mmIntf = new MyMMIntf(this, mmFunc);
        }
        
        /// <summary>
        /// Returns the state after all commands sent so far, or the initial state if none were
        /// sent.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState getResult() {
            return state;
        }
        
        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMST getIntf() {
            return mm;
        }
        
        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMIntfST getMMIntf() {
            return mmIntf;
        }
        
        /// <summary>
        /// Reads whatever acc has gathered from the deliverer calls so far.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds getExternalCmds() {
            return acc.getResult();
        }
        
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override System.String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        /// <summary>
        /// MMST view: each invoke runs the NianioFunc on the owner's current state and writes the
        /// result back to the owner.
        /// </summary>
        private class MyIntf : genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMST {
            private readonly PromptSetDefaultValCmd.NianioFunc func;
            [EditorBrowsable(EditorBrowsableState.Never)]
            private PromptSetDefaultValCmd.InvokerST invoker;
            public MyIntf(PromptSetDefaultValCmd.InvokerST owner, PromptSetDefaultValCmd.NianioFunc func) {
                invoker = owner; {
                    // The owner is stored first; a null owner then makes the constructor throw
                    // NullReferenceException.
                    if (((System.Object)(owner)) == (null)) {
                        throw new System.NullReferenceException();
                    }
                }
                this.func = func;
            }
            public virtual void invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd cmd) {
                // Read-modify-write of the owner's state: the function sees the state left by the
                // previous command, and whatever it returns becomes the new state.
                invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
            }
            public virtual System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        /// <summary>
        /// MMIntfST view: each method calls the matching NianioMMFunc method with the owner's state
        /// and acc and stores the returned state.
        /// </summary>
        private class MyMMIntf : genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd.MMIntfST {
            private readonly PromptSetDefaultValCmd.NianioMMFunc func;
            [EditorBrowsable(EditorBrowsableState.Never)]
            private PromptSetDefaultValCmd.InvokerST invoker;
            public MyMMIntf(PromptSetDefaultValCmd.InvokerST owner, PromptSetDefaultValCmd.NianioMMFunc func) {
                invoker = owner; {
                    if (((System.Object)(owner)) == (null)) {
                        throw new System.NullReferenceException();
                    }
                }
                this.func = func;
            }
            public virtual void toggleEnabled() {
                invoker.state = func.toggleEnabled(invoker.state, invoker.acc);
            }
            public virtual void inputKindChange() {
                invoker.state = func.inputKindChange(invoker.state, invoker.acc);
            }
            public virtual void inputKindChangeTo(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind value) {
                // The payload is passed through as given, with no command object built and so no
                // null check on it.
                invoker.state = func.inputKindChangeTo(invoker.state, value, invoker.acc);
            }
            public virtual void inputChange(System.String value) {
                invoker.state = func.inputChange(invoker.state, value, invoker.acc);
            }
            public virtual void expressionChange(System.String value) {
                invoker.state = func.expressionChange(invoker.state, value, invoker.acc);
            }
            public virtual void expressionCreatorPressed() {
                invoker.state = func.expressionCreatorPressed(invoker.state, invoker.acc);
            }
            public virtual System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Per-variant push interface: one method per command, with payloads passed unwrapped.
    /// </summary>
    public interface MMIntfST {
        void toggleEnabled();
        void inputKindChange();
        void inputKindChangeTo(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind value);
        void inputChange(System.String value);
        void expressionChange(System.String value);
        void expressionCreatorPressed();
    }

    /// <summary>
    /// Single-method push interface that takes the whole command.
    /// </summary>
    public interface MMST {
        void invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd cmd);
    }

    /// <summary>
    /// State transition: receives the current state, a command and a deliverer for outgoing
    /// commands, and returns the next state.
    /// </summary>
    public interface NianioFunc {
        genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState invoke(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValCmd cmd, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer);
    }

    /// <summary>
    /// Per-variant form of NianioFunc; each method takes the state and deliverer plus the variant's
    /// payload, if it has one.
    /// </summary>
    public interface NianioMMFunc {
        genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState toggleEnabled(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer);
        genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState inputKindChange(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer);
        genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState inputKindChangeTo(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultInputKind value, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer);
        genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState inputChange(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, System.String value, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer);
        genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState expressionChange(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, System.String value, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer);
        genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState expressionCreatorPressed(genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValState state, genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmds.AccIntfFunc deliverer);
    }
}
}
