/*
 * Holds one of three fetch commands, each with its payload: an update carrying a
 * ParameterFetchUpdateCmd, setConnection with a bool, or requestFinished with a bool. Instances
 * are built only through the static create/mk methods and read back by testing the kind with is*
 * and then calling the matching as* accessor. The nested matching helpers let a handler be written
 * in two forms: one method that takes the whole command, or one method per kind. Converters turn
 * each form into the other. InvokerST threads a PromptDataUpdater state through whichever form is
 * used and collects emitted commands in a shared accumulator.
 */
using System;
using ocean.common;
using schema.runtime.err;
using genrap.reportschema.document;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.prompting.types
{    
    public class ParameterFetchCmd : ImmObject   
    {
        private readonly int variant;
        /// <summary>
        /// Payload whose runtime type depends on variant: a ParameterFetchUpdateCmd for 0, a boxed
        /// Boolean for 1 and 2.
        /// </summary>
        private readonly Object value;

        private ParameterFetchCmd(int variant, Object value)
        {
            this.variant = variant;
            this.value = value;
            // The check runs after both fields are assigned, so a null payload throws from
            // construction and no instance ever holds a null value.
            SchemaException.ensure(value != null);
        }

        public static ParameterFetchCmd createUpdate(ParameterFetchUpdateCmd value)
        {
            return new ParameterFetchCmd(0, value);
        }

        public static ParameterFetchCmd createSetConnection(bool value)
        {
            // The bool is boxed so it fits the shared Object field, and asSetConnection unboxes it
            // again.
            return new ParameterFetchCmd(1, (Boolean)value);
        }

        public static ParameterFetchCmd createRequestFinished(bool value)
        {
            return new ParameterFetchCmd(2, (Boolean)value);
        }

        /// <summary>
        /// Builds the ParameterFetchUpdateCmd from its five parts and wraps it, so callers need not
        /// build the inner command themselves.
        /// </summary>
        public static ParameterFetchCmd mkUpdate(ParamValues args, ODDLSchema schema, DataLimit limit, ParameterPrompts prompts, SchemaPrivilegesOption priv)
        {
            return createUpdate(ParameterFetchUpdateCmd.create(args, schema, limit, prompts, priv));
        }


        public virtual bool isUpdate()
        {
            return (variant == 0);
        }



        public virtual ParameterFetchUpdateCmd asUpdate() {
            // Asking for the wrong kind fails this ensure before the cast, rather than failing on
            // the cast itself.
            SchemaException.ensure(isUpdate());
            return (ParameterFetchUpdateCmd) value;
        }

        public virtual bool isSetConnection() {
            return (variant == 1);
        }



        public virtual bool asSetConnection() {
            SchemaException.ensure(isSetConnection());
            return ((Boolean) value);
        }

        public virtual bool isRequestFinished() {
            return (variant == 2);
        }



        public virtual bool asRequestFinished() {
            SchemaException.ensure(isRequestFinished());
            return ((Boolean) value);
        }

        /// <summary>
        /// Only checks that the tag is one of the three known kinds and throws Err.errM otherwise;
        /// the payload is not read.
        /// </summary>
        public virtual void match() {
            if (isUpdate() || isSetConnection() || isRequestFinished()) {
            }else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Calls the accessor for the current kind and discards the result, so that accessor's own
        /// ensure check runs; an unknown tag throws.
        /// </summary>
        public virtual void matchUnpack() {
            if (isUpdate()) {
                asUpdate();
            } else if (isSetConnection()) {
                asSetConnection();
            } else if (isRequestFinished()) {
                asRequestFinished();
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Produces forms like "update(...)", using the payload's own ToString, or
        /// "setConnection(true)" and "requestFinished(false)".
        /// </summary>
        public override String ToString() {
            if (isUpdate()) {
                return "update(" + asUpdate() + ")";
            }
            else if (isSetConnection()) {
                return "setConnection(" + (asSetConnection() ? "true" : "false") + ")";
            }
            else if (isRequestFinished()) {
                return "requestFinished(" + (asRequestFinished() ? "true" : "false") + ")";
            }
            else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(ParameterFetchCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Two commands are equal when their tags match and their payloads are equal by Equals;
            // boxed bools compare by value, so two setConnection(true) commands are equal.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
                return true;
            }
            return false;
        }

        public override bool Equals(Object obj) {
            return (obj is ParameterFetchCmd) && eq(((ParameterFetchCmd) obj));
        }

        private int hash = 0;

        /// <summary>
        /// The result is computed once and cached in hash, with 0 meaning "not yet computed"; this
        /// works because the fields are readonly.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // Spreads the tag before mixing in the payload's hash, e.g. variant 1 gives
                // 1*(1-79)+1601 = 1523 and variant 0 gives 1601.
                int rc = variant * (variant - 79) + 1601;
                if (value != null) {
                    rc ^= (value is String) ? ((String) value).GetHashCode() : value.GetHashCode();
                }
                else {
                    rc ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH, so a stored value of 0 always means "not
                // computed" and the cache is never bypassed on later calls.
                hash = (rc != 0) ? rc : TYPE_HASH;
            }
            return hash;
        }

        private const int TYPE_HASH = -838177079;

        #region matching functions

        /// <summary>
        /// Single-method handler form: one callback receives the whole command and must branch on
        /// its kind itself.
        /// </summary>
        public interface MMST {
            void invoke(ParameterFetchCmd cmd);
        }

        /// <summary>
        /// Per-kind handler form: each method gets one kind's payload already unpacked, and the
        /// update payload arrives as five separate arguments.
        /// </summary>
        public interface MMIntfST {
            void update(ParamValues args, ODDLSchema schema, DataLimit limit, ParameterPrompts prompts, SchemaPrivilegesOption priv);
            void setConnection(bool value);
            void requestFinished(bool value);
        }

        public class MMConvST {
            /// <summary>
            /// Adapts a whole-command handler to the per-kind form: each per-kind call rebuilds a
            /// ParameterFetchCmd and passes it to invoke.
            /// </summary>
            public static MMIntfST asIntf(MMST mm) {
                return new MyMMIntf(mm);
            }

            private class MyMMIntf : MMIntfST {
                public MyMMIntf(MMST mm) {
                    this.mm = mm;
                }

                private readonly MMST mm;

                public virtual void update(ParamValues args, ODDLSchema schema, DataLimit limit, ParameterPrompts prompts, SchemaPrivilegesOption priv) {
                    mm.invoke(ParameterFetchCmd.createUpdate(ParameterFetchUpdateCmd.create(args, schema, limit, prompts, priv)));
                }

                public virtual void setConnection(bool value) {
                    mm.invoke(ParameterFetchCmd.createSetConnection(value));
                }

                public virtual void requestFinished(bool value) {
                    mm.invoke(ParameterFetchCmd.createRequestFinished(value));
                }
            }

            /// <summary>
            /// Adapts a per-kind handler to the whole-command form by unpacking the command and
            /// calling the method for its kind.
            /// </summary>
            public static MMST asSimple(MMIntfST mm) {
                return new MyMM(mm);
            }
            private class MyMM : MMST {
                private readonly MMIntfST mm;

                public MyMM(MMIntfST mm) {
                    this.mm = mm;
                }

                public virtual void invoke(ParameterFetchCmd cmd) {
                    if (cmd.isUpdate()) {
                        ParameterFetchUpdateCmd updateCmd = cmd.asUpdate();
                        mm.update(updateCmd.getArgs(), updateCmd.getSchema(), updateCmd.getLimit(), updateCmd.getPrompts(), updateCmd.getPriv());
                    }
                    else if (cmd.isSetConnection()) {
                        mm.setConnection(cmd.asSetConnection());
                    }
                    else if (cmd.isRequestFinished()) {
                        mm.requestFinished(cmd.asRequestFinished());
                    }
                    else {
                        // Reached only for a tag outside 0 to 2, which the private constructor and
                        // factories do not produce.
                        throw Err.err();
                    }
                }
            }

        };

        /// <summary>
        /// State-threading handler: it takes the current PromptDataUpdater, the command and a
        /// deliverer for emitted commands, and returns the next state rather than mutating its
        /// input.
        /// </summary>
        public interface NianioFunc {
            PromptDataUpdater invoke(PromptDataUpdater state, ParameterFetchCmd cmd, FetchDataCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-kind counterpart of NianioFunc, with the same state-in and state-out contract and
        /// the deliverer passed through.
        /// </summary>
        public interface NianioMMFunc {
            PromptDataUpdater update(PromptDataUpdater state, ParamValues args, ODDLSchema schema, DataLimit limit, ParameterPrompts prompts, SchemaPrivilegesOption priv, FetchDataCmds.AccIntfFunc deliverer);
            PromptDataUpdater setConnection(PromptDataUpdater state, bool value, FetchDataCmds.AccIntfFunc deliverer);
            PromptDataUpdater requestFinished(PromptDataUpdater state, bool value, FetchDataCmds.AccIntfFunc deliverer);
        }

        public class NianioConvFunc {
            /// <summary>
            /// Wraps a NianioFunc so each per-kind call becomes one invoke with a freshly built
            /// command; state and deliverer are passed through unchanged.
            /// </summary>
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm) {
                return new MyNianioMMFunc(mm);
            }

            private class MyNianioMMFunc : NianioMMFunc {
                private readonly NianioFunc mm;

                public MyNianioMMFunc(NianioFunc mm) {
                    this.mm = mm;
                }

                public virtual PromptDataUpdater update(PromptDataUpdater state, ParamValues args, ODDLSchema schema, DataLimit limit, ParameterPrompts prompts, SchemaPrivilegesOption priv, FetchDataCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, ParameterFetchCmd.createUpdate(ParameterFetchUpdateCmd.create(args, schema, limit, prompts, priv)), deliverer);
                }

                public virtual PromptDataUpdater setConnection(PromptDataUpdater state, bool value, FetchDataCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, ParameterFetchCmd.createSetConnection(value), deliverer);
                }

                public virtual PromptDataUpdater requestFinished(PromptDataUpdater state, bool value, FetchDataCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, ParameterFetchCmd.createRequestFinished(value), deliverer);
                }
            }

            /// <summary>
            /// Wraps a NianioMMFunc so invoke unpacks the command and returns whatever the per-kind
            /// method returns as the new state.
            /// </summary>
            public static NianioFunc asNianioFunc(NianioMMFunc mm) {
                return new MyNianioFunc(mm);
            }

            private class MyNianioFunc : NianioFunc {
                private readonly NianioMMFunc mm;

                public MyNianioFunc(NianioMMFunc mm) {
                    this.mm = mm;
                }

                public virtual PromptDataUpdater invoke(PromptDataUpdater state, ParameterFetchCmd cmd, FetchDataCmds.AccIntfFunc deliverer) {
                    if (cmd.isUpdate()) {
                        ParameterFetchUpdateCmd updateCmd = cmd.asUpdate();
                        return mm.update(state, updateCmd.getArgs(), updateCmd.getSchema(), updateCmd.getLimit(), updateCmd.getPrompts(), updateCmd.getPriv(), deliverer);
                    }
                    else if (cmd.isSetConnection()) {
                        return mm.setConnection(state, cmd.asSetConnection(), deliverer);
                    }
                    else if (cmd.isRequestFinished()) {
                        return mm.requestFinished(state, cmd.asRequestFinished(), deliverer);
                    }
                    else {
                        throw Err.errM(cmd);
                    }
                }
            }

        }

        /// <summary>
        /// Runs a sequence of commands against one evolving PromptDataUpdater. Each call through
        /// either interface replaces state with the handler's return value, so read getResult and
        /// getExternalCmds after the last call.
        /// </summary>
        public class InvokerST {
            public static InvokerST create(PromptDataUpdater state, NianioFunc func) {
                // Only one handler form is supplied, so the other is made by the converter; both
                // interfaces then end up running the same logic.
                return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
            }

            public static InvokerST create(PromptDataUpdater state, NianioMMFunc func) {
                return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
            }

            private InvokerST(PromptDataUpdater state, NianioFunc func, NianioMMFunc mmFunc) {
                this.state = state;
                // Both adapters keep a reference back to this invoker rather than their own copy
                // of state, so calls through either interface advance the same state.
                this.mm = new MyIntf(this, func);
                this.mmIntf = new MyMMIntf(this, mmFunc);
            }

            public virtual PromptDataUpdater getResult() {
                return this.state;
            }
            public virtual MMST getIntf() {
                return this.mm;
            }
            public virtual MMIntfST getMMIntf() {
                return this.mmIntf;
            }
            /// <summary>
            /// Returns what the accumulator has collected from every handler call so far, through
            /// both interfaces.
            /// </summary>
            public virtual FetchDataCmds getExternalCmds() {
                return this.acc.getResult();
            }

            private PromptDataUpdater state;
            private readonly MMST mm;
            private readonly MMIntfST mmIntf;
            /// <summary>
            /// One accumulator per invoker, passed as the deliverer on every call, so commands
            /// emitted by successive calls build up here in call order.
            /// </summary>
            private readonly FetchDataCmds.AccST acc = new FetchDataCmds.AccST();
            private class MyIntf : MMST {
                public MyIntf(InvokerST invoker, NianioFunc func) {
                    this.invoker = invoker;
                    this.func = func;
                }

                private InvokerST invoker;
                private readonly NianioFunc func;

                public virtual void invoke(ParameterFetchCmd cmd) {
                    // Feeds the current state in and stores the returned state back, which chains
                    // consecutive invocations.
                    this.invoker.state = this.func.invoke(this.invoker.state, cmd, this.invoker.acc);
                }
            }
            private class MyMMIntf : MMIntfST {
                public MyMMIntf(InvokerST invoker, NianioMMFunc func) {
                    this.invoker = invoker;
                    this.func = func;
                }

                private InvokerST invoker;
                private readonly NianioMMFunc func;

                public virtual void update(ParamValues args, ODDLSchema schema, DataLimit limit, ParameterPrompts prompts, SchemaPrivilegesOption priv) {
                    // Same threading as MyIntf.invoke, but reached through the per-kind methods,
                    // with the same accumulator passed as the deliverer.
                    this.invoker.state = this.func.update(this.invoker.state, args, schema, limit, prompts, priv, this.invoker.acc);
                }
                public virtual void setConnection(bool value) {
                    this.invoker.state = this.func.setConnection(this.invoker.state, value, this.invoker.acc);
                }
                public virtual void requestFinished(bool value) {
                    this.invoker.state = this.func.requestFinished(this.invoker.state, value, this.invoker.acc);
                }
            }
        }

        #endregion
    }
}
