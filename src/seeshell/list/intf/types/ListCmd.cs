/*
 * Defines an immutable command value for a list component, tagged with one of ten variants, plus
 * the callback and state-transition interfaces that consume it. Each command is built by a static
 * factory that pairs a variant number with a payload, and is read back through matching is/as
 * accessor pairs. Two views of a consumer exist side by side: a single-method form that takes a
 * whole ListCmd, and a per-variant form that takes unpacked arguments. The nested converter
 * classes translate between the two views in both directions. InvokerST holds a mutable ListState
 * and an external-command accumulator, and folds each command it receives into that state through
 * a Nianio function.
 */
namespace seeshell.list.intf.types {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using seeshell.types;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Tagged union of list commands: the variant field selects the case and value holds its
    /// payload. Instances never change after construction, apart from the lazily cached hash.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListCmd : ImmObject {
        
        /// <summary>
        /// Mixed into the hash when there is no payload, and used in place of a computed hash of
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1846592412;
        
        /// <summary>
        /// Cached hash code, where zero means not yet computed; GetHashCode fills it on first use.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Shared instance for the payload-free initDraw case, created once in the static
        /// constructor.
        /// </summary>
        private static readonly ListCmd CONST_INITDRAW;
        
        /// <summary>
        /// Case tag. Every constructor call in this class passes a number from 0 through 9, and
        /// each is/as pair tests for exactly one of them.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload for the current case. Integers and booleans are stored boxed as
        /// java.lang.Integer and java.lang.Boolean. The field is null only for instances built
        /// through the constant-variant constructor.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// for constant variants
        /// </summary>
        private ListCmd(int variant) {
            // The only caller is the static constructor, with variant 9, so initDraw is the only
            // case that has a null payload.
            hash = 0;
            this.variant = variant;
            value = null;
        }
        
