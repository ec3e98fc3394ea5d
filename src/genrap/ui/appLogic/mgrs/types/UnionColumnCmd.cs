/*
 * Defines an immutable tagged value for the commands of a union-column dialog. There are six
 * variants, numbered 0 to 5, and four of them carry a non-null payload. MMConvST and
 * NianioConvFunc each convert between a form that takes a whole command and a form with one method
 * per variant, so a handler written in either style can be driven through the other. InvokerST
 * keeps the current dialog state and an accumulator for external commands. A command sent through
 * either of its interfaces runs the supplied function on that state and stores the returned state
 * in its place.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionColumnCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Mixed into the hash of the payload-free variants. The same value is stored as the hash
        /// when the computed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 554449941;
        /// <summary>
        /// Lazily cached hash code, where zero means not yet computed. GetHashCode never stores
        /// zero, so once it is set it is not recomputed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instances for the two payload-free variants. createInitCmd and
        /// createSetPrimaryKeyCmd return the same object on each call, so eq usually succeeds on
        /// the reference test for them.
        /// </summary>
        private static readonly UnionColumnCmd CONST_INITCMD = new UnionColumnCmd(0);
        private static readonly UnionColumnCmd CONST_SETPRIMARYKEYCMD = new UnionColumnCmd(4);
        /// <summary>
        /// Variant tag: 0 init, 1 close, 2 set name, 3 set type, 4 set primary key, 5 set selected
        /// columns. Each isXxx test compares against one of these.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload, which is null for variants 0 and 4. For the other four variants it is whatever
        /// the factory received, checked as non-null by the two-argument constructor.
        /// </summary>
        private readonly object value;
        private UnionColumnCmd(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        private UnionColumnCmd(int variant, object value) {
            this.hash = 0;
            // A null payload is checked through SchemaException.ensure. eq, GetHashCode and the
            // asXxx accessors rely on the payload variants carrying a value.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static UnionColumnCmd createInitCmd() {
            return CONST_INITCMD;
        }
        /// <summary>
        /// Allocates a new command on every call, unlike the payload-free factories. Two close
        /// commands compare equal through eq when their DialogResult payloads are Equals-equal.
        /// </summary>
        public static UnionColumnCmd createCloseCmd(genrap.ui.appLogic.dialog.types.DialogResult value) {
            return new UnionColumnCmd(1, (object) value);
        }
        public static UnionColumnCmd createSetNameCmd(string value) {
            return new UnionColumnCmd(2, (object) value);
        }
        public static UnionColumnCmd createSetTypeCmd(genrap.odl.intf.types.datatypes.DataType value) {
            return new UnionColumnCmd(3, (object) value);
        }
        public static UnionColumnCmd createSetPrimaryKeyCmd() {
            return CONST_SETPRIMARYKEYCMD;
        }
        public static UnionColumnCmd createSetSelectedColsCmd(UnionSelCol value) {
            return new UnionColumnCmd(5, (object) value);
        }
        /// <summary>
        /// Packs the column and flag into a UnionSelCol, the same packing MyMMIntf and
        /// MyNianioMMFunc do. MyMM and MyNianioFunc unpack it again through getCol and getFirst.
        /// </summary>
        public static UnionColumnCmd mkSetSelectedColsCmd(UnionSelectedColumn col, bool first) {
            return UnionColumnCmd.createSetSelectedColsCmd(UnionSelCol.create(col, first));
        }
        public virtual bool isInitCmd() {
            return this.variant == 0;
        }
        public virtual bool isCloseCmd() {
            return this.variant == 1;
        }
        /// <summary>
        /// Precondition: isCloseCmd must hold. It is checked through SchemaException.ensure before
        /// the cast, and the same pattern guards every asXxx accessor.
        /// </summary>
        public virtual genrap.ui.appLogic.dialog.types.DialogResult asCloseCmd() {
            schema.runtime.err.SchemaException.ensure(this.isCloseCmd());
            return (genrap.ui.appLogic.dialog.types.DialogResult)this.value;
        }
        public virtual bool isSetNameCmd() {
            return this.variant == 2;
        }
        public virtual string asSetNameCmd() {
            schema.runtime.err.SchemaException.ensure(this.isSetNameCmd());
            // The variant 2 payload is the string given to createSetNameCmd, so Convert.ToString
            // hands that string back.
            return System.Convert.ToString(this.value);
        }
        public virtual bool isSetTypeCmd() {
            return this.variant == 3;
        }
        public virtual genrap.odl.intf.types.datatypes.DataType asSetTypeCmd() {
            schema.runtime.err.SchemaException.ensure(this.isSetTypeCmd());
            return (genrap.odl.intf.types.datatypes.DataType)this.value;
        }
        public virtual bool isSetPrimaryKeyCmd() {
            return this.variant == 4;
        }
        public virtual bool isSetSelectedColsCmd() {
            return this.variant == 5;
        }
        public virtual UnionSelCol asSetSelectedColsCmd() {
            schema.runtime.err.SchemaException.ensure(this.isSetSelectedColsCmd());
            return (UnionSelCol)this.value;
        }
        public virtual void match() {
            // Reached only for a variant outside 0 through 5. The constructors are private and the
            // factories pass only those values.
            if (!(this.isInitCmd() || (this.isCloseCmd() || (this.isSetNameCmd() || (this.isSetTypeCmd() || (this.isSetPrimaryKeyCmd() || this.isSetSelectedColsCmd())))))) {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Calls each payload accessor and discards the result, which runs that accessor's variant
        /// check and cast. Init returns early, and set primary key has no payload, so neither is
        /// checked.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isInitCmd()) {
                return;
            }
            if (this.isCloseCmd()) {
                this.asCloseCmd();
            } else if (this.isSetNameCmd()) {
                this.asSetNameCmd();
            } else if (this.isSetTypeCmd()) {
                this.asSetTypeCmd();
            } else if (!this.isSetPrimaryKeyCmd()) {
                if (this.isSetSelectedColsCmd()) {
                    this.asSetSelectedColsCmd();
                } else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        /// <summary>
        /// Renders the variant name, with the payload's string form in parentheses for the four
        /// payload variants. For example, createSetNameCmd("id") prints as setNameCmd(id).
        /// </summary>
        public override string ToString() {
            if (this.isInitCmd()) {
                return "initCmd";
            }
            if (this.isCloseCmd()) {
                return "closeCmd(" + this.asCloseCmd() + ")";
            }
            if (this.isSetNameCmd()) {
                return "setNameCmd(" + this.asSetNameCmd() + ")";
            }
            if (this.isSetTypeCmd()) {
                return "setTypeCmd(" + this.asSetTypeCmd() + ")";
            }
            if (this.isSetPrimaryKeyCmd()) {
                return "setPrimaryKeyCmd";
            }
            if (this.isSetSelectedColsCmd()) {
                return "setSelectedColsCmd(" + this.asSetSelectedColsCmd() + ")";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(UnionColumnCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Equal when the tags match and the payloads are both null or Equals-equal. The null
            // test comes first, so Equals is never called on a null payload.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
        }
        /// <summary>
        /// The is test rejects null and other types before eq is reached.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is UnionColumnCmd && this.eq((UnionColumnCmd)obj);
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Example: variant 2 gives 2 * (2 - 79) + 1601 = 1447, which is then XORed with
                // the payload's hash. Variant 0 gives 1601 XOR TYPE_HASH.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // String payloads are hashed with StringImpl.hashCode, and any other payload
                    // with ObjectImpl.hashCode.
                    h ^= this.value is string ? StringImpl.hashCode((string)this.value) : ObjectImpl.hashCode(this.value);
                } else {
                    h ^= TYPE_HASH;
                }
                // A computed zero is swapped for the TYPE_HASH value, so the zero test above does
                // not send every later call back into the computation.
                this.hash = h != 0 ? h : 554449941;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
        public virtual object MemberwiseClone() {
            // Calls ObjectImpl.clone on this, then returns a shallow copy from
            // base.MemberwiseClone. The copy shares the payload reference and the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(0x29)]
        public class MMConvST {
            public static UnionColumnCmd.MMIntfST asIntf(UnionColumnCmd.MMST mm) {
                return new UnionColumnCmd.MMConvST.MyMMIntf(mm);
            }
            public static UnionColumnCmd.MMST asSimple(UnionColumnCmd.MMIntfST mm) {
                return new UnionColumnCmd.MMConvST.MyMM(mm);
            }
            public MMConvST() {
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x00408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionColumnCmd+MMST;"), JavaFlags(0x2A)]
            private class MyMM : UnionColumnCmd.MMST {
                private readonly UnionColumnCmd.MMIntfST mm;
                public MyMM(UnionColumnCmd.MMIntfST mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// Tests the variants in tag order and calls the one matching method. The payload
                /// is passed through the checked accessor, and the two payload-free variants call
                /// their method with no argument.
                /// </summary>
                public virtual void invoke(UnionColumnCmd cmd) {
                    if (cmd.isInitCmd()) {
                        this.mm.initCmd();
                    } else if (cmd.isCloseCmd()) {
                        this.mm.closeCmd(cmd.asCloseCmd());
                    } else if (cmd.isSetNameCmd()) {
                        this.mm.setNameCmd(cmd.asSetNameCmd());
                    } else if (cmd.isSetTypeCmd()) {
                        this.mm.setTypeCmd(cmd.asSetTypeCmd());
                    } else if (cmd.isSetPrimaryKeyCmd()) {
                        this.mm.setPrimaryKeyCmd();
                    } else {
                        // Anything left must be the set-selected-columns variant. Its UnionSelCol
                        // payload is split into column and flag for the two-argument method.
                        if (!cmd.isSetSelectedColsCmd()) {
                            throw ocean.common.Err.err();
                        }
                        UnionSelCol x = cmd.asSetSelectedColsCmd();
                        this.mm.setSelectedColsCmd(x.getCol(), x.getFirst());
                    }
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x00408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
            [JavaFlags(0x2A), JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionColumnCmd+MMIntfST;")]
            private class MyMMIntf : UnionColumnCmd.MMIntfST {
                private readonly UnionColumnCmd.MMST mm;
                public MyMMIntf(UnionColumnCmd.MMST mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// Uses the shared init instance. The other methods allocate through their
                /// factories, except set primary key, which also reuses a shared instance.
                /// </summary>
                public virtual void initCmd() {
                    this.mm.invoke(UnionColumnCmd.createInitCmd());
                }
                public virtual void closeCmd(genrap.ui.appLogic.dialog.types.DialogResult value) {
                    this.mm.invoke(UnionColumnCmd.createCloseCmd(value));
                }
                public virtual void setNameCmd(string value) {
                    this.mm.invoke(UnionColumnCmd.createSetNameCmd(value));
                }
                public virtual void setTypeCmd(genrap.odl.intf.types.datatypes.DataType value) {
                    this.mm.invoke(UnionColumnCmd.createSetTypeCmd(value));
                }
                public virtual void setPrimaryKeyCmd() {
                    this.mm.invoke(UnionColumnCmd.createSetPrimaryKeyCmd());
                }
                public virtual void setSelectedColsCmd(UnionSelectedColumn col, bool first) {
                    // Builds the UnionSelCol pair before wrapping it, the same packing
                    // mkSetSelectedColsCmd performs.
                    this.mm.invoke(UnionColumnCmd.createSetSelectedColsCmd(UnionSelCol.create(col, first)));
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x00408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [JavaFlags(0x29)]
        public class NianioConvFunc {
            public static UnionColumnCmd.NianioMMFunc asNianioMMFunc(UnionColumnCmd.NianioFunc mm) {
                return new UnionColumnCmd.NianioConvFunc.MyNianioMMFunc(mm);
            }
            public static UnionColumnCmd.NianioFunc asNianioFunc(UnionColumnCmd.NianioMMFunc mm) {
                return new UnionColumnCmd.NianioConvFunc.MyNianioFunc(mm);
            }
            public NianioConvFunc() {
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x00408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            [JavaFlags(0x2A), JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionColumnCmd+NianioMMFunc;")]
            private class MyNianioMMFunc : UnionColumnCmd.NianioMMFunc {
                private readonly UnionColumnCmd.NianioFunc mm;
                public MyNianioMMFunc(UnionColumnCmd.NianioFunc mm) {
                    this.mm = mm;
                }
                public virtual UnionColumnDialogState initCmd(UnionColumnDialogState state, UnionColumnExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, UnionColumnCmd.createInitCmd(), deliverer);
                }
                public virtual UnionColumnDialogState closeCmd(UnionColumnDialogState state, genrap.ui.appLogic.dialog.types.DialogResult value, UnionColumnExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, UnionColumnCmd.createCloseCmd(value), deliverer);
                }
                public virtual UnionColumnDialogState setNameCmd(UnionColumnDialogState state, string value, UnionColumnExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, UnionColumnCmd.createSetNameCmd(value), deliverer);
                }
                public virtual UnionColumnDialogState setTypeCmd(UnionColumnDialogState state, genrap.odl.intf.types.datatypes.DataType value, UnionColumnExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, UnionColumnCmd.createSetTypeCmd(value), deliverer);
                }
                public virtual UnionColumnDialogState setPrimaryKeyCmd(UnionColumnDialogState state, UnionColumnExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, UnionColumnCmd.createSetPrimaryKeyCmd(), deliverer);
                }
                public virtual UnionColumnDialogState setSelectedColsCmd(UnionColumnDialogState state, UnionSelectedColumn col, bool first, UnionColumnExtCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, UnionColumnCmd.createSetSelectedColsCmd(UnionSelCol.create(col, first)), deliverer);
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x00408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionColumnCmd+NianioFunc;"), JavaFlags(0x2A)]
            private class MyNianioFunc : UnionColumnCmd.NianioFunc {
                private readonly UnionColumnCmd.NianioMMFunc mm;
                public MyNianioFunc(UnionColumnCmd.NianioMMFunc mm) {
                    this.mm = mm;
                }
                /// <summary>
                /// Dispatches on the tag to the matching per-variant method, threading the state
                /// and deliverer through. The state that method returns becomes the result.
                /// </summary>
                public virtual UnionColumnDialogState invoke(UnionColumnDialogState state, UnionColumnCmd cmd, UnionColumnExtCmds.AccIntfFunc deliverer) {
                    if (cmd.isInitCmd()) {
                        return this.mm.initCmd(state, deliverer);
                    }
                    if (cmd.isCloseCmd()) {
                        return this.mm.closeCmd(state, cmd.asCloseCmd(), deliverer);
                    }
                    if (cmd.isSetNameCmd()) {
                        return this.mm.setNameCmd(state, cmd.asSetNameCmd(), deliverer);
                    }
                    if (cmd.isSetTypeCmd()) {
                        return this.mm.setTypeCmd(state, cmd.asSetTypeCmd(), deliverer);
                    }
                    if (cmd.isSetPrimaryKeyCmd()) {
                        return this.mm.setPrimaryKeyCmd(state, deliverer);
                    }
                    if (cmd.isSetSelectedColsCmd()) {
                        // The set-selected-columns payload is unpacked into column and flag to fit
                        // the per-variant signature.
                        UnionSelCol x = cmd.asSetSelectedColsCmd();
                        return this.mm.setSelectedColsCmd(state, x.getCol(), x.getFirst(), deliverer);
                    }
                    // Reached only for a variant outside the six known ones.
                    throw ocean.common.Err.errM(cmd);
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x00408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [JavaFlags(0x29)]
        public class InvokerST {
            /// <summary>
            /// Current dialog state. It starts as the value passed to create and is overwritten by
            /// every command run through getIntf or getMMIntf.
            /// </summary>
            private UnionColumnDialogState state;
            private readonly UnionColumnCmd.MMST mm;
            private readonly UnionColumnCmd.MMIntfST mmIntf;
            /// <summary>
            /// Accumulator passed as the deliverer on every handler call through either interface.
            /// A single instance lives for the invoker's lifetime, so commands from both interfaces
            /// add to it.
            /// </summary>
            private readonly UnionColumnExtCmds.AccST acc;
            /// <summary>
            /// Whichever function form is given, NianioConvFunc produces the other. Both interfaces
            /// therefore end up running the same handler.
            /// </summary>
            public static UnionColumnCmd.InvokerST create(UnionColumnDialogState state, UnionColumnCmd.NianioFunc func) {
                return new UnionColumnCmd.InvokerST(state, func, UnionColumnCmd.NianioConvFunc.asNianioMMFunc(func));
            }
            public static UnionColumnCmd.InvokerST create(UnionColumnDialogState state, UnionColumnCmd.NianioMMFunc func) {
                return new UnionColumnCmd.InvokerST(state, UnionColumnCmd.NianioConvFunc.asNianioFunc(func), func);
            }
            /// <summary>
            /// The accumulator and state are set here, and the inner adapters read them through
            /// their owner reference only when a command arrives. Later state changes are therefore
            /// visible to both adapters.
            /// </summary>
            private InvokerST(UnionColumnDialogState state, UnionColumnCmd.NianioFunc func, UnionColumnCmd.NianioMMFunc mmFunc) {
                this.acc = new UnionColumnExtCmds.AccST();
                this.state = state;
                this.mm = new UnionColumnCmd.InvokerST.MyIntf(this, func);
                this.mmIntf = new UnionColumnCmd.InvokerST.MyMMIntf(this, mmFunc);
            }
            /// <summary>
            /// Returns the state after the most recent command, or the initial state if none has
            /// run.
            /// </summary>
            public virtual UnionColumnDialogState getResult() {
                return this.state;
            }
            public virtual UnionColumnCmd.MMST getIntf() {
                return this.mm;
            }
            public virtual UnionColumnCmd.MMIntfST getMMIntf() {
                return this.mmIntf;
            }
            /// <summary>
            /// Delegates to the accumulator's getResult. It can be called at any point, not only
            /// after the last command.
            /// </summary>
            public virtual UnionColumnExtCmds getExternalCmds() {
                return this.acc.getResult();
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x00408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            [InnerAttribute, JavaFlags(0x22), JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionColumnCmd+MMST;")]
            private class MyIntf : UnionColumnCmd.MMST {
                private readonly UnionColumnCmd.NianioFunc func;
                [JavaFlags(0x00008002), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private UnionColumnCmd.InvokerST owner;
                public MyIntf(UnionColumnCmd.InvokerST owner, UnionColumnCmd.NianioFunc func) {
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                    this.func = func;
                }
                public virtual void invoke(UnionColumnCmd cmd) {
                    // Reads the owner's state and runs the function with the shared accumulator as
                    // deliverer, then stores the returned state. A following call through either
                    // interface starts from that stored state.
                    this.owner.state = this.func.invoke(this.owner.state, cmd, this.owner.acc);
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x00408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
            [InnerAttribute, JavaFlags(0x22), JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/UnionColumnCmd+MMIntfST;")]
            private class MyMMIntf : UnionColumnCmd.MMIntfST {
                private readonly UnionColumnCmd.NianioMMFunc func;
                [JavaFlags(0x00008002), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private UnionColumnCmd.InvokerST owner;
                public MyMMIntf(UnionColumnCmd.InvokerST owner, UnionColumnCmd.NianioMMFunc func) {
                    this.owner = owner;
                    if (owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                    this.func = func;
                }
                public virtual void initCmd() {
                    // Each method follows the same pattern: pass the owner's state, the argument
                    // and the shared accumulator, then overwrite the owner's state with the
                    // result.
                    this.owner.state = this.func.initCmd(this.owner.state, this.owner.acc);
                }
                public virtual void closeCmd(genrap.ui.appLogic.dialog.types.DialogResult value) {
                    this.owner.state = this.func.closeCmd(this.owner.state, value, this.owner.acc);
                }
                public virtual void setNameCmd(string value) {
                    this.owner.state = this.func.setNameCmd(this.owner.state, value, this.owner.acc);
                }
                public virtual void setTypeCmd(genrap.odl.intf.types.datatypes.DataType value) {
                    this.owner.state = this.func.setTypeCmd(this.owner.state, value, this.owner.acc);
                }
                public virtual void setPrimaryKeyCmd() {
                    this.owner.state = this.func.setPrimaryKeyCmd(this.owner.state, this.owner.acc);
                }
                public virtual void setSelectedColsCmd(UnionSelectedColumn col, bool first) {
                    this.owner.state = this.func.setSelectedColsCmd(this.owner.state, col, first, this.owner.acc);
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x00408005)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(0x00408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [JavaInterface, JavaFlags(0x609)]
        public interface MMIntfST {
            void initCmd();
            void closeCmd(genrap.ui.appLogic.dialog.types.DialogResult value);
            void setNameCmd(string value);
            void setTypeCmd(genrap.odl.intf.types.datatypes.DataType value);
            void setPrimaryKeyCmd();
            void setSelectedColsCmd(UnionSelectedColumn col, bool first);
        }
        [JavaInterface, JavaFlags(0x609)]
        public interface MMST {
            void invoke(UnionColumnCmd cmd);
        }
        [JavaInterface, JavaFlags(0x609)]
        public interface NianioFunc {
            UnionColumnDialogState invoke(UnionColumnDialogState state, UnionColumnCmd cmd, UnionColumnExtCmds.AccIntfFunc deliverer);
        }
        [JavaInterface, JavaFlags(0x609)]
        public interface NianioMMFunc {
            UnionColumnDialogState initCmd(UnionColumnDialogState state, UnionColumnExtCmds.AccIntfFunc deliverer);
            UnionColumnDialogState closeCmd(UnionColumnDialogState state, genrap.ui.appLogic.dialog.types.DialogResult value, UnionColumnExtCmds.AccIntfFunc deliverer);
            UnionColumnDialogState setNameCmd(UnionColumnDialogState state, string value, UnionColumnExtCmds.AccIntfFunc deliverer);
            UnionColumnDialogState setTypeCmd(UnionColumnDialogState state, genrap.odl.intf.types.datatypes.DataType value, UnionColumnExtCmds.AccIntfFunc deliverer);
            UnionColumnDialogState setPrimaryKeyCmd(UnionColumnDialogState state, UnionColumnExtCmds.AccIntfFunc deliverer);
            UnionColumnDialogState setSelectedColsCmd(UnionColumnDialogState state, UnionSelectedColumn col, bool first, UnionColumnExtCmds.AccIntfFunc deliverer);
        }
    }
}
