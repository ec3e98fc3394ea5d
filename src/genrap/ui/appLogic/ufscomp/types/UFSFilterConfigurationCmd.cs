/*
 * Models a closed set of twelve filter-configuration commands as an immutable tagged value. An
 * integer variant selects the case, and only the search-names case carries a payload, a
 * SearchNamesSelection. The payload-free cases are shared singletons returned by the create
 * methods, while createSetSearchNames builds a fresh instance on each call. Commands are consumed
 * either through MMST, which takes one command object, or through MMIntfST, which has one method
 * per case; MMConvST and NianioConvFunc adapt each form to the other by testing the is-methods or
 * by building commands with the create methods. InvokerST keeps a current
 * UFSFilterConfigurationState and an accumulator of external commands, and replaces the state with
 * the result of a state-returning function each time a command is sent through either of its two
 * views.
 */
using System;
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.ufscomp.types;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.ufscomp.types
{
    /// <summary>
    /// Instances are compared by variant and payload rather than identity, so a fresh
    /// setSearchNames command equals another one built from an equal selection. No field changes
    /// after construction except the cached hash.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSFilterConfigurationCmd : ImmObject
    {
        /// <summary>
        /// Mixed into the hash when there is no payload, and stored as the hash when the computed
        /// value comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 258213502;

        /// <summary>
        /// Lazily computed hash code. Zero means not yet computed, which is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash;

        /// <summary>
        /// One shared instance per payload-free variant. The create methods return these, so every
        /// open command is the same object and eq returns early on reference equality. Variant 6
        /// has no constant because it carries a value.
        /// </summary>
        private static readonly UFSFilterConfigurationCmd CONST_OPENCMD = new UFSFilterConfigurationCmd(0);

        private static readonly UFSFilterConfigurationCmd CONST_SETCASESENSITIVE = new UFSFilterConfigurationCmd(1);

        private static readonly UFSFilterConfigurationCmd CONST_SETFILTERENTS = new UFSFilterConfigurationCmd(2);

        private static readonly UFSFilterConfigurationCmd CONST_SETFILTERATTRS = new UFSFilterConfigurationCmd(3);

        private static readonly UFSFilterConfigurationCmd CONST_SETFILTERRELS = new UFSFilterConfigurationCmd(4);

        private static readonly UFSFilterConfigurationCmd CONST_SETFILTERFUNCS = new UFSFilterConfigurationCmd(5);

        private static readonly UFSFilterConfigurationCmd CONST_CLOSECMD = new UFSFilterConfigurationCmd(7);

        private static readonly UFSFilterConfigurationCmd CONST_RESETPRESSEDCMD = new UFSFilterConfigurationCmd(8);

        private static readonly UFSFilterConfigurationCmd CONST_OKPRESSEDCMD = new UFSFilterConfigurationCmd(9);

        private static readonly UFSFilterConfigurationCmd CONST_CANCELPRESSEDCMD = new UFSFilterConfigurationCmd(10);

        private static readonly UFSFilterConfigurationCmd CONST_SETPREFIXMODE = new UFSFilterConfigurationCmd(11);

        /// <summary>
        /// Case tag, 0 through 11, read by the is-methods. match, ToString and the dispatchers all
        /// test the tags in the same order.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload, set only for variant 6, where it holds a SearchNamesSelection. It is null for
        /// every other variant.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only for the payload-free singletons above.
        /// </summary>
        private UFSFilterConfigurationCmd(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Used only by createSetSearchNames. The ensure call is given value != null, guarding
        /// against a null selection becoming a command.
        /// </summary>
        private UFSFilterConfigurationCmd(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Every payload-free factory returns its shared constant, so repeated calls give the same
        /// reference and allocate nothing.
        /// </summary>
        public static UFSFilterConfigurationCmd createOpenCmd()
        {
            return CONST_OPENCMD;
        }

        public static UFSFilterConfigurationCmd createSetCaseSensitive()
        {
            return CONST_SETCASESENSITIVE;
        }

        public static UFSFilterConfigurationCmd createSetFilterEnts()
        {
            return CONST_SETFILTERENTS;
        }

        public static UFSFilterConfigurationCmd createSetFilterAttrs()
        {
            return CONST_SETFILTERATTRS;
        }

        public static UFSFilterConfigurationCmd createSetFilterRels()
        {
            return CONST_SETFILTERRELS;
        }

        public static UFSFilterConfigurationCmd createSetFilterFuncs()
        {
            return CONST_SETFILTERFUNCS;
        }

        /// <summary>
        /// Unlike the other factories, this one allocates a new instance on every call, so results
        /// should be compared with Equals or eq, not ==.
        /// </summary>
        public static UFSFilterConfigurationCmd createSetSearchNames(SearchNamesSelection value)
        {
            return new UFSFilterConfigurationCmd(6, value);
        }

        public static UFSFilterConfigurationCmd createCloseCmd()
        {
            return CONST_CLOSECMD;
        }

        public static UFSFilterConfigurationCmd createResetPressedCmd()
        {
            return CONST_RESETPRESSEDCMD;
        }

        public static UFSFilterConfigurationCmd createOkPressedCmd()
        {
            return CONST_OKPRESSEDCMD;
        }

        public static UFSFilterConfigurationCmd createCancelPressedCmd()
        {
            return CONST_CANCELPRESSEDCMD;
        }

        public static UFSFilterConfigurationCmd createSetPrefixMode()
        {
            return CONST_SETPREFIXMODE;
        }

        /// <summary>
        /// Each is-method tests the tag alone, so exactly one of them is true for any instance
        /// built by this class.
        /// </summary>
        public virtual bool isOpenCmd()
        {
            return variant == 0;
        }

        public virtual bool isSetCaseSensitive()
        {
            return variant == 1;
        }

        public virtual bool isSetFilterEnts()
        {
            return variant == 2;
        }

        public virtual bool isSetFilterAttrs()
        {
            return variant == 3;
        }

        public virtual bool isSetFilterRels()
        {
            return variant == 4;
        }

        public virtual bool isSetFilterFuncs()
        {
            return variant == 5;
        }

        public virtual bool isSetSearchNames()
        {
            return variant == 6;
        }

        /// <summary>
        /// Checked accessor. The ensure call is given isSetSearchNames(), so use on another variant
        /// goes through that guard instead of returning null. The cast relies on the constructor
        /// having stored a SearchNamesSelection for variant 6.
        /// </summary>
        public virtual SearchNamesSelection asSetSearchNames()
        {
            SchemaException.ensure(isSetSearchNames());
            return (SearchNamesSelection)(value);
        }

        public virtual bool isCloseCmd()
        {
            return variant == 7;
        }

        public virtual bool isResetPressedCmd()
        {
            return variant == 8;
        }

        public virtual bool isOkPressedCmd()
        {
            return variant == 9;
        }

        public virtual bool isCancelPressedCmd()
        {
            return variant == 10;
        }

        public virtual bool isSetPrefixMode()
        {
            return variant == 11;
        }

        /// <summary>
        /// Tests the cases in declaration order and returns on the first match. The private
        /// constructors only receive tags 0 to 11, so no instance created by this class reaches the
        /// Err.errM throw, which covers any other tag.
        /// </summary>
        public virtual void match()
        {
            if (isOpenCmd()) return;
            if (isSetCaseSensitive()) return;
            if (isSetFilterEnts()) return;
            if (isSetFilterAttrs()) return;
            if (isSetFilterRels()) return;
            if (isSetFilterFuncs()) return;
            if (isSetSearchNames()) return;
            if (isCloseCmd()) return;
            if (isResetPressedCmd()) return;
            if (isOkPressedCmd()) return;
            if (isCancelPressedCmd()) return;
            if (isSetPrefixMode()) return;
            throw Err.errM(this);
        }

        /// <summary>
        /// Same walk as match, but for the one payload case it also reads the payload through
        /// asSetSearchNames, which repeats the variant check and the cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isOpenCmd()) return;
            if (isSetCaseSensitive()) return;
            if (isSetFilterEnts()) return;
            if (isSetFilterAttrs()) return;
            if (isSetFilterRels()) return;
            if (isSetFilterFuncs()) return;
            if (isSetSearchNames())
            {
                asSetSearchNames();
                return;
            }

            if (isCloseCmd()) return;
            if (isResetPressedCmd()) return;
            if (isOkPressedCmd()) return;
            if (isCancelPressedCmd()) return;
            if (isSetPrefixMode()) return;
            throw Err.errM(this);
        }

        /// <summary>
        /// Renders the case name. Only setSearchNames appends its payload, as setSearchNames(...)
        /// wrapping the selection's own ToString text. A tag outside 0 to 11 would fall through to
        /// SchemaException.err.
        /// </summary>
        public override string ToString()
        {
            if (isOpenCmd()) return "openCmd";
            if (isSetCaseSensitive()) return "setCaseSensitive";
            if (isSetFilterEnts()) return "setFilterEnts";
            if (isSetFilterAttrs()) return "setFilterAttrs";
            if (isSetFilterRels()) return "setFilterRels";
            if (isSetFilterFuncs()) return "setFilterFuncs";
            if (isSetSearchNames()) return "setSearchNames(" + asSetSearchNames() + ")";
            if (isCloseCmd()) return "closeCmd";
            if (isResetPressedCmd()) return "resetPressedCmd";
            if (isOkPressedCmd()) return "okPressedCmd";
            if (isCancelPressedCmd()) return "cancelPressedCmd";
            if (isSetPrefixMode()) return "setPrefixMode";
            throw SchemaException.err();
        }

        /// <summary>
        /// Null gives false, and the same reference gives true at once, which covers every shared
        /// singleton. Otherwise the tags must match, and the payloads must be both null or both
        /// non-null and Equal. Two setSearchNames commands with equal selections are therefore
        /// equal even though they are distinct objects.
        /// </summary>
        public virtual bool eq(UFSFilterConfigurationCmd obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return variant == obj.variant && ((value == null && obj.value == null) || (value != null && obj.value != null && value.Equals(obj.value)));
        }

        /// <summary>
        /// Delegates to eq after a type test, so any object that is not a command, including null,
        /// is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is UFSFilterConfigurationCmd && eq((UFSFilterConfigurationCmd)obj);
        }

        /// <summary>
        /// Computed on the first call and cached in hash. The base term is variant * (variant - 79)
        /// + 1601. Variant 0 gives 1601, which is XORed with TYPE_HASH since it has no payload;
        /// variant 6 gives 6 * -73 + 1601 = 1163, which is XORed with the selection's hash. A zero
        /// result is replaced by TYPE_HASH, so that zero keeps meaning "not computed" and the cache
        /// still works.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h ^= value.GetHashCode();
                }
                else
                {
                    h ^= TYPE_HASH;
                }

                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        /// <summary>
        /// Converts between the two callback shapes for commands: MMST, with one invoke taking a
        /// command, and MMIntfST, with one method per case. Wrapping works by delegation, so
        /// converting back and forth stacks wrappers rather than recovering the original object.
        /// </summary>
        [JavaFlags(41)]
        public class MMConvST
        {
            /// <summary>
            /// Returns a per-case view whose methods each build the matching command and pass it to
            /// mm.invoke.
            /// </summary>
            public static UFSFilterConfigurationCmd.MMIntfST asIntf(UFSFilterConfigurationCmd.MMST mm)
            {
                return new UFSFilterConfigurationCmd.MMConvST.MyMMIntf(mm);
            }

            /// <summary>
            /// Returns a single-entry view that inspects each command and calls the matching method
            /// of mm.
            /// </summary>
            public static UFSFilterConfigurationCmd.MMST asSimple(UFSFilterConfigurationCmd.MMIntfST mm)
            {
                return new UFSFilterConfigurationCmd.MMConvST.MyMM(mm);
            }

            [JavaInterfaces("1;genrap/ui/appLogic/ufscomp/types/UFSFilterConfigurationCmd+MMST;")]
            [JavaFlags(42)]
            private class MyMM : UFSFilterConfigurationCmd.MMST
            {
                private readonly UFSFilterConfigurationCmd.MMIntfST mm;

                public MyMM(UFSFilterConfigurationCmd.MMIntfST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Tests the cases in the same order as match. Only setSearchNames forwards a
                /// payload, read through the checked accessor. A tag outside the known cases falls
                /// through to Err.err().
                /// </summary>
                public virtual void invoke(UFSFilterConfigurationCmd cmd)
                {
                    if (cmd.isOpenCmd())
                    {
                        mm.openCmd();
                    }
                    else if (cmd.isSetCaseSensitive())
                    {
                        mm.setCaseSensitive();
                    }
                    else if (cmd.isSetFilterEnts())
                    {
                        mm.setFilterEnts();
                    }
                    else if (cmd.isSetFilterAttrs())
                    {
                        mm.setFilterAttrs();
                    }
                    else if (cmd.isSetFilterRels())
                    {
                        mm.setFilterRels();
                    }
                    else if (cmd.isSetFilterFuncs())
                    {
                        mm.setFilterFuncs();
                    }
                    else if (cmd.isSetSearchNames())
                    {
                        mm.setSearchNames(cmd.asSetSearchNames());
                    }
                    else if (cmd.isCloseCmd())
                    {
                        mm.closeCmd();
                    }
                    else if (cmd.isResetPressedCmd())
                    {
                        mm.resetPressedCmd();
                    }
                    else if (cmd.isOkPressedCmd())
                    {
                        mm.okPressedCmd();
                    }
                    else if (cmd.isCancelPressedCmd())
                    {
                        mm.cancelPressedCmd();
                    }
                    else if (cmd.isSetPrefixMode())
                    {
                        mm.setPrefixMode();
                    }
                    else
                    {
                        throw Err.err();
                    }
                }
            }

            [JavaInterfaces("1;genrap/ui/appLogic/ufscomp/types/UFSFilterConfigurationCmd+MMIntfST;")]
            [JavaFlags(42)]
            private class MyMMIntf : UFSFilterConfigurationCmd.MMIntfST
            {
                private readonly UFSFilterConfigurationCmd.MMST mm;

                public MyMMIntf(UFSFilterConfigurationCmd.MMST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Payload-free cases pass the shared singleton, so no allocation happens here.
                /// setSearchNames below allocates a new command on each call.
                /// </summary>
                public virtual void openCmd()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createOpenCmd());
                }

                public virtual void setCaseSensitive()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createSetCaseSensitive());
                }

                public virtual void setFilterEnts()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createSetFilterEnts());
                }

                public virtual void setFilterAttrs()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createSetFilterAttrs());
                }

                public virtual void setFilterRels()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createSetFilterRels());
                }

                public virtual void setFilterFuncs()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createSetFilterFuncs());
                }

                public virtual void setSearchNames(SearchNamesSelection value)
                {
                    mm.invoke(UFSFilterConfigurationCmd.createSetSearchNames(value));
                }

                public virtual void closeCmd()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createCloseCmd());
                }

                public virtual void resetPressedCmd()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createResetPressedCmd());
                }

                public virtual void okPressedCmd()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createOkPressedCmd());
                }

                public virtual void cancelPressedCmd()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createCancelPressedCmd());
                }

                public virtual void setPrefixMode()
                {
                    mm.invoke(UFSFilterConfigurationCmd.createSetPrefixMode());
                }
            }

            public MMConvST()
            {
            }
        }

        /// <summary>
        /// Provides the same pair of conversions as MMConvST, but for step functions that take the
        /// current state and a deliverer for external commands and return the next state.
        /// NianioFunc receives the command object, while NianioMMFunc has one method per case.
        /// </summary>
        [JavaFlags(41)]
        public class NianioConvFunc
        {
            /// <summary>
            /// The result turns each per-case call into mm.invoke with the state, the built command
            /// and the same deliverer, and returns whatever state mm returns.
            /// </summary>
            public static UFSFilterConfigurationCmd.NianioMMFunc asNianioMMFunc(UFSFilterConfigurationCmd.NianioFunc mm)
            {
                return new UFSFilterConfigurationCmd.NianioConvFunc.MyNianioMMFunc(mm);
            }

            /// <summary>
            /// The result dispatches an incoming command to the matching per-case method of mm and
            /// forwards the state and deliverer unchanged.
            /// </summary>
            public static UFSFilterConfigurationCmd.NianioFunc asNianioFunc(UFSFilterConfigurationCmd.NianioMMFunc mm)
            {
                return new UFSFilterConfigurationCmd.NianioConvFunc.MyNianioFunc(mm);
            }

            [JavaInterfaces("1;genrap/ui/appLogic/ufscomp/types/UFSFilterConfigurationCmd+NianioMMFunc;")]
            [JavaFlags(42)]
            private class MyNianioMMFunc : UFSFilterConfigurationCmd.NianioMMFunc
            {
                private readonly UFSFilterConfigurationCmd.NianioFunc mm;

                public MyNianioMMFunc(UFSFilterConfigurationCmd.NianioFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Each per-case method pairs its command with the given state and deliverer. Every
                /// case except setSearchNames reuses the shared singleton.
                /// </summary>
                public virtual UFSFilterConfigurationState openCmd(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createOpenCmd(), deliverer);
                }

                public virtual UFSFilterConfigurationState setCaseSensitive(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createSetCaseSensitive(), deliverer);
                }

                public virtual UFSFilterConfigurationState setFilterEnts(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createSetFilterEnts(), deliverer);
                }

                public virtual UFSFilterConfigurationState setFilterAttrs(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createSetFilterAttrs(), deliverer);
                }

                public virtual UFSFilterConfigurationState setFilterRels(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createSetFilterRels(), deliverer);
                }

                public virtual UFSFilterConfigurationState setFilterFuncs(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createSetFilterFuncs(), deliverer);
                }

                public virtual UFSFilterConfigurationState
                    setSearchNames(UFSFilterConfigurationState state, SearchNamesSelection value,
                        UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createSetSearchNames(value), deliverer);
                }

                public virtual UFSFilterConfigurationState closeCmd(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createCloseCmd(), deliverer);
                }

                public virtual UFSFilterConfigurationState resetPressedCmd(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createResetPressedCmd(), deliverer);
                }

                public virtual UFSFilterConfigurationState okPressedCmd(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createOkPressedCmd(), deliverer);
                }

                public virtual UFSFilterConfigurationState cancelPressedCmd(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createCancelPressedCmd(), deliverer);
                }

                public virtual UFSFilterConfigurationState setPrefixMode(UFSFilterConfigurationState state,
                    UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, UFSFilterConfigurationCmd.createSetPrefixMode(), deliverer);
                }
            }

            [JavaInterfaces("1;genrap/ui/appLogic/ufscomp/types/UFSFilterConfigurationCmd+NianioFunc;")]
            [JavaFlags(42)]
            private class MyNianioFunc : UFSFilterConfigurationCmd.NianioFunc
            {
                private readonly UFSFilterConfigurationCmd.NianioMMFunc mm;

                public MyNianioFunc(UFSFilterConfigurationCmd.NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// The order of tests mirrors match, and the returned state comes straight from mm.
                /// Unknown tags raise Err.errM with the command, as match does.
                /// </summary>
                public virtual UFSFilterConfigurationState invoke(UFSFilterConfigurationState state,
                    UFSFilterConfigurationCmd cmd, UFSFilterConfigurationExtCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isOpenCmd())
                    {
                        return mm.openCmd(state, deliverer);
                    }
                    else if (cmd.isSetCaseSensitive())
                    {
                        return mm.setCaseSensitive(state, deliverer);
                    }
                    else if (cmd.isSetFilterEnts())
                    {
                        return mm.setFilterEnts(state, deliverer);
                    }
                    else if (cmd.isSetFilterAttrs())
                    {
                        return mm.setFilterAttrs(state, deliverer);
                    }
                    else if (cmd.isSetFilterRels())
                    {
                        return mm.setFilterRels(state, deliverer);
                    }
                    else if (cmd.isSetFilterFuncs())
                    {
                        return mm.setFilterFuncs(state, deliverer);
                    }
                    else if (cmd.isSetSearchNames())
                    {
                        return mm.setSearchNames(state, cmd.asSetSearchNames(), deliverer);
                    }
                    else if (cmd.isCloseCmd())
                    {
                        return mm.closeCmd(state, deliverer);
                    }
                    else if (cmd.isResetPressedCmd())
                    {
                        return mm.resetPressedCmd(state, deliverer);
                    }
                    else if (cmd.isOkPressedCmd())
                    {
                        return mm.okPressedCmd(state, deliverer);
                    }
                    else if (cmd.isCancelPressedCmd())
                    {
                        return mm.cancelPressedCmd(state, deliverer);
                    }
                    else if (cmd.isSetPrefixMode())
                    {
                        return mm.setPrefixMode(state, deliverer);
                    }
                    else
                    {
                        throw Err.errM(cmd);
                    }
                }
            }

            public NianioConvFunc()
            {
            }
        }

        /// <summary>
        /// Drives a step function one command at a time. state holds the current value, and each
        /// command sent through getIntf() or getMMIntf() replaces it with the function's result.
        /// Both views share the same state and the same accumulator, so commands sent through
        /// either one, in any mix, apply in call order. getResult and getExternalCmds read the
        /// outcome once the commands have been sent.
        /// </summary>
        [JavaFlags(41)]
        public class InvokerST
        {
            /// <summary>
            /// Not readonly: the inner views overwrite it on every command, so it holds the initial
            /// state only until the first command arrives.
            /// </summary>
            private UFSFilterConfigurationState state;

            private readonly UFSFilterConfigurationCmd.MMST mm;

            private readonly UFSFilterConfigurationCmd.MMIntfST mmIntf;

            /// <summary>
            /// Collects external commands. It is passed as the deliverer to each step, and
            /// getExternalCmds returns its getResult().
            /// </summary>
            private readonly UFSFilterConfigurationExtCmds.AccST acc;

            /// <summary>
            /// Given the command-object form, this builds the per-case form with NianioConvFunc so
            /// that both views can be offered. The overload below does the reverse.
            /// </summary>
            public static UFSFilterConfigurationCmd.InvokerST create(UFSFilterConfigurationState state,
                UFSFilterConfigurationCmd.NianioFunc func)
            {
                return new UFSFilterConfigurationCmd.InvokerST(state, func,
                    UFSFilterConfigurationCmd.NianioConvFunc.asNianioMMFunc(func));
            }

            public static UFSFilterConfigurationCmd.InvokerST create(UFSFilterConfigurationState state,
                UFSFilterConfigurationCmd.NianioMMFunc func)
            {
                return new UFSFilterConfigurationCmd.InvokerST(state,
                    UFSFilterConfigurationCmd.NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// Command-object view. Each invoke runs func on the invoker's current state and stores
            /// the returned state back.
            /// </summary>
            [JavaInterfaces("1;genrap/ui/appLogic/ufscomp/types/UFSFilterConfigurationCmd+MMST;")]
            [InnerAttribute]
            [JavaFlags(34)]
            private class MyIntf : UFSFilterConfigurationCmd.MMST
            {
                private readonly UFSFilterConfigurationCmd.NianioFunc func;

                /// <summary>
                /// Back reference to the owning invoker. Its state and acc are read at call time,
                /// so each call sees the state left by the previous one.
                /// </summary>
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private InvokerST outer;

                public MyIntf(UFSFilterConfigurationCmd.InvokerST invoker, UFSFilterConfigurationCmd.NianioFunc func)
                {
                    outer = invoker;
                    if (invoker == null)
                        com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
                    this.func = func;
                }

                /// <summary>
                /// If func throws, outer.state keeps its previous value, because the assignment
                /// never takes place.
                /// </summary>
                public virtual void invoke(UFSFilterConfigurationCmd cmd)
                {
                    outer.state = func.invoke(outer.state, cmd, outer.acc);
                }
            }

            /// <summary>
            /// Per-case view. Each method runs the matching method of func on the current state,
            /// with acc as the deliverer, and stores the result, as MyIntf does for whole commands.
            /// </summary>
            [JavaInterfaces("1;genrap/ui/appLogic/ufscomp/types/UFSFilterConfigurationCmd+MMIntfST;")]
            [InnerAttribute]
            [JavaFlags(34)]
            private class MyMMIntf : UFSFilterConfigurationCmd.MMIntfST
            {
                private readonly UFSFilterConfigurationCmd.NianioMMFunc func;

                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private InvokerST outer;

                public MyMMIntf(UFSFilterConfigurationCmd.InvokerST invoker, UFSFilterConfigurationCmd.NianioMMFunc func)
                {
                    outer = invoker;
                    if (invoker == null)
                        com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
                    this.func = func;
                }

                public virtual void openCmd()
                {
                    outer.state = func.openCmd(outer.state, outer.acc);
                }

                public virtual void setCaseSensitive()
                {
                    outer.state = func.setCaseSensitive(outer.state, outer.acc);
                }

                public virtual void setFilterEnts()
                {
                    outer.state = func.setFilterEnts(outer.state, outer.acc);
                }

                public virtual void setFilterAttrs()
                {
                    outer.state = func.setFilterAttrs(outer.state, outer.acc);
                }

                public virtual void setFilterRels()
                {
                    outer.state = func.setFilterRels(outer.state, outer.acc);
                }

                public virtual void setFilterFuncs()
                {
                    outer.state = func.setFilterFuncs(outer.state, outer.acc);
                }

                /// <summary>
                /// The only case with an argument. The selection is passed straight to func, and no
                /// command object is built on this path.
                /// </summary>
                public virtual void setSearchNames(SearchNamesSelection value)
                {
                    outer.state = func.setSearchNames(outer.state, value, outer.acc);
                }

                public virtual void closeCmd()
                {
                    outer.state = func.closeCmd(outer.state, outer.acc);
                }

                public virtual void resetPressedCmd()
                {
                    outer.state = func.resetPressedCmd(outer.state, outer.acc);
                }

                public virtual void okPressedCmd()
                {
                    outer.state = func.okPressedCmd(outer.state, outer.acc);
                }

                public virtual void cancelPressedCmd()
                {
                    outer.state = func.cancelPressedCmd(outer.state, outer.acc);
                }

                public virtual void setPrefixMode()
                {
                    outer.state = func.setPrefixMode(outer.state, outer.acc);
                }
            }

            /// <summary>
            /// Returns the state after every command sent so far, or the initial state if none has
            /// been sent.
            /// </summary>
            public virtual UFSFilterConfigurationState getResult()
            {
                return state;
            }

            public virtual UFSFilterConfigurationCmd.MMST getIntf()
            {
                return mm;
            }

            public virtual UFSFilterConfigurationCmd.MMIntfST getMMIntf()
            {
                return mmIntf;
            }

            /// <summary>
            /// Asks the accumulator for the external commands handed to it by the steps run so far.
            /// </summary>
            public virtual UFSFilterConfigurationExtCmds getExternalCmds()
            {
                return acc.getResult();
            }

            /// <summary>
            /// Private, because the create overloads make sure that func and mmFunc describe the
            /// same behaviour, one being a converted view of the other. acc is created before the
            /// views, though the views read it only when a command is sent.
            /// </summary>
            private InvokerST(UFSFilterConfigurationState state, UFSFilterConfigurationCmd.NianioFunc func,
                UFSFilterConfigurationCmd.NianioMMFunc mmFunc)
            {
                acc = new UFSFilterConfigurationExtCmds.AccST();
                this.state = state;
                mm = new UFSFilterConfigurationCmd.InvokerST.MyIntf(this, func);
                mmIntf = new UFSFilterConfigurationCmd.InvokerST.MyMMIntf(this, mmFunc);
            }
        }

        /// <summary>
        /// Step function taking a whole command. It gets the current state, returns the next one,
        /// and may hand external commands to the deliverer.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface NianioFunc
        {
            UFSFilterConfigurationState invoke(UFSFilterConfigurationState state, UFSFilterConfigurationCmd cmd,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Consumer of a whole command that returns nothing. Any result is kept by the
        /// implementation, as InvokerST's views keep it in the invoker's state.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MMST
        {
            void invoke(UFSFilterConfigurationCmd cmd);
        }

        /// <summary>
        /// Per-case form of NianioFunc, with one method per command, each taking a state and
        /// returning the next one. Only setSearchNames takes the selection payload.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface NianioMMFunc
        {
            UFSFilterConfigurationState openCmd(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState setCaseSensitive(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState setFilterEnts(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState setFilterAttrs(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState setFilterRels(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState setFilterFuncs(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState setSearchNames(UFSFilterConfigurationState state, SearchNamesSelection value,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState closeCmd(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState resetPressedCmd(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState okPressedCmd(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState cancelPressedCmd(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);

            UFSFilterConfigurationState setPrefixMode(UFSFilterConfigurationState state,
                UFSFilterConfigurationExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-case form of MMST, with no state passed or returned. Only setSearchNames takes an
        /// argument.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MMIntfST
        {
            void openCmd();

            void setCaseSensitive();

            void setFilterEnts();

            void setFilterAttrs();

            void setFilterRels();

            void setFilterFuncs();

            void setSearchNames(SearchNamesSelection value);

            void closeCmd();

            void resetPressedCmd();

            void okPressedCmd();

            void cancelPressedCmd();

            void setPrefixMode();
        }
    }
}
