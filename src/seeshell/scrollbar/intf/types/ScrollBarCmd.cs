/*
 * Holds one of four scroll bar commands (set content, add to offset, enabled, set look and feel)
 * as an immutable value made of a variant number and a non-null payload. It also links the two
 * handler shapes that consume these commands. The shapes are one invoke taking the whole command
 * (MMST, NianioFunc) or one method per variant (MMIntfST, NianioMMFunc). MMConvST and
 * NianioConvFunc wrap each shape as the other by building or unpacking commands. InvokerST keeps a
 * current ScrollBarState and one external-command accumulator; each call through its interfaces
 * replaces the state with the handler's return. Read getResult and getExternalCmds after all
 * commands are sent.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace seeshell.scrollbar.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ScrollBarCmd : ImmObject
    {
        /// <summary>
        /// Fallback hash, used when the combined hash works out to zero, so the cache field is
        /// never zero once it has been computed.
        /// </summary>
        private const int TYPE_HASH = -1078605452;
        /// <summary>
        /// Lazily filled hash cache; zero means it has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// Variant tag: 0 setContent, 1 addToOffset, 2 enabled, 3 setLookAndFeel. Every is* test
        /// and every dispatch chain below relies on these numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for the variant. The int and bool variants are boxed as java.lang.Integer and
        /// java.lang.Boolean, so the matching as* accessors cast back to exactly those types.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Called only from the create* factories, so the tag always matches the payload type they
        /// pass.
        /// </summary>
        private ScrollBarCmd(int variant, Object value)
        {
            this.hash = 0;

            // Every variant carries a payload, so a null value is rejected here rather than
            // surfacing later in an accessor.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ScrollBarCmd createSetContent(seeshell.scrollbar.intf.types.ScrollContent value)
        {
            return new ScrollBarCmd(0, (Object) value);
        }

        public static ScrollBarCmd createAddToOffset(int value)
        {
            // Boxes the int to fit the Object field; asAddToOffset unboxes it with intValue.
            return new ScrollBarCmd(1, (Object) new java.lang.Integer(value));
        }

        public static ScrollBarCmd createEnabled(bool value)
        {
            return new ScrollBarCmd(2, (Object) new java.lang.Boolean(value));
        }

        public static ScrollBarCmd createSetLookAndFeel(seeshell.scrollbar.intf.types.ScrollBarLookSettings value)
        {
            return new ScrollBarCmd(3, (Object) value);
        }

        /// <summary>
        /// Builds the settings from a width alone, the same path MyMMIntf.setLookAndFeel takes.
        /// </summary>
        public static ScrollBarCmd mkSetLookAndFeel(int width)
        {
            return createSetLookAndFeel(ScrollBarLookSettings.create(width));
        }

        public virtual bool isSetContent()
        {
            return variant == 0;
        }

        /// <summary>
        /// Each as* accessor checks the tag with SchemaException.ensure before casting, so asking
        /// for the wrong variant fails at the check instead of returning a payload of the wrong
        /// type.
        /// </summary>
        public virtual ScrollContent asSetContent()
        {
            SchemaException.ensure(isSetContent());
            return (ScrollContent) value;
        }

        public virtual bool isAddToOffset()
        {
            return variant == 1;
        }

        public virtual int asAddToOffset()
        {
            SchemaException.ensure(isAddToOffset());
            return ((java.lang.Integer) value).intValue();
        }

        public virtual bool isEnabled()
        {
            return variant == 2;
        }

        public virtual bool asEnabled()
        {
            SchemaException.ensure(isEnabled());
            return ((java.lang.Boolean) value).booleanValue();
        }

        public virtual bool isSetLookAndFeel()
        {
            return variant == 3;
        }

        public virtual seeshell.scrollbar.intf.types.ScrollBarLookSettings asSetLookAndFeel()
        {
            SchemaException.ensure(isSetLookAndFeel());
            return (ScrollBarLookSettings) value;
        }

        /// <summary>
        /// Checks only that the tag is one of the four known variants; any other tag throws through
        /// Err.errM with this command.
        /// </summary>
        public virtual void match()
        {
            if (!isSetContent() && !isAddToOffset() && !isEnabled() && !isSetLookAndFeel())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Walks the same if/else chain as the dispatchers and reads the payload through the
        /// matching accessor, so that accessor's tag check and cast both run; a tag outside 0 to 3
        /// throws.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSetContent())
            {
                ScrollContent tmp1 = asSetContent();
            }
            else
            {
                if (isAddToOffset())
                {
                    int tmp1 = asAddToOffset();
                }
                else
                {
                    if (isEnabled())
                    {
                        bool tmp1 = asEnabled();
                    }
                    else
                    {
                        if (isSetLookAndFeel())
                        {
                            ScrollBarLookSettings tmp1 = asSetLookAndFeel();
                        }
                        else
                        {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the variant name with its payload in parentheses; for example,
        /// createAddToOffset(-3) gives addToOffset(-3) and createEnabled(true) gives enabled(true).
        /// </summary>
        public override String ToString()
        {
            if (isSetContent())
            {
                return "setContent(" + asSetContent() + ")";
            }
            else
            {
                if (isAddToOffset())
                {
                    return "addToOffset(" + asAddToOffset() + ")";
                }
                else
                {
                    if (isEnabled())
                    {
                        return "enabled(" + (asEnabled() ? "true" : "false") + ")";
                    }
                    else
                    {
                        if (isSetLookAndFeel())
                        {
                            return "setLookAndFeel(" + asSetLookAndFeel() + ")";
                        }
                        else
                        {
                            throw SchemaException.err();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two commands are equal when they share a tag and their payloads are equal by Equals. The
        /// same reference is equal at once, and null gives false.
        /// </summary>
        public virtual bool eq(ScrollBarCmd obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // For example, two separately built addToOffset(5) commands pass this test because
            // their boxed Integers compare by value, while addToOffset(5) against enabled(true)
            // fails at the tag comparison.
            if (variant == obj.variant
                    && (value == null ? (obj.value != null ? false : true) : (obj.value != null && (value.Equals(obj.value)) ? true : false)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null or non-ScrollBarCmd argument fails the is test, so eq is never reached and the
        /// result is false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj is ScrollBarCmd && eq((ScrollBarCmd) obj))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Combines a per-variant seed with the payload hash and caches the result. The seed is
        /// variant * (variant - 79) + 1601, giving 1601 for variant 0, 1523 for 1, 1447 for 2 and
        /// 1373 for 3.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int res = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    // String payloads hash through StringImpl.hashCode and all others through
                    // ObjectImpl.hashCode; the result is XORed into the seed, so commands that are
                    // equal by eq hash alike.
                    res ^= (value is String ? StringImpl.hashCode((String) value) : ObjectImpl.hashCode(value));
                }
                else
                {
                    res ^= TYPE_HASH;
                }

                // A zero result is swapped for TYPE_HASH; otherwise the zero test above would
                // recompute on every call.
                hash = (res != 0) ? res : TYPE_HASH;
            }

            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Converts between the whole-command handler MMST and the per-variant handler MMIntfST by
        /// wrapping one in an adapter that implements the other.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class MMConvST
        {
            /// <summary>
            /// The adapter packs each per-variant call into a new ScrollBarCmd and forwards it to
            /// mm.invoke.
            /// </summary>
            public static seeshell.scrollbar.intf.types.ScrollBarCmd.MMIntfST asIntf(seeshell.scrollbar.intf.types.ScrollBarCmd.MMST mm)
            {
                return new MyMMIntf(mm);
            }

            /// <summary>
            /// The adapter unpacks each command by tag and calls the matching method on mm.
            /// </summary>
            public static seeshell.scrollbar.intf.types.ScrollBarCmd.MMST asSimple(seeshell.scrollbar.intf.types.ScrollBarCmd.MMIntfST mm)
            {
                return new MyMM(mm);
            }

            public MMConvST()
            {
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarCmd+MMST;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMM : ScrollBarCmd.MMST
            {
                private readonly ScrollBarCmd.MMIntfST mm;

                public MyMM(ScrollBarCmd.MMIntfST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Tests the tags in a fixed order and forwards the unpacked payload; a command
                /// outside the four variants throws through Err.err.
                /// </summary>
                public virtual void invoke(ScrollBarCmd cmd)
                {
                    if (cmd.isSetContent())
                    {
                        mm.setContent(cmd.asSetContent());
                    }
                    else
                    {
                        if (cmd.isAddToOffset())
                        {
                            mm.addToOffset(cmd.asAddToOffset());
                        }
                        else
                        {
                            if (cmd.isEnabled())
                            {
                                mm.enabled(cmd.asEnabled());
                            }
                            else
                            {
                                if (cmd.isSetLookAndFeel())
                                {
                                    // Only the width is forwarded, because MMIntfST.setLookAndFeel
                                    // takes a single int. MyMMIntf rebuilds settings from that
                                    // width, so a round trip through both adapters carries only
                                    // the width.
                                    ScrollBarLookSettings v = cmd.asSetLookAndFeel();
                                    mm.setLookAndFeel(v.getWidth());
                                }
                                else
                                {
                                    throw ocean.common.Err.err();
                                }
                            }
                        }
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(42)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarCmd+MMIntfST;")]
            private class MyMMIntf : ScrollBarCmd.MMIntfST
            {
                private readonly ScrollBarCmd.MMST mm;

                public MyMMIntf(ScrollBarCmd.MMST mm)
                {
                    this.mm = mm;
                }

                public virtual void setContent(ScrollContent value)
                {
                    mm.invoke(ScrollBarCmd.createSetContent(value));
                }

                public virtual void addToOffset(int value)
                {
                    mm.invoke(ScrollBarCmd.createAddToOffset(value));
                }

                public virtual void enabled(bool value)
                {
                    mm.invoke(ScrollBarCmd.createEnabled(value));
                }

                public virtual void setLookAndFeel(int width)
                {
                    mm.invoke(
                              ScrollBarCmd.createSetLookAndFeel(
                                                                ScrollBarLookSettings.create(width)
                                                                )
                              );
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Does the same conversion as MMConvST for the state-passing handlers, which take the
        /// current ScrollBarState and a deliverer and return the next state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class NianioConvFunc
        {
            public static seeshell.scrollbar.intf.types.ScrollBarCmd.NianioMMFunc
                    asNianioMMFunc(
                           seeshell.scrollbar.intf.types.ScrollBarCmd.NianioFunc mm)
            {
                return new MyNianioMMFunc(mm);
            }

            public static seeshell.scrollbar.intf.types.ScrollBarCmd.NianioFunc
                    asNianioFunc(
                           seeshell.scrollbar.intf.types.ScrollBarCmd.NianioMMFunc mm)
            {
                return new MyNianioFunc(mm);
            }

            public NianioConvFunc()
            {
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarCmd+NianioMMFunc;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyNianioMMFunc : ScrollBarCmd.NianioMMFunc
            {
                private readonly ScrollBarCmd.NianioFunc mm;

                public MyNianioMMFunc(ScrollBarCmd.NianioFunc mm)
                {
                    this.mm = mm;
                }

                public virtual ScrollBarState setContent(ScrollBarState state,
                                                         ScrollContent value,
                                                         ScrollBarExternalCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, ScrollBarCmd.createSetContent(value), deliverer);
                }

                public virtual ScrollBarState addToOffset(ScrollBarState state,
                                                          int value,
                                                          ScrollBarExternalCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, ScrollBarCmd.createAddToOffset(value), deliverer);
                }

                public virtual ScrollBarState enabled(ScrollBarState state,
                                                      bool value,
                                                      ScrollBarExternalCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, ScrollBarCmd.createEnabled(value), deliverer);
                }

                public virtual ScrollBarState setLookAndFeel(ScrollBarState state,
                                                             int width,
                                                             ScrollBarExternalCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state,
                                     ScrollBarCmd.createSetLookAndFeel(
                                                                       ScrollBarLookSettings.create(width)
                                                                       ), deliverer);
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(42)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarCmd+NianioFunc;")]
            private class MyNianioFunc : ScrollBarCmd.NianioFunc
            {
                private readonly ScrollBarCmd.NianioMMFunc mm;

                public MyNianioFunc(ScrollBarCmd.NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Picks the per-variant method by tag and returns the state it produces. For
                /// setLookAndFeel only the width is passed on, as in MyMM.invoke. An unknown tag
                /// throws Err.errM with the command.
                /// </summary>
                public virtual ScrollBarState invoke(ScrollBarState state,
                                                     ScrollBarCmd cmd,
                                                     ScrollBarExternalCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isSetContent())
                    {
                        return mm.setContent(state, cmd.asSetContent(), deliverer);
                    }
                    else
                    {
                        if (cmd.isAddToOffset())
                        {
                            return mm.addToOffset(state, cmd.asAddToOffset(),
                                                  deliverer);
                        }
                        else
                        {
                            if (cmd.isEnabled())
                            {
                                return mm.enabled(state, cmd.asEnabled(), deliverer);
                            }
                            else
                            {
                                if (cmd.isSetLookAndFeel())
                                {
                                    ScrollBarLookSettings v = cmd.asSetLookAndFeel();
                                    return mm.setLookAndFeel(state, v.getWidth(), deliverer);
                                }
                                else
                                {
                                    throw ocean.common.Err.errM(cmd);
                                }
                            }
                        }
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Applies commands to a mutable current state. Both interfaces it hands out write the same
        /// state field and post to the same accumulator, so calls through getIntf and getMMIntf can
        /// be mixed and take effect in call order.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class InvokerST
        {
            /// <summary>
            /// Current state: it starts as the state given to create and is replaced by each
            /// handler's return value.
            /// </summary>
            private ScrollBarState state;
            private readonly ScrollBarCmd.MMST mm;
            private readonly ScrollBarCmd.MMIntfST mmIntf;

            /// <summary>
            /// Gathers the external commands that handlers post through their deliverer; one
            /// accumulator serves the whole lifetime of this InvokerST.
            /// </summary>
            private readonly ScrollBarExternalCmds.AccST acc;

            public static seeshell.scrollbar.intf.types.ScrollBarCmd.InvokerST
                    create(seeshell.scrollbar.intf.types.ScrollBarState state,
                           seeshell.scrollbar.intf.types.ScrollBarCmd.NianioFunc func)
            {
                // Derives the per-variant form from the whole-command handler with asNianioMMFunc,
                // so both interfaces run the same logic.
                return new InvokerST(state, func, ScrollBarCmd.NianioConvFunc.asNianioMMFunc(func));
            }

            public static seeshell.scrollbar.intf.types.ScrollBarCmd.InvokerST
                    create(seeshell.scrollbar.intf.types.ScrollBarState state,
                           seeshell.scrollbar.intf.types.ScrollBarCmd.NianioMMFunc func)
            {
                // Derives the whole-command form from the per-variant handler with asNianioFunc.
                return new InvokerST(state, ScrollBarCmd.NianioConvFunc.asNianioFunc(func), func);
            }

            private InvokerST(ScrollBarState state,
                              ScrollBarCmd.NianioFunc func,
                              ScrollBarCmd.NianioMMFunc mmFunc)
            {
                // Creates the accumulator before the adapters, which reach it through the outer
                // reference on every call.
                this.acc = new ScrollBarExternalCmds.AccST();
                this.state = state;
                this.mm = new ScrollBarCmd.InvokerST.MyIntf(this, func);
                this.mmIntf = new ScrollBarCmd.InvokerST.MyMMIntf(this, mmFunc);
            }

            /// <summary>
            /// Returns the state after every command sent so far; calling it resets nothing.
            /// </summary>
            public virtual ScrollBarState getResult()
            {
                return state;
            }

            public virtual ScrollBarCmd.MMST getIntf()
            {
                return mm;
            }

            public virtual ScrollBarCmd.MMIntfST getMMIntf()
            {
                return mmIntf;
            }

            /// <summary>
            /// Drains the accumulator. AccST.getResult clears its list, so a second call, or any
            /// later command whose handler posts, fails AccST's Err.ensure check. Call this once,
            /// after the last command.
            /// </summary>
            public virtual ScrollBarExternalCmds getExternalCmds()
            {
                return acc.getResult();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarCmd+MMST;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(34)]
            private class MyIntf : ScrollBarCmd.MMST
            {
                private readonly ScrollBarCmd.NianioFunc func;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private InvokerST cci;

                public MyIntf(InvokerST a,
                              ScrollBarCmd.NianioFunc func)
                {
                    this.cci = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                    this.func = func;
                }

                public virtual void invoke(ScrollBarCmd cmd)
                {
                    // Reading and writing cci.state in one statement chains commands. Each command
                    // sees the state the previous one left, so two addToOffset calls are applied
                    // one after the other.
                    cci.state = func.invoke(cci.state, cmd, cci.acc);
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }

            [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/scrollbar/intf/types/ScrollBarCmd+MMIntfST;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(34)]
            private class MyMMIntf : ScrollBarCmd.MMIntfST
            {
                private readonly ScrollBarCmd.NianioMMFunc func;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private InvokerST ccj;

                public MyMMIntf(InvokerST a,
                                ScrollBarCmd.NianioMMFunc func)
                {
                    this.ccj = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                    this.func = func;
                }

                public virtual void setContent(ScrollContent value)
                {
                    ccj.state = func.setContent(ccj.state, value, ccj.acc);
                }

                public virtual void addToOffset(int value)
                {
                    ccj.state = func.addToOffset(ccj.state, value, ccj.acc);
                }

                public virtual void enabled(bool value)
                {
                    ccj.state = func.enabled(ccj.state, value, ccj.acc);
                }

                public virtual void setLookAndFeel(int width)
                {
                    ccj.state = func.setLookAndFeel(ccj.state, width, ccj.acc);
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Per-variant handler with no state passing; look and feel arrives as a width only.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface MMIntfST
        {
            void setContent(ScrollContent value);

            void addToOffset(int value);

            void enabled(bool value);

            void setLookAndFeel(int width);
        }

        /// <summary>
        /// Whole-command handler with no state passing or return value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface MMST
        {
            void invoke(ScrollBarCmd cmd);
        }

        /// <summary>
        /// State-passing handler: takes the current state and a command, may post external commands
        /// to the deliverer, and returns the next state.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface NianioFunc
        {
            seeshell.scrollbar.intf.types.ScrollBarState invoke(seeshell.scrollbar.intf.types.ScrollBarState state,
                                                                seeshell.scrollbar.intf.types.ScrollBarCmd cmd,
                                                                seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-variant form of NianioFunc with the same contract: the state goes in, the next state
        /// comes out, and side effects go through the deliverer.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface NianioMMFunc
        {
            seeshell.scrollbar.intf.types.ScrollBarState setContent(seeshell.scrollbar.intf.types.ScrollBarState state,
                                                                    seeshell.scrollbar.intf.types.ScrollContent value,
                                                                    seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc deliverer);

            seeshell.scrollbar.intf.types.ScrollBarState addToOffset(seeshell.scrollbar.intf.types.ScrollBarState state,
                                                                     int value,
                                                                     seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc deliverer);

            seeshell.scrollbar.intf.types.ScrollBarState enabled(seeshell.scrollbar.intf.types.ScrollBarState state,
                                                                 bool value,
                                                                 seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc deliverer);

            seeshell.scrollbar.intf.types.ScrollBarState setLookAndFeel(seeshell.scrollbar.intf.types.ScrollBarState state,
                                                                        int width,
                                                                        seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc deliverer);
        }
    }
}
