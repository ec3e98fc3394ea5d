/*
 * Represents one command sent to the wizards-setup dialog as an immutable value, tagged by a
 * variant number from 0 to 5 and carrying a payload for every variant except the init command.
 * Handlers can take these commands in two forms: as one invoke method that gets the whole command,
 * or as one method per command. NianioConvFunc and MMConvST convert between the two forms by
 * building a command from each per-command call, or by testing the variant and unpacking the
 * payload. InvokerST holds the current dialog state plus an accumulator of external commands, and
 * feeds each command through a handler that returns the next state. Equality and hashing compare
 * the variant and the payload, so commands can be compared and used as keys.
 */
#region Using Directives
using System;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.ui.appLogic.dialog.types;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Runtime.CompilerServices;
#endregion

namespace genrap.ui.appLogic.mgrs.types
{
/// <summary>
/// The variant field selects the command and value holds its payload: 0 init (no payload), 1 and 2
/// the Ec width and height strings, 3 and 4 the Pd width and height strings, 5 close with a
/// DialogResult.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]public class WizardsSetupCmd : ImmObject
{
 /// <summary>
 /// Per-command form for handlers that keep their own state and return nothing; each method matches
 /// one variant and receives the payload already unpacked.
 /// </summary>
 public interface MMIntfST
 {
  void initCmd();
  void setEcWidthCmd(String value);
  void setEcHeightCmd(String value);
  void setPdWidthCmd(String value);
  void setPdHeightCmd(String value);
  void closeCmd(DialogResult value);
 }

 /// <summary>
 /// Single-entry form of the same handler: the whole command is passed and the handler picks the
 /// variant itself.
 /// </summary>
 public interface MMST
 {
  void invoke(WizardsSetupCmd cmd);
 }

 /// <summary>
 /// Pure-step form: takes the current state and one command and returns the next state, sending any
 /// external commands through the deliverer instead of a return value.
 /// </summary>
 public interface NianioFunc
 {
  WizardsSetupDialogState invoke(WizardsSetupDialogState state, WizardsSetupCmd cmd, WizardsSetupExtCmds.AccIntfFunc deliverer);
 }

 /// <summary>
 /// Per-command version of NianioFunc; each method receives the state, the unpacked payload and the
 /// deliverer, and returns the next state.
 /// </summary>
 public interface NianioMMFunc
 {
  WizardsSetupDialogState initCmd(WizardsSetupDialogState state, WizardsSetupExtCmds.AccIntfFunc deliverer);
  WizardsSetupDialogState setEcWidthCmd(WizardsSetupDialogState state, String value, WizardsSetupExtCmds.AccIntfFunc deliverer);
  WizardsSetupDialogState setEcHeightCmd(WizardsSetupDialogState state, String value, WizardsSetupExtCmds.AccIntfFunc deliverer);
  WizardsSetupDialogState setPdWidthCmd(WizardsSetupDialogState state, String value, WizardsSetupExtCmds.AccIntfFunc deliverer);
  WizardsSetupDialogState setPdHeightCmd(WizardsSetupDialogState state, String value, WizardsSetupExtCmds.AccIntfFunc deliverer);
  WizardsSetupDialogState closeCmd(WizardsSetupDialogState state, DialogResult value, WizardsSetupExtCmds.AccIntfFunc deliverer);
 }

    /// <summary>
    /// Runs commands against stored state: both the single-entry facade and the per-command facade
    /// write the handler's returned state back into the same state field, so the two can be mixed
    /// on one invoker. Call commands first, then read getResult and getExternalCmds.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]public class InvokerST
    {
         /// <summary>
         /// Single-entry facade bound to one invoker; it stores nothing but the handler and reads
         /// and replaces the owner's state on each call.
         /// </summary>
         [com.ms.vjsharp.cor.InnerAttribute,com.ms.vjsharp.cor.JavaFlags(34)]private class MyIntf : WizardsSetupCmd.MMST
         {
             private readonly WizardsSetupCmd.NianioFunc func;

             private WizardsSetupCmd.InvokerST owner;

             public MyIntf(WizardsSetupCmd.InvokerST owner, WizardsSetupCmd.NianioFunc func)
             {
              this.owner = owner;
              if (owner == null)
              {
               ObjectImpl.getClass(owner);
              }
              this.func = func;
             }

             /// <summary>
             /// Each call is one state step: the owner's current state and its accumulator go to
             /// the handler and the returned state replaces the old one, so the next command sees
             /// it.
             /// </summary>
             public virtual void invoke(WizardsSetupCmd cmd)
             {
                owner.state = func.invoke(owner.state, cmd, owner.acc);
             }

             [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual object MemberwiseClone()
             {
              ObjectImpl.clone(this);
              return base.MemberwiseClone();
             }

             [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
             {
              return ObjectImpl.jloToString(this);
             }
         }

         /// <summary>
         /// Per-command facade bound to one invoker; every method follows the same pattern of
         /// passing the owner's state and accumulator to the matching handler method and storing
         /// the result.
         /// </summary>
         [com.ms.vjsharp.cor.InnerAttribute,com.ms.vjsharp.cor.JavaFlags(34)]private class MyMMIntf : WizardsSetupCmd.MMIntfST
         {
             private readonly WizardsSetupCmd.NianioMMFunc func;

             private WizardsSetupCmd.InvokerST owner;

             public MyMMIntf(WizardsSetupCmd.InvokerST owner, WizardsSetupCmd.NianioMMFunc func)
             {
              this.owner = owner;
              if (owner == null)
              {
               ObjectImpl.getClass(owner);
              }
              this.func = func;
             }

             /// <summary>
             /// Init has no payload, so only the state and accumulator are passed.
             /// </summary>
             public virtual void initCmd()
             {
                owner.state = func.initCmd(owner.state, owner.acc);
             }

             public virtual void setEcWidthCmd(String value)
             {
                owner.state = func.setEcWidthCmd(owner.state, value, owner.acc);
             }

             public virtual void setEcHeightCmd(String value)
             {
                owner.state = func.setEcHeightCmd(owner.state, value, owner.acc);
             }

             public virtual void setPdWidthCmd(String value)
             {
                owner.state = func.setPdWidthCmd(owner.state, value, owner.acc);
             }

             public virtual void setPdHeightCmd(String value)
             {
                owner.state = func.setPdHeightCmd(owner.state, value, owner.acc);
             }

             public virtual void closeCmd(DialogResult value)
             {
                owner.state = func.closeCmd(owner.state, value, owner.acc);
             }

             [com.ms.vjsharp.cor.JavaFlags(4227077),com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual object MemberwiseClone()
             {
              ObjectImpl.clone(this);
              return base.MemberwiseClone();
             }

             [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
             {
              return ObjectImpl.jloToString(this);
             }
         }

        /// <summary>
        /// Takes a single-entry handler and wraps it as a per-command handler, so both facades end
        /// up calling the same logic.
        /// </summary>
        public static WizardsSetupCmd.InvokerST create(WizardsSetupDialogState state, WizardsSetupCmd.NianioFunc func)
        {
            return new InvokerST(state, func, WizardsSetupCmd.NianioConvFunc.asNianioMMFunc(func));
        }

        /// <summary>
        /// The reverse of the other overload: a per-command handler is wrapped so the single-entry
        /// facade dispatches into it by variant.
        /// </summary>
        public static WizardsSetupCmd.InvokerST create(WizardsSetupDialogState state, WizardsSetupCmd.NianioMMFunc func)
        {
            return new InvokerST(state, WizardsSetupCmd.NianioConvFunc.asNianioFunc(func), func);
        }

        /// <summary>
        /// Private so that both handler forms are always supplied as a matched pair by the create
        /// overloads. A new, empty accumulator is made per invoker, so external commands from
        /// different invokers never mix.
        /// </summary>
        private InvokerST(WizardsSetupDialogState state, WizardsSetupCmd.NianioFunc func, WizardsSetupCmd.NianioMMFunc mmFunc)
        {
            // Passed as the deliverer on every command, so any external command a handler emits
            // collects here until getExternalCmds is read.
            acc = new WizardsSetupExtCmds.AccST();
            this.state = state;
            mm = new MyIntf(this, func);
            mmIntf = new MyMMIntf(this, mmFunc);
        }

        /// <summary>
        /// Returns whatever state the last command produced, or the initial state if no command has
        /// run yet.
        /// </summary>
        public virtual WizardsSetupDialogState getResult()
        {
            return state;
        }

        public virtual WizardsSetupCmd.MMST getIntf()
        {
            return mm;
        }

        public virtual WizardsSetupCmd.MMIntfST getMMIntf()
        {
            return mmIntf;
        }

        /// <summary>
        /// Builds the collected external commands from the accumulator; read it after the commands
        /// whose output is wanted have run.
        /// </summary>
        public virtual WizardsSetupExtCmds getExternalCmds()
        {
            return acc.getResult();
        }

        /// <summary>
        /// The only mutable field: each command replaces it with the handler's return value.
        /// </summary>
        private WizardsSetupDialogState state;
        private readonly WizardsSetupCmd.MMST mm;  
        private readonly WizardsSetupCmd.MMIntfST mmIntf;
        private readonly WizardsSetupExtCmds.AccST acc;

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),com.ms.vjsharp.cor.JavaFlags(4227077)]public new virtual object MemberwiseClone()
        {
         ObjectImpl.clone(this);
         return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
        {
         return ObjectImpl.jloToString(this);
        }
    }

    /// <summary>
    /// Adapters between the two pure handler forms, so code written against one form can be used
    /// where the other is expected.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]public class NianioConvFunc
    {
        /// <summary>
        /// Wraps a single-entry handler: each per-command method packs its arguments into a command
        /// and forwards it to invoke with the same state and deliverer.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(42)]private class MyNianioMMFunc : WizardsSetupCmd.NianioMMFunc
        {
            private readonly WizardsSetupCmd.NianioFunc mm;

            public MyNianioMMFunc(WizardsSetupCmd.NianioFunc mm)
            {
                this.mm = mm;
            }

            public virtual WizardsSetupDialogState initCmd(WizardsSetupDialogState state, WizardsSetupExtCmds.AccIntfFunc deliverer)
            {
                // createInitCmd returns the shared init instance, so no new object is made here.
                return mm.invoke(state, WizardsSetupCmd.createInitCmd(), deliverer);
            }

            public virtual WizardsSetupDialogState setEcWidthCmd(WizardsSetupDialogState state, String value, WizardsSetupExtCmds.AccIntfFunc deliverer)
            {
                return mm.invoke(state, WizardsSetupCmd.createSetEcWidthCmd(value), deliverer);
            }

            public virtual WizardsSetupDialogState setEcHeightCmd(WizardsSetupDialogState state, String value, WizardsSetupExtCmds.AccIntfFunc deliverer)
            {
                return mm.invoke(state, WizardsSetupCmd.createSetEcHeightCmd(value), deliverer);
            }

            public virtual WizardsSetupDialogState setPdWidthCmd(WizardsSetupDialogState state, String value, WizardsSetupExtCmds.AccIntfFunc deliverer)
            {
                return mm.invoke(state, WizardsSetupCmd.createSetPdWidthCmd(value), deliverer);
            }

            public virtual WizardsSetupDialogState setPdHeightCmd(WizardsSetupDialogState state, String value, WizardsSetupExtCmds.AccIntfFunc deliverer)
            {
                return mm.invoke(state, WizardsSetupCmd.createSetPdHeightCmd(value), deliverer);
            }

            public virtual WizardsSetupDialogState closeCmd(WizardsSetupDialogState state, DialogResult value, WizardsSetupExtCmds.AccIntfFunc deliverer)
            {
                return mm.invoke(state, WizardsSetupCmd.createCloseCmd(value), deliverer);
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077),com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual object MemberwiseClone()
            {
             ObjectImpl.clone(this);
             return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
            {
             return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Wraps a per-command handler: invoke tests the variant and calls the matching method with
        /// the unpacked payload.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(42)]private class MyNianioFunc : WizardsSetupCmd.NianioFunc
        {
            private readonly WizardsSetupCmd.NianioMMFunc mm;

            public MyNianioFunc(WizardsSetupCmd.NianioMMFunc mm)
            {
                this.mm = mm;
            }

            /// <summary>
            /// Variants are tested in order 0 to 5; each branch returns at once, so at most one
            /// handler method runs per command. A close command, for example, fails the first five
            /// tests and reaches mm.closeCmd with the DialogResult from asCloseCmd.
            /// </summary>
            public virtual WizardsSetupDialogState invoke(WizardsSetupDialogState state, WizardsSetupCmd cmd, WizardsSetupExtCmds.AccIntfFunc deliverer)
            {
                if (cmd.isInitCmd())
                {
                    return mm.initCmd(state, deliverer);
                }
                else
                {
                    if (cmd.isSetEcWidthCmd())
                    {
                        return mm.setEcWidthCmd(state, cmd.asSetEcWidthCmd(), deliverer);
                    }
                    else
                    {
                        if (cmd.isSetEcHeightCmd())
                        {
                            return mm.setEcHeightCmd(state, cmd.asSetEcHeightCmd(), deliverer);
                        }
                        else
                        {
                            if (cmd.isSetPdWidthCmd())
                            {
                                return mm.setPdWidthCmd(state, cmd.asSetPdWidthCmd(), deliverer);
                            }
                            else
                            {
                                if (cmd.isSetPdHeightCmd())
                                {
                                    return mm.setPdHeightCmd(state, cmd.asSetPdHeightCmd(), deliverer);
                                }
                                else
                                {
                                    if (cmd.isCloseCmd())
                                    {
                                        return mm.closeCmd(state, cmd.asCloseCmd(), deliverer);
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when no variant test matched; the command itself is passed to the
                // error.
                throw Err.errM(cmd);
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077),com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual object MemberwiseClone()
            {
             ObjectImpl.clone(this);
             return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
            {
             return ObjectImpl.jloToString(this);
            }
        }

        public static WizardsSetupCmd.NianioMMFunc asNianioMMFunc(WizardsSetupCmd.NianioFunc mm)
        {
            return new MyNianioMMFunc(mm);
        }

        public static WizardsSetupCmd.NianioFunc asNianioFunc(WizardsSetupCmd.NianioMMFunc mm)
        {
            return new MyNianioFunc(mm);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077),com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual object MemberwiseClone()
        {
         ObjectImpl.clone(this);
         return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
        {
         return ObjectImpl.jloToString(this);
        }
    }

    /// <summary>
    /// Same two-way adaptation as NianioConvFunc, but for the stateless forms that return nothing,
    /// so the handler keeps any state itself.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]public class MMConvST
    {
        /// <summary>
        /// Unpacks a command by variant and calls the matching per-command method; the tests run in
        /// the same 0 to 5 order as elsewhere in this type.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(42)]private class MyMM : WizardsSetupCmd.MMST
        {
            private readonly WizardsSetupCmd.MMIntfST mm;

            public MyMM(WizardsSetupCmd.MMIntfST mm)
            {
                this.mm = mm;
            }

            public virtual void invoke(WizardsSetupCmd cmd)
            {
                if (cmd.isInitCmd())
                {
                    mm.initCmd();
                }
                else
                {
                    if (cmd.isSetEcWidthCmd())
                    {
                        mm.setEcWidthCmd(cmd.asSetEcWidthCmd());
                    }
                    else
                    {
                        if (cmd.isSetEcHeightCmd())
                        {
                            mm.setEcHeightCmd(cmd.asSetEcHeightCmd());
                        }
                        else
                        {
                            if (cmd.isSetPdWidthCmd())
                            {
                                mm.setPdWidthCmd(cmd.asSetPdWidthCmd());
                            }
                            else
                            {
                                if (cmd.isSetPdHeightCmd())
                                {
                                    mm.setPdHeightCmd(cmd.asSetPdHeightCmd());
                                }
                                else
                                {
                                    if (cmd.isCloseCmd())
                                    {
                                        mm.closeCmd(cmd.asCloseCmd());
                                    }
                                    else
                                    {
                                        // Unlike the pure adapter, this error is raised without
                                        // the command attached.
                                        throw Err.err();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077),com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual object MemberwiseClone()
            {
             ObjectImpl.clone(this);
             return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
            {
             return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Packs each per-command call into a command value and forwards it to a single-entry
        /// handler.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(42)]private class MyMMIntf : WizardsSetupCmd.MMIntfST
        {
            private readonly WizardsSetupCmd.MMST mm;

            public MyMMIntf(WizardsSetupCmd.MMST mm)
            {
                this.mm = mm;
            }

            public virtual void initCmd()
            {
                mm.invoke(WizardsSetupCmd.createInitCmd());
            }

            public virtual void setEcWidthCmd(String value)
            {
                mm.invoke(WizardsSetupCmd.createSetEcWidthCmd(value));
            }

            public virtual void setEcHeightCmd(String value)
            {
                mm.invoke(WizardsSetupCmd.createSetEcHeightCmd(value));
            }

            public virtual void setPdWidthCmd(String value)
            {
                mm.invoke(WizardsSetupCmd.createSetPdWidthCmd(value));
            }

            public virtual void setPdHeightCmd(String value)
            {
                mm.invoke(WizardsSetupCmd.createSetPdHeightCmd(value));
            }

            public virtual void closeCmd(DialogResult value)
            {
                mm.invoke(WizardsSetupCmd.createCloseCmd(value));
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077),com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual object MemberwiseClone()
            {
             ObjectImpl.clone(this);
             return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
            {
             return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Turns a single-entry handler into the per-command form.
        /// </summary>
        public static WizardsSetupCmd.MMIntfST asIntf(WizardsSetupCmd.MMST mm)
        {
            return new MyMMIntf(mm);
        }

        /// <summary>
        /// Turns a per-command handler into the single-entry form.
        /// </summary>
        public static WizardsSetupCmd.MMST asSimple(WizardsSetupCmd.MMIntfST mm)
        {
            return new MyMM(mm);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077),com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual object MemberwiseClone()
        {
         ObjectImpl.clone(this);
         return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]public override string ToString()
        {
         return ObjectImpl.jloToString(this);
        }
    }

        /// <summary>
        /// Payload-free constructor; used only for variant 0 through the shared init instance.
        /// </summary>
        private WizardsSetupCmd(int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Constructor for the variants that carry a payload.
        /// </summary>
        private WizardsSetupCmd(int variant, object value)
        {
            hash = 0;
            // Every payload variant requires a non-null value, so null is left to mean only the
            // init command, and eq and GetHashCode depend on that.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns one shared instance, so every init command is the same reference.
        /// </summary>
        public static WizardsSetupCmd createInitCmd()
        {
            return CONST_INITCMD;
        }

        /// <summary>
        /// Builds a new command on each call; two calls with equal strings give distinct objects
        /// that still compare equal through eq.
        /// </summary>
        public static WizardsSetupCmd createSetEcWidthCmd(String value)
        {
            return new WizardsSetupCmd(1, value);
        }

        public static WizardsSetupCmd createSetEcHeightCmd(String value)
        {
            return new WizardsSetupCmd(2, value);
        }

        public static WizardsSetupCmd createSetPdWidthCmd(String value)
        {
            return new WizardsSetupCmd(3, value);
        }

        public static WizardsSetupCmd createSetPdHeightCmd(String value)
        {
            return new WizardsSetupCmd(4, value);
        }

        public static WizardsSetupCmd createCloseCmd(DialogResult value)
        {
            // The DialogResult is stored as an object and cast back in asCloseCmd.
            return new WizardsSetupCmd(5, value);
        }

        /// <summary>
        /// The is-tests only compare the variant number and do not look at the payload.
        /// </summary>
        public virtual Boolean isInitCmd()
        {
            return variant == 0;
        }

        public virtual Boolean isSetEcWidthCmd()
        {
            return variant == 1;
        }

        /// <summary>
        /// The ensure check guards against reading the wrong payload, so asking a width command for
        /// its height (createSetEcWidthCmd("640").asSetEcHeightCmd()) fails it instead of returning
        /// "640".
        /// </summary>
        public virtual String asSetEcWidthCmd()
        {
            SchemaException.ensure(isSetEcWidthCmd());
            return VerifierFix.genCastToString(value);
        }

        public virtual Boolean isSetEcHeightCmd()
        {
            return variant == 2;
        }

        public virtual String asSetEcHeightCmd()
        {
            SchemaException.ensure(isSetEcHeightCmd());
            return VerifierFix.genCastToString(value);
        }

        public virtual Boolean isSetPdWidthCmd()
        {
            return variant == 3;
        }

        public virtual String asSetPdWidthCmd()
        {
            SchemaException.ensure(isSetPdWidthCmd());
            return VerifierFix.genCastToString(value);
        }

        public virtual Boolean isSetPdHeightCmd()
        {
            return variant == 4;
        }

        public virtual String asSetPdHeightCmd()
        {
            SchemaException.ensure(isSetPdHeightCmd());
            return VerifierFix.genCastToString(value);
        }

        public virtual Boolean isCloseCmd()
        {
            return variant == 5;
        }

        public virtual DialogResult asCloseCmd()
        {
            SchemaException.ensure(isCloseCmd());
            // Safe to cast only after the ensure above, since variant 5 is always built from a
            // DialogResult.
            return (DialogResult)(value);
        }

        /// <summary>
        /// Checks only that the variant is one of the six known ones and does nothing else; any
        /// other variant raises an error that includes this command.
        /// </summary>
        public virtual void match()
        {
            if (isInitCmd())
            {
                return;
            }
            else
            {
                if (isSetEcWidthCmd())
                {
                }
                else
                {
                    if (isSetEcHeightCmd())
                    {
                    }
                    else
                    {
                        if (isSetPdWidthCmd())
                        {
                        }
                        else
                        {
                            if (isSetPdHeightCmd())
                            {
                            }
                            else
                            {
                                if (isCloseCmd())
                                {
                                }
                                else
                                {
                                    throw Err.errM(this);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like match, but also runs each variant's accessor, so its ensure check and payload cast
        /// both run; the unpacked values are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isInitCmd())
            {
            }
            else
            {
                if (isSetEcWidthCmd())
                {
                    asSetEcWidthCmd();
                }
                else
                {
                    if (isSetEcHeightCmd())
                    {
                        asSetEcHeightCmd();
                    }
                    else
                    {
                        if (isSetPdWidthCmd())
                        {
                            asSetPdWidthCmd();
                        }
                        else
                        {
                            if (isSetPdHeightCmd())
                            {
                                asSetPdHeightCmd();
                            }
                            else
                            {
                                if (isCloseCmd())
                                {
                                    asCloseCmd();
                                }
                                else
                                {
                                    throw Err.errM(this);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders the variant name with its payload in brackets, for example "setEcWidthCmd(640)"
        /// for a width command holding "640", and plain "initCmd" for the init command.
        /// </summary>
        public override String ToString()
        {
            if (isInitCmd())
            {
                return "initCmd";
            }
            else
            {
                if (isSetEcWidthCmd())
                {
                    return new java.lang.StringBuffer().append("setEcWidthCmd(").append(asSetEcWidthCmd()).append(")").ToString();
                }
                else
                {
                    if (isSetEcHeightCmd())
                    {
                        return new java.lang.StringBuffer().append("setEcHeightCmd(").append(asSetEcHeightCmd()).append(")").ToString();
                    }
                    else
                    {
                        if (isSetPdWidthCmd())
                        {
                            return new java.lang.StringBuffer().append("setPdWidthCmd(").append(asSetPdWidthCmd()).append(")").ToString();
                        }
                        else
                        {
                            if (isSetPdHeightCmd())
                            {
                                return new java.lang.StringBuffer().append("setPdHeightCmd(").append(asSetPdHeightCmd()).append(")").ToString();
                            }
                            else
                            {
                                if (isCloseCmd())
                                {
                                    return new java.lang.StringBuffer().append("closeCmd(").append((Object)asCloseCmd()).append(")").ToString();
                                }
                                else
                                {
                                    // A variant outside 0 to 5 has no name to print, so an error
                                    // is raised instead.
                                    throw SchemaException.err();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fixed constant mixed into the hash of the payload-free init command, and also used
        /// whenever the computed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 0x70FCFDE5;

        /// <summary>
        /// Two commands are equal when their variant numbers match and their payloads are both null
        /// or equal by Equals.
        /// </summary>
        public virtual Boolean eq(WizardsSetupCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Same reference, which covers any two init commands since they share one instance.
            if (this == obj)
            {
                return true;
            }

            if (variant == obj.variant)
            {
                // A null value only occurs for the init command, so the null branch compares init
                // commands and the other branch compares payloads.
                if (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any non-WizardsSetupCmd argument, null included, returns false, and otherwise equality
        /// is left to eq.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            return obj is WizardsSetupCmd && eq((WizardsSetupCmd)(obj));
        }

        /// <summary>
        /// Computed on first use and then cached in hash, where zero means not yet computed; the
        /// fields are readonly, so the cached value stays valid.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The base value depends only on the variant, for example 0*(0-79)+1601 = 1601 for
                // init, 1*(1-79)+1601 = 1523 for the Ec width command and 5*(5-79)+1601 = 1231 for
                // close.
                int h = variant * (variant - 79) + 1601;

                if (value != null)
                {
                    h = h ^ (value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value));
                }
                else
                {
                    h = h ^ TYPE_HASH;
                }

                // Zero is reserved to mean not computed, so a result of zero is replaced by
                // TYPE_HASH, and the cache is then never recomputed.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077),com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Cached hash code; zero means not computed yet.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// The one shared init command, created when the type is first initialized and returned by
        /// createInitCmd.
        /// </summary>
        private static readonly WizardsSetupCmd CONST_INITCMD = new WizardsSetupCmd(0);
    }
}