        /// <summary>
        /// for non-constant variants
        /// </summary>
        private ListCmd(int variant, object value) {
            hash = 0;
            // Payload-carrying cases require a non-null value; the check goes through
            // SchemaException.ensure before any field is assigned.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Each factory fixes the variant number for its case, so callers never pass the tag
        /// directly. keyboardEvent uses 0, mouseEvent 1, setContent 2 and trySetContent 3.
        /// </summary>
        public static ListCmd createKeyboardEvent(KeyboardEvent value) {
            return new ListCmd(0, value);
        }
        
        public static ListCmd createMouseEvent(MouseEvent value) {
            return new ListCmd(1, value);
        }
        
        public static ListCmd createSetContent(ListContent value) {
            return new ListCmd(2, value);
        }
        
        public static ListCmd createTrySetContent(TrySetContentListCmd value) {
            return new ListCmd(3, value);
        }
        
        /// <summary>
        /// The int is boxed into a java.lang.Integer because the payload field is typed object;
        /// asScrollHorizontal unboxes it again with intValue.
        /// </summary>
        public static ListCmd createScrollHorizontal(int value) {
            return new ListCmd(4, new Integer(value));
        }
        
        public static ListCmd createScrollVertical(int value) {
            return new ListCmd(5, new Integer(value));
        }
        
        public static ListCmd createSetViewportSize(Size value) {
            return new ListCmd(6, value);
        }
        
        /// <summary>
        /// The bool is boxed into a java.lang.Boolean; asSetEnabled reads it back with
        /// booleanValue.
        /// </summary>
        public static ListCmd createSetEnabled(bool value) {
            return new ListCmd(7, new Boolean(value));
        }
        
        public static ListCmd createSetFocus(bool value) {
            return new ListCmd(8, new Boolean(value));
        }
        
        /// <summary>
        /// Returns the same shared instance on every call, so all initDraw commands are
        /// reference-equal and eq returns true for them on its identity check.
        /// </summary>
        public static ListCmd createInitDraw() {
            return CONST_INITDRAW;
        }
        
        /// <summary>
        /// Convenience form that builds the ListContent payload from its four parts and wraps it as
        /// a setContent command.
        /// </summary>
        public static ListCmd mkSetContent(ListItems items, ListSelection selection, int selAnchor, int focusedItem) {
            return createSetContent(ListContent.create(items, selection, selAnchor, focusedItem));
        }
        
        /// <summary>
        /// Convenience form that packs item and content into a TrySetContentListCmd payload for the
        /// trySetContent case.
        /// </summary>
        public static ListCmd mkTrySetContent(string item, ListContent content) {
            return createTrySetContent(TrySetContentListCmd.create(item, content));
        }
        
        /// <summary>
        /// Each isX test compares the tag against one fixed number, so exactly one of the ten tests
        /// is true for any instance built here.
        /// </summary>
        public virtual bool isKeyboardEvent() {
            return variant == 0;
        }
        
        public virtual KeyboardEvent asKeyboardEvent() {
            // Every asX accessor first requires the matching isX through SchemaException.ensure,
            // then casts the payload to that case's type. Calling asKeyboardEvent on a mouseEvent
            // command therefore fails at the check and does not return a wrongly typed value.
            SchemaException.ensure(this.isKeyboardEvent());
            return ((KeyboardEvent)(this.value));
        }
        
        public virtual bool isMouseEvent() {
            return variant == 1;
        }
        
        public virtual MouseEvent asMouseEvent() {
            SchemaException.ensure(this.isMouseEvent());
            return ((MouseEvent)(this.value));
        }
        
        public virtual bool isSetContent() {
            return variant == 2;
        }
        
        public virtual ListContent asSetContent() {
            SchemaException.ensure(this.isSetContent());
            return ((ListContent)(this.value));
        }
        
        public virtual bool isTrySetContent() {
            return variant == 3;
        }
        
        public virtual TrySetContentListCmd asTrySetContent() {
            SchemaException.ensure(this.isTrySetContent());
            return ((TrySetContentListCmd)(this.value));
        }
        
        public virtual bool isScrollHorizontal() {
            return variant == 4;
        }
        
        public virtual int asScrollHorizontal() {
            SchemaException.ensure(this.isScrollHorizontal());
            // The stored java.lang.Integer is unboxed, so for createScrollHorizontal(5) this
            // returns 5.
            return ((Integer)(this.value)).intValue();
        }
        
        public virtual bool isScrollVertical() {
            return variant == 5;
        }
        
        public virtual int asScrollVertical() {
            SchemaException.ensure(this.isScrollVertical());
            return ((Integer)(this.value)).intValue();
        }
        
        public virtual bool isSetViewportSize() {
            return variant == 6;
        }
        
        public virtual Size asSetViewportSize() {
            SchemaException.ensure(this.isSetViewportSize());
            return ((Size)(this.value));
        }
        
        public virtual bool isSetEnabled() {
            return variant == 7;
        }
        
        public virtual bool asSetEnabled() {
            SchemaException.ensure(this.isSetEnabled());
            return ((Boolean)(this.value)).booleanValue();
        }
        
        public virtual bool isSetFocus() {
            return variant == 8;
        }
        
        public virtual bool asSetFocus() {
            SchemaException.ensure(this.isSetFocus());
            return ((Boolean)(this.value)).booleanValue();
        }
        
        /// <summary>
        /// initDraw has no payload, so this case has no matching as accessor.
        /// </summary>
        public virtual bool isInitDraw() {
            return variant == 9;
        }
        
        /// <summary>
        /// Walks the ten case tests in tag order and does nothing for a recognised case. It throws
        /// Err.errM(this) only when the tag matches none of them.
        /// </summary>
        public virtual void match() {
            if (this.isKeyboardEvent()) {
            }
            else if (this.isMouseEvent()) {
            }
            else if (this.isSetContent()) {
            }
            else if (this.isTrySetContent()) {
            }
            else if (this.isScrollHorizontal()) {
            }
            else if (this.isScrollVertical()) {
            }
            else if (this.isSetViewportSize()) {
            }
            else if (this.isSetEnabled()) {
            }
            else if (this.isSetFocus()) {
            }
            else if (this.isInitDraw()) {
            }
            else {
                // The factories only ever produce tags 0 through 9, so this branch is reached only
                // if the tag set and these tests stop agreeing.
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Like match, but also calls the accessor for the current case and discards the result.
        /// This runs each case's ensure check and payload cast, so a payload of the wrong type
        /// surfaces here.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isKeyboardEvent()) {
                this.asKeyboardEvent();
            }
            else if (this.isMouseEvent()) {
                this.asMouseEvent();
            }
            else if (this.isSetContent()) {
                this.asSetContent();
            }
            else if (this.isTrySetContent()) {
                this.asTrySetContent();
            }
            else if (this.isScrollHorizontal()) {
                this.asScrollHorizontal();
            }
            else if (this.isScrollVertical()) {
                this.asScrollVertical();
            }
            else if (this.isSetViewportSize()) {
                this.asSetViewportSize();
            }
            else if (this.isSetEnabled()) {
                this.asSetEnabled();
            }
            else if (this.isSetFocus()) {
                this.asSetFocus();
            }
            else if (this.isInitDraw()) {
            }
            else {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Renders the case name followed by its payload in parentheses, with the payload converted
        /// by string concatenation. For example, createScrollVertical(3) renders as
        /// "scrollVertical(3)".
        /// </summary>
        public override string ToString() {
            if (this.isKeyboardEvent()) {
                return ("keyboardEvent(" 
                            + (this.asKeyboardEvent() + ")"));
            }
            else if (this.isMouseEvent()) {
                return ("mouseEvent(" 
                            + (this.asMouseEvent() + ")"));
            }
            else if (this.isSetContent()) {
                return ("setContent(" 
                            + (this.asSetContent() + ")"));
            }
            else if (this.isTrySetContent()) {
                return ("trySetContent(" 
                            + (this.asTrySetContent() + ")"));
            }
            else if (this.isScrollHorizontal()) {
                return ("scrollHorizontal(" 
                            + (this.asScrollHorizontal() + ")"));
            }
            else if (this.isScrollVertical()) {
                return ("scrollVertical(" 
                            + (this.asScrollVertical() + ")"));
            }
            else if (this.isSetViewportSize()) {
                return ("setViewportSize(" 
                            + (this.asSetViewportSize() + ")"));
            }
            else if (this.isSetEnabled()) {
                // Booleans are spelled out explicitly, so createSetEnabled(true) renders as
                // "setEnabled(true)".
                return ("setEnabled(" 
                            + ((this.asSetEnabled() ? "true" : "false") + ")"));
            }
            else if (this.isSetFocus()) {
                return ("setFocus(" 
                            + ((this.asSetFocus() ? "true" : "false") + ")"));
            }
            else if (this.isInitDraw()) {
                // The payload-free case is rendered without parentheses.
                return "initDraw";
            }
            else {
                // Unlike match, an unknown tag here is reported through SchemaException.err rather
                // than Err.errM.
                throw SchemaException.err();
            }
        }
        
        /// <summary>
        /// Structural equality: two commands are equal when they have the same tag and equal
        /// payloads. A null argument gives false.
        /// </summary>
        public virtual bool eq(ListCmd obj) {
            if (obj == null) {
                return false;
            }
            // Identity shortcut; it also covers the shared initDraw instance.
            if (this == obj) {
                return true;
            }
            // Payloads are compared with Equals only when both sides are non-null, and two null
            // payloads count as equal. Because only initDraw has a null payload, this comparison
            // reduces to comparing the payloads of two commands of the same case.
            if ((this.variant == obj.variant) 
                        && ((this.value == null)
                            ? obj.value == null
                            : ((obj.value != null) && this.value.Equals(obj.value))))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Accepts any object. A non-ListCmd argument, or null, fails the type test and gives
        /// false; everything else is delegated to eq.
        /// </summary>
        public override bool Equals(object obj) {
            if ((obj is ListCmd)
                        && this.eq(((ListCmd)(obj))))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Computes the hash once and caches it in the hash field. The result starts from a seed
        /// that depends only on the tag, then XORs in the payload's hash, or TYPE_HASH when there
        /// is no payload.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Seed from the tag, with worked values: tag 0 gives 0*(0-79)+1601 = 1601, tag 4
                // gives 4*(-75)+1601 = 1301, and tag 9 gives 9*(-70)+1601 = 971.
                int h = (this.variant * (this.variant - 79)) + 1601;
                // String payloads are hashed with StringImpl.hashCode; all other payloads use
                // ObjectImpl.hashCode.
                if (this.value != null) {
                    h = (h 
                                ^ (((this.value is string)) ? StringImpl.hashCode((string)(this.value)) : ObjectImpl.hashCode(this.value)));
                }
                else {
                    // Only the initDraw case reaches this branch, so its hash is 971 XOR
                    // TYPE_HASH.
                    h = (h ^ TYPE_HASH);
                }
                // A computed zero would look like "not cached yet", so it is replaced by the
                // nonzero TYPE_HASH. This keeps the stored value nonzero, and later calls return
                // the cached field without recomputing.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone. The copy shares the same payload
        /// object and carries the already cached hash, so it compares equal to the source.
        /// </summary>
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds the single initDraw instance when the type is initialised, before any factory can
        /// hand it out.
        /// </summary>
        static ListCmd() {
            CONST_INITDRAW = new ListCmd(9);
        }
        
        /// <summary>
        /// Single-method consumer that receives a whole command and must examine the case itself.
        /// </summary>
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface MMST {
            
            void invoke(ListCmd cmd);
        }
        
        /// <summary>
        /// Per-case consumer: one method per variant, each taking that case's payload already
        /// unpacked.
        /// </summary>
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface MMIntfST {
            
            void keyboardEvent(KeyboardEvent value);
            
            void mouseEvent(MouseEvent value);
            
            /// <summary>
            /// The ListContent payload is flattened into its four parts, in the same order as
            /// ListContent.create takes them.
            /// </summary>
            void setContent(ListItems items, ListSelection selection, int selAnchor, int focusedItem);
            
            /// <summary>
            /// The TrySetContentListCmd payload is split into its item and content parts.
            /// </summary>
            void trySetContent(string item, ListContent content);
            
            void scrollHorizontal(int value);
            
            void scrollVertical(int value);
            
            void setViewportSize(Size value);
            
            void setEnabled(bool value);
            
            void setFocus(bool value);
            
            void initDraw();
        }
        
        /// <summary>
        /// Adapters between the two consumer shapes. asIntf and asSimple wrap in opposite
        /// directions, so a consumer written in either shape can be handed to code that expects the
        /// other.
        /// </summary>
        [JavaFlags(41)]
        public class MMConvST {
            
            /// <summary>
            /// Wraps a single-method consumer so it can be driven through per-case calls. Each call
            /// builds the matching command and forwards it to invoke.
            /// </summary>
            public static MMIntfST asIntf(MMST mm) {
                return new MyMMIntf(mm);
            }
            
            /// <summary>
            /// Wraps a per-case consumer so it accepts whole commands. invoke dispatches on the tag
            /// and calls the matching method.
            /// </summary>
            public static MMST asSimple(MMIntfST mm) {
                return new MyMM(mm);
            }
            
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(0x408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Dispatching adapter that turns one invoke call into exactly one call on the wrapped
            /// per-case consumer.
            /// </summary>
            [JavaInterfaces("1;seeshell/list/intf/types/ListCmd+MMST;")]
            [JavaFlags(42)]
            private class MyMM : MMST {
                
                private readonly MMIntfST mm;
                
                public MyMM(MMIntfST mm) {
                    this.mm = mm;
                }
                
                /// <summary>
                /// Tests the cases in the same tag order as match and forwards the unpacked
                /// payload. For initDraw, no arguments are passed.
                /// </summary>
                public virtual void invoke(ListCmd cmd) {
                    if (cmd.isKeyboardEvent()) {
                        this.mm.keyboardEvent(cmd.asKeyboardEvent());
                    }
                    else if (cmd.isMouseEvent()) {
                        this.mm.mouseEvent(cmd.asMouseEvent());
                    }
                    else if (cmd.isSetContent()) {
                        // Composite payloads are taken apart through their getters, so the
                        // per-case consumer receives individual fields.
                        ListContent x = cmd.asSetContent();
                        this.mm.setContent(x.getItems(), x.getSelection(), x.getSelAnchor(), x.getFocusedItem());
                    }
                    else if (cmd.isTrySetContent()) {
                        TrySetContentListCmd x = cmd.asTrySetContent();
                        this.mm.trySetContent(x.getItem(), x.getContent());
                    }
                    else if (cmd.isScrollHorizontal()) {
                        this.mm.scrollHorizontal(cmd.asScrollHorizontal());
                    }
                    else if (cmd.isScrollVertical()) {
                        this.mm.scrollVertical(cmd.asScrollVertical());
                    }
                    else if (cmd.isSetViewportSize()) {
                        this.mm.setViewportSize(cmd.asSetViewportSize());
                    }
                    else if (cmd.isSetEnabled()) {
                        this.mm.setEnabled(cmd.asSetEnabled());
                    }
                    else if (cmd.isSetFocus()) {
                        this.mm.setFocus(cmd.asSetFocus());
                    }
                    else if (cmd.isInitDraw()) {
                        this.mm.initDraw();
                    }
                    else {
                        // Reached only for a tag outside 0 through 9. Here the error comes from
                        // Err.err, without the command attached.
                        throw Err.err();
                    }
                }
                
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(0x408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
            
            /// <summary>
            /// Packing adapter: each per-case call is rebuilt into a ListCmd through the public
            /// factories and passed to the single-method consumer.
            /// </summary>
            [JavaInterfaces("1;seeshell/list/intf/types/ListCmd+MMIntfST;")]
            [JavaFlags(42)]
            private class MyMMIntf : MMIntfST {
                
                private readonly MMST mm;
                
                public MyMMIntf(MMST mm) {
                    this.mm = mm;
                }
                
                public virtual void keyboardEvent(KeyboardEvent value) {
                    this.mm.invoke(ListCmd.createKeyboardEvent(value));
                }
                
                public virtual void mouseEvent(MouseEvent value) {
                    this.mm.invoke(ListCmd.createMouseEvent(value));
                }
                
                /// <summary>
                /// Rebuilds the ListContent from the four parts, so a round trip through MyMM and
                /// then this class produces a command equal under eq to the original.
                /// </summary>
                public virtual void setContent(ListItems items, ListSelection selection, int selAnchor, int focusedItem) {
                    this.mm.invoke(ListCmd.createSetContent(ListContent.create(items, selection, selAnchor, focusedItem)));
                }
                
                public virtual void trySetContent(string item, ListContent content) {
                    this.mm.invoke(ListCmd.createTrySetContent(TrySetContentListCmd.create(item, content)));
                }
                
                public virtual void scrollHorizontal(int value) {
                    this.mm.invoke(ListCmd.createScrollHorizontal(value));
                }
                
                public virtual void scrollVertical(int value) {
                    this.mm.invoke(ListCmd.createScrollVertical(value));
                }
                
                public virtual void setViewportSize(Size value) {
                    this.mm.invoke(ListCmd.createSetViewportSize(value));
                }
                
                public virtual void setEnabled(bool value) {
                    this.mm.invoke(ListCmd.createSetEnabled(value));
                }
                
                public virtual void setFocus(bool value) {
                    this.mm.invoke(ListCmd.createSetFocus(value));
                }
                
                /// <summary>
                /// Uses the shared instance, so the forwarded command is reference-equal to any
                /// other initDraw command.
                /// </summary>
                public virtual void initDraw() {
                    this.mm.invoke(ListCmd.createInitDraw());
                }
                
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(0x408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// State-transition function: it takes the current ListState and one command and returns
        /// the next ListState. Outgoing commands are handed to the deliverer.
        /// </summary>
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface NianioFunc {
            
            ListState invoke(ListState state, ListCmd cmd, ListExternalCmds.AccIntfFunc deliverer);
        }
        
        /// <summary>
        /// Per-case form of NianioFunc. Every method takes the current state first and the
        /// deliverer last, and returns the next state.
        /// </summary>
        [JavaInterface()]
        [JavaFlags(1545)]
        public interface NianioMMFunc {
            
            ListState keyboardEvent(ListState state, KeyboardEvent value, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState mouseEvent(ListState state, MouseEvent value, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState setContent(ListState state, ListItems items, ListSelection selection, int selAnchor, int focusedItem, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState trySetContent(ListState state, string item, ListContent content, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState scrollHorizontal(ListState state, int value, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState scrollVertical(ListState state, int value, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState setViewportSize(ListState state, Size value, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState setEnabled(ListState state, bool value, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState setFocus(ListState state, bool value, ListExternalCmds.AccIntfFunc deliverer);
            
            ListState initDraw(ListState state, ListExternalCmds.AccIntfFunc deliverer);
        }
        
        /// <summary>
        /// Converts between NianioFunc and NianioMMFunc in the same way MMConvST converts the
        /// consumer shapes, while also threading the state and deliverer through.
        /// </summary>
        [JavaFlags(41)]
        public class NianioConvFunc {
            
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm) {
                return new MyNianioMMFunc(mm);
            }
            
            public static NianioFunc asNianioFunc(NianioMMFunc mm) {
                return new MyNianioFunc(mm);
            }
            
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(0x408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Makes a whole-command state function callable per case by building the command
            /// through the factories.
            /// </summary>
            [JavaInterfaces("1;seeshell/list/intf/types/ListCmd+NianioMMFunc;")]
            [JavaFlags(42)]
            private class MyNianioMMFunc : NianioMMFunc {
                
                private readonly NianioFunc mm;
                
                public MyNianioMMFunc(NianioFunc mm) {
                    this.mm = mm;
                }
                
                public virtual ListState keyboardEvent(ListState state, KeyboardEvent value, ListExternalCmds.AccIntfFunc deliverer) {
                    // The state and deliverer are passed through unchanged, and the wrapped
                    // function's result is returned as the new state.
                    return this.mm.invoke(state, ListCmd.createKeyboardEvent(value), deliverer);
                }
                
                public virtual ListState mouseEvent(ListState state, MouseEvent value, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createMouseEvent(value), deliverer);
                }
                
                public virtual ListState setContent(ListState state, ListItems items, ListSelection selection, int selAnchor, int focusedItem, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createSetContent(ListContent.create(items, selection, selAnchor, focusedItem)), deliverer);
                }
                
                public virtual ListState trySetContent(ListState state, string item, ListContent content, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createTrySetContent(TrySetContentListCmd.create(item, content)), deliverer);
                }
                
                public virtual ListState scrollHorizontal(ListState state, int value, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createScrollHorizontal(value), deliverer);
                }
                
                public virtual ListState scrollVertical(ListState state, int value, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createScrollVertical(value), deliverer);
                }
                
                public virtual ListState setViewportSize(ListState state, Size value, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createSetViewportSize(value), deliverer);
                }
                
                public virtual ListState setEnabled(ListState state, bool value, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createSetEnabled(value), deliverer);
                }
                
                public virtual ListState setFocus(ListState state, bool value, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createSetFocus(value), deliverer);
                }
                
                public virtual ListState initDraw(ListState state, ListExternalCmds.AccIntfFunc deliverer) {
                    return this.mm.invoke(state, ListCmd.createInitDraw(), deliverer);
                }
                
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(0x408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
            
            /// <summary>
            /// Makes a per-case state function callable with whole commands by dispatching on the
            /// tag.
            /// </summary>
            [JavaInterfaces("1;seeshell/list/intf/types/ListCmd+NianioFunc;")]
            [JavaFlags(42)]
            private class MyNianioFunc : NianioFunc {
                
                private readonly NianioMMFunc mm;
                
                public MyNianioFunc(NianioMMFunc mm) {
                    this.mm = mm;
                }
                
                /// <summary>
                /// Same dispatch order as MyMM.invoke, with the state and deliverer added around
                /// the unpacked payload. The chosen case method's return value is the result.
                /// </summary>
                public virtual ListState invoke(ListState state, ListCmd cmd, ListExternalCmds.AccIntfFunc deliverer) {
                    if (cmd.isKeyboardEvent()) {
                        return this.mm.keyboardEvent(state, cmd.asKeyboardEvent(), deliverer);
                    }
                    else if (cmd.isMouseEvent()) {
                        return this.mm.mouseEvent(state, cmd.asMouseEvent(), deliverer);
                    }
                    else if (cmd.isSetContent()) {
                        ListContent x = cmd.asSetContent();
                        return this.mm.setContent(state, x.getItems(), x.getSelection(), x.getSelAnchor(), x.getFocusedItem(), deliverer);
                    }
                    else if (cmd.isTrySetContent()) {
                        TrySetContentListCmd x = cmd.asTrySetContent();
                        return this.mm.trySetContent(state, x.getItem(), x.getContent(), deliverer);
                    }
                    else if (cmd.isScrollHorizontal()) {
                        return this.mm.scrollHorizontal(state, cmd.asScrollHorizontal(), deliverer);
                    }
                    else if (cmd.isScrollVertical()) {
                        return this.mm.scrollVertical(state, cmd.asScrollVertical(), deliverer);
                    }
                    else if (cmd.isSetViewportSize()) {
                        return this.mm.setViewportSize(state, cmd.asSetViewportSize(), deliverer);
                    }
                    else if (cmd.isSetEnabled()) {
                        return this.mm.setEnabled(state, cmd.asSetEnabled(), deliverer);
                    }
                    else if (cmd.isSetFocus()) {
                        return this.mm.setFocus(state, cmd.asSetFocus(), deliverer);
                    }
                    else if (cmd.isInitDraw()) {
                        return this.mm.initDraw(state, deliverer);
                    }
                    else {
                        // The unrecognised command is attached to the error, as match does.
                        throw Err.errM(cmd);
                    }
                }
                
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(0x408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// Stateful driver. Each command fed through either of its two views is folded into the
        /// held ListState by the wrapped function, and outgoing commands collect in one shared
        /// accumulator. Feed the commands first, then read getResult and getExternalCmds.
        /// </summary>
        [JavaFlags(41)]
        public class InvokerST {
            
            /// <summary>
            /// Current state, replaced by each function call's return value. If the function
            /// returns null, getResult returns null.
            /// </summary>
            private ListState state;
            
            private readonly MMST mm;
            
            private readonly MMIntfST mmIntf;
            
            /// <summary>
            /// Accumulator created fresh for each invoker and passed as the deliverer on every
            /// call, so getExternalCmds reflects all the commands processed so far.
            /// </summary>
            private readonly ListExternalCmds.AccST acc;
            
            /// <summary>
            /// From a whole-command function, the per-case view is derived through NianioConvFunc,
            /// so calls through either view end in func.invoke.
            /// </summary>
            public static InvokerST create(ListState state, NianioFunc func) {
                return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
            }
            
            /// <summary>
            /// From a per-case function, the whole-command view is derived by dispatching adapter,
            /// so calls through either view end in func's case methods.
            /// </summary>
            public static InvokerST create(ListState state, NianioMMFunc func) {
                return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
            }
            
            /// <summary>
            /// Both views are given this invoker and read state and acc when called rather than
            /// when built, so calls through getIntf and getMMIntf can be mixed. Each call sees the
            /// state left by the previous one.
            /// </summary>
            private InvokerST(ListState state, NianioFunc func, NianioMMFunc mmFunc) {
                this.acc = new ListExternalCmds.AccST();
                this.state = state;
                this.mm = new MyIntf(this, func);
                this.mmIntf = new MyMMIntf(this, mmFunc);
            }
            
            /// <summary>
            /// Returns the state after all calls made so far; before any call, this is the state
            /// passed to create.
            /// </summary>
            public virtual ListState getResult() {
                return this.state;
            }
            
            public virtual MMST getIntf() {
                return this.mm;
            }
            
            public virtual MMIntfST getMMIntf() {
                return this.mmIntf;
            }
            
            /// <summary>
            /// Produces the accumulator's result for the commands delivered so far.
            /// </summary>
            public virtual ListExternalCmds getExternalCmds() {
                return this.acc.getResult();
            }
            
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(0x408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Whole-command view bound to its invoker; every invoke updates the invoker's state in
            /// place.
            /// </summary>
            [JavaInterfaces("1;seeshell/list/intf/types/ListCmd+MMST;")]
            [JavaFlags(34)]
            [InnerAttribute()]
            private class MyIntf : MMST {
                
                /// <summary>
                /// Back-reference through which this view reads and replaces the invoker's state
                /// and passes its accumulator.
                /// </summary>
                [JavaFlags(0x8002)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private InvokerST outer;
                
                private readonly NianioFunc func;
                
                public MyIntf(InvokerST outer, NianioFunc func) {
                    this.outer = outer;
                    if ((outer == null)) {
                        ObjectImpl.getClass(outer);
                    }
                    this.func = func;
                }
                
                public virtual void invoke(ListCmd cmd) {
                    // The old state goes in, and the returned state replaces it. The same
                    // accumulator is passed every time, so delivered commands from successive
                    // calls are gathered together.
                    this.outer.state = this.func.invoke(this.outer.state, cmd, this.outer.acc);
                }
                
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(0x408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
            
            /// <summary>
            /// Per-case view bound to its invoker; each method feeds its case into the function and
            /// stores the returned state.
            /// </summary>
            [JavaInterfaces("1;seeshell/list/intf/types/ListCmd+MMIntfST;")]
            [JavaFlags(34)]
            [InnerAttribute()]
            private class MyMMIntf : MMIntfST {
                
                [JavaFlags(0x8002)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private InvokerST outer;
                
                private readonly NianioMMFunc func;
                
                public MyMMIntf(InvokerST outer, NianioMMFunc func) {
                    this.outer = outer;
                    if ((outer == null)) {
                        ObjectImpl.getClass(outer);
                    }
                    this.func = func;
                }
                
                public virtual void keyboardEvent(KeyboardEvent value) {
                    // The state is read from and written back to the invoker, so consecutive calls
                    // are chained: the output state of one is the input state of the next.
                    this.outer.state = this.func.keyboardEvent(this.outer.state, value, this.outer.acc);
                }
                
                public virtual void mouseEvent(MouseEvent value) {
                    this.outer.state = this.func.mouseEvent(this.outer.state, value, this.outer.acc);
                }
                
                public virtual void setContent(ListItems items, ListSelection selection, int selAnchor, int focusedItem) {
                    // The four content parts are forwarded unchanged; packing them into a
                    // ListContent, if any, happens inside the function.
                    this.outer.state = this.func.setContent(this.outer.state, items, selection, selAnchor, focusedItem, this.outer.acc);
                }
                
                public virtual void trySetContent(string item, ListContent content) {
                    this.outer.state = this.func.trySetContent(this.outer.state, item, content, this.outer.acc);
                }
                
                public virtual void scrollHorizontal(int value) {
                    this.outer.state = this.func.scrollHorizontal(this.outer.state, value, this.outer.acc);
                }
                
                public virtual void scrollVertical(int value) {
                    this.outer.state = this.func.scrollVertical(this.outer.state, value, this.outer.acc);
                }
                
                public virtual void setViewportSize(Size value) {
                    this.outer.state = this.func.setViewportSize(this.outer.state, value, this.outer.acc);
                }
                
                public virtual void setEnabled(bool value) {
                    this.outer.state = this.func.setEnabled(this.outer.state, value, this.outer.acc);
                }
                
                public virtual void setFocus(bool value) {
                    this.outer.state = this.func.setFocus(this.outer.state, value, this.outer.acc);
                }
                
                /// <summary>
                /// initDraw carries no payload, so only the state and accumulator are passed.
                /// </summary>
                public virtual void initDraw() {
                    this.outer.state = this.func.initDraw(this.outer.state, this.outer.acc);
                }
                
                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(0x408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
