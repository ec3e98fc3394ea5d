using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using seeshell.scrollbar.intf.types;
namespace seeshell.scrollbar.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ScrollBarLogicCmd : ImmObject
    {
        /// <summary>
        /// Seeds the hash when the payload is null, and is stored as the hash whenever the mixed
        /// result comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -1455603454;

        /// <summary>
        /// Cached hash code; 0 means not computed yet, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;

        /// <summary>
        /// Tag that selects the payload type: 0 enabled (Boolean), 1 setContent (ScrollContent), 2
        /// addToOffset (Integer), 3 setLookAndFeel (ScrollBarLookSettings).
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload for the variant, with bool and int boxed into java.lang wrappers; the as*
        /// accessors cast it back, so its type must match the variant.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Private, so only the create* factories set the variant, which keeps each variant paired
        /// with its payload type.
        /// </summary>
        private ScrollBarLogicCmd(int variant, object value)
        {
            this.hash = 0;
            // Rejects a null payload through SchemaException.ensure; createSetContent(null) and
            // createSetLookAndFeel(null) fail here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Boxes the flag into java.lang.Boolean so it fits the shared object field.
        /// </summary>
        public static ScrollBarLogicCmd createEnabled(bool value)
        {
            return new ScrollBarLogicCmd(0, new java.lang.Boolean(value));
        }

        public static ScrollBarLogicCmd createSetContent(ScrollContent value)
        {
            return new ScrollBarLogicCmd(1, (object) value);
        }

        /// <summary>
        /// Boxes the offset into java.lang.Integer; any int, including zero or a negative value, is
        /// accepted.
        /// </summary>
        public static ScrollBarLogicCmd createAddToOffset(int value)
        {
            return new ScrollBarLogicCmd(2, new Integer(value));
        }

        public static ScrollBarLogicCmd createSetLookAndFeel(ScrollBarLookSettings value)
        {
            return new ScrollBarLogicCmd(3, (object) value);
        }

        /// <summary>
        /// Builds the settings from a bare width, e.g. mkSetLookAndFeel(12) is eq to
        /// createSetLookAndFeel(ScrollBarLookSettings.create(12)).
        /// </summary>
        public static ScrollBarLogicCmd mkSetLookAndFeel(int width)
        {
            return ScrollBarLogicCmd.createSetLookAndFeel(ScrollBarLookSettings.create(width));
        }

        /// <summary>
        /// The is* tests compare only the tag, never the payload.
        /// </summary>
        public virtual bool isEnabled()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when called on another variant, so callers test
        /// isEnabled first.
        /// </summary>
        public virtual bool asEnabled()
        {
            SchemaException.ensure(this.isEnabled());
            // Casts back the Boolean boxed by createEnabled.
            return ((java.lang.Boolean) this.value).booleanValue();
        }

        public virtual bool isSetContent()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Same guard as asEnabled: the ensure fails before the cast if the variant is not 1.
        /// </summary>
        public virtual ScrollContent asSetContent()
        {
            SchemaException.ensure(this.isSetContent());
            return (ScrollContent) this.value;
        }

        public virtual bool isAddToOffset()
        {
            return this.variant == 2;
        }

        public virtual int asAddToOffset()
        {
            SchemaException.ensure(this.isAddToOffset());
            // Unboxes the Integer stored by createAddToOffset.
            return ((Integer) this.value).intValue();
        }

        public virtual bool isSetLookAndFeel()
        {
            return this.variant == 3;
        }

        public virtual ScrollBarLookSettings asSetLookAndFeel()
        {
            SchemaException.ensure(this.isSetLookAndFeel());
            return (ScrollBarLookSettings) this.value;
        }

        /// <summary>
        /// Tests each variant in order and returns on the first match; reaching the end means the
        /// variant is outside 0–3, and Err.errM is thrown with this command.
        /// </summary>
        public virtual void match()
        {
            if (this.isEnabled())
            {
                return;
            }

            if (this.isSetContent())
            {
                return;
            }

            if (this.isAddToOffset())
            {
                return;
            }

            if (this.isSetLookAndFeel())
            {
                return;
            }

            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Like match, but also calls the matching as* accessor and drops its result, so the
        /// payload is cast to the variant's type here.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isEnabled())
            {
                this.asEnabled();
            }
            else if (this.isSetContent())
            {
                this.asSetContent();
            }
            else if (this.isAddToOffset())
            {
                this.asAddToOffset();
            }
            else if (this.isSetLookAndFeel())
            {
                this.asSetLookAndFeel();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Renders the command as name(payload), e.g. createAddToOffset(-3) gives "addToOffset(-3)"
        /// and mkSetLookAndFeel(10) gives "setLookAndFeel({width=10})" through
        /// ScrollBarLookSettings.ToString.
        /// </summary>
        public override string ToString()
        {
            if (this.isEnabled())
            {
                return new StringBuffer().append("enabled(").append(this.asEnabled()).append(")").ToString();
            }

            if (this.isSetContent())
            {
                // The payload text comes from ScrollContent's own string form.
                return new StringBuffer().append("setContent(").append((object) this.asSetContent()).append(")").ToString();
            }

            if (this.isAddToOffset())
            {
                return new StringBuffer().append("addToOffset(").append(this.asAddToOffset()).append(")").ToString();
            }

            if (this.isSetLookAndFeel())
            {
                return new StringBuffer().append("setLookAndFeel(").append((object) this.asSetLookAndFeel()).append(")").ToString();
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Structural equality: the variants must match and the payloads must be equal by Equals.
        /// The boxed Boolean and Integer compare by value, so two separately built
        /// createAddToOffset(5) commands are eq.
        /// </summary>
        public virtual bool eq(ScrollBarLogicCmd obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The same reference returns true before the payloads are compared.
            if (this == obj)
            {
                return true;
            }

            // The payload comparison is null-safe on both sides.
            if (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Routes object equality through eq so that hashed collections agree with it.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ScrollBarLogicCmd && this.eq((ScrollBarLogicCmd) obj);
        }

        /// <summary>
        /// Computes the hash on first use and caches it in the hash field.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The variant term differs per variant: 1601, 1523, 1447 and 1373 for variants 0
                // to 3, e.g. 2 * (2 - 79) + 1601 = 1447.
                int hash = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // String payloads are hashed through StringImpl and all other payloads through
                    // ObjectImpl.hashCode, then XORed into the variant term.
                    hash = hash ^ ((!(this.value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
                }
                else
                {
                    hash = hash ^ TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH so that a cached 0 keeps meaning "not
                // computed".
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Static adapters between the single-method MMST and the per-variant MMIntfST, so a
        /// handler written in either form can be used where the other is expected.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class MMConvST
        {
            /// <summary>
            /// Wraps an MMST so that per-variant calls are packed into commands, e.g.
            /// asIntf(h).addToOffset(4) reaches h.invoke with createAddToOffset(4).
            /// </summary>
            public static MMIntfST asIntf(MMST mm)
            {
                return new ScrollBarLogicCmd.MMConvST.MyMMIntf(mm);
            }

            /// <summary>
            /// Wraps an MMIntfST so that a command passed to invoke is unpacked into a call to the
            /// matching per-variant method.
            /// </summary>
            public static MMST asSimple(MMIntfST mm)
            {
                return new ScrollBarLogicCmd.MMConvST.MyMM(mm);
            }

            public MMConvST()
            {
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarLogicCmd+MMST;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMM : MMST
            {
                private readonly MMIntfST mm;

                public MyMM(MMIntfST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Dispatches on the variant. For setLookAndFeel only the width is passed on,
                /// because the per-variant method takes an int rather than the settings object.
                /// </summary>
                public virtual void invoke(ScrollBarLogicCmd cmd)
                {
                    if (cmd.isEnabled())
                    {
                        this.mm.enabled(cmd.asEnabled());
                    }
                    else if (cmd.isSetContent())
                    {
                        this.mm.setContent(cmd.asSetContent());
                    }
                    else if (cmd.isAddToOffset())
                    {
                        this.mm.addToOffset(cmd.asAddToOffset());
                    }
                    else if (cmd.isSetLookAndFeel())
                    {
                        ScrollBarLookSettings _r1 = cmd.asSetLookAndFeel();
                        this.mm.setLookAndFeel(_r1.getWidth());
                    }
                    else
                    {
                        // Reached only for a variant outside 0–3.
                        throw ocean.common.Err.err();
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarLogicCmd+MMIntfST;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMMIntf : MMIntfST
            {
                private readonly MMST mm;

                public MyMMIntf(MMST mm)
                {
                    this.mm = mm;
                }

                public virtual void enabled(bool value)
                {
                    this.mm.invoke(ScrollBarLogicCmd.createEnabled(value));
                }

                public virtual void setContent(ScrollContent value)
                {
                    this.mm.invoke(ScrollBarLogicCmd.createSetContent(value));
                }

                public virtual void addToOffset(int value)
                {
                    this.mm.invoke(ScrollBarLogicCmd.createAddToOffset(value));
                }

                /// <summary>
                /// Rebuilds the settings from the width. A setLookAndFeel command passed through
                /// MyMM and then MyMMIntf therefore arrives as a new command that is eq to the
                /// first, since width is the settings' only field.
                /// </summary>
                public virtual void setLookAndFeel(int width)
                {
                    this.mm.invoke(ScrollBarLogicCmd.createSetLookAndFeel(ScrollBarLookSettings.create(width)));
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Per-variant handler interface with one method per command variant; setLookAndFeel takes
        /// just the width.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface MMIntfST
        {
            void enabled(bool value);

            void setContent(ScrollContent value);

            void addToOffset(int value);

            void setLookAndFeel(int width);
        }

        /// <summary>
        /// Single-method handler interface that receives the whole command.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface MMST
        {
            void invoke(ScrollBarLogicCmd cmd);
        }

        /// <summary>
        /// Counterpart of MMConvST for the state-passing handlers. Each call takes the current
        /// ScrollBarState and a deliverer for external commands, and returns the next state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class NianioConvFunc
        {
            /// <summary>
            /// Lets a single-method function be called per variant.
            /// </summary>
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm)
            {
                return new ScrollBarLogicCmd.NianioConvFunc.MyNianioMMFunc(mm);
            }

            /// <summary>
            /// Lets a per-variant function be called with whole commands.
            /// </summary>
            public static NianioFunc asNianioFunc(NianioMMFunc mm)
            {
                return new ScrollBarLogicCmd.NianioConvFunc.MyNianioFunc(mm);
            }

            public NianioConvFunc()
            {
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarLogicCmd+NianioMMFunc;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyNianioMMFunc : NianioMMFunc
            {
                private readonly NianioFunc mm;

                public MyNianioMMFunc(NianioFunc mm)
                {
                    this.mm = mm;
                }

                public virtual ScrollBarState enabled(ScrollBarState state, bool value, ScrollBarExtLogicCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ScrollBarLogicCmd.createEnabled(value), deliverer);
                }

                public virtual ScrollBarState setContent(ScrollBarState state, ScrollContent value, ScrollBarExtLogicCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ScrollBarLogicCmd.createSetContent(value), deliverer);
                }

                public virtual ScrollBarState addToOffset(ScrollBarState state, int value, ScrollBarExtLogicCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ScrollBarLogicCmd.createAddToOffset(value), deliverer);
                }

                public virtual ScrollBarState setLookAndFeel(ScrollBarState state, int width, ScrollBarExtLogicCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ScrollBarLogicCmd.createSetLookAndFeel(ScrollBarLookSettings.create(width)), deliverer);
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarLogicCmd+NianioFunc;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyNianioFunc : NianioFunc
            {
                private readonly NianioMMFunc mm;

                public MyNianioFunc(NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Unpacks cmd and forwards the state and deliverer to the per-variant method,
                /// returning whatever state it returns; setLookAndFeel again passes only the width.
                /// </summary>
                public virtual ScrollBarState invoke(ScrollBarState state, ScrollBarLogicCmd cmd, ScrollBarExtLogicCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isEnabled())
                    {
                        return this.mm.enabled(state, cmd.asEnabled(), deliverer);
                    }

                    if (cmd.isSetContent())
                    {
                        return this.mm.setContent(state, cmd.asSetContent(), deliverer);
                    }

                    if (cmd.isAddToOffset())
                    {
                        return this.mm.addToOffset(state, cmd.asAddToOffset(), deliverer);
                    }

                    if (cmd.isSetLookAndFeel())
                    {
                        ScrollBarLookSettings _r1 = cmd.asSetLookAndFeel();
                        return this.mm.setLookAndFeel(state, _r1.getWidth(), deliverer);
                    }

                    // No variant matched; the offending command goes to Err.errM.
                    throw ocean.common.Err.errM(cmd);
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Single entry point: from the current state, a command and a deliverer, it returns the
        /// next state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface NianioFunc
        {
            ScrollBarState invoke(ScrollBarState state, ScrollBarLogicCmd cmd, ScrollBarExtLogicCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-variant form of NianioFunc with the same state-in, state-out contract.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface NianioMMFunc
        {
            ScrollBarState enabled(ScrollBarState state, bool value, ScrollBarExtLogicCmds.AccIntfFunc deliverer);

            ScrollBarState setContent(ScrollBarState state, ScrollContent value, ScrollBarExtLogicCmds.AccIntfFunc deliverer);

            ScrollBarState addToOffset(ScrollBarState state, int value, ScrollBarExtLogicCmds.AccIntfFunc deliverer);

            ScrollBarState setLookAndFeel(ScrollBarState state, int width, ScrollBarExtLogicCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Runs commands against a held ScrollBarState. The views returned by getIntf and getMMIntf
        /// write into the same state field and share one AccST, so calls through either view build
        /// on each other's results. The usual order is create, send commands, then read getResult
        /// and getExternalCmds.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class InvokerST
        {
            /// <summary>
            /// Current state. It is replaced with the handler's return value after every command
            /// and is not changed in any other way.
            /// </summary>
            private ScrollBarState state;

            private readonly ScrollBarLogicCmd.MMST mm;

            private readonly ScrollBarLogicCmd.MMIntfST mmIntf;

            /// <summary>
            /// Collects external commands. It is passed to every handler call as the deliverer and
            /// read back through getExternalCmds.
            /// </summary>
            private readonly ScrollBarExtLogicCmds.AccST acc;

            /// <summary>
            /// Accepts the single-method function and derives the per-variant one through
            /// NianioConvFunc, so both views are available whichever form is given.
            /// </summary>
            public static ScrollBarLogicCmd.InvokerST create(ScrollBarState state, ScrollBarLogicCmd.NianioFunc func)
            {
                return new ScrollBarLogicCmd.InvokerST(state, func, ScrollBarLogicCmd.NianioConvFunc.asNianioMMFunc(func));
            }

            /// <summary>
            /// Mirror of the other overload: derives the single-method function from the
            /// per-variant one.
            /// </summary>
            public static ScrollBarLogicCmd.InvokerST create(ScrollBarState state, ScrollBarLogicCmd.NianioMMFunc func)
            {
                return new ScrollBarLogicCmd.InvokerST(state, ScrollBarLogicCmd.NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// Both wrappers keep a reference to this invoker and read its state and acc when
            /// called, not when built.
            /// </summary>
            private InvokerST(ScrollBarState state, ScrollBarLogicCmd.NianioFunc func, ScrollBarLogicCmd.NianioMMFunc mmFunc)
            {
                this.acc = new ScrollBarExtLogicCmds.AccST();
                this.state = state;
                this.mm = new ScrollBarLogicCmd.InvokerST.MyIntf(this, func);
                this.mmIntf = new ScrollBarLogicCmd.InvokerST.MyMMIntf(this, mmFunc);
            }

            /// <summary>
            /// Returns the state after all commands sent so far; before any command it is the state
            /// passed to create.
            /// </summary>
            public virtual ScrollBarState getResult()
            {
                return this.state;
            }

            /// <summary>
            /// The same view instance is returned on every call.
            /// </summary>
            public virtual ScrollBarLogicCmd.MMST getIntf()
            {
                return this.mm;
            }

            public virtual ScrollBarLogicCmd.MMIntfST getMMIntf()
            {
                return this.mmIntf;
            }

            /// <summary>
            /// Returns what AccST.getResult builds from the deliverer calls made so far.
            /// </summary>
            public virtual ScrollBarExtLogicCmds getExternalCmds()
            {
                return this.acc.getResult();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarLogicCmd+MMST;")]
            [com.ms.vjsharp.cor.JavaFlags(34)]
            [com.ms.vjsharp.cor.InnerAttribute]
            private class MyIntf : ScrollBarLogicCmd.MMST
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private ScrollBarLogicCmd.InvokerST invoker;

                private readonly ScrollBarLogicCmd.NianioFunc func;

                public MyIntf(ScrollBarLogicCmd.InvokerST invoker, ScrollBarLogicCmd.NianioFunc func)
                {
                    this.invoker = invoker;
                    if (invoker == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
                    }
                    this.func = func;
                }

                /// <summary>
                /// Reads the invoker's current state, lets the function compute the next one and
                /// writes it back. For two addToOffset commands sent in turn, the second sees the
                /// state the first returned.
                /// </summary>
                public virtual void invoke(ScrollBarLogicCmd cmd)
                {
                    this.invoker.state = this.func.invoke(this.invoker.state, cmd, this.invoker.acc);
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarLogicCmd+MMIntfST;")]
            [com.ms.vjsharp.cor.JavaFlags(34)]
            [com.ms.vjsharp.cor.InnerAttribute]
            private class MyMMIntf : ScrollBarLogicCmd.MMIntfST
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private ScrollBarLogicCmd.InvokerST invoker;

                private readonly ScrollBarLogicCmd.NianioMMFunc func;

                public MyMMIntf(ScrollBarLogicCmd.InvokerST invoker, ScrollBarLogicCmd.NianioMMFunc func)
                {
                    this.invoker = invoker;
                    if (invoker == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(invoker);
                    }
                    this.func = func;
                }

                /// <summary>
                /// Each method here follows the same read, compute and store step as MyIntf.invoke.
                /// </summary>
                public virtual void enabled(bool value)
                {
                    this.invoker.state = this.func.enabled(this.invoker.state, value, this.invoker.acc);
                }

                public virtual void setContent(ScrollContent value)
                {
                    this.invoker.state = this.func.setContent(this.invoker.state, value, this.invoker.acc);
                }

                public virtual void addToOffset(int value)
                {
                    this.invoker.state = this.func.addToOffset(this.invoker.state, value, this.invoker.acc);
                }

                public virtual void setLookAndFeel(int width)
                {
                    this.invoker.state = this.func.setLookAndFeel(this.invoker.state, width, this.invoker.acc);
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
