/*
 * Represents a command sent to an RTF options dialog as an immutable tagged value with eight
 * variants, where the int tag selects the variant and only the file-name variant carries a string
 * payload. Commands with no payload come from shared static instances, so their factories return
 * the same object every time, while each file-name command is newly allocated. The nested
 * interfaces describe handlers in two shapes: one method that takes a whole command, or one method
 * per variant. MMConvST and NianioConvFunc adapt between the two shapes by testing the tag or by
 * building the command. InvokerST keeps a current RTFOptionsDialogState and an AccST; each command
 * routed through either of its interfaces replaces the state with the handler's result. Callers
 * read getResult and getExternalCmds after the commands have been applied.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.lang;
    using gumga = genrap.ui.appLogic.mgrs.types;
    using java = com.ms.vjsharp.lang;
    using runtime = schema.runtime;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RTFOptionsCmd : runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Mixed into GetHashCode for variants with no payload, and stored in its place whenever
        /// the computed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1804184352;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed. GetHashCode never stores 0, so once it has
        /// run for an instance the value is reused on later calls.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Shared instances for the variants with no payload. Tag 1 has no entry here because it
        /// always carries a string. Equality compares tag and value, not identity, so these
        /// instances do not need to be the only ones of their variant.
        /// </summary>
        private static readonly RTFOptionsCmd CONST_OPENCMD = new RTFOptionsCmd(0);
        
        private static readonly RTFOptionsCmd CONST_REQUESTBROWSEFILEPATH = new RTFOptionsCmd(2);
        
        private static readonly RTFOptionsCmd CONST_SETWMF = new RTFOptionsCmd(3);
        
        private static readonly RTFOptionsCmd CONST_SETHIGHRES = new RTFOptionsCmd(4);
        
        private static readonly RTFOptionsCmd CONST_CLOSECMD = new RTFOptionsCmd(5);
        
        private static readonly RTFOptionsCmd CONST_OKPRESSEDCMD = new RTFOptionsCmd(6);
        
        private static readonly RTFOptionsCmd CONST_CANCELPRESSEDCMD = new RTFOptionsCmd(7);
        
        /// <summary>
        /// Tag from 0 to 7, read only by the is* tests: 0 open, 1 set file name, 2 request browse,
        /// 3 WMF, 4 high-res, 5 close, 6 OK pressed, 7 cancel pressed. A tag outside this range
        /// would make match, ToString and every dispatcher throw.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Null for every variant except tag 1, where it holds the file name as a string.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only for the static instances, which have no payload, so value stays null.
        /// </summary>
        private RTFOptionsCmd(int variant) {
            this.hash = (int)(0);
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Passes a non-null check on the payload to SchemaException.ensure before assigning
        /// anything. The null test in eq therefore always separates payload-free variants from tag
        /// 1.
        /// </summary>
        private RTFOptionsCmd(int variant, object value) {
            this.hash = (int)(0);
            runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static RTFOptionsCmd createOpenCmd() {
            return gumga.RTFOptionsCmd.CONST_OPENCMD;
        }
        
        /// <summary>
        /// Allocates a new command on each call. Two calls with the same string return different
        /// objects that are still Equals and have equal hashes.
        /// </summary>
        public static RTFOptionsCmd createSetFileNameCmd(string value) {
            return new RTFOptionsCmd(((int)(1)), ((object)(value)));
        }
        
        public static RTFOptionsCmd createRequestBrowseFilePath() {
            return gumga.RTFOptionsCmd.CONST_REQUESTBROWSEFILEPATH;
        }
        
        public static RTFOptionsCmd createSetWmf() {
            return gumga.RTFOptionsCmd.CONST_SETWMF;
        }
        
        public static RTFOptionsCmd createSetHighRes() {
            return gumga.RTFOptionsCmd.CONST_SETHIGHRES;
        }
        
        public static RTFOptionsCmd createCloseCmd() {
            return gumga.RTFOptionsCmd.CONST_CLOSECMD;
        }
        
        public static RTFOptionsCmd createOkPressedCmd() {
            return gumga.RTFOptionsCmd.CONST_OKPRESSEDCMD;
        }
        
        public static RTFOptionsCmd createCancelPressedCmd() {
            return gumga.RTFOptionsCmd.CONST_CANCELPRESSEDCMD;
        }
        
        public virtual bool isOpenCmd() {
            return (this.variant == 0);
        }
        
        public virtual bool isSetFileNameCmd() {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// Only valid for tag 1. For any other tag the ensure call receives false before the cast
        /// runs.
        /// </summary>
        public virtual string asSetFileNameCmd() {
            runtime.err.SchemaException.ensure(this.isSetFileNameCmd());
            return ((string)(this.value));
        }
        
        public virtual bool isRequestBrowseFilePath() {
            return (this.variant == 2);
        }
        
        public virtual bool isSetWmf() {
            return (this.variant == 3);
        }
        
        public virtual bool isSetHighRes() {
            return (this.variant == 4);
        }
        
        public virtual bool isCloseCmd() {
            return (this.variant == 5);
        }
        
        public virtual bool isOkPressedCmd() {
            return (this.variant == 6);
        }
        
        public virtual bool isCancelPressedCmd() {
            return (this.variant == 7);
        }
        
        /// <summary>
        /// Tests the tags in order and returns normally for any of the eight known ones; any other
        /// tag ends in the exception built by Err.errM from this command.
        /// </summary>
        public virtual void match() {
            if (this.isOpenCmd()) {
                return;
            }
            if (this.isSetFileNameCmd()) {
                return;
            }
            if (this.isRequestBrowseFilePath()) {
                return;
            }
            if (this.isSetWmf()) {
                return;
            }
            if (this.isSetHighRes()) {
                return;
            }
            if (this.isCloseCmd()) {
                return;
            }
            if (this.isOkPressedCmd()) {
                return;
            }
            if (this.isCancelPressedCmd()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Same as match, except that for tag 1 it also calls asSetFileNameCmd, which repeats that
        /// method's tag check. The returned string is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isOpenCmd()) {
                return;
            }
            if (this.isSetFileNameCmd()) {
                this.asSetFileNameCmd();
                return;
            }
            if (this.isRequestBrowseFilePath()) {
                return;
            }
            if (this.isSetWmf()) {
                return;
            }
            if (this.isSetHighRes()) {
                return;
            }
            if (this.isCloseCmd()) {
                return;
            }
            if (this.isOkPressedCmd()) {
                return;
            }
            if (this.isCancelPressedCmd()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Returns the variant's name. For tag 1 the payload goes in parentheses, so
        /// createSetFileNameCmd("a.rtf") prints as setFileNameCmd(a.rtf). An unknown tag throws
        /// SchemaException.err().
        /// </summary>
        public override string ToString() {
            if (this.isOpenCmd()) {
                return "openCmd";
            }
            global::java.lang.StringBuffer tmp;
            if (this.isSetFileNameCmd()) {
                tmp = new global::java.lang.StringBuffer();
                tmp = tmp.append("setFileNameCmd(").append(((string)(this.asSetFileNameCmd())));
                tmp = tmp.append(")");
                return tmp.ToString();
            }
            if (this.isRequestBrowseFilePath()) {
                return "requestBrowseFilePath";
            }
            if (this.isSetWmf()) {
                return "setWmf";
            }
            if (this.isSetHighRes()) {
                return "setHighRes";
            }
            if (this.isCloseCmd()) {
                return "closeCmd";
            }
            if (this.isOkPressedCmd()) {
                return "okPressedCmd";
            }
            if (this.isCancelPressedCmd()) {
                return "cancelPressedCmd";
            }
            throw runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the tags must match and
        /// the payloads must either both be null or be equal by Equals. For example, two separately
        /// built setFileNameCmd("x") commands are equal, while setWmf and setHighRes differ by tag.
        /// </summary>
        public virtual bool eq(RTFOptionsCmd obj) {
            if ((obj == null)) {
                return ((bool)(false));
            }
            if ((this == obj)) {
                return ((bool)(true));
            }
            if (((this.variant == obj.variant) 
                        && ((this.value == null) ? (obj.value == null) : ((obj.value != null) 
                                    && this.value.Equals(obj.value))))) {
                return ((bool)(true));
            }
            return ((bool)(false));
        }
        
        /// <summary>
        /// Only RTFOptionsCmd arguments reach eq. Any other type, and null (which fails the is
        /// test), returns false.
        /// </summary>
        public override bool Equals(object obj) {
            if ((obj is RTFOptionsCmd)) {
                return ((bool)(this.eq(((RTFOptionsCmd)(obj)))));
            }
            return ((bool)(false));
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result;
                // Base value from the tag alone. Tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 =
                // 1523, and tag 3 gives 3*(-76)+1601 = 1373.
                result = ((((int)(this.variant)) * (((int)(this.variant)) - 79)) + 1601);
                if ((this.value != null)) {
                    // A string payload uses java.StringImpl.hashCode and any other payload uses
                    // java.ObjectImpl.hashCode. Equal strings therefore hash alike, which matches
                    // eq.
                    result = ((int)((result ^ ((this.value is string) ? java.StringImpl.hashCode(((string)(this.value))) : java.ObjectImpl.hashCode(this.value)))));
                }
                else {
                    // Payload-free variants mix in TYPE_HASH instead, so for example tag 0 hashes
                    // to 1601 ^ TYPE_HASH.
                    result = ((int)((result ^ gumga.RTFOptionsCmd.TYPE_HASH)));
                }
                // Replacing a zero result with TYPE_HASH keeps the cache marker 0 from being
                // stored as a real hash, which would force recomputation on every call.
                this.hash = ((int)(((result != 0) ? result : gumga.RTFOptionsCmd.TYPE_HASH)));
            }
            return ((int)(this.hash));
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new object MemberwiseClone() {
            // Calls java.ObjectImpl.clone on this object and discards the result, then returns the
            // shallow copy made by the base MemberwiseClone. The nested classes below repeat this
            // same pair of steps.
            java.ObjectImpl.clone(this);
            return ((object)(base.MemberwiseClone()));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface MMST {
            
            /// <summary>
            /// Handler that receives the whole command and dispatches on it itself.
            /// </summary>
            void invoke(gumga.RTFOptionsCmd cmd);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface MMIntfST {
            
            void openCmd();
            
            /// <summary>
            /// The per-variant handler gets the payload directly instead of a command object.
            /// </summary>
            void setFileNameCmd(string value);
            
            void requestBrowseFilePath();
            
            void setWmf();
            
            void setHighRes();
            
            void closeCmd();
            
            void okPressedCmd();
            
            void cancelPressedCmd();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface NianioFunc {
            
            /// <summary>
            /// Pure-style step: takes the current state, a command and the deliverer, and returns
            /// the next state. InvokerST stores whatever it returns.
            /// </summary>
            gumga.RTFOptionsDialogState invoke(gumga.RTFOptionsDialogState state, RTFOptionsCmd cmd, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
        }
        
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface NianioMMFunc {
            
            /// <summary>
            /// Per-variant form of NianioFunc; each method receives the same state and deliverer
            /// arguments, plus the file name for setFileNameCmd.
            /// </summary>
            gumga.RTFOptionsDialogState openCmd(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
            
            gumga.RTFOptionsDialogState setFileNameCmd(gumga.RTFOptionsDialogState state, string value, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
            
            gumga.RTFOptionsDialogState requestBrowseFilePath(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
            
            gumga.RTFOptionsDialogState setWmf(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
            
            gumga.RTFOptionsDialogState setHighRes(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
            
            gumga.RTFOptionsDialogState closeCmd(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
            
            gumga.RTFOptionsDialogState okPressedCmd(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
            
            gumga.RTFOptionsDialogState cancelPressedCmd(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class MMConvST {
            
            public MMConvST() {
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual new object MemberwiseClone() {
                java.ObjectImpl.clone(this);
                return ((object)(base.MemberwiseClone()));
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return ((string)(java.ObjectImpl.jloToString(this)));
            }
            
            /// <summary>
            /// Each call on the result builds the matching command through the create* factories
            /// and passes it to mm.invoke.
            /// </summary>
            public static gumga.RTFOptionsCmd.MMIntfST asIntf(gumga.RTFOptionsCmd.MMST mm) {
                return new gumga.RTFOptionsCmd.MMConvST.MyMMIntf(mm);
            }
            
            /// <summary>
            /// The result inspects each command's tag and calls the matching method on mm.
            /// </summary>
            public static gumga.RTFOptionsCmd.MMST asSimple(gumga.RTFOptionsCmd.MMIntfST mm) {
                return new gumga.RTFOptionsCmd.MMConvST.MyMM(mm);
            }
            
            [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/appLogic/mgrs/types/RTFOptionsCmd+MMST;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMM : MMST {
                
                private readonly MMIntfST mm;
                
                public MyMM(MMIntfST mm) {
                    this.mm = mm;
                }
                
                /// <summary>
                /// Tests tags in the same order as match, and unpacks the string only for tag 1. An
                /// unknown tag throws Err.err(), which, unlike Err.errM elsewhere, is given no
                /// argument. A null cmd fails on the first is* call.
                /// </summary>
                public virtual void invoke(gumga.RTFOptionsCmd cmd) {
                    if (cmd.isOpenCmd()) {
                        mm.openCmd();
                        return;
                    }
                    if (cmd.isSetFileNameCmd()) {
                        mm.setFileNameCmd(cmd.asSetFileNameCmd());
                        return;
                    }
                    if (cmd.isRequestBrowseFilePath()) {
                        mm.requestBrowseFilePath();
                        return;
                    }
                    if (cmd.isSetWmf()) {
                        mm.setWmf();
                        return;
                    }
                    if (cmd.isSetHighRes()) {
                        mm.setHighRes();
                        return;
                    }
                    if (cmd.isCloseCmd()) {
                        mm.closeCmd();
                        return;
                    }
                    if (cmd.isOkPressedCmd()) {
                        mm.okPressedCmd();
                        return;
                    }
                    if (cmd.isCancelPressedCmd()) {
                        mm.cancelPressedCmd();
                        return;
                    }
                    throw ocean.common.Err.err();
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual new object MemberwiseClone() {
                    java.ObjectImpl.clone(this);
                    return ((object)(base.MemberwiseClone()));
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return ((string)(java.ObjectImpl.jloToString(this)));
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(42)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/appLogic/mgrs/types/RTFOptionsCmd+MMIntfST;")]
            private class MyMMIntf : MMIntfST {
                
                private readonly MMST mm;
                
                public MyMMIntf(MMST mm) {
                    this.mm = mm;
                }
                
                /// <summary>
                /// Payload-free methods pass the shared static instances, so they allocate nothing
                /// per call.
                /// </summary>
                public virtual void openCmd() {
                    this.mm.invoke(gumga.RTFOptionsCmd.createOpenCmd());
                }
                
                public virtual void setFileNameCmd(string value) {
                    // A null value is rejected by the payload constructor's check before mm.invoke
                    // is reached.
                    this.mm.invoke(gumga.RTFOptionsCmd.createSetFileNameCmd(value));
                }
                
                public virtual void requestBrowseFilePath() {
                    this.mm.invoke(gumga.RTFOptionsCmd.createRequestBrowseFilePath());
                }
                
                public virtual void setWmf() {
                    this.mm.invoke(gumga.RTFOptionsCmd.createSetWmf());
                }
                
                public virtual void setHighRes() {
                    this.mm.invoke(gumga.RTFOptionsCmd.createSetHighRes());
                }
                
                public virtual void closeCmd() {
                    this.mm.invoke(gumga.RTFOptionsCmd.createCloseCmd());
                }
                
                public virtual void okPressedCmd() {
                    this.mm.invoke(gumga.RTFOptionsCmd.createOkPressedCmd());
                }
                
                public virtual void cancelPressedCmd() {
                    this.mm.invoke(gumga.RTFOptionsCmd.createCancelPressedCmd());
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual new object MemberwiseClone() {
                    java.ObjectImpl.clone(this);
                    return ((object)(base.MemberwiseClone()));
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return ((string)(java.ObjectImpl.jloToString(this)));
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class NianioConvFunc {
            
            public NianioConvFunc() {
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual new object MemberwiseClone() {
                java.ObjectImpl.clone(this);
                return ((object)(base.MemberwiseClone()));
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return ((string)(java.ObjectImpl.jloToString(this)));
            }
            
            public static RTFOptionsCmd.NianioMMFunc asNianioMMFunc(gumga.RTFOptionsCmd.NianioFunc mm) {
                return new gumga.RTFOptionsCmd.NianioConvFunc.MyNianioMMFunc(mm);
            }
            
            public static RTFOptionsCmd.NianioFunc asNianioFunc(gumga.RTFOptionsCmd.NianioMMFunc mm) {
                return new gumga.RTFOptionsCmd.NianioConvFunc.MyNianioFunc(mm);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(42)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/appLogic/mgrs/types/RTFOptionsCmd+NianioMMFunc;")]
            private class MyNianioMMFunc : NianioMMFunc {
                
                private readonly NianioFunc mm;
                
                public MyNianioMMFunc(NianioFunc mm) {
                    this.mm = mm;
                }
                
                /// <summary>
                /// Builds the command and forwards state and deliverer to mm.invoke unchanged.
                /// </summary>
                public virtual gumga.RTFOptionsDialogState openCmd(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    return ((gumga.RTFOptionsDialogState)(this.mm.invoke(state, gumga.RTFOptionsCmd.createOpenCmd(), deliverer)));
                }
                
                public virtual gumga.RTFOptionsDialogState setFileNameCmd(gumga.RTFOptionsDialogState state, string value, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    return ((gumga.RTFOptionsDialogState)(this.mm.invoke(state, gumga.RTFOptionsCmd.createSetFileNameCmd(value), deliverer)));
                }
                
                public virtual gumga.RTFOptionsDialogState requestBrowseFilePath(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    return ((gumga.RTFOptionsDialogState)(this.mm.invoke(state, gumga.RTFOptionsCmd.createRequestBrowseFilePath(), deliverer)));
                }
                
                public virtual gumga.RTFOptionsDialogState setWmf(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    return ((gumga.RTFOptionsDialogState)(this.mm.invoke(state, gumga.RTFOptionsCmd.createSetWmf(), deliverer)));
                }
                
                public virtual gumga.RTFOptionsDialogState setHighRes(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    return ((gumga.RTFOptionsDialogState)(this.mm.invoke(state, gumga.RTFOptionsCmd.createSetHighRes(), deliverer)));
                }
                
                public virtual gumga.RTFOptionsDialogState closeCmd(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    return ((gumga.RTFOptionsDialogState)(this.mm.invoke(state, gumga.RTFOptionsCmd.createCloseCmd(), deliverer)));
                }
                
                public virtual gumga.RTFOptionsDialogState okPressedCmd(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    return ((gumga.RTFOptionsDialogState)(this.mm.invoke(state, gumga.RTFOptionsCmd.createOkPressedCmd(), deliverer)));
                }
                
                public virtual gumga.RTFOptionsDialogState cancelPressedCmd(gumga.RTFOptionsDialogState state, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    return ((gumga.RTFOptionsDialogState)(this.mm.invoke(state, gumga.RTFOptionsCmd.createCancelPressedCmd(), deliverer)));
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual new object MemberwiseClone() {
                    java.ObjectImpl.clone(this);
                    return ((object)(base.MemberwiseClone()));
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return ((string)(java.ObjectImpl.jloToString(this)));
                }
            }
            
            [com.ms.vjsharp.cor.JavaFlags(42)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/appLogic/mgrs/types/RTFOptionsCmd+NianioFunc;")]
            private class MyNianioFunc : NianioFunc {
                
                private readonly NianioMMFunc mm;
                
                public MyNianioFunc(NianioMMFunc mm) {
                    this.mm = mm;
                }
                
                /// <summary>
                /// Dispatches on the tag and returns the matching per-variant result. For tag 1 it
                /// passes the unpacked file name, and an unknown tag throws Err.errM(cmd).
                /// </summary>
                public virtual gumga.RTFOptionsDialogState invoke(gumga.RTFOptionsDialogState state, gumga.RTFOptionsCmd cmd, gumga.RTFOptionsExtCmds.AccIntfFunc deliverer) {
                    if (cmd.isOpenCmd()) {
                        return ((gumga.RTFOptionsDialogState)(this.mm.openCmd(state, deliverer)));
                    }
                    if (cmd.isSetFileNameCmd()) {
                        return ((gumga.RTFOptionsDialogState)(this.mm.setFileNameCmd(state, cmd.asSetFileNameCmd(), deliverer)));
                    }
                    if (cmd.isRequestBrowseFilePath()) {
                        return ((gumga.RTFOptionsDialogState)(this.mm.requestBrowseFilePath(state, deliverer)));
                    }
                    if (cmd.isSetWmf()) {
                        return ((gumga.RTFOptionsDialogState)(this.mm.setWmf(state, deliverer)));
                    }
                    if (cmd.isSetHighRes()) {
                        return ((gumga.RTFOptionsDialogState)(this.mm.setHighRes(state, deliverer)));
                    }
                    if (cmd.isCloseCmd()) {
                        return ((gumga.RTFOptionsDialogState)(this.mm.closeCmd(state, deliverer)));
                    }
                    if (cmd.isOkPressedCmd()) {
                        return ((gumga.RTFOptionsDialogState)(this.mm.okPressedCmd(state, deliverer)));
                    }
                    if (cmd.isCancelPressedCmd()) {
                        return ((gumga.RTFOptionsDialogState)(this.mm.cancelPressedCmd(state, deliverer)));
                    }
                    throw ocean.common.Err.errM(cmd);
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual new object MemberwiseClone() {
                    java.ObjectImpl.clone(this);
                    return ((object)(base.MemberwiseClone()));
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return ((string)(java.ObjectImpl.jloToString(this)));
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class InvokerST {
            
            /// <summary>
            /// The only mutable field. The nested MyIntf and MyMMIntf overwrite it after every
            /// command, since nested classes may write private fields of the outer class.
            /// </summary>
            private gumga.RTFOptionsDialogState state;

            private readonly MMST mm;

            private readonly MMIntfST mmIntf;

            /// <summary>
            /// One accumulator per invoker, passed as the deliverer to every handler call, so what
            /// all commands deliver collects in the same place.
            /// </summary>
            private readonly gumga.RTFOptionsExtCmds.AccST acc;
            
            /// <summary>
            /// Takes both forms of the function so that each interface calls its own form directly.
            /// Both views share this invoker's state and acc, so calls mixed across getIntf and
            /// getMMIntf apply one after another to the same state.
            /// </summary>
            private InvokerST(gumga.RTFOptionsDialogState state, NianioFunc func, NianioMMFunc mmFunc) {
                this.acc = new RTFOptionsExtCmds.AccST();
                this.state = state;
                this.mm = new gumga.RTFOptionsCmd.InvokerST.MyIntf(this, func);
                this.mmIntf = new gumga.RTFOptionsCmd.InvokerST.MyMMIntf(this, mmFunc);
            }
            
            public static RTFOptionsCmd.InvokerST create(gumga.RTFOptionsDialogState state, NianioFunc func) {
                // The per-variant form is built by wrapping func, so calls through getMMIntf still
                // end in func.invoke with a constructed command.
                return new gumga.RTFOptionsCmd.InvokerST(state, func, gumga.RTFOptionsCmd.NianioConvFunc.asNianioMMFunc(func));
            }
            
            public static RTFOptionsCmd.InvokerST create(gumga.RTFOptionsDialogState state, NianioMMFunc func) {
                // The single-method form is built by wrapping func, so calls through getIntf are
                // dispatched by tag onto func's per-variant methods.
                return new gumga.RTFOptionsCmd.InvokerST(state, gumga.RTFOptionsCmd.NianioConvFunc.asNianioFunc(func), func);
            }
            
            /// <summary>
            /// The state after the last applied command, or the initial state if none has been
            /// applied.
            /// </summary>
            public virtual gumga.RTFOptionsDialogState getResult() {
                return this.state;
            }
            
            public virtual MMST getIntf() {
                return this.mm;
            }
            
            public virtual MMIntfST getMMIntf() {
                return this.mmIntf;
            }
            
            /// <summary>
            /// Asks acc for its result each time it is called, so it should be read after the
            /// commands of interest have run.
            /// </summary>
            public virtual gumga.RTFOptionsExtCmds getExternalCmds() {
                return this.acc.getResult();
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual new object MemberwiseClone() {
                java.ObjectImpl.clone(this);
                return ((object)(base.MemberwiseClone()));
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return ((string)(java.ObjectImpl.jloToString(this)));
            }
            
            [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/appLogic/mgrs/types/RTFOptionsCmd+MMST;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(34)]
            private class MyIntf : MMST {
                
                /// <summary>
                /// Back-reference through which invoke reads and replaces the outer state and
                /// reaches the shared acc.
                /// </summary>
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private readonly RTFOptionsCmd.InvokerST invoker;

                private readonly NianioFunc func;
                
                public MyIntf(RTFOptionsCmd.InvokerST invoker, NianioFunc func) {
                    this.invoker = invoker;
                    if ((invoker == null)) {
                        java.ObjectImpl.getClass(invoker);
                    }
                    this.func = func;
                }
                
                /// <summary>
                /// The returned state is stored only after func.invoke returns. If func throws, the
                /// invoker keeps its previous state.
                /// </summary>
                public virtual void invoke(gumga.RTFOptionsCmd cmd) {
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.invoke(this.invoker.state, cmd, this.invoker.acc)));
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual new object MemberwiseClone() {
                    java.ObjectImpl.clone(this);
                    return ((object)(base.MemberwiseClone()));
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return ((string)(java.ObjectImpl.jloToString(this)));
                }
            }
            
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(34)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/appLogic/mgrs/types/RTFOptionsCmd+MMIntfST;")]
            private class MyMMIntf : MMIntfST {
                
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private readonly RTFOptionsCmd.InvokerST invoker;

                private readonly NianioMMFunc func;
                
                public MyMMIntf(RTFOptionsCmd.InvokerST invoker, NianioMMFunc func) {
                    this.invoker = invoker;
                    if ((invoker == null)) {
                        java.ObjectImpl.getClass(invoker);
                    }
                    this.func = func;
                }
                
                public virtual void openCmd() {
                    // Each method follows the same pattern: call the per-variant function with the
                    // current state and the shared acc, then store the result as the new state.
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.openCmd(this.invoker.state, this.invoker.acc)));
                }
                
                public virtual void setFileNameCmd(string value) {
                    // The file name goes to func as it is, without building a command, so no
                    // payload check runs here.
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.setFileNameCmd(this.invoker.state, value, this.invoker.acc)));
                }
                
                public virtual void requestBrowseFilePath() {
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.requestBrowseFilePath(this.invoker.state, this.invoker.acc)));
                }
                
                public virtual void setWmf() {
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.setWmf(this.invoker.state, this.invoker.acc)));
                }
                
                public virtual void setHighRes() {
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.setHighRes(this.invoker.state, this.invoker.acc)));
                }
                
                public virtual void closeCmd() {
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.closeCmd(this.invoker.state, this.invoker.acc)));
                }
                
                public virtual void okPressedCmd() {
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.okPressedCmd(this.invoker.state, this.invoker.acc)));
                }
                
                public virtual void cancelPressedCmd() {
                    this.invoker.state = ((gumga.RTFOptionsDialogState)(this.func.cancelPressedCmd(this.invoker.state, this.invoker.acc)));
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual new object MemberwiseClone() {
                    java.ObjectImpl.clone(this);
                    return ((object)(base.MemberwiseClone()));
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return ((string)(java.ObjectImpl.jloToString(this)));
                }
            }
        }
    }
}
