/*
 * Represents a command of the Lotus data-source step as an immutable tagged value: an integer
 * variant picks one of four cases, and an optional payload holds that case's argument. Callers
 * build commands through the create methods, test the case with the is methods and read the
 * payload with the as methods. The nested interfaces and adapters move the same commands between
 * three shapes: a single invoke taking a whole command, one handler method per case, and functions
 * that take a state plus an accumulator and return the next state. InvokerST ties these together
 * by keeping the current state and replacing it with each function result, in call order.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types {
    public class DataSourceLotusStepCmd : ImmObject {
        /// <summary>
        /// Each payload-carrying factory goes through the two-argument constructor, where
        /// SchemaException.ensure checks that the value is non-null; the three such factories
        /// differ only in the tag they pass.
        /// </summary>
        public static DataSourceLotusStepCmd createSetDBNameFileCmd(String value) {
            return new DataSourceLotusStepCmd(VARIANT_SETDBNAMEFILECMD, value);
        }

        public static DataSourceLotusStepCmd createBrowseButtonPressedCmd() {
            // The browse case has no payload, so every call returns the same shared instance
            // instead of allocating a new one, and comparing two of them ends at the reference
            // check in eq.
            return CONST_BROWSEBUTTONPRESSEDCMD;
        }

        public static DataSourceLotusStepCmd createSetFileNameFileCmd(String value) {
            return new DataSourceLotusStepCmd(VARIANT_SETFILENAMEFILECMD, value);
        }

        public static DataSourceLotusStepCmd createSetLastHistoryChosenCmd(genrap.config.DatabaseServerOption value) {
            return new DataSourceLotusStepCmd(VARIANT_SETLASTHISTORYCHOSENCMD, value);
        }

        public bool isSetDBNameFileCmd() {
            return variant == VARIANT_SETDBNAMEFILECMD;
        }

        /// <summary>
        /// The tag is checked through SchemaException.ensure before the cast; the other as methods
        /// follow the same pattern with their own tag and payload type.
        /// </summary>
        public String asSetDBNameFileCmd() {
            SchemaException.ensure(isSetDBNameFileCmd());
            return (String)value;
        }

        public bool isBrowseButtonPressedCmd() {
            return variant == VARIANT_BROWSEBUTTONPRESSEDCMD;
        }

        public bool isSetFileNameFileCmd() {
            return variant == VARIANT_SETFILENAMEFILECMD;
        }

        public String asSetFileNameFileCmd() {
            SchemaException.ensure(isSetFileNameFileCmd());
            return (String)value;
        }

        public bool isSetLastHistoryChosenCmd() {
            return variant == VARIANT_SETLASTHISTORYCHOSENCMD;
        }

        public genrap.config.DatabaseServerOption asSetLastHistoryChosenCmd() {
            SchemaException.ensure(isSetLastHistoryChosenCmd());
            return (genrap.config.DatabaseServerOption)value;
        }

        /// <summary>
        /// Checks only that the tag is one of the four known cases and does nothing for each of
        /// them; any other tag throws through Err.errM. The constructors are private and the
        /// factories pass only the four constants, so a new variant must be added to this chain as
        /// well.
        /// </summary>
        public void match() {
            if (isSetDBNameFileCmd()) {
                return;
            }
            if (isBrowseButtonPressedCmd()) {
                return;
            }
            if (isSetFileNameFileCmd()) {
                return;
            }
            if (isSetLastHistoryChosenCmd()) {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Works like match, but also calls the accessor of each payload-carrying case, so that
        /// case's ensure check and cast run once; the browse case has nothing to unpack.
        /// </summary>
        public void matchUnpack() {
            if (isSetDBNameFileCmd()) {
                asSetDBNameFileCmd();
                return;
            }
            if (isBrowseButtonPressedCmd()) {
                return;
            }
            if (isSetFileNameFileCmd()) {
                asSetFileNameFileCmd();
                return;
            }
            if (isSetLastHistoryChosenCmd()) {
                asSetLastHistoryChosenCmd();
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Writes the case name with the payload in parentheses, so a setDBNameFileCmd holding the
        /// text x gives setDBNameFileCmd(x); the last-history case relies on the ToString of
        /// DatabaseServerOption. An unknown tag throws SchemaException.err() here, not Err.errM as
        /// in match.
        /// </summary>
        override public String ToString() {
            if (isSetDBNameFileCmd()) {
                return "setDBNameFileCmd" + "(" + asSetDBNameFileCmd() + ")";
            }
            if (isBrowseButtonPressedCmd()) {
                return "browseButtonPressedCmd";
            }
            if (isSetFileNameFileCmd()) {
                return "setFileNameFileCmd" + "(" + asSetFileNameFileCmd() + ")";
            }
            if (isSetLastHistoryChosenCmd()) {
                return "setLastHistoryChosenCmd" + "(" + asSetLastHistoryChosenCmd() + ")";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Two commands are equal when their tags match and their payloads are both null or equal
        /// by Equals; the reference check comes first, so the shared browse instance compares
        /// quickly.
        /// </summary>
        public bool eq(DataSourceLotusStepCmd obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            if (this.variant == obj.variant && equalValue(this.value, obj.value))
                return true;
            return false;
        }

        /// <summary>
        /// Accepts any object, so comparing with null or with an object of another type gives false
        /// rather than throwing.
        /// </summary>
        override public bool Equals(Object obj) {
            return (obj is DataSourceLotusStepCmd && eq((DataSourceLotusStepCmd)obj));
        }

        /// <summary>
        /// The hash is computed on first use and cached in the hash field, with zero meaning not
        /// yet computed. The tag part is variant times (variant minus 79) plus 1601, giving 1601
        /// for setDBNameFileCmd, 1523 for browse, 1447 for setFileNameFileCmd and 1373 for
        /// setLastHistoryChosenCmd. That number is then XORed with the payload hash, or with
        /// TYPE_HASH when there is no payload.
        /// </summary>
        override public int GetHashCode() {
            if (hash == 0) {
                int hashCode = variant * (variant-79) + 1601;
                if (value != null) {
                    hashCode ^= hashCodeValue(value);
                }
                else
                    hashCode ^= TYPE_HASH;
                // A computed zero is replaced by TYPE_HASH, so the cache never stores zero and is
                // not recomputed on every call; equal commands still get equal hashes because the
                // replacement depends only on the result.
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Null-aware equality used by eq: two nulls are equal, a null and a non-null are not, and
        /// otherwise the first payload's Equals decides.
        /// </summary>
        private static bool equalValue(Object first, Object second) {
            if (first == null)
                return second == null;
            return second != null && first.Equals(second);
        }

        /// <summary>
        /// Strings are hashed by folding their characters with multiplier 31, so the result depends
        /// only on the text. For example, ab gives 97, then 31 times 97 plus 98, which is 3105.
        /// Other payloads use their own GetHashCode.
        /// </summary>
        private static int hashCodeValue(Object value) {
            String text = value as String;
            if (text == null)
                return value.GetHashCode();
            int result = 0;
            for (int i = 0; i < text.Length; i++)
                result = 31 * result + text[i];
            return result;
        }

        private const int TYPE_HASH = -1877020860;
        /// <summary>
        /// Holds zero until GetHashCode first runs; it is not readonly because it is filled on
        /// demand.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Used only for the browse singleton, so its value field stays null.
        /// </summary>
        private DataSourceLotusStepCmd(int variant) {
            this.variant = variant;
        }

        /// <summary>
        /// The ensure call requires a non-null payload, so a null value occurs only in the
        /// payload-less browse case.
        /// </summary>
        private DataSourceLotusStepCmd(int variant, Object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Static readonly singleton for the browse case; it takes its tag from a const, so it is
        /// fully set up whenever the class is first used.
        /// </summary>
        private static readonly DataSourceLotusStepCmd CONST_BROWSEBUTTONPRESSEDCMD = new DataSourceLotusStepCmd(VARIANT_BROWSEBUTTONPRESSEDCMD);
        private readonly int variant;
        private readonly Object value;

        #region variants constants
        /// <summary>
        /// The tag values feed the hash formula, so renumbering them changes every hash code; they
        /// are private, so only this class's factories choose them.
        /// </summary>
        private const int VARIANT_SETDBNAMEFILECMD = 0;
        private const int VARIANT_BROWSEBUTTONPRESSEDCMD = 1;
        private const int VARIANT_SETFILENAMEFILECMD = 2;
        private const int VARIANT_SETLASTHISTORYCHOSENCMD = 3;
        #endregion variant constants
        /** The handler interface. */

        public interface MMIntfST {
            /// <summary>
            /// One handler method per case receives the unpacked payload; browseButtonPressedCmd
            /// takes no argument.
            /// </summary>
            void setDBNameFileCmd(String value);
            void browseButtonPressedCmd();
            void setFileNameFileCmd(String value);
            void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value);
        }

        /** Conversion from an interface in context of Mutable Manipulator. */

        public class MMConvST {
            /// <summary>
            /// Wraps a single-entry MMST so callers can use per-case methods: each method rebuilds
            /// the command through the matching factory and hands it to invoke.
            /// </summary>
            public static MMIntfST asIntf(MMST mm) {
                return new MyMMIntf(mm);
            }

            private class MyMMIntf : MMIntfST {
                public MyMMIntf(MMST mm) {
                    this.mm = mm;
                }

                public void setDBNameFileCmd(String value) {
                    mm.invoke(DataSourceLotusStepCmd.createSetDBNameFileCmd(value));
                }

                public void browseButtonPressedCmd() {
                    mm.invoke(DataSourceLotusStepCmd.createBrowseButtonPressedCmd());
                }

                public void setFileNameFileCmd(String value) {
                    mm.invoke(DataSourceLotusStepCmd.createSetFileNameFileCmd(value));
                }

                public void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value) {
                    mm.invoke(DataSourceLotusStepCmd.createSetLastHistoryChosenCmd(value));
                }

                private MMST mm;
            }

            /// <summary>
            /// The reverse adapter: its invoke tests the cases in tag order and calls the matching
            /// handler method with the unpacked payload, throwing Err.err() if no case matches.
            /// </summary>
            public static MMST asSimple(MMIntfST mm) {
                return new MyMM(mm);
            }

            private class MyMM : MMST {
                public MyMM(MMIntfST mm) {
                    this.mm = mm;
                }

                public void invoke(DataSourceLotusStepCmd cmd) {
                    if (cmd.isSetDBNameFileCmd()) {
                        mm.setDBNameFileCmd(cmd.asSetDBNameFileCmd());
                        return;
                    }
                    if (cmd.isBrowseButtonPressedCmd()) {
                        mm.browseButtonPressedCmd();
                        return;
                    }
                    if (cmd.isSetFileNameFileCmd()) {
                        mm.setFileNameFileCmd(cmd.asSetFileNameFileCmd());
                        return;
                    }
                    if (cmd.isSetLastHistoryChosenCmd()) {
                        mm.setLastHistoryChosenCmd(cmd.asSetLastHistoryChosenCmd());
                        return;
                    }
                    throw Err.err();
                }

                private MMIntfST mm;
            }
        }


        /** The handler interface. */

        public interface MMST {
            /// <summary>
            /// Single entry point that receives a whole command; the adapters in MMConvST turn it
            /// into the per-case form and back.
            /// </summary>
            void invoke(DataSourceLotusStepCmd cmd);
        }

        /** Invoker - transforms functions on objects into procedures. */

        public class InvokerST {
            /// <summary>
            /// Builds an invoker from a whole-command function and derives the per-case form
            /// through NianioConvFunc, so getIntf and getMMIntf both work whichever form was
            /// supplied.
            /// </summary>
            public static InvokerST create(DataSourceLotusStepState state, NianioFunc func) {
                return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
            }

            /// <summary>
            /// Same as the other create, but starting from the per-case form.
            /// </summary>
            public static InvokerST create(DataSourceLotusStepState state, NianioMMFunc func) {
                return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// Each invoker gets a fresh accumulator of its own, and both interface objects share
            /// this invoker's state and accumulator.
            /// </summary>
            private InvokerST(DataSourceLotusStepState state, NianioFunc func, NianioMMFunc mmFunc) {
                this.acc = new DataSourceLotusStepExtCmds.AccST();
                this.state = state;
                this.mm = new MyIntf(this, func);
                this.mmIntf = new MyMMIntf(this, mmFunc);
            }

            /// <summary>
            /// Returns the state left by the last command sent through either interface, or the
            /// initial state if none has been sent.
            /// </summary>
            public DataSourceLotusStepState getResult() {
                return state;
            }

            public MMST getIntf() {
                return mm;
            }

            public MMIntfST getMMIntf() {
                return mmIntf;
            }

            /// <summary>
            /// Delegates to the accumulator's getResult; this same accumulator is passed as the
            /// deliverer to every function call made by this invoker.
            /// </summary>
            public DataSourceLotusStepExtCmds getExternalCmds() {
                return acc.getResult();
            }

            private class MyIntf : MMST {
                public MyIntf(InvokerST outer, NianioFunc func) {
                    this.outer = outer;
                    this.func = func;
                }

                /// <summary>
                /// Reads the shared state from the outer invoker and writes the function result
                /// back, so each command sees the state left by the previous one, in call order.
                /// </summary>
                public void invoke(DataSourceLotusStepCmd cmd) {
                    outer.state = func.invoke(outer.state, cmd, outer.acc);
                }

                private InvokerST outer;
                private NianioFunc func;
                
            }

            private class MyMMIntf : MMIntfST {
                private InvokerST outer;
                private NianioMMFunc func;

                public MyMMIntf(InvokerST outer, NianioMMFunc func) {
                    this.outer = outer;
                    this.func = func;
                }

                /// <summary>
                /// Threads state the same way as MyIntf, but calls the per-case function directly
                /// with the unpacked argument.
                /// </summary>
                public void setDBNameFileCmd(String value) {
                    outer.state = func.setDBNameFileCmd(outer.state, value,  outer.acc);
                }

                public void browseButtonPressedCmd() {
                    outer.state = func.browseButtonPressedCmd(outer.state,  outer.acc);
                }

                public void setFileNameFileCmd(String value) {
                    outer.state = func.setFileNameFileCmd(outer.state, value,  outer.acc);
                }

                public void setLastHistoryChosenCmd(genrap.config.DatabaseServerOption value) {
                    outer.state = func.setLastHistoryChosenCmd(outer.state, value,  outer.acc);
                }
            }

            /// <summary>
            /// Shared by both interface objects and reassigned after every call through either of
            /// them.
            /// </summary>
            private DataSourceLotusStepState state;
            private MMST mm;
            private MMIntfST mmIntf;
            private DataSourceLotusStepExtCmds.AccST acc;
        }

        /** The handler interface. */

        public interface NianioFunc {
            /// <summary>
            /// Takes the current state and a command and returns the next state; in InvokerST the
            /// return value becomes the new state and the deliverer is the invoker's accumulator.
            /// </summary>
            DataSourceLotusStepState invoke(DataSourceLotusStepState state, DataSourceLotusStepCmd cmd, DataSourceLotusStepExtCmds.AccIntfFunc deliverer);
        }

        /** Conversion from an interface in context of Mutable Manipulator. */

        public class NianioConvFunc {
            /// <summary>
            /// Wraps a whole-command function as per-case functions: each method builds the command
            /// with the matching factory and forwards the state and deliverer unchanged.
            /// </summary>
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm) {
                return new MyNianioMMFunc(mm);
            }

            private class MyNianioMMFunc : NianioMMFunc {
                public MyNianioMMFunc(NianioFunc mm) {
                    this.mm = mm;
                }

                public DataSourceLotusStepState setDBNameFileCmd(DataSourceLotusStepState state, String value, DataSourceLotusStepExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, DataSourceLotusStepCmd.createSetDBNameFileCmd(value), deliverer);
                }

                public DataSourceLotusStepState browseButtonPressedCmd(DataSourceLotusStepState state, DataSourceLotusStepExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, DataSourceLotusStepCmd.createBrowseButtonPressedCmd(), deliverer);
                }

                public DataSourceLotusStepState setFileNameFileCmd(DataSourceLotusStepState state, String value, DataSourceLotusStepExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, DataSourceLotusStepCmd.createSetFileNameFileCmd(value), deliverer);
                }

                public DataSourceLotusStepState setLastHistoryChosenCmd(DataSourceLotusStepState state, genrap.config.DatabaseServerOption value, DataSourceLotusStepExtCmds.AccIntfFunc deliverer) {
                    return mm.invoke(state, DataSourceLotusStepCmd.createSetLastHistoryChosenCmd(value), deliverer);
                }

                private NianioFunc mm;
            }

            /// <summary>
            /// Wraps per-case functions as a whole-command function; invoke dispatches in tag order
            /// and throws Err.errM with the command if no case matches.
            /// </summary>
            public static NianioFunc asNianioFunc(NianioMMFunc mm) {
                return new MyNianioFunc(mm);
            }

            private class MyNianioFunc : NianioFunc {
                public MyNianioFunc(NianioMMFunc mm) {
                    this.mm = mm;
                }

                public DataSourceLotusStepState invoke(DataSourceLotusStepState state, DataSourceLotusStepCmd cmd, DataSourceLotusStepExtCmds.AccIntfFunc deliverer) {
                    if (cmd.isSetDBNameFileCmd()) {
                        return mm.setDBNameFileCmd(state, cmd.asSetDBNameFileCmd(), deliverer);
                    }
                    if (cmd.isBrowseButtonPressedCmd()) {
                        return mm.browseButtonPressedCmd(state, deliverer);
                    }
                    if (cmd.isSetFileNameFileCmd()) {
                        return mm.setFileNameFileCmd(state, cmd.asSetFileNameFileCmd(), deliverer);
                    }
                    if (cmd.isSetLastHistoryChosenCmd()) {
                        return mm.setLastHistoryChosenCmd(state, cmd.asSetLastHistoryChosenCmd(), deliverer);
                    }
                    throw Err.errM(cmd);
                }

                private NianioMMFunc mm;
            }
        }

        /** Interface containing procedures modifying current state and returns some data.
            Used in the context of mutable manipulator. */

        public interface NianioMMFunc {
            /// <summary>
            /// One state transition per case, each taking the unpacked argument; the browse case
            /// has none.
            /// </summary>
            DataSourceLotusStepState setDBNameFileCmd(DataSourceLotusStepState state, String value, DataSourceLotusStepExtCmds.AccIntfFunc deliverer);
            DataSourceLotusStepState browseButtonPressedCmd(DataSourceLotusStepState state, DataSourceLotusStepExtCmds.AccIntfFunc deliverer);
            DataSourceLotusStepState setFileNameFileCmd(DataSourceLotusStepState state, String value, DataSourceLotusStepExtCmds.AccIntfFunc deliverer);
            DataSourceLotusStepState setLastHistoryChosenCmd(DataSourceLotusStepState state, genrap.config.DatabaseServerOption value, DataSourceLotusStepExtCmds.AccIntfFunc deliverer);
        }
    }
}
