/*
 * An immutable tagged union of eight commands, stored as an int tag from 0 to 7 plus an optional
 * payload object. The four payload-free commands are shared singletons, while the four with a
 * payload are built fresh and refuse a null payload. Each isX test compares the tag, and each asX
 * accessor checks it before casting, so calling the wrong accessor throws instead of returning a
 * bad cast. Nested adapters turn a command object into calls on per-variant interfaces and back.
 * InvokerST threads a SQLCommandsStepState through a step function while collecting external
 * commands in one accumulator.
 */
using System;
using System.Linq;
using System.Text;
using genrap.odl.intf.types.server;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    public partial class SqlCommandsCmd : ImmObject
    {
        /// <summary>
        /// Tags 0 to 3 carry no payload, so one shared instance each is enough, and the reference
        /// check in eq makes comparing them immediate.
        /// </summary>
        private static readonly SqlCommandsCmd CONST_SQLCOMMANDUP = new SqlCommandsCmd(0);
        private static readonly SqlCommandsCmd CONST_SQLCOMMANDDOWN = new SqlCommandsCmd(1);
        private static readonly SqlCommandsCmd CONST_ADDSQLCOMMAND = new SqlCommandsCmd(2);
        private static readonly SqlCommandsCmd CONST_REMOVESQLCOMMAND = new SqlCommandsCmd(3);

        /// <summary>
        /// The tag that every isX method compares against: 0 isSqlCommandUp, 1 isSqlCommandDown, 2
        /// isAddSqlCommand, 3 isRemoveSqlCommand, 4 isSetSqlCommand, 5 isSetSelectedSqlCommand, 6
        /// isSetSqlCommands, 7 isSetLastServer.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null exactly for tags 0 to 3; otherwise a string, SQLCommandEntryOption, SQLCommands or
        /// LastServer matching the tag.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only for the four payload-free singletons.
        /// </summary>
        private SqlCommandsCmd(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// SchemaException.ensure rejects a null value, so for example createSetSqlCommand(null)
        /// throws, and the asX accessors never return null.
        /// </summary>
        private SqlCommandsCmd(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// The four payload-free factories return the cached singletons, so repeated calls yield
        /// the same instance.
        /// </summary>
        public static SqlCommandsCmd createSqlCommandUp()
        {
            return CONST_SQLCOMMANDUP;
        }

        public static SqlCommandsCmd createSqlCommandDown()
        {
            return CONST_SQLCOMMANDDOWN;
        }

        public static SqlCommandsCmd createAddSqlCommand()
        {
            return CONST_ADDSQLCOMMAND;
        }

        public static SqlCommandsCmd createRemoveSqlCommand()
        {
            return CONST_REMOVESQLCOMMAND;
        }

        /// <summary>
        /// Tag 4 wraps the command text, and the string's own Equals and GetHashCode then drive eq
        /// and GetHashCode.
        /// </summary>
        public static SqlCommandsCmd createSetSqlCommand(string value)
        {
            return new SqlCommandsCmd(4, value);
        }

        public static SqlCommandsCmd createSetSelectedSqlCommand(SQLCommandEntryOption value)
        {
            return new SqlCommandsCmd(5, value);
        }

        public static SqlCommandsCmd createSetSqlCommands(SQLCommands value)
        {
            return new SqlCommandsCmd(6, value);
        }

        public static SqlCommandsCmd createSetLastServer(LastServer value)
        {
            return new SqlCommandsCmd(7, value);
        }

        public virtual Boolean isSqlCommandUp()
        {
            return variant == 0;
        }

        public virtual Boolean isSqlCommandDown()
        {
            return variant == 1;
        }

        public virtual Boolean isAddSqlCommand()
        {
            return variant == 2;
        }

        public virtual Boolean isRemoveSqlCommand()
        {
            return variant == 3;
        }

        public virtual Boolean isSetSqlCommand()
        {
            return variant == 4;
        }

        /// <summary>
        /// Throws through SchemaException.ensure when the tag is not 4, rather than failing at the
        /// cast; asSetSelectedSqlCommand, asSetSqlCommands and asSetLastServer follow the same
        /// pattern.
        /// </summary>
        public virtual String asSetSqlCommand()
        {
            SchemaException.ensure(isSetSqlCommand());
            return (String)value;
        }

        public virtual Boolean isSetSelectedSqlCommand()
        {
            return variant == 5;
        }
        
        public virtual SQLCommandEntryOption asSetSelectedSqlCommand()
        {
            SchemaException.ensure(isSetSelectedSqlCommand());
            return (SQLCommandEntryOption)value;
        }

        public virtual Boolean isSetSqlCommands()
        {
            return variant == 6;
        }

        public virtual SQLCommands asSetSqlCommands()
        {
            SchemaException.ensure(isSetSqlCommands());
            return (SQLCommands)value;
        }

        public virtual Boolean isSetLastServer()
        {
            return variant == 7;
        }

        public virtual LastServer asSetLastServer()
        {
            SchemaException.ensure(isSetLastServer());
            return (LastServer)value;
        }

        /// <summary>
        /// Only checks that the tag is one of the eight known variants: every branch is empty, and
        /// the final else throws Err.errM with this command.
        /// </summary>
        public virtual void match()
        {
            if (isSqlCommandUp())
            {
            }
            else if (isSqlCommandDown())
            {
            }
            else if (isAddSqlCommand())
            {
            }
            else if (isRemoveSqlCommand())
            {
            }
            else if (isSetSqlCommand())
            {
            }
            else if (isSetSelectedSqlCommand())
            {
            }
            else if (isSetSqlCommands())
            {
            }
            else if (isSetLastServer())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but it also calls the accessor of each payload variant, so both the tag
        /// check and the payload cast are exercised.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSqlCommandUp())
            {
            }
            else if (isSqlCommandDown())
            {
            }
            else if (isAddSqlCommand())
            {
            }
            else if (isRemoveSqlCommand())
            {
            }
            else if (isSetSqlCommand())
            {
                asSetSqlCommand();
            }
            else if (isSetSelectedSqlCommand())
            {
                asSetSelectedSqlCommand();
            }
            else if (isSetSqlCommands())
            {
                asSetSqlCommands();
            }
            else if (isSetLastServer())
            {
                asSetLastServer();
            }
            else
            {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Payload-free variants print their bare name, and payload variants append the payload's
        /// own ToString in parentheses, so createSetSqlCommand("select 1") prints
        /// setSqlCommand(select 1).
        /// </summary>
        public override String ToString()
        {
            if (isSqlCommandUp())
            {
                return "sqlCommandUp";
            }
            else if (isSqlCommandDown())
            {
                return "sqlCommandDown";
            }
            else if (isAddSqlCommand())
            {
                return "addSqlCommand";
            }
            else if (isRemoveSqlCommand())
            {
                return "removeSqlCommand";
            }
            else if (isSetSqlCommand())
            {
                return ((new StringBuilder())).Append("setSqlCommand(").Append(asSetSqlCommand()).Append(")").ToString();
            }
            else if (isSetSelectedSqlCommand())
            {
                return ((new StringBuilder())).Append("setSelectedSqlCommand(").Append(asSetSelectedSqlCommand()).Append(")").ToString();
            }
            else if (isSetSqlCommands())
            {
                return ((new StringBuilder())).Append("setSqlCommands(").Append(asSetSqlCommands()).Append(")").ToString();
            }
            else if (isSetLastServer())
            {
                return ((new StringBuilder())).Append("setLastServer(").Append(asSetLastServer()).Append(")").ToString();
            }
            else
            {
                // Reached only for a tag outside 0 to 7, which none of the factories create.
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// A null argument is never equal and the same instance always is; otherwise both the tags
        /// and the payloads must match, with payloads compared by their own Equals.
        /// </summary>
        public virtual Boolean eq(SqlCommandsCmd obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (((Object)this) == obj)
            {
                return true;
            }

            // Two null payloads mean two payload-free commands with the same tag. One null and one
            // non-null payload cannot occur for equal tags, but that case is treated as unequal.
            if (variant == obj.variant)
            {
                if (((value == null)
                            ? (obj.value == null)
                            : (obj.value != null && value.Equals(obj.value))))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Delegates to eq after a type test, so a null or non-SqlCommandsCmd argument gives false.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            return ((obj is SqlCommandsCmd) && eq((SqlCommandsCmd) obj));
        }

        /// <summary>
        /// Mixed in when there is no payload, and stored in place of a zero hash because zero marks
        /// the cache as empty.
        /// </summary>
        private const int TYPE_HASH = -837928188;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0.
        /// </summary>
        private int hash;

        /// <summary>
        /// Computed once and cached, which holds because both fields are readonly. For tag 0 the
        /// base is 0 × (0 − 79) + 1601 = 1601, XORed with TYPE_HASH; for tag 4 it is 4 × (−75) +
        /// 1601 = 1301, XORed with the string's hash. This agrees with eq because equal commands
        /// share the tag and have equal payloads.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                var result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    result ^= value.GetHashCode();
                }
                else
                {
                    result ^= TYPE_HASH;
                }

                // A zero result is swapped for TYPE_HASH so that the cache check above does not
                // recompute it on every call.
                hash = ((result != 0)
                        ? result
                        : TYPE_HASH);
            }

            return hash;
        }

        /// <summary>
        /// Converts between MMST, whose single method receives a whole command, and the per-variant
        /// MMIntfST. Wrapping one way and then back still forwards each call to the original
        /// handler.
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
            /// Turns a command into the matching MMIntfST call, unpacking the payload for tags 4 to
            /// 7.
            /// </summary>
            private class MyMM
                : MMST
            {
                private readonly MMIntfST mm;
                public MyMM(MMIntfST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Tests run in tag order from 0 to 7, and exactly one branch matches any command
                /// built by the factories.
                /// </summary>
                public virtual void invoke(SqlCommandsCmd cmd)
                {
                    if (cmd.isSqlCommandUp())
                    {
                        mm.sqlCommandUp();
                    }
                    else if (cmd.isSqlCommandDown())
                    {
                        mm.sqlCommandDown();
                    }
                    else if (cmd.isAddSqlCommand())
                    {
                        mm.addSqlCommand();
                    }
                    else if (cmd.isRemoveSqlCommand())
                    {
                        mm.removeSqlCommand();
                    }
                    else if (cmd.isSetSqlCommand())
                    {
                        mm.setSqlCommand(cmd.asSetSqlCommand());
                    }
                    else if (cmd.isSetSelectedSqlCommand())
                    {
                        mm.setSelectedSqlCommand(cmd.asSetSelectedSqlCommand());
                    }
                    else if (cmd.isSetSqlCommands())
                    {
                        mm.setSqlCommands(cmd.asSetSqlCommands());
                    }
                    else if (cmd.isSetLastServer())
                    {
                        mm.setLastServer(cmd.asSetLastServer());
                    }
                    else
                    {
                        // Hit only for a tag outside the eight variants.
                        throw Err.err();
                    }
                }
            }

            /// <summary>
            /// Turns each MMIntfST call into a command object and passes it to MMST.invoke; a null
            /// argument to a setter throws in the factory before invoke runs.
            /// </summary>
            private class MyMMIntf
                : MMIntfST
            {
                private readonly MMST mm;
                public MyMMIntf(MMST mm)
                {
                    this.mm = mm;
                }

                public virtual void sqlCommandUp()
                {
                    mm.invoke(SqlCommandsCmd.createSqlCommandUp());
                }

                public virtual void sqlCommandDown()
                {
                    mm.invoke(SqlCommandsCmd.createSqlCommandDown());
                }

                public virtual void addSqlCommand()
                {
                    mm.invoke(SqlCommandsCmd.createAddSqlCommand());
                }

                public virtual void removeSqlCommand()
                {
                    mm.invoke(SqlCommandsCmd.createRemoveSqlCommand());
                }

                public virtual void setSqlCommand(String value)
                {
                    mm.invoke(SqlCommandsCmd.createSetSqlCommand(value));
                }

                public virtual void setSelectedSqlCommand(SQLCommandEntryOption value)
                {
                    mm.invoke(SqlCommandsCmd.createSetSelectedSqlCommand(value));
                }

                public virtual void setSqlCommands(SQLCommands value)
                {
                    mm.invoke(SqlCommandsCmd.createSetSqlCommands(value));
                }

                public virtual void setLastServer(LastServer value)
                {
                    mm.invoke(SqlCommandsCmd.createSetLastServer(value));
                }
            }
        }

        /// <summary>
        /// The state-threading counterpart of MMConvST: both directions pass the state and the
        /// deliverer through unchanged and return whatever the wrapped function returns.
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
            /// Dispatches on the command's tag to the matching NianioMMFunc method, passing the
            /// unpacked payload where there is one.
            /// </summary>
            private class MyNianioFunc
                : NianioFunc
            {
                private readonly NianioMMFunc mm;
                public MyNianioFunc(NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                public virtual SQLCommandsStepState invoke(SQLCommandsStepState state, SqlCommandsCmd cmd, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isSqlCommandUp())
                    {
                        return mm.sqlCommandUp(state, deliverer);
                    }
                    else if (cmd.isSqlCommandDown())
                    {
                        return mm.sqlCommandDown(state, deliverer);
                    }
                    else if (cmd.isAddSqlCommand())
                    {
                        return mm.addSqlCommand(state, deliverer);
                    }
                    else if (cmd.isRemoveSqlCommand())
                    {
                        return mm.removeSqlCommand(state, deliverer);
                    }
                    else if (cmd.isSetSqlCommand())
                    {
                        return mm.setSqlCommand(state, cmd.asSetSqlCommand(), deliverer);
                    }
                    else if (cmd.isSetSelectedSqlCommand())
                    {
                        return mm.setSelectedSqlCommand(state, cmd.asSetSelectedSqlCommand(), deliverer);
                    }
                    else if (cmd.isSetSqlCommands())
                    {
                        return mm.setSqlCommands(state, cmd.asSetSqlCommands(), deliverer);
                    }
                    else if (cmd.isSetLastServer())
                    {
                        return mm.setLastServer(state, cmd.asSetLastServer(), deliverer);
                    }
                    else
                    {
                        // Throws Err.errM with the command for a tag outside the eight variants.
                        throw Err.errM(cmd);
                    }
                }
            }

            /// <summary>
            /// Rebuilds a command from each per-variant call and hands it to NianioFunc.invoke;
            /// payload-free calls reuse the singletons, so they allocate nothing.
            /// </summary>
            private class MyNianioMMFunc
                : NianioMMFunc
            {
                private readonly NianioFunc mm;
                public MyNianioMMFunc(NianioFunc mm)
                {
                    this.mm = mm;
                }

                public virtual SQLCommandsStepState sqlCommandUp(SQLCommandsStepState state, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, SqlCommandsCmd.createSqlCommandUp(), deliverer);
                }

                public virtual SQLCommandsStepState sqlCommandDown(SQLCommandsStepState state, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, SqlCommandsCmd.createSqlCommandDown(), deliverer);
                }

                public virtual SQLCommandsStepState addSqlCommand(SQLCommandsStepState state, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, SqlCommandsCmd.createAddSqlCommand(), deliverer);
                }

                public virtual SQLCommandsStepState removeSqlCommand(SQLCommandsStepState state, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, SqlCommandsCmd.createRemoveSqlCommand(), deliverer);
                }

                public virtual SQLCommandsStepState setSqlCommand(SQLCommandsStepState state, String value, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, SqlCommandsCmd.createSetSqlCommand(value), deliverer);
                }

                public virtual SQLCommandsStepState setSelectedSqlCommand(SQLCommandsStepState state, SQLCommandEntryOption value, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, SqlCommandsCmd.createSetSelectedSqlCommand(value), deliverer);
                }

                public virtual SQLCommandsStepState setSqlCommands(SQLCommandsStepState state, SQLCommands value, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, SqlCommandsCmd.createSetSqlCommands(value), deliverer);
                }

                public virtual SQLCommandsStepState setLastServer(SQLCommandsStepState state, LastServer value, SqlCommandsExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, SqlCommandsCmd.createSetLastServer(value), deliverer);
                }
            }
        }

        /// <summary>
        /// Holds the running SQLCommandsStepState and an accumulator for external commands, and
        /// exposes two front ends, getIntf and getMMIntf, that both feed the same step function.
        /// Each call replaces state with the function's result, so calls through the two front ends
        /// may be mixed, and each call sees the state the previous one left.
        /// </summary>
        public class InvokerST
        {
            /// <summary>
            /// Not readonly, because the nested MyIntf and MyMMIntf overwrite it after each step.
            /// </summary>
            private SQLCommandsStepState state;
            private readonly MMST mm;
            private readonly MMIntfST mmIntf;
            /// <summary>
            /// Passed to every step as the deliverer, so external commands from all calls gather
            /// here until getExternalCmds reads them.
            /// </summary>
            private readonly SqlCommandsExtCmds.AccST acc;
            /// <summary>
            /// Builds the per-variant form with NianioConvFunc, so a call through getMMIntf creates
            /// a command and ends up in func.invoke.
            /// </summary>
            public static InvokerST create(SQLCommandsStepState state, NianioFunc func)
            {
                return new InvokerST(state, func, SqlCommandsCmd.NianioConvFunc.asNianioMMFunc(func));
            }
            /// <summary>
            /// The mirror case: getIntf calls are dispatched by tag to the per-variant methods of
            /// func.
            /// </summary>
            public static InvokerST create(SQLCommandsStepState state, NianioMMFunc func)
            {
                return new InvokerST(state, SqlCommandsCmd.NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// Takes both forms of the same function so that each front end can call its own form
            /// directly, with no conversion per call.
            /// </summary>
            private InvokerST(SQLCommandsStepState state, NianioFunc func, NianioMMFunc mmFunc)
            {
                acc = new SqlCommandsExtCmds.AccST();
                this.state = state;
                mm = new MyIntf(this, func);
                mmIntf = new MyMMIntf(this, mmFunc);
            }

            /// <summary>
            /// The state after the last step, or the initial state if nothing has been invoked yet.
            /// </summary>
            public virtual SQLCommandsStepState getResult()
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
            /// Reads the accumulator that every step invoked so far has shared.
            /// </summary>
            public virtual SqlCommandsExtCmds getExternalCmds()
            {
                return acc.getResult();
            }

            /// <summary>
            /// Per-variant front end: each method passes the current state, its argument and the
            /// shared accumulator to func, then stores the returned state back into the invoker.
            /// </summary>
            private class MyMMIntf
                : MMIntfST
            {
                private readonly NianioMMFunc func;
                private readonly InvokerST invoker;
                public MyMMIntf(InvokerST invoker, NianioMMFunc func)
                {
                    this.invoker = invoker;
                    this.func = func;
                }

                public virtual void sqlCommandUp()
                {
                    // Reads and writes invoker.state, so the next call, through either front end,
                    // starts from this result.
                    invoker.state = func.sqlCommandUp(invoker.state, invoker.acc);
                }

                public virtual void sqlCommandDown()
                {
                    invoker.state = func.sqlCommandDown(invoker.state, invoker.acc);
                }

                public virtual void addSqlCommand()
                {
                    invoker.state = func.addSqlCommand(invoker.state, invoker.acc);
                }

                public virtual void removeSqlCommand()
                {
                    invoker.state = func.removeSqlCommand(invoker.state, invoker.acc);
                }

                public virtual void setSqlCommand(String value)
                {
                    invoker.state = func.setSqlCommand(invoker.state, value, invoker.acc);
                }

                public virtual void setSelectedSqlCommand(SQLCommandEntryOption value)
                {
                    invoker.state = func.setSelectedSqlCommand(invoker.state, value, invoker.acc);
                }

                public virtual void setSqlCommands(SQLCommands value)
                {
                    invoker.state = func.setSqlCommands(invoker.state, value, invoker.acc);
                }

                public virtual void setLastServer(LastServer value)
                {
                    invoker.state = func.setLastServer(invoker.state, value, invoker.acc);
                }
            }

            /// <summary>
            /// Whole-command front end, following the same pattern as MyMMIntf but through
            /// NianioFunc.invoke.
            /// </summary>
            private class MyIntf
                : MMST
            {
                private readonly NianioFunc func;
                private readonly InvokerST invoker;
                public MyIntf(InvokerST invoker, NianioFunc func)
                {
                    this.invoker = invoker;
                    this.func = func;
                }

                public virtual void invoke(SqlCommandsCmd cmd)
                {
                    invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
                }
            }
        }
    }
}
