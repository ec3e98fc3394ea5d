/*
 * Models one command for a database-connection step as an immutable tagged value: an integer
 * variant from 0 to 13 selects the command. Variants 4 to 13 carry a non-null payload, while 0 to
 * 3 carry none and are served as shared instances. Callers build commands through the create
 * methods and read them back by testing with an is method before calling the matching as method,
 * which re-checks the variant and casts the payload. Two pairs of converters turn a single
 * dispatch method that takes a whole command into one method per command and back, in a
 * side-effecting form and in a form that threads a state. InvokerST keeps the current state,
 * replaces it with whatever the supplied function returns for each command sent through either of
 * its two interfaces, and passes one accumulator of external commands to every call.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// The variant and payload fields are readonly and no method replaces them; only the cached
    /// hash is written after construction.
    /// </summary>
    public class OracleDBStepCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Constant mixed into the hash of payload-less commands and used in place of a computed
        /// hash of zero; see GetHashCode.
        /// </summary>
        private const int TYPE_HASH = -153310062;
        /// <summary>
        /// Hash cache, where zero means not yet computed; it is filled lazily on first use,
        /// including on the shared payload-less instances.
        /// </summary>
        private int hash;
        /// <summary>
        /// Each payload-less variant 0 to 3 has one shared instance, so every call to its create
        /// method returns the same object and reference equality holds between such commands.
        /// </summary>
        private static readonly OracleDBStepCmd CONST_SETNATIVECMD = new OracleDBStepCmd(0);
        private static readonly OracleDBStepCmd CONST_SETCLIENTCMD = new OracleDBStepCmd(1);
        private static readonly OracleDBStepCmd CONST_SETTNSNAMEDESCRCMD = new OracleDBStepCmd(2);
        private static readonly OracleDBStepCmd CONST_SETDETAILEDDESCRCMD = new OracleDBStepCmd(3);
        /// <summary>
        /// Command selector from 0 to 13; each is method compares it to one fixed number, and only
        /// the create methods choose it, since both constructors are private.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload: null for variants 0 to 3, a string for 4 to 8, a DatabaseServerOption for 9, a
        /// boxed java.lang.Boolean for 10 to 12 and SQLCommands for 13; the as methods rely on this
        /// pairing when they cast.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only for the four shared payload-less instances, which is why no null check appears
        /// here.
        /// </summary>
        private OracleDBStepCmd(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Used for every payload-carrying variant; each call yields a fresh instance even for
        /// equal arguments, so such commands must be compared with Equals, not by reference.
        /// </summary>
        private OracleDBStepCmd(int variant, object value)
        {
            hash = 0;
            // A null payload fails this check, so createSetTnsnameCmd(null) or
            // createSetSqlCommands(null) never yields a command; this is what lets eq and
            // GetHashCode treat a null value as marking a payload-less variant.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns the shared instance for variant 0 rather than allocating; the next three
        /// factories do the same for variants 1 to 3.
        /// </summary>
        public static OracleDBStepCmd createSetNativeCmd()
        {
            return CONST_SETNATIVECMD;
        }

        public static OracleDBStepCmd createSetClientCmd()
        {
            return CONST_SETCLIENTCMD;
        }

        public static OracleDBStepCmd createSetTnsnameDescrCmd()
        {
            return CONST_SETTNSNAMEDESCRCMD;
        }

        public static OracleDBStepCmd createSetDetailedDescrCmd()
        {
            return CONST_SETDETAILEDDESCRCMD;
        }

        /// <summary>
        /// Variant 4; the string must not be null but may be empty, since only null is checked.
        /// </summary>
        public static OracleDBStepCmd createSetTnsnameCmd(string value)
        {
            return new OracleDBStepCmd(4, value);
        }

        public static OracleDBStepCmd createSetServerCmd(string value)
        {
            return new OracleDBStepCmd(5, value);
        }

        public static OracleDBStepCmd createSetDatabaseCmd(string value)
        {
            return new OracleDBStepCmd(6, value);
        }

        public static OracleDBStepCmd createSetUserCmd(string value)
        {
            return new OracleDBStepCmd(7, value);
        }

        public static OracleDBStepCmd createSetPasswordCmd(string value)
        {
            return new OracleDBStepCmd(8, value);
        }

        public static OracleDBStepCmd createSetLastHistoryChosenCmd(genrap.config.DatabaseServerOption value)
        {
            return new OracleDBStepCmd(9, value);
        }

        /// <summary>
        /// The bool is boxed so the payload is non-null like every other carried value, and
        /// asSetTnsnameEnabledCmd unboxes it again; variants 11 and 12 work the same way.
        /// </summary>
        public static OracleDBStepCmd createSetTnsnameEnabledCmd(bool value)
        {
            return new OracleDBStepCmd(10, new java.lang.Boolean(value));
        }

        public static OracleDBStepCmd createSetTnsRadioButtonEnabledCmd(bool value)
        {
            return new OracleDBStepCmd(11, new java.lang.Boolean(value));
        }

        public static OracleDBStepCmd createSetDetailsEnabledCmd(bool value)
        {
            return new OracleDBStepCmd(12, new java.lang.Boolean(value));
        }

        public static OracleDBStepCmd createSetSqlCommands(genrap.odl.intf.types.server.SQLCommands value)
        {
            return new OracleDBStepCmd(13, value);
        }

        /// <summary>
        /// Each is method only compares the variant with its fixed number and never looks at the
        /// payload; for any instance built by the create methods, exactly one of the fourteen
        /// returns true.
        /// </summary>
        public virtual bool isSetNativeCmd()
        {
            return variant == 0;
        }

        public virtual bool isSetClientCmd()
        {
            return variant == 1;
        }

        public virtual bool isSetTnsnameDescrCmd()
        {
            return variant == 2;
        }

        public virtual bool isSetDetailedDescrCmd()
        {
            return variant == 3;
        }

        public virtual bool isSetTnsnameCmd()
        {
            return variant == 4;
        }

        /// <summary>
        /// Every as method first checks its own is method, so calling asSetTnsnameCmd on, say, a
        /// setServerCmd command fails the ensure check instead of returning the other variant's
        /// string.
        /// </summary>
        public virtual string asSetTnsnameCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetTnsnameCmd());
            // The cast holds because only createSetTnsnameCmd builds variant 4, and it always
            // stores a string.
            return (string)value;
        }

        public virtual bool isSetServerCmd()
        {
            return variant == 5;
        }

        public virtual string asSetServerCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetServerCmd());
            return (string)value;
        }

        public virtual bool isSetDatabaseCmd()
        {
            return variant == 6;
        }

        public virtual string asSetDatabaseCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetDatabaseCmd());
            return (string)value;
        }

        public virtual bool isSetUserCmd()
        {
            return variant == 7;
        }

        public virtual string asSetUserCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetUserCmd());
            return (string)value;
        }

        public virtual bool isSetPasswordCmd()
        {
            return variant == 8;
        }

        public virtual string asSetPasswordCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetPasswordCmd());
            return (string)value;
        }

        public virtual bool isSetLastHistoryChosenCmd()
        {
            return variant == 9;
        }

        /// <summary>
        /// Only createSetLastHistoryChosenCmd builds variant 9, so the stored payload is always a
        /// DatabaseServerOption.
        /// </summary>
        public virtual genrap.config.DatabaseServerOption asSetLastHistoryChosenCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetLastHistoryChosenCmd());
            return (genrap.config.DatabaseServerOption)value;
        }

        public virtual bool isSetTnsnameEnabledCmd()
        {
            return variant == 10;
        }

        /// <summary>
        /// Unboxes the java.lang.Boolean stored by createSetTnsnameEnabledCmd, so the caller gets
        /// back the original bool.
        /// </summary>
        public virtual bool asSetTnsnameEnabledCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetTnsnameEnabledCmd());
            return ((java.lang.Boolean)value).booleanValue();
        }

        public virtual bool isSetTnsRadioButtonEnabledCmd()
        {
            return variant == 11;
        }

        public virtual bool asSetTnsRadioButtonEnabledCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetTnsRadioButtonEnabledCmd());
            return ((java.lang.Boolean)value).booleanValue();
        }

        public virtual bool isSetDetailsEnabledCmd()
        {
            return variant == 12;
        }

        public virtual bool asSetDetailsEnabledCmd()
        {
            schema.runtime.err.SchemaException.ensure(isSetDetailsEnabledCmd());
            return ((java.lang.Boolean)value).booleanValue();
        }

        public virtual bool isSetSqlCommands()
        {
            return variant == 13;
        }

        public virtual genrap.odl.intf.types.server.SQLCommands asSetSqlCommands()
        {
            schema.runtime.err.SchemaException.ensure(isSetSqlCommands());
            return (genrap.odl.intf.types.server.SQLCommands)value;
        }

        /// <summary>
        /// Checks only that the variant is one of the fourteen known numbers; it reads no payload
        /// and returns nothing.
        /// </summary>
        public virtual void match()
        {
            bool known = isSetNativeCmd()
                || isSetClientCmd()
                || isSetTnsnameDescrCmd()
                || isSetDetailedDescrCmd()
                || isSetTnsnameCmd()
                || isSetServerCmd()
                || isSetDatabaseCmd()
                || isSetUserCmd()
                || isSetPasswordCmd()
                || isSetLastHistoryChosenCmd()
                || isSetTnsnameEnabledCmd()
                || isSetTnsRadioButtonEnabledCmd()
                || isSetDetailsEnabledCmd()
                || isSetSqlCommands();
            // Reached only when every is test above is false, that is, for a variant outside 0 to
            // 13.
            if (!known)
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but for payload variants it also calls the matching as method, so both the
        /// variant check and the payload cast run; the unpacked values are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            // Payload-less variants have nothing to unpack and return at once.
            if (isSetNativeCmd() || isSetClientCmd() || isSetTnsnameDescrCmd() || isSetDetailedDescrCmd())
            {
                return;
            }
            // The chain tests payload variants 4 to 13 in order, and each branch calls only the
            // accessor for its own variant.
            if (isSetTnsnameCmd())
            {
                asSetTnsnameCmd();
            }
            else if (isSetServerCmd())
            {
                asSetServerCmd();
            }
            else if (isSetDatabaseCmd())
            {
                asSetDatabaseCmd();
            }
            else if (isSetUserCmd())
            {
                asSetUserCmd();
            }
            else if (isSetPasswordCmd())
            {
                asSetPasswordCmd();
            }
            else if (isSetLastHistoryChosenCmd())
            {
                asSetLastHistoryChosenCmd();
            }
            else if (isSetTnsnameEnabledCmd())
            {
                asSetTnsnameEnabledCmd();
            }
            else if (isSetTnsRadioButtonEnabledCmd())
            {
                asSetTnsRadioButtonEnabledCmd();
            }
            else if (isSetDetailsEnabledCmd())
            {
                asSetDetailsEnabledCmd();
            }
            else if (isSetSqlCommands())
            {
                asSetSqlCommands();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Payload-less variants print as their bare name and payload variants as name(payload);
        /// for example, a setServerCmd with payload "db1" gives setServerCmd(db1), and
        /// setDetailsEnabledCmd(true) prints as setDetailsEnabledCmd(true).
        /// </summary>
        public override string ToString()
        {
            if (isSetNativeCmd())
            {
                return "setNativeCmd";
            }
            if (isSetClientCmd())
            {
                return "setClientCmd";
            }
            if (isSetTnsnameDescrCmd())
            {
                return "setTnsnameDescrCmd";
            }
            if (isSetDetailedDescrCmd())
            {
                return "setDetailedDescrCmd";
            }
            if (isSetTnsnameCmd())
            {
                // StringBuffer here is the Java-library class; its ToString returns the text built
                // by the chained appends.
                return new java.lang.StringBuffer().append("setTnsnameCmd(").append(asSetTnsnameCmd()).append(")").ToString();
            }
            if (isSetServerCmd())
            {
                return new java.lang.StringBuffer().append("setServerCmd(").append(asSetServerCmd()).append(")").ToString();
            }
            if (isSetDatabaseCmd())
            {
                return new java.lang.StringBuffer().append("setDatabaseCmd(").append(asSetDatabaseCmd()).append(")").ToString();
            }
            if (isSetUserCmd())
            {
                return new java.lang.StringBuffer().append("setUserCmd(").append(asSetUserCmd()).append(")").ToString();
            }
            if (isSetPasswordCmd())
            {
                return new java.lang.StringBuffer().append("setPasswordCmd(").append(asSetPasswordCmd()).append(")").ToString();
            }
            if (isSetLastHistoryChosenCmd())
            {
                // The cast to object selects the append overload that takes an object, which adds
                // the option's own string form.
                return new java.lang.StringBuffer().append("setLastHistoryChosenCmd(").append((object)asSetLastHistoryChosenCmd()).append(")").ToString();
            }
            if (isSetTnsnameEnabledCmd())
            {
                return new java.lang.StringBuffer().append("setTnsnameEnabledCmd(").append(asSetTnsnameEnabledCmd()).append(")").ToString();
            }
            if (isSetTnsRadioButtonEnabledCmd())
            {
                return new java.lang.StringBuffer().append("setTnsRadioButtonEnabledCmd(").append(asSetTnsRadioButtonEnabledCmd()).append(")").ToString();
            }
            if (isSetDetailsEnabledCmd())
            {
                return new java.lang.StringBuffer().append("setDetailsEnabledCmd(").append(asSetDetailsEnabledCmd()).append(")").ToString();
            }
            if (isSetSqlCommands())
            {
                return new java.lang.StringBuffer().append("setSqlCommands(").append((object)asSetSqlCommands()).append(")").ToString();
            }
            // Only reached for a variant outside 0 to 13.
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Value equality means the same variant and equal payloads. Payload-less commands with the
        /// same variant are equal because both values are null, and payloads are compared with
        /// their own Equals, so two setTnsnameEnabledCmd(true) commands built separately are equal.
        /// </summary>
        public virtual bool eq(OracleDBStepCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Shortcut that covers the shared payload-less instances and comparisons of an
            // instance with itself.
            if ((object)this == (object)obj)
            {
                return true;
            }
            if (variant != obj.variant)
            {
                return false;
            }
            // The variants already match, so for instances from the create methods a null value
            // here means a payload-less variant, and obj.value is null as well.
            if (value == null)
            {
                return obj.value == null;
            }
            // The null test guards the call to Equals; without it, a null obj.value would be
            // passed to the payload's Equals.
            return obj.value != null && value.Equals(obj.value);
        }

        /// <summary>
        /// Anything that is not an OracleDBStepCmd, including null, is unequal; otherwise this
        /// defers to eq, so Equals and eq always agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is OracleDBStepCmd && eq((OracleDBStepCmd)obj);
        }

        /// <summary>
        /// Combines a term that depends only on the variant with the payload's hash and caches the
        /// result. Equal commands share a variant, and their payloads go through the same hash
        /// helper.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Quadratic variant term: variant 0 gives 1601, variant 4 gives 4 * (4 - 79) +
                // 1601 = 1301, and variant 13 gives 13 * (13 - 79) + 1601 = 743. Two variants
                // share a term only if they sum to 79, so no two of 0 to 13 collide.
                int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    // Strings go through the string hash helper, and every other payload,
                    // including the boxed booleans, goes through the object hash helper.
                    int valueHash = value is string
                        ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value)
                        : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                    result ^= valueHash;
                }
                else
                {
                    // Payload-less variants mix in TYPE_HASH instead, so variant 0 hashes to 1601
                    // XOR TYPE_HASH.
                    result ^= TYPE_HASH;
                }
                // A result of zero would look like an empty cache and be recomputed on every call,
                // so it is replaced by TYPE_HASH; a stored hash is therefore never zero.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Converts between the two side-effecting handler shapes: MMST receives a whole command,
        /// while MMIntfST has one method per variant. The wrappers hold only the wrapped handler
        /// and keep no other state.
        /// </summary>
        public class MMConvST
        {
            /// <summary>
            /// Each per-variant call on the result builds the matching command and hands it to
            /// mm.invoke.
            /// </summary>
            public static OracleDBStepCmd.MMIntfST asIntf(OracleDBStepCmd.MMST mm)
            {
                return new MyMMIntf(mm);
            }

            /// <summary>
            /// The result's invoke inspects the command and calls the one matching method on mm
            /// with the unpacked payload. Wrapping this around asIntf(x) sends each command back to
            /// x.invoke as an equal command, rebuilt by a create method.
            /// </summary>
            public static OracleDBStepCmd.MMST asSimple(OracleDBStepCmd.MMIntfST mm)
            {
                return new MyMM(mm);
            }

            public MMConvST()
            {
            }

            private class MyMM : OracleDBStepCmd.MMST
            {
                private readonly OracleDBStepCmd.MMIntfST mm;

                public MyMM(OracleDBStepCmd.MMIntfST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Tests variants in the order 0 to 13 and calls exactly one method of mm; the as
                /// accessors unbox the booleans, so mm receives plain bool values.
                /// </summary>
                public virtual void invoke(OracleDBStepCmd cmd)
                {
                    if (cmd.isSetNativeCmd())
                    {
                        mm.setNativeCmd();
                    }
                    else if (cmd.isSetClientCmd())
                    {
                        mm.setClientCmd();
                    }
                    else if (cmd.isSetTnsnameDescrCmd())
                    {
                        mm.setTnsnameDescrCmd();
                    }
                    else if (cmd.isSetDetailedDescrCmd())
                    {
                        mm.setDetailedDescrCmd();
                    }
                    else if (cmd.isSetTnsnameCmd())
                    {
                        mm.setTnsnameCmd(cmd.asSetTnsnameCmd());
                    }
                    else if (cmd.isSetServerCmd())
                    {
                        mm.setServerCmd(cmd.asSetServerCmd());
                    }
                    else if (cmd.isSetDatabaseCmd())
                    {
                        mm.setDatabaseCmd(cmd.asSetDatabaseCmd());
                    }
                    else if (cmd.isSetUserCmd())
                    {
                        mm.setUserCmd(cmd.asSetUserCmd());
                    }
                    else if (cmd.isSetPasswordCmd())
                    {
                        mm.setPasswordCmd(cmd.asSetPasswordCmd());
                    }
                    else if (cmd.isSetLastHistoryChosenCmd())
                    {
                        mm.setLastHistoryChosenCmd(cmd.asSetLastHistoryChosenCmd());
                    }
                    else if (cmd.isSetTnsnameEnabledCmd())
                    {
                        mm.setTnsnameEnabledCmd(cmd.asSetTnsnameEnabledCmd());
                    }
                    else if (cmd.isSetTnsRadioButtonEnabledCmd())
                    {
                        mm.setTnsRadioButtonEnabledCmd(cmd.asSetTnsRadioButtonEnabledCmd());
                    }
                    else if (cmd.isSetDetailsEnabledCmd())
                    {
                        mm.setDetailsEnabledCmd(cmd.asSetDetailsEnabledCmd());
                    }
                    else if (cmd.isSetSqlCommands())
                    {
                        mm.setSqlCommands(cmd.asSetSqlCommands());
                    }
                    else
                    {
                        // Only reached for a variant outside 0 to 13.
                        throw ocean.common.Err.err();
                    }
                }
            }

            /// <summary>
            /// Rebuilds commands with the create methods, so payload-less ones arrive as the shared
            /// instances and payload ones as new instances; a null string or option fails the
            /// constructor check before mm is reached.
            /// </summary>
            private class MyMMIntf : OracleDBStepCmd.MMIntfST
            {
                private readonly OracleDBStepCmd.MMST mm;

                public MyMMIntf(OracleDBStepCmd.MMST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// The same pattern holds for each method below: build the command for one variant
                /// and pass it on.
                /// </summary>
                public virtual void setNativeCmd()
                {
                    mm.invoke(OracleDBStepCmd.createSetNativeCmd());
                }

                public virtual void setClientCmd()
                {
                    mm.invoke(OracleDBStepCmd.createSetClientCmd());
                }

                public virtual void setTnsnameDescrCmd()
                {
                    mm.invoke(OracleDBStepCmd.createSetTnsnameDescrCmd());
                }

                public virtual void setDetailedDescrCmd()
                {
                    mm.invoke(OracleDBStepCmd.createSetDetailedDescrCmd());
                }

                public virtual void setTnsnameCmd(string value)
                {
                    mm.invoke(OracleDBStepCmd.createSetTnsnameCmd(value));
                }

                public virtual void setServerCmd(string value)
                {
                    mm.invoke(OracleDBStepCmd.createSetServerCmd(value));
                }

                public virtual void setDatabaseCmd(string value)
                {
                    mm.invoke(OracleDBStepCmd.createSetDatabaseCmd(value));
                }

                public virtual void setUserCmd(string value)
                {
                    mm.invoke(OracleDBStepCmd.createSetUserCmd(value));
                }

                public virtual void setPasswordCmd(string value)
                {
                    mm.invoke(OracleDBStepCmd.createSetPasswordCmd(value));
                }

                public virtual void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value)
                {
                    mm.invoke(OracleDBStepCmd.createSetLastHistoryChosenCmd(value));
                }

                public virtual void setTnsnameEnabledCmd(bool value)
                {
                    mm.invoke(OracleDBStepCmd.createSetTnsnameEnabledCmd(value));
                }

                public virtual void setTnsRadioButtonEnabledCmd(bool value)
                {
                    mm.invoke(OracleDBStepCmd.createSetTnsRadioButtonEnabledCmd(value));
                }

                public virtual void setDetailsEnabledCmd(bool value)
                {
                    mm.invoke(OracleDBStepCmd.createSetDetailsEnabledCmd(value));
                }

                public virtual void setSqlCommands(genrap.odl.intf.types.server.SQLCommands value)
                {
                    mm.invoke(OracleDBStepCmd.createSetSqlCommands(value));
                }
            }
        }

        /// <summary>
        /// Does the same conversion as MMConvST for the state-threading forms: each call takes the
        /// current OracleDBStepState and the deliverer and returns the next state. Neither wrapper
        /// stores a state, and the deliverer is passed through unchanged.
        /// </summary>
        public class NianioConvFunc
        {
            /// <summary>
            /// Per-variant calls on the result build the command, forward the state, command and
            /// deliverer to mm.invoke, and return its state.
            /// </summary>
            public static OracleDBStepCmd.NianioMMFunc asNianioMMFunc(OracleDBStepCmd.NianioFunc mm)
            {
                return new MyNianioMMFunc(mm);
            }

            /// <summary>
            /// The result's invoke dispatches on the command's variant to the matching mm method
            /// and returns whatever state that method gives.
            /// </summary>
            public static OracleDBStepCmd.NianioFunc asNianioFunc(OracleDBStepCmd.NianioMMFunc mm)
            {
                return new MyNianioFunc(mm);
            }

            public NianioConvFunc()
            {
            }

            /// <summary>
            /// Holds only the wrapped function; each method below builds one command and forwards
            /// the given state and deliverer with it.
            /// </summary>
            private class MyNianioMMFunc : OracleDBStepCmd.NianioMMFunc
            {
                private readonly OracleDBStepCmd.NianioFunc mm;

                public MyNianioMMFunc(OracleDBStepCmd.NianioFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// The returned state is whatever mm.invoke gives; this wrapper neither reads nor
                /// changes it.
                /// </summary>
                public virtual OracleDBStepState setNativeCmd(OracleDBStepState state, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetNativeCmd(), deliverer);
                }

                public virtual OracleDBStepState setClientCmd(OracleDBStepState state, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetClientCmd(), deliverer);
                }

                public virtual OracleDBStepState setTnsnameDescrCmd(OracleDBStepState state, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetTnsnameDescrCmd(), deliverer);
                }

                public virtual OracleDBStepState setDetailedDescrCmd(OracleDBStepState state, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetDetailedDescrCmd(), deliverer);
                }

                public virtual OracleDBStepState setTnsnameCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetTnsnameCmd(value), deliverer);
                }

                public virtual OracleDBStepState setServerCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetServerCmd(value), deliverer);
                }

                public virtual OracleDBStepState setDatabaseCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetDatabaseCmd(value), deliverer);
                }

                public virtual OracleDBStepState setUserCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetUserCmd(value), deliverer);
                }

                public virtual OracleDBStepState setPasswordCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetPasswordCmd(value), deliverer);
                }

                public virtual OracleDBStepState setLastHistoryChosenCmd(OracleDBStepState state, genrap.config.DatabaseServerOption value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetLastHistoryChosenCmd(value), deliverer);
                }

                public virtual OracleDBStepState setTnsnameEnabledCmd(OracleDBStepState state, bool value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetTnsnameEnabledCmd(value), deliverer);
                }

                public virtual OracleDBStepState setTnsRadioButtonEnabledCmd(OracleDBStepState state, bool value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetTnsRadioButtonEnabledCmd(value), deliverer);
                }

                public virtual OracleDBStepState setDetailsEnabledCmd(OracleDBStepState state, bool value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetDetailsEnabledCmd(value), deliverer);
                }

                public virtual OracleDBStepState setSqlCommands(OracleDBStepState state, genrap.odl.intf.types.server.SQLCommands value, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, OracleDBStepCmd.createSetSqlCommands(value), deliverer);
                }
            }

            /// <summary>
            /// Holds only the wrapped per-variant function; it unpacks commands for it.
            /// </summary>
            private class MyNianioFunc : OracleDBStepCmd.NianioFunc
            {
                private readonly OracleDBStepCmd.NianioMMFunc mm;

                public MyNianioFunc(OracleDBStepCmd.NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Checks variants in order from 0 to 13 with early returns; the state and
                /// deliverer reach the chosen method untouched.
                /// </summary>
                public virtual OracleDBStepState invoke(OracleDBStepState state, OracleDBStepCmd cmd, OracleDBStepExtCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isSetNativeCmd())
                    {
                        return mm.setNativeCmd(state, deliverer);
                    }
                    if (cmd.isSetClientCmd())
                    {
                        return mm.setClientCmd(state, deliverer);
                    }
                    if (cmd.isSetTnsnameDescrCmd())
                    {
                        return mm.setTnsnameDescrCmd(state, deliverer);
                    }
                    if (cmd.isSetDetailedDescrCmd())
                    {
                        return mm.setDetailedDescrCmd(state, deliverer);
                    }
                    if (cmd.isSetTnsnameCmd())
                    {
                        return mm.setTnsnameCmd(state, cmd.asSetTnsnameCmd(), deliverer);
                    }
                    if (cmd.isSetServerCmd())
                    {
                        return mm.setServerCmd(state, cmd.asSetServerCmd(), deliverer);
                    }
                    if (cmd.isSetDatabaseCmd())
                    {
                        return mm.setDatabaseCmd(state, cmd.asSetDatabaseCmd(), deliverer);
                    }
                    if (cmd.isSetUserCmd())
                    {
                        return mm.setUserCmd(state, cmd.asSetUserCmd(), deliverer);
                    }
                    if (cmd.isSetPasswordCmd())
                    {
                        return mm.setPasswordCmd(state, cmd.asSetPasswordCmd(), deliverer);
                    }
                    if (cmd.isSetLastHistoryChosenCmd())
                    {
                        return mm.setLastHistoryChosenCmd(state, cmd.asSetLastHistoryChosenCmd(), deliverer);
                    }
                    if (cmd.isSetTnsnameEnabledCmd())
                    {
                        return mm.setTnsnameEnabledCmd(state, cmd.asSetTnsnameEnabledCmd(), deliverer);
                    }
                    if (cmd.isSetTnsRadioButtonEnabledCmd())
                    {
                        return mm.setTnsRadioButtonEnabledCmd(state, cmd.asSetTnsRadioButtonEnabledCmd(), deliverer);
                    }
                    if (cmd.isSetDetailsEnabledCmd())
                    {
                        return mm.setDetailsEnabledCmd(state, cmd.asSetDetailsEnabledCmd(), deliverer);
                    }
                    if (cmd.isSetSqlCommands())
                    {
                        return mm.setSqlCommands(state, cmd.asSetSqlCommands(), deliverer);
                    }
                    // Reached only for a variant outside 0 to 13, and passes the command itself to
                    // the error helper.
                    throw ocean.common.Err.errM(cmd);
                }
            }
        }

        /// <summary>
        /// Runs a state-threading function as a stateful handler. It owns the current state and an
        /// accumulator, and each command sent through getIntf or getMMIntf replaces the state with
        /// the function's result. Both interfaces feed the same state and accumulator, so calls
        /// through either one can be mixed and take effect in call order.
        /// </summary>
        public class InvokerST
        {
            /// <summary>
            /// Not readonly, because the inner classes overwrite it on every command; getResult
            /// returns the latest value.
            /// </summary>
            private OracleDBStepState state;
            private readonly OracleDBStepCmd.MMST mm;
            private readonly OracleDBStepCmd.MMIntfST mmIntf;
            /// <summary>
            /// Created once per invoker and passed as the deliverer to every function call, so all
            /// commands share one accumulator, which getExternalCmds reads.
            /// </summary>
            private readonly OracleDBStepExtCmds.AccST acc;

            /// <summary>
            /// Takes the single-dispatch form and derives the per-variant form from it, so both
            /// interfaces end up calling the same func.
            /// </summary>
            public static OracleDBStepCmd.InvokerST create(OracleDBStepState state, OracleDBStepCmd.NianioFunc func)
            {
                return new OracleDBStepCmd.InvokerST(state, func, OracleDBStepCmd.NianioConvFunc.asNianioMMFunc(func));
            }

            /// <summary>
            /// The reverse of the other overload: the per-variant form is given and the
            /// single-dispatch form is derived from it.
            /// </summary>
            public static OracleDBStepCmd.InvokerST create(OracleDBStepState state, OracleDBStepCmd.NianioMMFunc func)
            {
                return new OracleDBStepCmd.InvokerST(state, OracleDBStepCmd.NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// The wrappers keep a reference to this invoker and read owner.state and owner.acc at
            /// call time, so they always see the latest state.
            /// </summary>
            private InvokerST(OracleDBStepState state, OracleDBStepCmd.NianioFunc func, OracleDBStepCmd.NianioMMFunc mmFunc)
            {
                acc = new OracleDBStepExtCmds.AccST();
                this.state = state;
                // Backs getIntf: whole commands go to the single-dispatch function.
                mm = new MyIntf(this, func);
                // Backs getMMIntf: per-variant calls go to the per-variant function.
                mmIntf = new MyMMIntf(this, mmFunc);
            }

            /// <summary>
            /// Before any command, this is the state passed to create; after each command, it is
            /// the state the function returned.
            /// </summary>
            public virtual OracleDBStepState getResult()
            {
                return state;
            }

            public virtual OracleDBStepCmd.MMST getIntf()
            {
                return mm;
            }

            public virtual OracleDBStepCmd.MMIntfST getMMIntf()
            {
                return mmIntf;
            }

            /// <summary>
            /// The accumulator is queried on every call; nothing is cached here.
            /// </summary>
            public virtual OracleDBStepExtCmds getExternalCmds()
            {
                return acc.getResult();
            }

            /// <summary>
            /// Holds its owner so that it can read and replace the owner's state.
            /// </summary>
            private class MyIntf : OracleDBStepCmd.MMST
            {
                private readonly OracleDBStepCmd.NianioFunc func;
                private readonly OracleDBStepCmd.InvokerST owner;

                public MyIntf(OracleDBStepCmd.InvokerST owner, OracleDBStepCmd.NianioFunc func)
                {
                    this.owner = owner;
                    this.func = func;
                }

                public virtual void invoke(OracleDBStepCmd cmd)
                {
                    // Reads the current state, passes it with the command and the shared
                    // accumulator to func, and stores the returned state; if func throws, the
                    // assignment never runs and the state stays as it was.
                    owner.state = func.invoke(owner.state, cmd, owner.acc);
                }
            }

            /// <summary>
            /// Per-variant counterpart of MyIntf, writing to the same owner state.
            /// </summary>
            private class MyMMIntf : OracleDBStepCmd.MMIntfST
            {
                private readonly OracleDBStepCmd.NianioMMFunc func;
                private readonly OracleDBStepCmd.InvokerST owner;

                public MyMMIntf(OracleDBStepCmd.InvokerST owner, OracleDBStepCmd.NianioMMFunc func)
                {
                    this.owner = owner;
                    this.func = func;
                }

                public virtual void setNativeCmd()
                {
                    // Follows the same pattern as MyIntf.invoke, but through the per-variant
                    // method; the state is replaced only once the call returns.
                    owner.state = func.setNativeCmd(owner.state, owner.acc);
                }

                public virtual void setClientCmd()
                {
                    owner.state = func.setClientCmd(owner.state, owner.acc);
                }

                public virtual void setTnsnameDescrCmd()
                {
                    owner.state = func.setTnsnameDescrCmd(owner.state, owner.acc);
                }

                public virtual void setDetailedDescrCmd()
                {
                    owner.state = func.setDetailedDescrCmd(owner.state, owner.acc);
                }

                public virtual void setTnsnameCmd(string value)
                {
                    owner.state = func.setTnsnameCmd(owner.state, value, owner.acc);
                }

                public virtual void setServerCmd(string value)
                {
                    owner.state = func.setServerCmd(owner.state, value, owner.acc);
                }

                public virtual void setDatabaseCmd(string value)
                {
                    owner.state = func.setDatabaseCmd(owner.state, value, owner.acc);
                }

                public virtual void setUserCmd(string value)
                {
                    owner.state = func.setUserCmd(owner.state, value, owner.acc);
                }

                public virtual void setPasswordCmd(string value)
                {
                    owner.state = func.setPasswordCmd(owner.state, value, owner.acc);
                }

                public virtual void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value)
                {
                    owner.state = func.setLastHistoryChosenCmd(owner.state, value, owner.acc);
                }

                public virtual void setTnsnameEnabledCmd(bool value)
                {
                    owner.state = func.setTnsnameEnabledCmd(owner.state, value, owner.acc);
                }

                public virtual void setTnsRadioButtonEnabledCmd(bool value)
                {
                    owner.state = func.setTnsRadioButtonEnabledCmd(owner.state, value, owner.acc);
                }

                public virtual void setDetailsEnabledCmd(bool value)
                {
                    owner.state = func.setDetailsEnabledCmd(owner.state, value, owner.acc);
                }

                public virtual void setSqlCommands(genrap.odl.intf.types.server.SQLCommands value)
                {
                    owner.state = func.setSqlCommands(owner.state, value, owner.acc);
                }
            }
        }

        /// <summary>
        /// Per-variant side-effecting handler whose methods map one to one onto variants 0 to 13,
        /// with payloads passed as plain values.
        /// </summary>
        public interface MMIntfST
        {
            void setNativeCmd();
            void setClientCmd();
            void setTnsnameDescrCmd();
            void setDetailedDescrCmd();
            void setTnsnameCmd(string value);
            void setServerCmd(string value);
            void setDatabaseCmd(string value);
            void setUserCmd(string value);
            void setPasswordCmd(string value);
            void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value);
            void setTnsnameEnabledCmd(bool value);
            void setTnsRadioButtonEnabledCmd(bool value);
            void setDetailsEnabledCmd(bool value);
            void setSqlCommands(genrap.odl.intf.types.server.SQLCommands value);
        }

        /// <summary>
        /// Single-method side-effecting handler that takes a whole command; MMConvST converts
        /// between it and MMIntfST.
        /// </summary>
        public interface MMST
        {
            void invoke(OracleDBStepCmd cmd);
        }

        /// <summary>
        /// State-threading handler: given the current state, a command and the deliverer, it
        /// returns the next state.
        /// </summary>
        public interface NianioFunc
        {
            OracleDBStepState invoke(OracleDBStepState state, OracleDBStepCmd cmd, OracleDBStepExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-variant twin of NianioFunc; NianioConvFunc converts between the two, and InvokerST
        /// accepts either one.
        /// </summary>
        public interface NianioMMFunc
        {
            OracleDBStepState setNativeCmd(OracleDBStepState state, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setClientCmd(OracleDBStepState state, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setTnsnameDescrCmd(OracleDBStepState state, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setDetailedDescrCmd(OracleDBStepState state, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setTnsnameCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setServerCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setDatabaseCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setUserCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setPasswordCmd(OracleDBStepState state, string value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setLastHistoryChosenCmd(OracleDBStepState state, genrap.config.DatabaseServerOption value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setTnsnameEnabledCmd(OracleDBStepState state, bool value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setTnsRadioButtonEnabledCmd(OracleDBStepState state, bool value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setDetailsEnabledCmd(OracleDBStepState state, bool value, OracleDBStepExtCmds.AccIntfFunc deliverer);
            OracleDBStepState setSqlCommands(OracleDBStepState state, genrap.odl.intf.types.server.SQLCommands value, OracleDBStepExtCmds.AccIntfFunc deliverer);
        }
    }
}
