namespace genrap.ui.appLogic.mgrs.types
{
   using System;
   using System.ComponentModel;
   using com.ms.vjsharp.cor;
   using com.ms.vjsharp.lang;
   using schema.runtime.datatypes;
   using schema.runtime.err;
   using ocean.common;

   [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class DataSourcePasswdDialogCmd : ImmObject
   {
      /// <summary>
      /// GetHashCode uses this constant twice: it XORs it in when there is no payload, and it
      /// substitutes it when the computed hash comes out as 0. Because of the second use, the cache
      /// field never holds 0 once computed.
      /// </summary>
      private const int TYPE_HASH = 453438095;

      /// <summary>
      /// Lazily cached hash code, where 0 means not yet computed. The cache is safe because variant
      /// and value are readonly, so the hash of an instance cannot change after the first call.
      /// </summary>
      private int hash;

      /// <summary>
      /// The constructors are private, and no shown code builds variants 0, 3, 4 or 5 except these
      /// fields. So each payload-free command exists once, and eq usually settles on its reference
      /// check.
      /// </summary>
      private static readonly DataSourcePasswdDialogCmd CONST_INITCMD = new DataSourcePasswdDialogCmd(0);

      private static readonly DataSourcePasswdDialogCmd CONST_PRESSCONNECTCMD = new DataSourcePasswdDialogCmd(3);

      private static readonly DataSourcePasswdDialogCmd CONST_PRESSOFFLINECMD = new DataSourcePasswdDialogCmd(4);

      private static readonly DataSourcePasswdDialogCmd CONST_PRESSCANCELCMD = new DataSourcePasswdDialogCmd(5);

      /// <summary>
      /// Variant codes are 0 init, 1 setPasswd, 2 setUser, 3 pressConnect, 4 pressOffline and 5
      /// pressCancel. Each is* method compares against one of these numbers, so a new code must be
      /// added to every dispatcher below.
      /// </summary>
      private readonly int variant;

      /// <summary>
      /// The value is null for variants 0, 3, 4 and 5, and a non-null string for 1 and 2. eq and
      /// GetHashCode both rely on this split.
      /// </summary>
      private readonly Object value;

      private DataSourcePasswdDialogCmd(int variant)
         : base()
      {
         this.hash = 0;
         this.variant = variant;
         this.value = null;
      }

      private DataSourcePasswdDialogCmd(int variant, Object value)
         : base()
      {
         this.hash = 0;
         // The two-argument constructor requires a non-null payload through
         // SchemaException.ensure. This keeps a null value meaning "payload-free variant" and
         // nothing else.
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }

      public static DataSourcePasswdDialogCmd createInitCmd()
      {
         return CONST_INITCMD;
      }

      /// <summary>
      /// Each call returns a new instance because the payload differs per call. Passing null goes
      /// into the constructor's ensure check.
      /// </summary>
      public static DataSourcePasswdDialogCmd createSetPasswdCmd(String value)
      {
         return new DataSourcePasswdDialogCmd(1, value);
      }

      public static DataSourcePasswdDialogCmd createSetUserCmd(String value)
      {
         return new DataSourcePasswdDialogCmd(2, value);
      }

      public static DataSourcePasswdDialogCmd createPressConnectCmd()
      {
         return CONST_PRESSCONNECTCMD;
      }

      public static DataSourcePasswdDialogCmd createPressOfflineCmd()
      {
         return CONST_PRESSOFFLINECMD;
      }

      public static DataSourcePasswdDialogCmd createPressCancelCmd()
      {
         return CONST_PRESSCANCELCMD;
      }

      public virtual bool isInitCmd()
      {
         return variant == 0;
      }

      public virtual bool isSetPasswdCmd()
      {
         return variant == 1;
      }

      /// <summary>
      /// Requires this to be a set-password command before unpacking. Convert.ToString hands back
      /// the stored string itself.
      /// </summary>
      public virtual String asSetPasswdCmd()
      {
         SchemaException.ensure(isSetPasswdCmd());
         return System.Convert.ToString(value);
      }

      public virtual bool isSetUserCmd()
      {
         return variant == 2;
      }

      /// <summary>
      /// This mirrors asSetPasswdCmd for variant 2, and is guarded the same way against being
      /// called on any other variant.
      /// </summary>
      public virtual String asSetUserCmd()
      {
         SchemaException.ensure(isSetUserCmd());
         return System.Convert.ToString(value);
      }

      public virtual bool isPressConnectCmd()
      {
         return variant == 3;
      }

      public virtual bool isPressOfflineCmd()
      {
         return variant == 4;
      }

      public virtual bool isPressCancelCmd()
      {
         return variant == 5;
      }

      /// <summary>
      /// Accepts any of the six known variants and throws Err.errM(this) for anything else. With
      /// the private constructors, only codes 0 to 5 are ever created by the shown code.
      /// </summary>
      public virtual void match()
      {
         if (isInitCmd() || isSetPasswdCmd() || isSetUserCmd() || isPressConnectCmd() || isPressOfflineCmd() || isPressCancelCmd())
         {
            return;
         }
         else
         {
            throw Err.errM(this);
         }
      }

      /// <summary>
      /// Like match, but for payload variants it also calls the matching as* accessor. This runs
      /// its ensure check as well as the variant test.
      /// </summary>
      public virtual void matchUnpack()
      {
         if (isInitCmd())
         {
         }
         else if (isSetPasswdCmd())
         {
            this.asSetPasswdCmd();
         }
         else if (isSetUserCmd())
         {
            this.asSetUserCmd();
         }
         else if (isPressConnectCmd() || isPressOfflineCmd() || isPressCancelCmd())
         {
         }
         else
         {
            throw Err.errM(this);
         }
      }

      /// <summary>
      /// The payload variants render with their value in parentheses, for example setUserCmd(bob).
      /// An unknown variant ends in SchemaException.err().
      /// </summary>
      public override String ToString()
      {
         if (isInitCmd())
         {
            return "initCmd";
         }
         else if (isSetPasswdCmd())
         {
            return "setPasswdCmd(" + this.asSetPasswdCmd() + ")";
         }
         else if (isSetUserCmd())
         {
            return "setUserCmd(" + this.asSetUserCmd() + ")";
         }
         else if (isPressConnectCmd())
         {
            return "pressConnectCmd";
         }
         else if (isPressOfflineCmd())
         {
            return "pressOfflineCmd";
         }
         else if (isPressCancelCmd())
         {
            return "pressCancelCmd";
         }
         else
         {
            throw SchemaException.err();
         }
      }

      /// <summary>
      /// Commands are equal when the variants match and the payloads are both null or are equal by
      /// Equals. For example, two separate createSetUserCmd("a") results are different references,
      /// but both have variant 2 and value "a", so they compare equal.
      /// </summary>
      public virtual bool eq(DataSourcePasswdDialogCmd obj)
      {
         if (obj == null)
         {
            return false;
         }
         else if (object.ReferenceEquals(this, obj))
         {
            return true;
         }
         else if (variant == obj.variant && ((value == null && obj.value == null) || (value != null && obj.value != null && value.Equals(obj.value))))
         {
            return true;
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// Equals delegates to eq after a type test, so a null or a non-command object gives false.
      /// This keeps Equals consistent with GetHashCode, which hashes the same two fields.
      /// </summary>
      public override bool Equals(Object obj)
      {
         return (obj is DataSourcePasswdDialogCmd) && this.eq((DataSourcePasswdDialogCmd)obj);
      }

      /// <summary>
      /// The hash mixes a variant-only term with the payload's hash. For example, pressConnect
      /// (variant 3, no value) gives 3*(3-79)+1601 = 1373, which is then XORed with TYPE_HASH.
      /// setPasswd (variant 1) starts from 1*(1-79)+1601 = 1523, which is XORed with the string's
      /// hash.
      /// </summary>
      public override int GetHashCode()
      {
         if (this.hash == 0)
         {
            int hash = variant * (variant - 79) + 1601;
            if (value != null)
            {
               // Strings are hashed through StringImpl.hashCode and other payloads through
               // ObjectImpl.hashCode. Equal strings therefore give equal hashes, matching eq's use
               // of Equals.
               hash ^= value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
            }
            else
            {
               hash ^= TYPE_HASH;
            }
            // A result of exactly 0 is replaced by TYPE_HASH. Otherwise the 0 would look like "not
            // cached" and be recomputed on every call.
            this.hash = hash != 0 ? hash : TYPE_HASH;
         }
         return this.hash;
      }

      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual Object MemberwiseClone()
      {
         ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }

      [JavaFlags(41)]
      public class MMConvST
      {
         /// <summary>
         /// Wraps an invoke-style handler so that each per-variant method builds the matching
         /// command and passes it to invoke.
         /// </summary>
         public static DataSourcePasswdDialogCmd.MMIntfST asIntf(DataSourcePasswdDialogCmd.MMST mm)
         {
            return new DataSourcePasswdDialogCmd.MMConvST.MyMMIntf(mm);
         }

         /// <summary>
         /// The reverse of asIntf: wraps a per-variant handler so that invoke unpacks a command and
         /// calls the matching method.
         /// </summary>
         public static DataSourcePasswdDialogCmd.MMST asSimple(DataSourcePasswdDialogCmd.MMIntfST mm)
         {
            return new DataSourcePasswdDialogCmd.MMConvST.MyMM(mm);
         }

         public MMConvST()
            : base()
         {
         }

         [JavaFlags(4227077)]
         [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual Object MemberwiseClone()
         {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override String ToString()
         {
            return ObjectImpl.jloToString(this);
         }

         [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourcePasswdDialogCmd+MMST;")]
         [JavaFlags(42)]
         private class MyMM : DataSourcePasswdDialogCmd.MMST
         {
            private readonly DataSourcePasswdDialogCmd.MMIntfST mm;

            public MyMM(DataSourcePasswdDialogCmd.MMIntfST mm)
               : base()
            {
               this.mm = mm;
            }

            /// <summary>
            /// Tests the variants in the same order as the rest of the class and passes each
            /// payload through the as* accessor. A variant outside 0 to 5 ends in Err.err().
            /// </summary>
            public virtual void invoke(DataSourcePasswdDialogCmd cmd)
            {
               if (cmd.isInitCmd())
               {
                  mm.initCmd();
               }
               else if (cmd.isSetPasswdCmd())
               {
                  mm.setPasswdCmd(cmd.asSetPasswdCmd());
               }
               else if (cmd.isSetUserCmd())
               {
                  mm.setUserCmd(cmd.asSetUserCmd());
               }
               else if (cmd.isPressConnectCmd())
               {
                  mm.pressConnectCmd();
               }
               else if (cmd.isPressOfflineCmd())
               {
                  mm.pressOfflineCmd();
               }
               else if (cmd.isPressCancelCmd())
               {
                  mm.pressCancelCmd();
               }
               else
               {
                  throw Err.err();
               }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
               return ObjectImpl.jloToString(this);
            }
         }

         [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourcePasswdDialogCmd+MMIntfST;")]
         [JavaFlags(42)]
         private class MyMMIntf : DataSourcePasswdDialogCmd.MMIntfST
         {
            private readonly DataSourcePasswdDialogCmd.MMST mm;

            public MyMMIntf(DataSourcePasswdDialogCmd.MMST mm)
               : base()
            {
               this.mm = mm;
            }

            /// <summary>
            /// Uses the shared init instance, so a round trip through both adapters gives back a
            /// command that is eq to the original.
            /// </summary>
            public virtual void initCmd()
            {
               mm.invoke(DataSourcePasswdDialogCmd.createInitCmd());
            }

            public virtual void setPasswdCmd(String value)
            {
               mm.invoke(DataSourcePasswdDialogCmd.createSetPasswdCmd(value));
            }

            public virtual void setUserCmd(String value)
            {
               mm.invoke(DataSourcePasswdDialogCmd.createSetUserCmd(value));
            }

            public virtual void pressConnectCmd()
            {
               mm.invoke(DataSourcePasswdDialogCmd.createPressConnectCmd());
            }

            public virtual void pressOfflineCmd()
            {
               mm.invoke(DataSourcePasswdDialogCmd.createPressOfflineCmd());
            }

            public virtual void pressCancelCmd()
            {
               mm.invoke(DataSourcePasswdDialogCmd.createPressCancelCmd());
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
               return ObjectImpl.jloToString(this);
            }
         }
      }

      [JavaFlags(41)]
      public class NianioConvFunc
      {
         public static DataSourcePasswdDialogCmd.NianioMMFunc asNianioMMFunc(DataSourcePasswdDialogCmd.NianioFunc mm)
         {
            return new DataSourcePasswdDialogCmd.NianioConvFunc.MyNianioMMFunc(mm);
         }

         public static DataSourcePasswdDialogCmd.NianioFunc asNianioFunc(DataSourcePasswdDialogCmd.NianioMMFunc mm)
         {
            return new DataSourcePasswdDialogCmd.NianioConvFunc.MyNianioFunc(mm);
         }

         public NianioConvFunc()
            : base()
         {
         }

         [JavaFlags(4227077)]
         [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual Object MemberwiseClone()
         {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override String ToString()
         {
            return ObjectImpl.jloToString(this);
         }

         [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourcePasswdDialogCmd+NianioMMFunc;")]
         [JavaFlags(42)]
         private class MyNianioMMFunc : DataSourcePasswdDialogCmd.NianioMMFunc
         {
            private readonly DataSourcePasswdDialogCmd.NianioFunc mm;

            public MyNianioMMFunc(DataSourcePasswdDialogCmd.NianioFunc mm)
               : base()
            {
               this.mm = mm;
            }

            /// <summary>
            /// Each method here packs its arguments into a command and returns whatever the wrapped
            /// NianioFunc returns for that command.
            /// </summary>
            public virtual DataSourcePasswdDialogState initCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
            {
               return mm.invoke(state, DataSourcePasswdDialogCmd.createInitCmd(), deliverer);
            }

            public virtual DataSourcePasswdDialogState setPasswdCmd(DataSourcePasswdDialogState state, String value, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
            {
               return mm.invoke(state, DataSourcePasswdDialogCmd.createSetPasswdCmd(value), deliverer);
            }

            public virtual DataSourcePasswdDialogState setUserCmd(DataSourcePasswdDialogState state, String value, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
            {
               return mm.invoke(state, DataSourcePasswdDialogCmd.createSetUserCmd(value), deliverer);
            }

            public virtual DataSourcePasswdDialogState pressConnectCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
            {
               return mm.invoke(state, DataSourcePasswdDialogCmd.createPressConnectCmd(), deliverer);
            }

            public virtual DataSourcePasswdDialogState pressOfflineCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
            {
               return mm.invoke(state, DataSourcePasswdDialogCmd.createPressOfflineCmd(), deliverer);
            }

            public virtual DataSourcePasswdDialogState pressCancelCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
            {
               return mm.invoke(state, DataSourcePasswdDialogCmd.createPressCancelCmd(), deliverer);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
               return ObjectImpl.jloToString(this);
            }
         }

         [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourcePasswdDialogCmd+NianioFunc;")]
         [JavaFlags(42)]
         private class MyNianioFunc : DataSourcePasswdDialogCmd.NianioFunc
         {
            private readonly DataSourcePasswdDialogCmd.NianioMMFunc mm;

            public MyNianioFunc(DataSourcePasswdDialogCmd.NianioMMFunc mm)
               : base()
            {
               this.mm = mm;
            }

            /// <summary>
            /// Dispatches on the variant in the usual order and returns the per-variant method's
            /// new state. An unknown variant throws Err.errM(cmd) instead of returning a state.
            /// </summary>
            public virtual DataSourcePasswdDialogState invoke(DataSourcePasswdDialogState state, DataSourcePasswdDialogCmd cmd, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer)
            {
               if (cmd.isInitCmd())
               {
                  return mm.initCmd(state, deliverer);
               }
               else if (cmd.isSetPasswdCmd())
               {
                  return mm.setPasswdCmd(state, cmd.asSetPasswdCmd(), deliverer);
               }
               else if (cmd.isSetUserCmd())
               {
                  return mm.setUserCmd(state, cmd.asSetUserCmd(), deliverer);
               }
               else if (cmd.isPressConnectCmd())
               {
                  return mm.pressConnectCmd(state, deliverer);
               }
               else if (cmd.isPressOfflineCmd())
               {
                  return mm.pressOfflineCmd(state, deliverer);
               }
               else if (cmd.isPressCancelCmd())
               {
                  return mm.pressCancelCmd(state, deliverer);
               }
               else
               {
                  throw Err.errM(cmd);
               }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
               return ObjectImpl.jloToString(this);
            }
         }
      }

      [JavaFlags(41)]
      public class InvokerST
      {
         [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourcePasswdDialogCmd+MMST;")]
         [JavaFlags(34)]
         [InnerAttribute]
         private class MyIntf : DataSourcePasswdDialogCmd.MMST
         {
            private readonly DataSourcePasswdDialogCmd.NianioFunc func;
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private DataSourcePasswdDialogCmd.InvokerST cbe;

            public MyIntf(DataSourcePasswdDialogCmd.InvokerST a, DataSourcePasswdDialogCmd.NianioFunc func)
               : base()
            {
               this.cbe = a;
               if (a == null)
               {
                  ObjectImpl.getClass(a);
               }

               this.func = func;
            }

            public virtual void invoke(DataSourcePasswdDialogCmd cmd)
            {
               // Reads the current state, runs the function with acc as the deliverer, and stores
               // the returned state. A later command therefore sees the result of every earlier
               // one.
               cbe.state = func.invoke(cbe.state, cmd, cbe.acc);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
               return ObjectImpl.jloToString(this);
            }
         }

         [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourcePasswdDialogCmd+MMIntfST;")]
         [JavaFlags(34)]
         [InnerAttribute]
         private class MyMMIntf : DataSourcePasswdDialogCmd.MMIntfST
         {
            private readonly DataSourcePasswdDialogCmd.NianioMMFunc func;
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private DataSourcePasswdDialogCmd.InvokerST cbf;

            public MyMMIntf(DataSourcePasswdDialogCmd.InvokerST a, DataSourcePasswdDialogCmd.NianioMMFunc func)
               : base()
            {
               this.cbf = a;
               if (a == null)
               {
                  ObjectImpl.getClass(a);
               }

               this.func = func;
            }

            public virtual void initCmd()
            {
               // Each method here replaces cbf.state with the function's result, so the order of
               // calls decides the final state.
               cbf.state = func.initCmd(cbf.state, cbf.acc);
            }

            public virtual void setPasswdCmd(String value)
            {
               cbf.state = func.setPasswdCmd(cbf.state, value, cbf.acc);
            }

            public virtual void setUserCmd(String value)
            {
               cbf.state = func.setUserCmd(cbf.state, value, cbf.acc);
            }

            public virtual void pressConnectCmd()
            {
               cbf.state = func.pressConnectCmd(cbf.state, cbf.acc);
            }

            public virtual void pressOfflineCmd()
            {
               cbf.state = func.pressOfflineCmd(cbf.state, cbf.acc);
            }

            public virtual void pressCancelCmd()
            {
               cbf.state = func.pressCancelCmd(cbf.state, cbf.acc);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
               return ObjectImpl.jloToString(this);
            }
         }

         /// <summary>
         /// The current dialog state, which is not readonly. It starts as the value given to create
         /// and is replaced after every command handled by either view.
         /// </summary>
         private DataSourcePasswdDialogState state;

         private readonly DataSourcePasswdDialogCmd.MMST mm;

         private readonly DataSourcePasswdDialogCmd.MMIntfST mmIntf;

         /// <summary>
         /// Created fresh for each invoker and passed as the deliverer on every handler call.
         /// getExternalCmds reads its result.
         /// </summary>
         private readonly DataSourcePasswdDialogExtCmds.AccST acc;

         /// <summary>
         /// Both views receive this same instance, so commands sent through either one advance one
         /// shared state and one shared accumulator.
         /// </summary>
         private InvokerST(DataSourcePasswdDialogState state, DataSourcePasswdDialogCmd.NianioFunc func, DataSourcePasswdDialogCmd.NianioMMFunc mmFunc)
            : base()
         {
            this.acc = new DataSourcePasswdDialogExtCmds.AccST();
            this.state = state;
            this.mm = new DataSourcePasswdDialogCmd.InvokerST.MyIntf(this, func);
            this.mmIntf = new DataSourcePasswdDialogCmd.InvokerST.MyMMIntf(this, mmFunc);
         }

         /// <summary>
         /// Derives the per-variant form from func, so both views end in the same function. For
         /// example, getMMIntf().pressConnectCmd() reaches func.invoke with the shared pressConnect
         /// command and acc.
         /// </summary>
         public static DataSourcePasswdDialogCmd.InvokerST create(DataSourcePasswdDialogState state, DataSourcePasswdDialogCmd.NianioFunc func)
         {
            return new DataSourcePasswdDialogCmd.InvokerST(state, func, DataSourcePasswdDialogCmd.NianioConvFunc.asNianioMMFunc(func));
         }

         /// <summary>
         /// The mirror of the other overload: the invoke form is built from func, and both views
         /// still reach the same handler.
         /// </summary>
         public static DataSourcePasswdDialogCmd.InvokerST create(DataSourcePasswdDialogState state, DataSourcePasswdDialogCmd.NianioMMFunc func)
         {
            return new DataSourcePasswdDialogCmd.InvokerST(state, DataSourcePasswdDialogCmd.NianioConvFunc.asNianioFunc(func), func);
         }

         /// <summary>
         /// Returns the state after all the commands sent so far. Before any command, this is the
         /// state passed to create.
         /// </summary>
         public virtual DataSourcePasswdDialogState getResult()
         {
            return state;
         }

         public virtual DataSourcePasswdDialogCmd.MMST getIntf()
         {
            return mm;
         }

         public virtual DataSourcePasswdDialogCmd.MMIntfST getMMIntf()
         {
            return mmIntf;
         }

         /// <summary>
         /// Returns the accumulator's result as it stands now, reflecting whatever the handler
         /// delivered during the commands sent so far.
         /// </summary>
         public virtual DataSourcePasswdDialogExtCmds getExternalCmds()
         {
            return acc.getResult();
         }

         [JavaFlags(4227077)]
         [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual Object MemberwiseClone()
         {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override String ToString()
         {
            return ObjectImpl.jloToString(this);
         }
      }

      /// <summary>
      /// A per-variant handler: one method per command kind, with the payload variants taking their
      /// string directly.
      /// </summary>
      [JavaInterface]
      [JavaFlags(1545)]
      public interface MMIntfST
      {
         void initCmd();

         void setPasswdCmd(String value);

         void setUserCmd(String value);

         void pressConnectCmd();

         void pressOfflineCmd();

         void pressCancelCmd();
      }

      /// <summary>
      /// A single-entry handler that receives a whole command and does its own dispatch.
      /// </summary>
      [JavaInterface]
      [JavaFlags(1545)]
      public interface MMST
      {
         void invoke(DataSourcePasswdDialogCmd cmd);
      }

      [JavaInterface]
      [JavaFlags(1545)]
      public interface NianioFunc
      {
         /// <summary>
         /// A state-passing handler: it takes the current state, a command and a deliverer for
         /// external commands, and returns the next state.
         /// </summary>
         DataSourcePasswdDialogState invoke(DataSourcePasswdDialogState state, DataSourcePasswdDialogCmd cmd, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer);
      }

      [JavaInterface]
      [JavaFlags(1545)]
      public interface NianioMMFunc
      {
         DataSourcePasswdDialogState initCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer);

         DataSourcePasswdDialogState setPasswdCmd(DataSourcePasswdDialogState state, String value, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer);

         DataSourcePasswdDialogState setUserCmd(DataSourcePasswdDialogState state, String value, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer);

         DataSourcePasswdDialogState pressConnectCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer);

         DataSourcePasswdDialogState pressOfflineCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer);

         DataSourcePasswdDialogState pressCancelCmd(DataSourcePasswdDialogState state, DataSourcePasswdDialogExtCmds.AccIntfFunc deliverer);
      }
   }
}
