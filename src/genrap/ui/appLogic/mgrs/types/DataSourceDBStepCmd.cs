/*
 * Defines a closed set of eight commands for a data-source database step as an immutable tagged
 * value, plus adapters that let a command handler be written either as one invoke method that
 * takes a whole command or as one method per command. MMConvST and NianioConvFunc convert between
 * those two handler shapes in both directions: one side builds a command with a factory and
 * forwards it, and the other side tests the variant and unpacks the argument. InvokerST holds a
 * current DataSourceDBStepState and one accumulator of external commands. Both of its views pass
 * each command through the handler and write the returned state back, so commands take effect one
 * at a time in the order they are sent. Afterwards, getResult and getExternalCmds read the final
 * state and the collected external commands.
 */
namespace genrap.ui.appLogic.mgrs.types {
    /// <summary>
    /// Immutable tagged value: the variant selects which command this is, and the value holds that
    /// command's single argument. The value is null only for the argument-less switch-trusted
    /// command.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataSourceDBStepCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Used in place of a payload hash when the value is null. Also used when the mixed hash
        /// comes out as zero, because zero marks "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -1273876085;
        /// <summary>
        /// Lazily cached hash. Zero means not computed yet, so GetHashCode never stores zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// The switch-trusted command has no argument, so one shared instance serves every request
        /// for it. createSwitchTrustedCmd returns this same object, and eq then matches two such
        /// commands by reference before it compares any fields.
        /// </summary>
        private static readonly DataSourceDBStepCmd CONST_SWITCHTRUSTEDCMD = new DataSourceDBStepCmd(2);
        /// <summary>
        /// Variant codes: 0 server, 1 db, 2 switch trusted, 3 user, 4 password, 5 last history
        /// chosen, 6 user/password enabled, 7 SQL commands. The factories, is-tests, ToString and
        /// every dispatcher rely on these numbers, so they must stay in step.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Holds a string for variants 0, 1, 3 and 4, a DatabaseServerOption for 5, a boxed
        /// java.lang.Boolean for 6 and an SQLCommands for 7. The as-accessors cast to exactly these
        /// types, so each factory and its accessor must agree on the stored type.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Only for argument-less variants. It leaves the value null, which eq and GetHashCode
        /// treat as a separate case.
        /// </summary>
        private DataSourceDBStepCmd(int variant) {
            // Starting at zero makes the first GetHashCode call compute the hash and fill the
            // cache.
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Every variant that carries an argument rejects a null argument here, so the as-accessors
        /// never return null.
        /// </summary>
        private DataSourceDBStepCmd(int variant, object value) {
            this.hash = 0;
            // The null check runs before any field is assigned, so a rejected argument stops
            // construction before the object has a variant or value.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Each call makes a new object. Two server commands built from equal strings are different
        /// references, but they are equal by eq and Equals and have the same hash.
        /// </summary>
        public static DataSourceDBStepCmd createSetServerCmd(string value) {
            return new DataSourceDBStepCmd(0, value);
        }
        /// <summary>
        /// Variant 1. Like the other string commands, it accepts any non-null string, including an
        /// empty one.
        /// </summary>
        public static DataSourceDBStepCmd createSetDbCmd(string value) {
            return new DataSourceDBStepCmd(1, value);
        }
        public static DataSourceDBStepCmd createSwitchTrustedCmd() {
            return CONST_SWITCHTRUSTEDCMD;
        }
        /// <summary>
        /// A null user name fails the constructor check. An empty string passes that check and is
        /// stored as an ordinary value.
        /// </summary>
        public static DataSourceDBStepCmd createSetUserCmd(string value) {
            return new DataSourceDBStepCmd(3, value);
        }
        /// <summary>
        /// The password string is stored as given and is returned unchanged by asSetPasswordCmd and
        /// by the matching handler dispatch.
        /// </summary>
        public static DataSourceDBStepCmd createSetPasswordCmd(string value) {
            return new DataSourceDBStepCmd(4, value);
        }
        /// <summary>
        /// The option object is held by reference. Whether two such commands are equal depends on
        /// the Equals of DatabaseServerOption.
        /// </summary>
        public static DataSourceDBStepCmd createSetLastHistoryChosenCmd(genrap.config.DatabaseServerOption value) {
            return new DataSourceDBStepCmd(5, value);
        }
        public static DataSourceDBStepCmd createSetUserPwdEnabledCmd(bool value) {
            // The flag is boxed as a Java Boolean so it fits the object field.
            // asSetUserPwdEnabledCmd unboxes it, and Equals compares the boxed values, so two
            // commands with the same flag are equal.
            return new DataSourceDBStepCmd(6, new java.lang.Boolean(value));
        }
        /// <summary>
        /// Variant 7. Its is-test and accessor are named isSetSqlCommands and asSetSqlCommands,
        /// without the Cmd suffix the other variants use, so callers must use those exact names.
        /// </summary>
        public static DataSourceDBStepCmd createSetSqlCommands(genrap.odl.intf.types.server.SQLCommands value) {
            return new DataSourceDBStepCmd(7, value);
        }
        /// <summary>
        /// The is-tests compare only the variant code and never read the value, so they cannot fail
        /// on a valid command.
        /// </summary>
        public virtual bool isSetServerCmd() {
            return this.variant == 0;
        }
        public virtual string asSetServerCmd() {
            // Each as-accessor checks the variant before casting. Calling the wrong accessor fails
            // the schema check instead of giving an InvalidCastException or a value of the wrong
            // kind.
            schema.runtime.err.SchemaException.ensure(this.isSetServerCmd());
            return ((string)(this.value));
        }
        public virtual bool isSetDbCmd() {
            return this.variant == 1;
        }
        /// <summary>
        /// Same guarded cast as asSetServerCmd, but for variant 1.
        /// </summary>
        public virtual string asSetDbCmd() {
            schema.runtime.err.SchemaException.ensure(this.isSetDbCmd());
            return ((string)(this.value));
        }
        /// <summary>
        /// This variant has no as-accessor because it carries no argument, so testing the variant
        /// is all there is to read.
        /// </summary>
        public virtual bool isSwitchTrustedCmd() {
            return this.variant == 2;
        }
        public virtual bool isSetUserCmd() {
            return this.variant == 3;
        }
        public virtual string asSetUserCmd() {
            // On a variant other than 3, the schema check fails before the cast is reached.
            schema.runtime.err.SchemaException.ensure(this.isSetUserCmd());
            return ((string)(this.value));
        }
        public virtual bool isSetPasswordCmd() {
            return this.variant == 4;
        }
        public virtual string asSetPasswordCmd() {
            // Returns the stored password string itself, with no copy and no masking.
            schema.runtime.err.SchemaException.ensure(this.isSetPasswordCmd());
            return ((string)(this.value));
        }
        public virtual bool isSetLastHistoryChosenCmd() {
            return this.variant == 5;
        }
        public virtual genrap.config.DatabaseServerOption asSetLastHistoryChosenCmd() {
            schema.runtime.err.SchemaException.ensure(this.isSetLastHistoryChosenCmd());
            // Returns the same option object that was passed to the factory, not a copy.
            return ((genrap.config.DatabaseServerOption)(this.value));
        }
        public virtual bool isSetUserPwdEnabledCmd() {
            return this.variant == 6;
        }
        public virtual bool asSetUserPwdEnabledCmd() {
            schema.runtime.err.SchemaException.ensure(this.isSetUserPwdEnabledCmd());
            // Unboxes the stored Boolean back to a bool, reversing the boxing done in
            // createSetUserPwdEnabledCmd.
            return ((java.lang.Boolean)(this.value)).booleanValue();
        }
        public virtual bool isSetSqlCommands() {
            return this.variant == 7;
        }
        public virtual genrap.odl.intf.types.server.SQLCommands asSetSqlCommands() {
            schema.runtime.err.SchemaException.ensure(this.isSetSqlCommands());
            // Returns the SQLCommands object that was stored by reference in createSetSqlCommands.
            return ((genrap.odl.intf.types.server.SQLCommands)(this.value));
        }
        /// <summary>
        /// Template of an exhaustive match over all variants. Any variant code outside 0..7 falls
        /// through to the error branch.
        /// </summary>
        public virtual void match() {
            // The tests run in variant-code order from 0 to 7. Each tests a distinct code, so at
            // most one empty branch is taken.
            if (this.isSetServerCmd()) {
            }
            else if (this.isSetDbCmd()) {
            }
            else if (this.isSwitchTrustedCmd()) {
            }
            else if (this.isSetUserCmd()) {
            }
            else if (this.isSetPasswordCmd()) {
            }
            else if (this.isSetLastHistoryChosenCmd()) {
            }
            else if (this.isSetUserPwdEnabledCmd()) {
            }
            else if (this.isSetSqlCommands()) {
            }
            else {
                // The command itself is passed to errM, unlike the bare err call in
                // MMConvST.MyMM.invoke.
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, but calls each payload accessor, so a variant whose value has the wrong type
        /// fails at its cast.
        /// </summary>
        public virtual void matchUnpack() {
            // The switch-trusted branch below stays empty because variant 2 has nothing to unpack.
            // Every other branch runs its accessor and discards the result.
            if (this.isSetServerCmd()) {
                this.asSetServerCmd();
            }
            else if (this.isSetDbCmd()) {
                this.asSetDbCmd();
            }
            else if (this.isSwitchTrustedCmd()) {
            }
            else if (this.isSetUserCmd()) {
                this.asSetUserCmd();
            }
            else if (this.isSetPasswordCmd()) {
                this.asSetPasswordCmd();
            }
            else if (this.isSetLastHistoryChosenCmd()) {
                this.asSetLastHistoryChosenCmd();
            }
            else if (this.isSetUserPwdEnabledCmd()) {
                // For variant 6, the accessor also unboxes, so a stored value that is not a
                // java.lang.Boolean fails at this cast.
                this.asSetUserPwdEnabledCmd();
            }
            else if (this.isSetSqlCommands()) {
                this.asSetSqlCommands();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Renders as name(argument), for example setDbCmd(x). The switch-trusted command has no
        /// argument, so it renders as its bare name. The password text appears as it is.
        /// </summary>
        public override string ToString() {
            // Each branch builds its text with StringBuffer.append, which writes the argument in
            // string form. For variant 6, the bool appends as true or false.
            if (this.isSetServerCmd()) {
                return new java.lang.StringBuffer("setServerCmd(").append(this.asSetServerCmd()).append(")").ToString();
            }
            else if (this.isSetDbCmd()) {
                return new java.lang.StringBuffer("setDbCmd(").append(this.asSetDbCmd()).append(")").ToString();
            }
            else if (this.isSwitchTrustedCmd()) {
                // Returned as a literal because the shared instance has no argument to show.
                return "switchTrustedCmd";
            }
            else if (this.isSetUserCmd()) {
                return new java.lang.StringBuffer("setUserCmd(").append(this.asSetUserCmd()).append(")").ToString();
            }
            else if (this.isSetPasswordCmd()) {
                return new java.lang.StringBuffer("setPasswordCmd(").append(this.asSetPasswordCmd()).append(")").ToString();
            }
            else if (this.isSetLastHistoryChosenCmd()) {
                // The option and SQL commands objects are rendered by their own string conversion
                // inside append.
                return new java.lang.StringBuffer("setLastHistoryChosenCmd(").append(this.asSetLastHistoryChosenCmd()).append(")").ToString();
            }
            else if (this.isSetUserPwdEnabledCmd()) {
                return new java.lang.StringBuffer("setUserPwdEnabledCmd(").append(this.asSetUserPwdEnabledCmd()).append(")").ToString();
            }
            else if (this.isSetSqlCommands()) {
                return new java.lang.StringBuffer("setSqlCommands(").append(this.asSetSqlCommands()).append(")").ToString();
            }
            else {
                // An unknown variant throws the result of SchemaException.err here, where match
                // and matchUnpack use ocean.common.Err.errM.
                throw schema.runtime.err.SchemaException.err();
            }
        }
        /// <summary>
        /// Two commands are equal when their variants match and their values are both null or equal
        /// by Equals. Reference identity short-circuits.
        /// </summary>
        public virtual bool eq(DataSourceDBStepCmd obj) {
            // A null argument returns false instead of failing.
            if (obj == null) {
                return false;
            }
            // This covers the shared switch-trusted instance and any command compared with itself.
            if (this == obj) {
                return true;
            }
            // A null value on one side only counts as unequal. This occurs only for the
            // argument-less variant, whose value is always null.
            if (this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)))) {
                return true;
            }
            return false;
        }
        public override bool Equals(object obj) {
            // The type test comes first, so comparing with null or with another type returns false
            // without calling eq. Equals and GetHashCode both depend only on variant and value, so
            // equal commands get equal hashes, which hash-based collections need.
            return obj is DataSourceDBStepCmd && this.eq(((DataSourceDBStepCmd)obj));
        }
        /// <summary>
        /// Caches the result in hash. If two threads both compute it, they store the same value,
        /// because the inputs are immutable.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                // This base depends only on the variant. For example, variant 0 gives 1601,
                // variant 2 gives 2*(2-79)+1601 = 1447, and variant 7 gives 7*(7-79)+1601 = 1097.
                int tmp0 = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // Strings are hashed with the Java string hash, and other values with their
                    // Java hashCode. This keeps the result the same as the Java-side hash of the
                    // same command.
                    tmp0 ^= (this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)this.value)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value));
                }
                else {
                    // Only the argument-less variant reaches this branch, because the constructor
                    // that takes an argument rejects null.
                    tmp0 ^= DataSourceDBStepCmd.TYPE_HASH;
                }
                // If the XOR result happens to be zero, it is replaced so the cache is filled and
                // not recomputed on every call.
                this.hash = tmp0 != 0 ? tmp0 : DataSourceDBStepCmd.TYPE_HASH;
            }
            return this.hash;
        }
        /// <summary>
        /// ObjectImpl.clone runs first and its result is discarded. The returned copy comes from
        /// base.MemberwiseClone, a shallow copy that shares the value object and keeps the cached
        /// hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class MMConvST {
            public static DataSourceDBStepCmd.MMIntfST asIntf(DataSourceDBStepCmd.MMST mm) {
                return new DataSourceDBStepCmd.MMConvST.MyMMIntf(mm);
            }
            public static DataSourceDBStepCmd.MMST asSimple(DataSourceDBStepCmd.MMIntfST mm) {
                return new DataSourceDBStepCmd.MMConvST.MyMM(mm);
            }
            /// <summary>
            /// Holds no state; the class is used through its static methods.
            /// </summary>
            public MMConvST() {
            }
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceDBStepCmd+MMST;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMM : DataSourceDBStepCmd.MMST {
                private readonly DataSourceDBStepCmd.MMIntfST mm;
                public MyMM(DataSourceDBStepCmd.MMIntfST mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// A null cmd fails at the first is-test, with a null-reference error, before any
                /// handler method runs.
                /// </summary>
                public virtual void invoke(DataSourceDBStepCmd cmd) {
                    if (cmd.isSetServerCmd()) {
                        this.mm.setServerCmd(cmd.asSetServerCmd());
                    }
                    else if (cmd.isSetDbCmd()) {
                        this.mm.setDbCmd(cmd.asSetDbCmd());
                    }
                    else if (cmd.isSwitchTrustedCmd()) {
                        // This branch calls a method with no argument because the switch-trusted
                        // command carries nothing to unpack.
                        this.mm.switchTrustedCmd();
                    }
                    else if (cmd.isSetUserCmd()) {
                        this.mm.setUserCmd(cmd.asSetUserCmd());
                    }
                    else if (cmd.isSetPasswordCmd()) {
                        this.mm.setPasswordCmd(cmd.asSetPasswordCmd());
                    }
                    else if (cmd.isSetLastHistoryChosenCmd()) {
                        this.mm.setLastHistoryChosenCmd(cmd.asSetLastHistoryChosenCmd());
                    }
                    else if (cmd.isSetUserPwdEnabledCmd()) {
                        this.mm.setUserPwdEnabledCmd(cmd.asSetUserPwdEnabledCmd());
                    }
                    else if (cmd.isSetSqlCommands()) {
                        this.mm.setSqlCommands(cmd.asSetSqlCommands());
                    }
                    else {
                        // Reached only by a variant code outside 0..7.
                        throw ocean.common.Err.err();
                    }
                }
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceDBStepCmd+MMIntfST;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMMIntf : DataSourceDBStepCmd.MMIntfST {
                private readonly DataSourceDBStepCmd.MMST mm;
                public MyMMIntf(DataSourceDBStepCmd.MMST mm) {
                    this.mm = mm;
                }
                public virtual void setServerCmd(string value) {
                    this.mm.invoke(DataSourceDBStepCmd.createSetServerCmd(value));
                }
                public virtual void setDbCmd(string value) {
                    this.mm.invoke(DataSourceDBStepCmd.createSetDbCmd(value));
                }
                public virtual void switchTrustedCmd() {
                    // Every call forwards the same shared switch-trusted instance.
                    this.mm.invoke(DataSourceDBStepCmd.createSwitchTrustedCmd());
                }
                public virtual void setUserCmd(string value) {
                    this.mm.invoke(DataSourceDBStepCmd.createSetUserCmd(value));
                }
                public virtual void setPasswordCmd(string value) {
                    this.mm.invoke(DataSourceDBStepCmd.createSetPasswordCmd(value));
                }
                public virtual void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value) {
                    this.mm.invoke(DataSourceDBStepCmd.createSetLastHistoryChosenCmd(value));
                }
                public virtual void setUserPwdEnabledCmd(bool value) {
                    // The bool goes through createSetUserPwdEnabledCmd, which boxes it into the
                    // command.
                    this.mm.invoke(DataSourceDBStepCmd.createSetUserPwdEnabledCmd(value));
                }
                public virtual void setSqlCommands(genrap.odl.intf.types.server.SQLCommands value) {
                    this.mm.invoke(DataSourceDBStepCmd.createSetSqlCommands(value));
                }
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class NianioConvFunc {
            public static DataSourceDBStepCmd.NianioMMFunc asNianioMMFunc(DataSourceDBStepCmd.NianioFunc mm) {
                return new DataSourceDBStepCmd.NianioConvFunc.MyNianioMMFunc(mm);
            }
            public static DataSourceDBStepCmd.NianioFunc asNianioFunc(DataSourceDBStepCmd.NianioMMFunc mm) {
                return new DataSourceDBStepCmd.NianioConvFunc.MyNianioFunc(mm);
            }
            public NianioConvFunc() {
            }
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceDBStepCmd+NianioMMFunc;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyNianioMMFunc : DataSourceDBStepCmd.NianioMMFunc {
                private readonly DataSourceDBStepCmd.NianioFunc mm;
                public MyNianioMMFunc(DataSourceDBStepCmd.NianioFunc mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// The state and deliverer are passed through unchanged. Only the command is built
                /// from the arguments.
                /// </summary>
                public virtual DataSourceDBStepState setServerCmd(DataSourceDBStepState state, string value, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, DataSourceDBStepCmd.createSetServerCmd(value), deliverer);
                }
                public virtual DataSourceDBStepState setDbCmd(DataSourceDBStepState state, string value, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, DataSourceDBStepCmd.createSetDbCmd(value), deliverer);
                }
                public virtual DataSourceDBStepState switchTrustedCmd(DataSourceDBStepState state, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    // Passes the shared switch-trusted instance, so the handler receives the same
                    // object on every call.
                    return this.mm.invoke(state, DataSourceDBStepCmd.createSwitchTrustedCmd(), deliverer);
                }
                public virtual DataSourceDBStepState setUserCmd(DataSourceDBStepState state, string value, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, DataSourceDBStepCmd.createSetUserCmd(value), deliverer);
                }
                public virtual DataSourceDBStepState setPasswordCmd(DataSourceDBStepState state, string value, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, DataSourceDBStepCmd.createSetPasswordCmd(value), deliverer);
                }
                public virtual DataSourceDBStepState setLastHistoryChosenCmd(DataSourceDBStepState state, genrap.config.DatabaseServerOption value, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, DataSourceDBStepCmd.createSetLastHistoryChosenCmd(value), deliverer);
                }
                public virtual DataSourceDBStepState setUserPwdEnabledCmd(DataSourceDBStepState state, bool value, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, DataSourceDBStepCmd.createSetUserPwdEnabledCmd(value), deliverer);
                }
                public virtual DataSourceDBStepState setSqlCommands(DataSourceDBStepState state, genrap.odl.intf.types.server.SQLCommands value, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, DataSourceDBStepCmd.createSetSqlCommands(value), deliverer);
                }
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceDBStepCmd+NianioFunc;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyNianioFunc : DataSourceDBStepCmd.NianioFunc {
                private readonly DataSourceDBStepCmd.NianioMMFunc mm;
                public MyNianioFunc(DataSourceDBStepCmd.NianioMMFunc mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// The branch order follows the variant codes. Each branch returns the handler's
                /// new state directly, so exactly one handler runs per command.
                /// </summary>
                public virtual DataSourceDBStepState invoke(DataSourceDBStepState state, DataSourceDBStepCmd cmd, DataSourceDBStepExtCmds.AccIntfFunc deliverer) {
                    if (cmd.isSetServerCmd()) {
                        return this.mm.setServerCmd(state, cmd.asSetServerCmd(), deliverer);
                    }
                    else if (cmd.isSetDbCmd()) {
                        return this.mm.setDbCmd(state, cmd.asSetDbCmd(), deliverer);
                    }
                    else if (cmd.isSwitchTrustedCmd()) {
                        return this.mm.switchTrustedCmd(state, deliverer);
                    }
                    else if (cmd.isSetUserCmd()) {
                        return this.mm.setUserCmd(state, cmd.asSetUserCmd(), deliverer);
                    }
                    else if (cmd.isSetPasswordCmd()) {
                        return this.mm.setPasswordCmd(state, cmd.asSetPasswordCmd(), deliverer);
                    }
                    else if (cmd.isSetLastHistoryChosenCmd()) {
                        return this.mm.setLastHistoryChosenCmd(state, cmd.asSetLastHistoryChosenCmd(), deliverer);
                    }
                    else if (cmd.isSetUserPwdEnabledCmd()) {
                        return this.mm.setUserPwdEnabledCmd(state, cmd.asSetUserPwdEnabledCmd(), deliverer);
                    }
                    else if (cmd.isSetSqlCommands()) {
                        return this.mm.setSqlCommands(state, cmd.asSetSqlCommands(), deliverer);
                    }
                    else {
                        // A command with a variant code outside 0..7 throws here instead of
                        // returning a state.
                        throw ocean.common.Err.errM(cmd);
                    }
                }
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class InvokerST {
            /// <summary>
            /// The only mutable field. Each command sent through either view replaces it with the
            /// handler's returned state.
            /// </summary>
            private DataSourceDBStepState state;
            private readonly DataSourceDBStepCmd.MMST mm;
            private readonly DataSourceDBStepCmd.MMIntfST mmIntf;
            /// <summary>
            /// One accumulator per invoker. It is passed as the deliverer to every handler call,
            /// and getExternalCmds reads from it.
            /// </summary>
            private readonly DataSourceDBStepExtCmds.AccST acc;
            /// <summary>
            /// Built from a single-invoke function. The per-command view is derived by wrapping it,
            /// so both getIntf and getMMIntf reach the same function.
            /// </summary>
            public static DataSourceDBStepCmd.InvokerST create(DataSourceDBStepState state, DataSourceDBStepCmd.NianioFunc func) {
                // For example, create(s, f) followed by getMMIntf().setDbCmd("x") goes through
                // InvokerST.MyMMIntf and then the asNianioMMFunc wrapper. That wrapper builds
                // setDbCmd("x") and calls f.invoke(s, cmd, acc), and the returned state becomes
                // the invoker's state.
                return new DataSourceDBStepCmd.InvokerST(state, func, DataSourceDBStepCmd.NianioConvFunc.asNianioMMFunc(func));
            }
            /// <summary>
            /// Built from a per-command function. The single-invoke view is the derived one.
            /// </summary>
            public static DataSourceDBStepCmd.InvokerST create(DataSourceDBStepState state, DataSourceDBStepCmd.NianioMMFunc func) {
                // Here getIntf goes through the asNianioFunc wrapper, which dispatches each
                // command object to the matching method of func.
                return new DataSourceDBStepCmd.InvokerST(state, DataSourceDBStepCmd.NianioConvFunc.asNianioFunc(func), func);
            }
            /// <summary>
            /// Private, so the only way in is through the two create overloads, which always supply
            /// a func and mmFunc that wrap each other.
            /// </summary>
            private InvokerST(DataSourceDBStepState state, DataSourceDBStepCmd.NianioFunc func, DataSourceDBStepCmd.NianioMMFunc mmFunc) {
                // The accumulator is created before the views, so every command sent through
                // either view reports into this one collector.
                this.acc = new DataSourceDBStepExtCmds.AccST();
                this.state = state;
                // The invoker passes itself to both views before its constructor finishes. The
                // view constructors only check and store it, so no invoker field is read early.
                this.mm = new DataSourceDBStepCmd.InvokerST.MyIntf(this, func);
                this.mmIntf = new DataSourceDBStepCmd.InvokerST.MyMMIntf(this, mmFunc);
            }
            /// <summary>
            /// Returns the state after all commands applied so far. Before any command, it is the
            /// state passed to create.
            /// </summary>
            public virtual DataSourceDBStepState getResult() {
                return this.state;
            }
            public virtual DataSourceDBStepCmd.MMST getIntf() {
                // Returns the same view object on every call, not a new one.
                return this.mm;
            }
            public virtual DataSourceDBStepCmd.MMIntfST getMMIntf() {
                return this.mmIntf;
            }
            /// <summary>
            /// Returns the external commands collected by every command sent through either view.
            /// </summary>
            public virtual DataSourceDBStepExtCmds getExternalCmds() {
                return this.acc.getResult();
            }
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceDBStepCmd+MMST;")]
            [com.ms.vjsharp.cor.JavaFlags(34)]
            private class MyIntf : DataSourceDBStepCmd.MMST {
                private readonly DataSourceDBStepCmd.NianioFunc func;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private DataSourceDBStepCmd.InvokerST outer;
                public MyIntf(DataSourceDBStepCmd.InvokerST invoker, DataSourceDBStepCmd.NianioFunc func) {
                    this.outer = invoker;
                    // Mirrors the Java check that an inner-class instance needs a non-null
                    // enclosing instance. A null invoker fails here, not at the first command.
                    if (invoker == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
                    }
                    this.func = func;
                }
                /// <summary>
                /// If the handler throws, the assignment below never happens, so the invoker keeps
                /// its previous state.
                /// </summary>
                public virtual void invoke(DataSourceDBStepCmd cmd) {
                    // The state is read and written back on the invoker and not cached in this
                    // view. Both views therefore share one sequence of states.
                    this.outer.state = this.func.invoke(this.outer.state, cmd, this.outer.acc);
                }
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceDBStepCmd+MMIntfST;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(34)]
            private class MyMMIntf : DataSourceDBStepCmd.MMIntfST {
                private readonly DataSourceDBStepCmd.NianioMMFunc func;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private DataSourceDBStepCmd.InvokerST outer;
                public MyMMIntf(DataSourceDBStepCmd.InvokerST invoker, DataSourceDBStepCmd.NianioMMFunc func) {
                    this.outer = invoker;
                    // Same enclosing-instance check as in MyIntf, so a null invoker fails at
                    // construction.
                    if (invoker == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
                    }
                    this.func = func;
                }
                public virtual void setServerCmd(string value) {
                    this.outer.state = this.func.setServerCmd(this.outer.state, value, this.outer.acc);
                }
                public virtual void setDbCmd(string value) {
                    this.outer.state = this.func.setDbCmd(this.outer.state, value, this.outer.acc);
                }
                public virtual void switchTrustedCmd() {
                    // Only the state and the accumulator are passed, because this command has no
                    // value.
                    this.outer.state = this.func.switchTrustedCmd(this.outer.state, this.outer.acc);
                }
                public virtual void setUserCmd(string value) {
                    this.outer.state = this.func.setUserCmd(this.outer.state, value, this.outer.acc);
                }
                public virtual void setPasswordCmd(string value) {
                    this.outer.state = this.func.setPasswordCmd(this.outer.state, value, this.outer.acc);
                }
                public virtual void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value) {
                    this.outer.state = this.func.setLastHistoryChosenCmd(this.outer.state, value, this.outer.acc);
                }
                public virtual void setUserPwdEnabledCmd(bool value) {
                    // The bool goes straight to the handler. A command object is built on this
                    // path only when the handler is a wrapper made by asNianioMMFunc.
                    this.outer.state = this.func.setUserPwdEnabledCmd(this.outer.state, value, this.outer.acc);
                }
                public virtual void setSqlCommands(genrap.odl.intf.types.server.SQLCommands value) {
                    this.outer.state = this.func.setSqlCommands(this.outer.state, value, this.outer.acc);
                }
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface MMIntfST {
            void setServerCmd(string value);
            void setDbCmd(string value);
            void switchTrustedCmd();
            void setUserCmd(string value);
            void setPasswordCmd(string value);
            void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value);
            void setUserPwdEnabledCmd(bool value);
            void setSqlCommands(genrap.odl.intf.types.server.SQLCommands value);
        }
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface MMST {
            void invoke(DataSourceDBStepCmd cmd);
        }
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface NianioFunc {
            DataSourceDBStepState invoke(DataSourceDBStepState state, DataSourceDBStepCmd cmd, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
        }
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface NianioMMFunc {
            DataSourceDBStepState setServerCmd(DataSourceDBStepState state, string value, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
            DataSourceDBStepState setDbCmd(DataSourceDBStepState state, string value, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
            /// <summary>
            /// The only method here with no value parameter, matching the argument-less variant.
            /// </summary>
            DataSourceDBStepState switchTrustedCmd(DataSourceDBStepState state, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
            DataSourceDBStepState setUserCmd(DataSourceDBStepState state, string value, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
            DataSourceDBStepState setPasswordCmd(DataSourceDBStepState state, string value, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
            DataSourceDBStepState setLastHistoryChosenCmd(DataSourceDBStepState state, genrap.config.DatabaseServerOption value, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
            DataSourceDBStepState setUserPwdEnabledCmd(DataSourceDBStepState state, bool value, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
            DataSourceDBStepState setSqlCommands(DataSourceDBStepState state, genrap.odl.intf.types.server.SQLCommands value, DataSourceDBStepExtCmds.AccIntfFunc deliverer);
        }
    }
}
