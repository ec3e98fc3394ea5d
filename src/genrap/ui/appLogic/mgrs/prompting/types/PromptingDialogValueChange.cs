/*
 * Models one change to a prompting dialog as an immutable tagged value with four variants (toggle,
 * parameter value change, data-fetch result, focus request), of which only the middle two carry a
 * payload. Callers build instances through the create methods, test them with the is methods and
 * read payloads with the as methods, which check the variant first. Nested interfaces give two
 * handler shapes: one takes the whole command, the other has a method per variant. Converter
 * classes wrap either shape as the other. InvokerST keeps a current ParameterInput and an
 * accumulator, and each command sent through its interfaces replaces that state with the handler's
 * return value.
 */
using System;
using System.Runtime.CompilerServices;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using ocean.common;
using schema.runtime.err;


namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingDialogValueChange : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Mixed into the hash for payload-free variants, and also stored in place of a computed
        /// hash of zero, so that zero can keep meaning not yet computed.
        /// </summary>
        private const int TYPE_HASH = 298027483;

        /// <summary>
        /// Cached hash code, where zero means it has not been computed yet; instances never change,
        /// so a filled cache stays valid.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instances for the two payload-free variants, so createToggleSet and
        /// createRequestFocus hand back the same object on every call.
        /// </summary>
        private static readonly PromptingDialogValueChange CONST_TOGGLESET = new PromptingDialogValueChange(0);
        private static readonly PromptingDialogValueChange CONST_REQUESTFOCUS = new PromptingDialogValueChange(3);
        /// <summary>
        /// Variant tag: 0 toggle set, 1 value change, 2 data fetched, 3 request focus; every is
        /// method and dispatch below compares against these numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload: a ParameterValueChange for variant 1, a PromptingDataFetchResult for variant 2,
        /// and null for the singleton variants.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only for the two singletons, so their value stays null.
        /// </summary>
        private PromptingDialogValueChange(int variant) {
            
            hash = 0;
            
            this.variant = variant;
            this.value = null;
            return;
        }

        private PromptingDialogValueChange(int variant, object value) {
            
            hash = 0;
            
            // Payload variants require a non-null value, checked through SchemaException.ensure;
            // eq and GetHashCode rely on a null value meaning a singleton variant.
            SchemaException.ensure(value != null);
            
            this.variant = variant;
            this.value = value;
            return;
        }

        public static PromptingDialogValueChange createToggleSet() {
            return CONST_TOGGLESET;
        }

        public static PromptingDialogValueChange createValueChange(ParameterValueChange value) {
            return new PromptingDialogValueChange(1, value);
        }

        public static PromptingDialogValueChange createDataFetched(PromptingDataFetchResult value) {
            return new PromptingDialogValueChange(2, value);
        }

        public static PromptingDialogValueChange createRequestFocus() {
            return CONST_REQUESTFOCUS;
        }

        /// <summary>
        /// Builds the PromptingDataFetchResult from its three nullable parts before wrapping it,
        /// the same path the converters below take.
        /// </summary>
        public static PromptingDialogValueChange mkDataFetched(java.lang.Boolean displayOrNull, java.lang.Boolean readonlyOrNull, PromptingTypeDataFetchResult parameterTypeOrNull) {
            return createDataFetched(PromptingDataFetchResult.create(displayOrNull, readonlyOrNull, parameterTypeOrNull));
        }

        public virtual bool isToggleSet() {
            return variant == 0;
        }

        public virtual bool isValueChange() {
            return variant == 1;
        }

        /// <summary>
        /// Checks the variant through SchemaException.ensure before casting the shared payload
        /// field to this variant's type.
        /// </summary>
        public virtual ParameterValueChange asValueChange() {
            SchemaException.ensure(isValueChange());
            return (ParameterValueChange)value;
        }

        public virtual bool isDataFetched() {
            return variant == 2;
        }

        public virtual PromptingDataFetchResult asDataFetched() {
            SchemaException.ensure(isDataFetched());
            return (PromptingDataFetchResult)value;
        }

        public virtual bool isRequestFocus() {
            return variant == 3;
        }

        /// <summary>
        /// Tests the variants in tag order and returns on the first match; a tag outside 0 to 3
        /// reaches Err.errM with this instance.
        /// </summary>
        public virtual void match() {
            if (isToggleSet())
            {
                return;
            }
            if (isValueChange())
            {
                return ;
            }
            if (isDataFetched())
            {
                return ;
            }
            if (isRequestFocus())
            {
                return ;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Same walk as match, but for payload variants it also runs the checked accessor, so the
        /// variant check inside it is exercised.
        /// </summary>
        public virtual void matchUnpack() {
            if (isToggleSet())
            {
                return;
            }
            if (isValueChange())
            {
                asValueChange();
                return ;
            }
            if (isDataFetched())
            {
                asDataFetched();
                return ;
            }
            if (isRequestFocus())
            {
                return ;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Payload variants embed the payload's own string form, so variant 1 renders as
        /// valueChange( followed by the ParameterValueChange's ToString and a closing bracket.
        /// </summary>
        public override string ToString() {
            if (isToggleSet())
            {
                return "toggleSet";
            }
            else if (isValueChange())
            {
                return "valueChange(" + asValueChange() + ")";
            }
            else if (isDataFetched())
            {
                return "dataFetched(" + asDataFetched() + ")";
            }
            else if (isRequestFocus())
            {
                return "requestFocus";
            }else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(PromptingDialogValueChange obj) {
            if (obj == null) {
                return false;
            }
            // Equal when it is the same object, or when the tags match and the payloads are both
            // null (the singletons) or equal by Equals; two createValueChange calls with equal
            // payloads are therefore equal even though they are distinct objects.
            return (this == obj) || ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))));
        }

        public override bool Equals(object obj) {
            return obj is PromptingDialogValueChange && eq((PromptingDialogValueChange)obj);
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends only on the tag: variant 0 gives 0*(-79)+1601 = 1601, variant 1
                // gives 1523, variant 2 gives 1447 and variant 3 gives 3*(-76)+1601 = 1373.
                int h = variant * (variant - 79) + 1601;

                // String payloads hash through StringImpl.hashCode and other payloads through
                // ObjectImpl.hashCode; payload-free variants mix in TYPE_HASH instead.
                if (value != null) {
                    h ^= ((value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value));
                } else {
                    h ^= TYPE_HASH;
                }

                // A result of zero is replaced by TYPE_HASH, since a zero in the cache would make
                // the next call compute the hash again.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Handler shape with one method per variant; the data-fetched case receives its payload
        /// flattened into three nullable parts.
        /// </summary>
        public interface MMIntfST {
            void toggleSet();
            void valueChange(ParameterValueChange value);
            void dataFetched(java.lang.Boolean displayOrNull, java.lang.Boolean readonlyOrNull, PromptingTypeDataFetchResult parameterTypeOrNull);
            void requestFocus();
        }
        /// <summary>
        /// Handler shape with a single entry point that receives the whole command and must
        /// dispatch on its variant itself.
        /// </summary>
        public interface MMST {
            void invoke(PromptingDialogValueChange cmd);
        }
        /// <summary>
        /// Adapters between the two handler shapes, in both directions; a call made through a
        /// wrapper reaches the wrapped handler as the same variant.
        /// </summary>
        public class MMConvST {
            public static MMIntfST asIntf(MMST mm) {
                return new MyMMIntf(mm);
            }
            public static MMST asSimple(MMIntfST mm) {
                return new MyMM(mm);
            }
            private class MyMMIntf : MMIntfST {
                private readonly MMST mm;

                public MyMMIntf(MMST mm) {
                    this.mm = mm;
                }
                public virtual void toggleSet() {
                    // Each per-variant call builds the matching command and forwards it to the
                    // wrapped invoke; the payload-free variants reuse the shared singletons.
                    mm.invoke(createToggleSet());
                }
                public virtual void valueChange(ParameterValueChange value) {
                    mm.invoke(createValueChange(value));
                }
                public virtual void dataFetched(java.lang.Boolean displayOrNull, java.lang.Boolean readonlyOrNull, PromptingTypeDataFetchResult parameterTypeOrNull) {
                    // Rebuilds the payload from its three parts through
                    // PromptingDataFetchResult.create, the reverse of the tryGet calls in MyMM.
                    mm.invoke(createDataFetched(PromptingDataFetchResult.create(displayOrNull, readonlyOrNull, parameterTypeOrNull)));
                }
                public virtual void requestFocus() {
                    mm.invoke(createRequestFocus());
                }
            }
            private class MyMM : MMST {
                private readonly MMIntfST mm;

                public MyMM(MMIntfST mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// Dispatches on the tag in the same order as match and splits the data-fetched
                /// payload through its three tryGet accessors.
                /// </summary>
                public virtual void invoke(PromptingDialogValueChange cmd) {
                    if (cmd.isToggleSet())
                    {
                        mm.toggleSet();
                    }
                    else if (cmd.isValueChange())
                    {
                        mm.valueChange(cmd.asValueChange());
                    }
                    else if (cmd.isDataFetched())
                    {
                        PromptingDataFetchResult dataFetched = cmd.asDataFetched();
                        mm.dataFetched(dataFetched.tryGetDisplay(), dataFetched.tryGetReadonly(), dataFetched.tryGetParameterType());
                    }
                    else if (cmd.isRequestFocus())
                    {
                        mm.requestFocus();
                    }else {
                        // Reached only for a tag outside 0 to 3.
                        throw Err.err();
                    }
                }
            }
        }
        /// <summary>
        /// Functional handler: takes the current ParameterInput, a command and a deliverer for
        /// outgoing commands, and returns the next ParameterInput.
        /// </summary>
        public interface NianioFunc {
            ParameterInput invoke(ParameterInput state, PromptingDialogValueChange cmd, PromptingInputCmds.AccIntfFunc deliverer);
        }
        /// <summary>
        /// The same handler split into one method per variant, each passing state and deliverer
        /// through in the same way.
        /// </summary>
        public interface NianioMMFunc {
            ParameterInput toggleSet(ParameterInput state, PromptingInputCmds.AccIntfFunc deliverer);
            ParameterInput valueChange(ParameterInput state, ParameterValueChange value, PromptingInputCmds.AccIntfFunc deliverer);
            ParameterInput dataFetched(ParameterInput state, java.lang.Boolean displayOrNull, java.lang.Boolean readonlyOrNull, PromptingTypeDataFetchResult parameterTypeOrNull, PromptingInputCmds.AccIntfFunc deliverer);
            ParameterInput requestFocus(ParameterInput state, PromptingInputCmds.AccIntfFunc deliverer);
        }
        /// <summary>
        /// Adapters between the two functional shapes, built like MMConvST but passing state and
        /// deliverer along and returning the handler's new state.
        /// </summary>
        public class NianioConvFunc {
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm) {
                return new MyNianioMMFunc(mm);
            }
            public static NianioFunc asNianioFunc(NianioMMFunc mm) {
                return new MyNianioFunc(mm);
            }
            private class MyNianioMMFunc : NianioMMFunc {
                private readonly NianioFunc mm;

                public MyNianioMMFunc(NianioFunc mm) {
                    this.mm = mm;
                }
                public virtual ParameterInput toggleSet(ParameterInput state, PromptingInputCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createToggleSet(), deliverer);
                }
                public virtual ParameterInput valueChange(ParameterInput state, ParameterValueChange value, PromptingInputCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createValueChange(value), deliverer);
                }
                public virtual ParameterInput dataFetched(ParameterInput state, java.lang.Boolean displayOrNull, java.lang.Boolean readonlyOrNull, PromptingTypeDataFetchResult parameterTypeOrNull, PromptingInputCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createDataFetched(PromptingDataFetchResult.create(displayOrNull, readonlyOrNull, parameterTypeOrNull)), deliverer);
                }
                public virtual ParameterInput requestFocus(ParameterInput state, PromptingInputCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, createRequestFocus(), deliverer);
                }
            }
            private class MyNianioFunc : NianioFunc {
                private readonly NianioMMFunc mm;

                public MyNianioFunc(NianioMMFunc mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// State and deliverer pass through unchanged; only the command is unpacked into
                /// the matching per-variant call.
                /// </summary>
                public virtual ParameterInput invoke(ParameterInput state, PromptingDialogValueChange cmd, PromptingInputCmds.AccIntfFunc deliverer) {
                    if (cmd.isToggleSet())
                    {
                        return mm.toggleSet(state, deliverer);
                    }
                    else if (cmd.isValueChange())
                    {
                        return mm.valueChange(state, cmd.asValueChange(), deliverer);
                    }
                    else if (cmd.isDataFetched())
                    {
                        PromptingDataFetchResult dataFetched = cmd.asDataFetched();
                        return mm.dataFetched(state, dataFetched.tryGetDisplay(), dataFetched.tryGetReadonly(), dataFetched.tryGetParameterType(), deliverer);
                    }
                    else if (cmd.isRequestFocus())
                    {
                        return mm.requestFocus(state, deliverer);
                    }else {
                        throw Err.errM(cmd);
                    }
                }
            }
        }
        /// <summary>
        /// Runs commands against a held ParameterInput: each call through getIntf or getMMIntf
        /// replaces the state with the handler's result and gives the handler acc as its deliverer.
        /// Read getResult and getExternalCmds after the commands have been sent.
        /// </summary>
        public class InvokerST {
            /// <summary>
            /// Each create overload converts the given function to the other shape, so both
            /// interfaces are available whichever shape the caller supplies.
            /// </summary>
            public static InvokerST create(ParameterInput state, NianioFunc func) {
                return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
            }
            public static InvokerST create(ParameterInput state, NianioMMFunc func) {
                return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// Current state, replaced after every command; both inner interfaces read and write
            /// this one field, so calls through either continue from the same state.
            /// </summary>
            private ParameterInput state;
            private readonly MMST mm;
            private readonly MMIntfST mmIntf;
            /// <summary>
            /// One accumulator for the invoker's lifetime, passed as the deliverer to every handler
            /// call, so successive calls all deliver into the same object.
            /// </summary>
            private readonly PromptingInputCmds.AccST acc = new PromptingInputCmds.AccST();

            private InvokerST(ParameterInput state, NianioFunc func, NianioMMFunc mmFunc) {
                this.state = state;
                this.mm = new MyIntf(this, func);
                this.mmIntf = new MyMMIntf(this, mmFunc);
            }
            
            public virtual ParameterInput getResult() {
                return state;
            }
            public virtual MMST getIntf() {
                return mm;
            }
            public virtual MMIntfST getMMIntf() {
                return mmIntf;
            }
            public virtual PromptingInputCmds getExternalCmds() {
                return acc.getResult();
            }
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogValueChange+MMST;")]
            private class MyIntf : MMST {
                private readonly NianioFunc func;
                private readonly InvokerST outer_InvokerST;

                public MyIntf(InvokerST __outer_InvokerST, NianioFunc func) {
                    this.outer_InvokerST = __outer_InvokerST;
                    this.func = func;
                }
                public virtual void invoke(PromptingDialogValueChange cmd) {
                    // Feeds the current state in and stores the returned state, so a sequence of
                    // commands folds over the state in call order.
                    this.outer_InvokerST.state = func.invoke(this.outer_InvokerST.state, cmd, this.outer_InvokerST.acc);
                }
            }
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogValueChange+MMIntfST;")]
            private class MyMMIntf : MMIntfST {
                private readonly NianioMMFunc func;
                private readonly InvokerST outer_InvokerST;

                public MyMMIntf(InvokerST __outer_InvokerST, NianioMMFunc func) {
                    this.outer_InvokerST = __outer_InvokerST;
                    this.func = func;
                }
                public virtual void toggleSet() {
                    // Per-variant form of the same step as MyIntf.invoke, writing the new state
                    // back to the shared field.
                    this.outer_InvokerST.state = func.toggleSet(this.outer_InvokerST.state, this.outer_InvokerST.acc);
                }
                public virtual void valueChange(ParameterValueChange value) {
                    this.outer_InvokerST.state = func.valueChange(this.outer_InvokerST.state, value, this.outer_InvokerST.acc);
                }
                public virtual void dataFetched(java.lang.Boolean displayOrNull, java.lang.Boolean readonlyOrNull, PromptingTypeDataFetchResult parameterTypeOrNull) {
                    this.outer_InvokerST.state = func.dataFetched(this.outer_InvokerST.state, displayOrNull, readonlyOrNull, parameterTypeOrNull, this.outer_InvokerST.acc);
                }
                public virtual void requestFocus() {
                    this.outer_InvokerST.state = func.requestFocus(this.outer_InvokerST.state, this.outer_InvokerST.acc);
                }
            }
        }
    }
}
