/*
 * Models the eight commands a prompting-settings dialog can receive as one tagged value: an
 * integer variant from 0 to 7 plus an optional payload, fixed at construction, created only
 * through static factories and read through paired is/as accessors. Commands that carry data (set
 * UF names, set ODDL state, set ODDL schema, setting changed) get new instances, while the four
 * data-free ones reuse shared static instances. Nested adapters turn a single invoke(cmd) entry
 * point into one method per command and back, both for plain receivers and for state-transition
 * functions. InvokerST ties these together: it holds a dialog state, feeds each command through
 * the transition function together with a shared accumulator of external commands, and keeps the
 * returned state for the next call.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    /// <summary>
    /// Two commands are equal when their variant and payload are equal, so separately created
    /// payload commands with equal payloads compare equal even though they are distinct instances.
    /// </summary>
    public class PromptingSettingsDialogCmd : ImmObject
    {
        /// <summary>
        /// Payload factories pass a variant number to the two-argument constructor, which checks
        /// the value is not null through SchemaException.ensure; the numbers 0, 1, 2 and 6 used
        /// here must match the is-methods below.
        /// </summary>
        public static PromptingSettingsDialogCmd createSetUFNames(genrap.ufn.intf.types.UFNames value) {
            return new PromptingSettingsDialogCmd(0, value);
        }
        public static PromptingSettingsDialogCmd createSetOddlState(genrap.logic.intf.appliers.ODDLState value) {
            return new PromptingSettingsDialogCmd(1, value);
        }
        public static PromptingSettingsDialogCmd createSetOddlSchema(genrap.odl.intf.types.erschema.ODDLSchema value) {
            return new PromptingSettingsDialogCmd(2, value);
        }
        /// <summary>
        /// Data-free commands return the same static instance on every call, so two okPressed
        /// commands are the same reference and eq returns true on its reference check.
        /// </summary>
        public static PromptingSettingsDialogCmd createOkPressed() {
            return CONST_OKPRESSED;
        }
        public static PromptingSettingsDialogCmd createCancelPressed() {
            return CONST_CANCELPRESSED;
        }
        public static PromptingSettingsDialogCmd createRequestClose() {
            return CONST_REQUESTCLOSE;
        }
        public static PromptingSettingsDialogCmd createSettingChanged(PromptSetCmd value) {
            return new PromptingSettingsDialogCmd(6, value);
        }
        public static PromptingSettingsDialogCmd createOpen() {
            return CONST_OPEN;
        }
        /// <summary>
        /// Each is-method compares the stored variant with one fixed number, so for a given
        /// instance at most one of them returns true.
        /// </summary>
        public virtual bool isSetUFNames() {
            return variant == 0;
        }
        /// <summary>
        /// The as-accessors hand the matching is-check to SchemaException.ensure before casting the
        /// payload; calling asSetUFNames on, say, an okPressed command gives ensure a false
        /// condition instead of quietly returning a null payload.
        /// </summary>
        public virtual genrap.ufn.intf.types.UFNames asSetUFNames() {
            SchemaException.ensure(isSetUFNames());
            return (genrap.ufn.intf.types.UFNames)value;
        }
        public virtual bool isSetOddlState() {
            return variant == 1;
        }
        public virtual genrap.logic.intf.appliers.ODDLState asSetOddlState() {
            SchemaException.ensure(isSetOddlState());
            return (genrap.logic.intf.appliers.ODDLState)value;
        }
        public virtual bool isSetOddlSchema() {
            return variant == 2;
        }
        public virtual genrap.odl.intf.types.erschema.ODDLSchema asSetOddlSchema() {
            SchemaException.ensure(isSetOddlSchema());
            return (genrap.odl.intf.types.erschema.ODDLSchema)value;
        }
        public virtual bool isOkPressed() {
            return variant == 3;
        }
        public virtual bool isCancelPressed() {
            return variant == 4;
        }
        public virtual bool isRequestClose() {
            return variant == 5;
        }
        public virtual bool isSettingChanged() {
            return variant == 6;
        }
        public virtual PromptSetCmd asSettingChanged() {
            SchemaException.ensure(isSettingChanged());
            return (PromptSetCmd)value;
        }
        public virtual bool isOpen() {
            return variant == 7;
        }
        /// <summary>
        /// Walks the variants in order 0 to 7 and does nothing for a known one; its only effect is
        /// throwing the error built by ocean.common.Err.errM, with this command attached, when the
        /// variant matches none of them.
        /// </summary>
        public virtual void match() {
            if (isSetUFNames()) {

            } else if (isSetOddlState()) {

            } else if (isSetOddlSchema()) {

            } else if (isOkPressed()) {

            } else if (isCancelPressed()) {

            } else if (isRequestClose()) {

            } else if (isSettingChanged()) {

            } else if (isOpen()) {

            } else { throw ocean.common.Err.errM(this); }
        }
        /// <summary>
        /// Like match, but also calls the as-accessor for each payload-carrying variant, so the
        /// ensure check and the cast back to the payload type both run for those variants.
        /// </summary>
        public virtual void matchUnpack() {
            if (isSetUFNames()) {
                asSetUFNames();
            } else if (isSetOddlState()) {
                asSetOddlState();
            } else if (isSetOddlSchema()) {
                asSetOddlSchema();
            } else if (isOkPressed()) {

            } else if (isCancelPressed()) {

            } else if (isRequestClose()) {

            } else if (isSettingChanged()) {
                asSettingChanged();
            } else if (isOpen()) {

            } else { throw ocean.common.Err.errM(this); }
        }
        /// <summary>
        /// Renders payload variants as name(payload) using the payload's own ToString, and
        /// data-free ones as the bare name; for example an okPressed command renders as okPressed
        /// and a setOddlSchema command as setOddlSchema( followed by the schema text and a closing
        /// parenthesis.
        /// </summary>
        public override string ToString() {
            if (isSetUFNames()) {
                return "setUFNames(" + asSetUFNames() + ")";
            } else if (isSetOddlState()) {
                return "setOddlState(" + asSetOddlState() + ")";
            } else if (isSetOddlSchema()) {
                return "setOddlSchema(" + asSetOddlSchema() + ")";
            } else if (isOkPressed()) {
                return "okPressed";
            } else if (isCancelPressed()) {
                return "cancelPressed";
            } else if (isRequestClose()) {
                return "requestClose";
            } else if (isSettingChanged()) {
                return "settingChanged(" + asSettingChanged() + ")";
            } else if (isOpen()) {
                return "open";
            } else { throw SchemaException.err(); }
        }

        /// <summary>
        /// Null never equals a command and the same reference always does; otherwise the variants
        /// must match and the payloads must both be null or be equal by the payload's Equals.
        /// </summary>
        public virtual bool eq(PromptingSettingsDialogCmd obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;

            // The variant test runs first, so okPressed versus cancelPressed is decided by 3
            // versus 4 before payloads are looked at; the null test keeps value.Equals from being
            // called on a null payload.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) return true;

            return false;
        }
        /// <summary>
        /// Accepts any object, returns false for anything that is not a PromptingSettingsDialogCmd,
        /// and leaves the field comparison to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is PromptingSettingsDialogCmd && eq((PromptingSettingsDialogCmd)obj);
        }

        /// <summary>
        /// The hash is computed on first use and cached in the hash field, where 0 means not yet
        /// computed.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds from the variant alone: for variant 3 this gives 3 * (3 - 79) + 1601 =
                // 1373, and for variant 0 it gives 1601.
                int h = variant * (variant - 79) + 1601;

                if (value != null) {
                    // Payload hashes come from the com.ms.vjsharp helpers, with strings sent to
                    // the string helper and everything else to the object helper; payload-free
                    // commands mix in TYPE_HASH instead.
                    h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                } else {
                    h ^= TYPE_HASH;
                }

                // A computed hash of 0 is replaced by TYPE_HASH, so the cache never holds 0 after
                // a computation and later calls take the cached path.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Used only for the four shared data-free instances; their payload stays null.
        /// </summary>
        private PromptingSettingsDialogCmd(int variant) {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload variants must carry a non-null value, checked through SchemaException.ensure
        /// before either field is set, which leaves null to mean a data-free variant.
        /// </summary>
        private PromptingSettingsDialogCmd(int variant, object value) {
            SchemaException.ensure(value != null);

            this.variant = variant;
            this.value = value;
        }

        private const int TYPE_HASH = 407733681;
        /// <summary>
        /// Hash cache filled by the first GetHashCode call; 0 means empty.
        /// </summary>
        private int hash = 0;

        /// <summary>
        /// Static singletons for variants 3, 4, 5 and 7; the matching factories return these
        /// instead of allocating.
        /// </summary>
        private static readonly PromptingSettingsDialogCmd CONST_OKPRESSED = new PromptingSettingsDialogCmd(3);
        private static readonly PromptingSettingsDialogCmd CONST_CANCELPRESSED = new PromptingSettingsDialogCmd(4);
        private static readonly PromptingSettingsDialogCmd CONST_REQUESTCLOSE = new PromptingSettingsDialogCmd(5);
        private static readonly PromptingSettingsDialogCmd CONST_OPEN = new PromptingSettingsDialogCmd(7);

        /// <summary>
        /// Variant tag from 0 to 7 as assigned by the factories; the is-methods, accessors,
        /// ToString, eq and GetHashCode all read it.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for variants 0, 1, 2 and 6 and null for the others; held as object and cast back
        /// by the as-accessors.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Converts between the two receiver shapes: MMST takes any command through invoke,
        /// MMIntfST has one method per command.
        /// </summary>
        public class MMConvST
        {
            /// <summary>
            /// Wrapping one way and then back gives a receiver that forwards each call to the
            /// original, passing through a command object in between.
            /// </summary>
            public static MMIntfST asIntf(MMST mm) { return new MyMMIntf(mm); }

            public static MMST asSimple(MMIntfST mm) { return new MyMM(mm); }

            /// <summary>
            /// Each method builds the command with the matching factory and passes it to the
            /// wrapped MMST's invoke.
            /// </summary>
            private class MyMMIntf : MMIntfST
            {
                private readonly MMST mm;

                public MyMMIntf(MMST mm) {
                    this.mm = mm;
                }
                public virtual void setUFNames(genrap.ufn.intf.types.UFNames _value) {
                    mm.invoke(createSetUFNames(_value));
                }
                public virtual void setOddlState(genrap.logic.intf.appliers.ODDLState _value) {
                    mm.invoke(createSetOddlState(_value));
                }
                public virtual void setOddlSchema(genrap.odl.intf.types.erschema.ODDLSchema _value) {
                    mm.invoke(createSetOddlSchema(_value));
                }
                public virtual void okPressed() {
                    mm.invoke(createOkPressed());
                }
                public virtual void cancelPressed() {
                    mm.invoke(createCancelPressed());
                }
                public virtual void requestClose() {
                    mm.invoke(createRequestClose());
                }
                public virtual void settingChanged(PromptSetCmd _value) {
                    mm.invoke(createSettingChanged(_value));
                }
                public virtual void open() {
                    mm.invoke(createOpen());
                }
            }

            /// <summary>
            /// Unpacks a command and calls the MMIntfST method for its variant, passing the payload
            /// where there is one.
            /// </summary>
            private class MyMM : MMST
            {
                private readonly MMIntfST mm;

                public MyMM(MMIntfST mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// Tests variants in the same order as match; a command matching none ends in the
                /// exception from ocean.common.Err.err, which is given no command.
                /// </summary>
                public virtual void invoke(PromptingSettingsDialogCmd cmd) {
                    if (cmd.isSetUFNames()) { mm.setUFNames(cmd.asSetUFNames()); }
                    else if (cmd.isSetOddlState()) { mm.setOddlState(cmd.asSetOddlState()); }
                    else if (cmd.isSetOddlSchema()) { mm.setOddlSchema(cmd.asSetOddlSchema()); }
                    else if (cmd.isOkPressed()) { mm.okPressed(); }
                    else if (cmd.isCancelPressed()) { mm.cancelPressed(); }
                    else if (cmd.isRequestClose()) { mm.requestClose(); }
                    else if (cmd.isSettingChanged()) { mm.settingChanged(cmd.asSettingChanged()); }
                    else if (cmd.isOpen()) { mm.open(); }
                    else throw ocean.common.Err.err();
                }
            }
        }

        /// <summary>
        /// Single-entry receiver for dialog commands; InvokerST.getIntf returns one of these.
        /// </summary>
        public interface MMST
        {
            void invoke(PromptingSettingsDialogCmd cmd);
        }

        /// <summary>
        /// One method per command variant, with payloads as typed parameters; InvokerST.getMMIntf
        /// returns one of these.
        /// </summary>
        public interface MMIntfST
        {
            void setUFNames(genrap.ufn.intf.types.UFNames _value);
            void setOddlState(genrap.logic.intf.appliers.ODDLState _value);
            void setOddlSchema(genrap.odl.intf.types.erschema.ODDLSchema _value);
            void okPressed();
            void cancelPressed();
            void requestClose();
            void settingChanged(PromptSetCmd _value);
            void open();
        }

        /// <summary>
        /// Transition function: given the current dialog state, a command and a deliverer for
        /// external commands, returns the next state, which InvokerST stores as its new state.
        /// </summary>
        public interface NianioFunc
        {
            PromptingSettingsDialogState invoke(PromptingSettingsDialogState state, PromptingSettingsDialogCmd cmd, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// The same transition split into one method per variant, each receiving the current state
        /// and the deliverer alongside any payload.
        /// </summary>
        public interface NianioMMFunc
        {
            PromptingSettingsDialogState setUFNames(PromptingSettingsDialogState state, genrap.ufn.intf.types.UFNames value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
            PromptingSettingsDialogState setOddlState(PromptingSettingsDialogState state, genrap.logic.intf.appliers.ODDLState value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
            PromptingSettingsDialogState setOddlSchema(PromptingSettingsDialogState state, genrap.odl.intf.types.erschema.ODDLSchema value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
            PromptingSettingsDialogState okPressed(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
            PromptingSettingsDialogState cancelPressed(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
            PromptingSettingsDialogState requestClose(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
            PromptingSettingsDialogState settingChanged(PromptingSettingsDialogState state, PromptSetCmd value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
            PromptingSettingsDialogState open(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Adapts between the two transition shapes the way MMConvST adapts receivers, passing
        /// state and deliverer through unchanged and returning the wrapped function's result.
        /// </summary>
        public class NianioConvFunc
        {
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm) { return new MyNianioMMFunc(mm); }

            public static NianioFunc asNianioFunc(NianioMMFunc mm) { return new MyNianioFunc(mm); }

            /// <summary>
            /// Packs each per-variant call into a command and forwards it, with the state and
            /// deliverer, to the single invoke.
            /// </summary>
            private class MyNianioMMFunc : NianioMMFunc
            {
                private readonly NianioFunc mm;

                public MyNianioMMFunc(NianioFunc mm) {
                    this.mm = mm;
                }
                public virtual PromptingSettingsDialogState setUFNames(PromptingSettingsDialogState state, genrap.ufn.intf.types.UFNames value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createSetUFNames(value), deliverer);
                }
                public virtual PromptingSettingsDialogState setOddlState(PromptingSettingsDialogState state, genrap.logic.intf.appliers.ODDLState value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createSetOddlState(value), deliverer);
                }
                public virtual PromptingSettingsDialogState setOddlSchema(PromptingSettingsDialogState state, genrap.odl.intf.types.erschema.ODDLSchema value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createSetOddlSchema(value), deliverer);
                }
                public virtual PromptingSettingsDialogState okPressed(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createOkPressed(), deliverer);
                }
                public virtual PromptingSettingsDialogState cancelPressed(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createCancelPressed(), deliverer);
                }
                public virtual PromptingSettingsDialogState requestClose(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createRequestClose(), deliverer);
                }
                public virtual PromptingSettingsDialogState settingChanged(PromptingSettingsDialogState state, PromptSetCmd value, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createSettingChanged(value), deliverer);
                }
                public virtual PromptingSettingsDialogState open(PromptingSettingsDialogState state, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createOpen(), deliverer);
                }
            }

            private class MyNianioFunc : NianioFunc
            {
                private readonly NianioMMFunc mm;

                public MyNianioFunc(NianioMMFunc mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// Dispatches on the variant in the 0 to 7 order and returns the per-variant
                /// result; a command matching no variant ends in the error from
                /// ocean.common.Err.errM with the command attached.
                /// </summary>
                public virtual PromptingSettingsDialogState invoke(PromptingSettingsDialogState state, PromptingSettingsDialogCmd cmd, PromptingSettingsDialogExtCmds.AccIntfFunc deliverer) {
                    if (cmd.isSetUFNames()) return mm.setUFNames(state, cmd.asSetUFNames(), deliverer);
                    else if (cmd.isSetOddlState()) return mm.setOddlState(state, cmd.asSetOddlState(), deliverer);
                    else if (cmd.isSetOddlSchema()) return mm.setOddlSchema(state, cmd.asSetOddlSchema(), deliverer);
                    else if (cmd.isOkPressed()) return mm.okPressed(state, deliverer);
                    else if (cmd.isCancelPressed()) return mm.cancelPressed(state, deliverer);
                    else if (cmd.isRequestClose()) return mm.requestClose(state, deliverer);
                    else if (cmd.isSettingChanged()) return mm.settingChanged(state, cmd.asSettingChanged(), deliverer);
                    else if (cmd.isOpen()) return mm.open(state, deliverer);
                    else throw ocean.common.Err.errM(cmd);
                }
            }
        }

        /// <summary>
        /// Runs a dialog state through a sequence of commands: each call on either returned
        /// interface replaces the stored state with the function's result and lets the function
        /// deliver external commands into one accumulator shared by all calls. Read getResult and
        /// getExternalCmds after the calls whose effect is wanted.
        /// </summary>
        public class InvokerST
        {

            /// <summary>
            /// Both overloads put the caller's function behind both views, adapting it through
            /// NianioConvFunc for the shape it was not given, so a command reaches the same logic
            /// whichever interface it comes through.
            /// </summary>
            public static InvokerST create(PromptingSettingsDialogState state, NianioFunc func) {
                return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
            }

            public static InvokerST create(PromptingSettingsDialogState state, NianioMMFunc func) {
                return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// Both views keep a reference to this invoker rather than a copy of the state, so a
            /// call through getIntf followed by one through getMMIntf chains: the second call
            /// starts from the state the first returned.
            /// </summary>
            private InvokerST(PromptingSettingsDialogState state, NianioFunc func, NianioMMFunc mmFunc) {
                this.state = state;
                mm = new MyIntf(this, func);
                mmIntf = new MyMMIntf(this, mmFunc);
            }
            /// <summary>
            /// Returns the state after all calls made so far, or the initial state if none were
            /// made.
            /// </summary>
            public virtual PromptingSettingsDialogState getResult() {
                return state;
            }
            public virtual MMST getIntf() {
                return mm;
            }
            public virtual MMIntfST getMMIntf() {
                return mmIntf;
            }

            /// <summary>
            /// Returns what the shared accumulator has collected across all calls so far.
            /// </summary>
            public virtual PromptingSettingsDialogExtCmds getExternalCmds() { return acc.getResult(); }

            /// <summary>
            /// Current state, rewritten by the nested views after each command.
            /// </summary>
            private PromptingSettingsDialogState state;
            private readonly MMST mm;
            private readonly MMIntfST mmIntf;
            /// <summary>
            /// Created once per invoker and passed as the deliverer on every call, so external
            /// commands from successive calls gather in the same accumulator.
            /// </summary>
            private readonly PromptingSettingsDialogExtCmds.AccST acc = new PromptingSettingsDialogExtCmds.AccST();

            private class MyIntf : MMST
            {
                private readonly NianioFunc func;
                private readonly InvokerST invoker;

                public MyIntf(InvokerST invoker, NianioFunc func) {
                    this.invoker = invoker;
                    this.func = func;
                }
                /// <summary>
                /// Reads the current state, hands it with the command and the shared accumulator to
                /// the function, and stores the returned state back on the invoker.
                /// </summary>
                public virtual void invoke(PromptingSettingsDialogCmd cmd) {
                    invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
                }
            }

            /// <summary>
            /// Per-variant view over the same invoker; each method forwards its payload with the
            /// current state and accumulator and stores the result as the new state.
            /// </summary>
            private class MyMMIntf : MMIntfST
            {
                private readonly NianioMMFunc mmFunc;
                private readonly InvokerST invoker;

                public MyMMIntf(InvokerST invoker, NianioMMFunc mmFunc) {
                    this.invoker = invoker;
                    this.mmFunc = mmFunc;
                }
                public virtual void setUFNames(genrap.ufn.intf.types.UFNames value) { invoker.state = mmFunc.setUFNames(invoker.state, value, invoker.acc); }
                public virtual void setOddlState(genrap.logic.intf.appliers.ODDLState value) { invoker.state = mmFunc.setOddlState(invoker.state, value, invoker.acc); }
                public virtual void setOddlSchema(genrap.odl.intf.types.erschema.ODDLSchema value) { invoker.state = mmFunc.setOddlSchema(invoker.state, value, invoker.acc); }
                public virtual void okPressed() { invoker.state = mmFunc.okPressed(invoker.state, invoker.acc); }
                public virtual void cancelPressed() { invoker.state = mmFunc.cancelPressed(invoker.state, invoker.acc); }
                public virtual void requestClose() { invoker.state = mmFunc.requestClose(invoker.state, invoker.acc); }
                public virtual void settingChanged(PromptSetCmd value) { invoker.state = mmFunc.settingChanged(invoker.state, value, invoker.acc); }
                public virtual void open() { invoker.state = mmFunc.open(invoker.state, invoker.acc); }
            }
        }
    }
}
