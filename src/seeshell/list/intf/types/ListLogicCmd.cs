/*
 * Represents one list-logic command as an immutable tagged value: a variant number from 0 to 9,
 * fixed by a static factory, plus a payload object, with is/as accessor pairs, ToString, value
 * equality and a cached hash. Nested converter classes turn a handler that takes a whole command
 * into a handler with one method per command kind, and back. One pair of converters serves
 * stateless handlers (MMST, MMIntfST), the other serves handlers that map a ListState to a new
 * ListState (NianioFunc, NianioMMFunc). InvokerST ties these together: it holds the current
 * ListState and an accumulator, and each command sent through either of its two facades replaces
 * that state with the handler's result.
 */
namespace seeshell.list.intf.types
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using java.lang;
    using seeshell.types;

    /// <summary>
    /// Sum type over ten command kinds. Instances do not change after construction except for the
    /// lazily filled hash, so they can be compared by value. The only way to build one is through
    /// the static create and mk methods below, and each of them fixes a distinct variant number.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListLogicCmd : ImmObject
    {
        /// <summary>
        /// Mixed into the hash when there is no payload, and stored instead of a computed hash of
        /// zero, so a filled cache in hash never holds zero.
        /// </summary>
        private const int TYPE_HASH = -1024434214;

        /// <summary>
        /// Cached hash code, where zero means not computed yet. It is not readonly because
        /// GetHashCode fills it on first use; a second computation stores the same number.
        /// </summary>
        private int hash;

        /// <summary>
        /// Tag naming the command kind: 0 setContent, 1 trySetContent, 2 scrollVertical, 3
        /// scrollHorizontal, 4 setViewPortSize, 5 setEnabled, 6 setFocus, 7 moveSelection, 8
        /// openContextMenun, 9 setToolTip. Every is method compares against one of these numbers,
        /// so the factories, the is methods and every dispatch chain below must use the same
        /// numbering.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload whose runtime type depends on variant: ListContent, TrySetContentListLogicCmd,
        /// Size, ListSelectionCmd or Point as passed in, and int and bool arguments boxed into
        /// java.lang.Integer and Boolean. Each as method casts back to exactly the type its factory
        /// stored, so a factory and its accessor must agree.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Private so that only the factories choose variant numbers, which keeps each variant
        /// paired with the payload type its accessor expects.
        /// </summary>
        private ListLogicCmd(int variant, object value)
        {
            // Zero marks the hash cache as empty until GetHashCode runs.
            this.hash = 0;
            // The payload is checked for null through SchemaException.ensure. This applies to
            // reference arguments such as a ListContent or Size; the boxed ints and bools are
            // always new non-null objects.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Each factory wraps its argument under one fixed variant number. For example
        /// createSetContent(c) stores variant 0 with c as the payload.
        /// </summary>
        public static ListLogicCmd createSetContent(ListContent value)
        {
            return new ListLogicCmd(0, value);
        }

        public static ListLogicCmd createTrySetContent(TrySetContentListLogicCmd value)
        {
            return new ListLogicCmd(1, value);
        }

        /// <summary>
        /// The int is boxed so it fits the object field; createScrollVertical(5) stores variant 2
        /// with Integer 5.
        /// </summary>
        public static ListLogicCmd createScrollVertical(int value)
        {
            return new ListLogicCmd(2, new Integer(value));
        }

        /// <summary>
        /// Same boxing as createScrollVertical but under variant 3, so the two commands differ only
        /// in their tag.
        /// </summary>
        public static ListLogicCmd createScrollHorizontal(int value)
        {
            return new ListLogicCmd(3, new Integer(value));
        }

        public static ListLogicCmd createSetViewPortSize(Size value)
        {
            return new ListLogicCmd(4, value);
        }

        /// <summary>
        /// The bool is boxed as java.lang.Boolean so asSetEnabled can unbox it with booleanValue.
        /// </summary>
        public static ListLogicCmd createSetEnabled(bool value)
        {
            return new ListLogicCmd(5, new Boolean(value));
        }

        /// <summary>
        /// Variant 6 with a boxed Boolean, the same payload shape as setEnabled.
        /// </summary>
        public static ListLogicCmd createSetFocus(bool value)
        {
            return new ListLogicCmd(6, new Boolean(value));
        }

        public static ListLogicCmd createMoveSelection(ListSelectionCmd value)
        {
            return new ListLogicCmd(7, value);
        }

        public static ListLogicCmd createOpenContextMenun(Point value)
        {
            return new ListLogicCmd(8, value);
        }

        /// <summary>
        /// Same Integer boxing as the scroll factories under variant 9, so setToolTip(3) and
        /// scrollVertical(3) hold equal payloads yet are not equal commands.
        /// </summary>
        public static ListLogicCmd createSetToolTip(int value)
        {
            return new ListLogicCmd(9, new Integer(value));
        }

        /// <summary>
        /// Builds the ListContent record from its four parts first, then wraps it as variant 0; the
        /// result is the same as calling createSetContent(ListContent.create(...)).
        /// </summary>
        public static ListLogicCmd mkSetContent(ListItems items, ListSelection selection, int selAnchor, int focusedItem)
        {
            return ListLogicCmd.createSetContent(ListContent.create(items, selection, selAnchor, focusedItem));
        }

        /// <summary>
        /// Builds the TrySetContentListLogicCmd pair from item and content, then wraps it as
        /// variant 1.
        /// </summary>
        public static ListLogicCmd mkTrySetContent(string item, ListContent content)
        {
            return ListLogicCmd.createTrySetContent(TrySetContentListLogicCmd.create(item, content));
        }

        /// <summary>
        /// Builds a ListSelectionCmd from the two flags and the direction, then wraps it as variant
        /// 7.
        /// </summary>
        public static ListLogicCmd mkMoveSelection(bool expandSelection, bool focusOnly, Direction direction)
        {
            return ListLogicCmd.createMoveSelection(ListSelectionCmd.create(expandSelection, focusOnly, direction));
        }

        /// <summary>
        /// Each is method is a plain tag test. Each as method checks its own tag through
        /// SchemaException.ensure before casting, so callers should test with the matching is
        /// method first rather than trying accessors in turn.
        /// </summary>
        public virtual bool isSetContent()
        {
            return this.variant == 0;
        }

        public virtual ListContent asSetContent()
        {
            SchemaException.ensure(this.isSetContent());
            // The cast is to the same type createSetContent accepted, which the private
            // constructor pairs with variant 0.
            return (ListContent)this.value;
        }

        public virtual bool isTrySetContent()
        {
            return this.variant == 1;
        }

        public virtual TrySetContentListLogicCmd asTrySetContent()
        {
            SchemaException.ensure(this.isTrySetContent());
            return (TrySetContentListLogicCmd)this.value;
        }

        public virtual bool isScrollVertical()
        {
            return this.variant == 2;
        }

        public virtual int asScrollVertical()
        {
            SchemaException.ensure(this.isScrollVertical());
            // Unboxes the Integer that createScrollVertical stored.
            return ((Integer)this.value).intValue();
        }

        public virtual bool isScrollHorizontal()
        {
            return this.variant == 3;
        }

        public virtual int asScrollHorizontal()
        {
            SchemaException.ensure(this.isScrollHorizontal());
            // Unboxes the Integer that createScrollHorizontal stored.
            return ((Integer)this.value).intValue();
        }

        public virtual bool isSetViewPortSize()
        {
            return this.variant == 4;
        }

        public virtual Size asSetViewPortSize()
        {
            SchemaException.ensure(this.isSetViewPortSize());
            return (Size)this.value;
        }

        public virtual bool isSetEnabled()
        {
            return this.variant == 5;
        }

        public virtual bool asSetEnabled()
        {
            SchemaException.ensure(this.isSetEnabled());
            // Unboxes the Boolean that createSetEnabled stored.
            return ((Boolean)this.value).booleanValue();
        }

        public virtual bool isSetFocus()
        {
            return this.variant == 6;
        }

        public virtual bool asSetFocus()
        {
            SchemaException.ensure(this.isSetFocus());
            // Unboxes the Boolean that createSetFocus stored.
            return ((Boolean)this.value).booleanValue();
        }

        public virtual bool isMoveSelection()
        {
            return this.variant == 7;
        }

        public virtual ListSelectionCmd asMoveSelection()
        {
            SchemaException.ensure(this.isMoveSelection());
            // Returns the ListSelectionCmd record as stored; callers read its parts through its
            // getters.
            return (ListSelectionCmd)this.value;
        }

        public virtual bool isOpenContextMenun()
        {
            return this.variant == 8;
        }

        public virtual Point asOpenContextMenun()
        {
            SchemaException.ensure(this.isOpenContextMenun());
            return (Point)this.value;
        }

        public virtual bool isSetToolTip()
        {
            return this.variant == 9;
        }

        public virtual int asSetToolTip()
        {
            SchemaException.ensure(this.isSetToolTip());
            // Unboxes the Integer that createSetToolTip stored.
            return ((Integer)this.value).intValue();
        }

        /// <summary>
        /// Walks the variants in factory order and does nothing for each known kind. Because the
        /// factories only pass 0 to 9, the final branch is reached only if a variant is added
        /// without extending this chain.
        /// </summary>
        public virtual void match()
        {
            if (this.isSetContent())
            {
            }
            else if (this.isTrySetContent())
            {
            }
            else if (this.isScrollVertical())
            {
            }
            else if (this.isScrollHorizontal())
            {
            }
            else if (this.isSetViewPortSize())
            {
            }
            else if (this.isSetEnabled())
            {
            }
            else if (this.isSetFocus())
            {
            }
            else if (this.isMoveSelection())
            {
            }
            else if (this.isOpenContextMenun())
            {
            }
            else if (this.isSetToolTip())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Same chain as match, but it also calls each accessor, which re-checks the tag and
        /// performs the cast. The unpacked values are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isSetContent())
            {
                this.asSetContent();
            }
            else if (this.isTrySetContent())
            {
                this.asTrySetContent();
            }
            else if (this.isScrollVertical())
            {
                this.asScrollVertical();
            }
            else if (this.isScrollHorizontal())
            {
                this.asScrollHorizontal();
            }
            else if (this.isSetViewPortSize())
            {
                this.asSetViewPortSize();
            }
            else if (this.isSetEnabled())
            {
                this.asSetEnabled();
            }
            else if (this.isSetFocus())
            {
                this.asSetFocus();
            }
            else if (this.isMoveSelection())
            {
                this.asMoveSelection();
            }
            else if (this.isOpenContextMenun())
            {
                this.asOpenContextMenun();
            }
            else if (this.isSetToolTip())
            {
                this.asSetToolTip();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders the command as its kind name followed by the payload in parentheses, using
        /// StringBuffer.append on the unpacked value. For example createScrollVertical(5) gives
        /// "scrollVertical(5)" and createSetFocus(true) gives "setFocus(true)"; composite payloads
        /// appear through their own string form.
        /// </summary>
        public override string ToString()
        {
            string result;
            if (this.isSetContent())
            {
                result = new StringBuffer().append("setContent(").append(this.asSetContent()).
                    append(")").ToString();
            }
            else if (this.isTrySetContent())
            {
                result = new StringBuffer().append("trySetContent(").append(this.asTrySetContent()).
                    append(")").ToString();
            }
            else if (this.isScrollVertical())
            {
                result = new StringBuffer().append("scrollVertical(").append(this.asScrollVertical()).
                    append(")").ToString();
            }
            else if (this.isScrollHorizontal())
            {
                result = new StringBuffer().append("scrollHorizontal(").append(this.asScrollHorizontal()).
                    append(")").ToString();
            }
            else if (this.isSetViewPortSize())
            {
                result = new StringBuffer().append("setViewPortSize(").append(this.asSetViewPortSize()).
                    append(")").ToString();
            }
            else if (this.isSetEnabled())
            {
                result = new StringBuffer().append("setEnabled(").append(this.asSetEnabled()).
                    append(")").ToString();
            }
            else if (this.isSetFocus())
            {
                result = new StringBuffer().append("setFocus(").append(this.asSetFocus()).append(
                    ")").ToString();
            }
            else if (this.isMoveSelection())
            {
                result = new StringBuffer().append("moveSelection(").append(this.asMoveSelection()).
                    append(")").ToString();
            }
            else if (this.isOpenContextMenun())
            {
                result = new StringBuffer().append("openContextMenun(").append(this.asOpenContextMenun()).
                    append(")").ToString();
            }
            else if (this.isSetToolTip())
            {
                result = new StringBuffer().append("setToolTip(").append(this.asSetToolTip()).append(
                    ")").ToString();
            }
            else
            {
                // Unlike match, an unknown variant here is reported through SchemaException.err().
                throw SchemaException.err();
            }

            return result;
        }

        /// <summary>
        /// Value equality. Null is never equal, the same reference always is, and otherwise both
        /// the variant and the payload must match, with the payload compared through its Equals.
        /// The variant test matters because different kinds can hold equal payloads:
        /// createScrollVertical(1) and createScrollHorizontal(1) both hold Integer 1, but their
        /// variants are 2 and 3, so eq returns false.
        /// </summary>
        public virtual bool eq(ListLogicCmd obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else if ((object)this == (object)obj)
            {
                result = true;
            }
            else if (this.variant != obj.variant)
            {
                result = false;
            }
            else if (this.value == null)
            {
                result = obj.value == null;
            }
            else
            {
                result = obj.value != null && this.value.Equals(obj.value);
            }

            return result;
        }

        /// <summary>
        /// The is test yields false for null and for other types before eq runs, so Equals and eq
        /// agree whenever the argument is a ListLogicCmd.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ListLogicCmd && this.eq((ListLogicCmd)obj);
        }

        /// <summary>
        /// Computes the hash once and caches it in hash. A base that depends only on variant,
        /// variant * (variant - 79) + 1601, is XORed with the payload's hash, or with TYPE_HASH
        /// when there is no payload. For variant 0 the base is 1601, and for variant 2 it is 2 *
        /// -77 + 1601 = 1447. Commands that are equal under eq share a variant and Equals-equal
        /// payloads, so they get equal hashes whenever the payload types keep Equals and hashing
        /// consistent.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hashCode = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int previous = hashCode;
                    object hashedValue = this.value;
                    // String payloads are hashed with StringImpl.hashCode and all others with
                    // ObjectImpl.hashCode.
                    hashCode = previous ^ (!(hashedValue is string) ?
                        ObjectImpl.hashCode(hashedValue) : StringImpl.hashCode((string)hashedValue));
                }
                else
                {
                    hashCode ^= TYPE_HASH;
                }

                // A computed value of zero would look like an empty cache and be recomputed on
                // every call, so zero is replaced by TYPE_HASH.
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }

            return this.hash;
        }

        [JavaThrownExceptions(
            "1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Adapters between the two stateless handler shapes. MMST takes a whole command in invoke,
        /// while MMIntfST has one method per kind with the payload spread into arguments. Each
        /// conversion wraps instead of unwrapping, so asSimple(asIntf(h)) is a new object that
        /// forwards through two layers back to h.
        /// </summary>
        [JavaFlags(41)]
        public class MMConvST
        {
            /// <summary>
            /// Every per-kind call on the result packs its arguments into a command and passes that
            /// command to mm.invoke.
            /// </summary>
            public static ListLogicCmd.MMIntfST asIntf(ListLogicCmd.MMST mm)
            {
                return new ListLogicCmd.MMConvST.MyMMIntf(mm);
            }

            /// <summary>
            /// The result's invoke tests the command's kind, unpacks its payload and calls the
            /// matching method on mm.
            /// </summary>
            public static ListLogicCmd.MMST asSimple(ListLogicCmd.MMIntfST mm)
            {
                return new ListLogicCmd.MMConvST.MyMM(mm);
            }

            [JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;seeshell/list/intf/types/ListLogicCmd+MMST;")]
            [JavaFlags(42)]
            private class MyMM : ListLogicCmd.MMST
            {
                private readonly ListLogicCmd.MMIntfST mm;

                public MyMM(ListLogicCmd.MMIntfST mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Tests each kind in factory order. Composite payloads are spread back into
                /// arguments: a setContent command calls setContent with the ListContent's items,
                /// selection, selAnchor and focusedItem, and a moveSelection command calls
                /// moveSelection with the ListSelectionCmd's expandSelection, focusOnly and
                /// direction.
                /// </summary>
                public virtual void invoke(ListLogicCmd cmd)
                {
                    if (cmd.isSetContent())
                    {
                        ListContent content = cmd.asSetContent();
                        this.mm.setContent(content.getItems(), content.getSelection(),
                            content.getSelAnchor(), content.getFocusedItem());
                    }
                    else if (cmd.isTrySetContent())
                    {
                        TrySetContentListLogicCmd trySetContent = cmd.asTrySetContent();
                        this.mm.trySetContent(trySetContent.getItem(), trySetContent.getContent());
                    }
                    else if (cmd.isScrollVertical())
                    {
                        this.mm.scrollVertical(cmd.asScrollVertical());
                    }
                    else if (cmd.isScrollHorizontal())
                    {
                        this.mm.scrollHorizontal(cmd.asScrollHorizontal());
                    }
                    else if (cmd.isSetViewPortSize())
                    {
                        this.mm.setViewPortSize(cmd.asSetViewPortSize());
                    }
                    else if (cmd.isSetEnabled())
                    {
                        this.mm.setEnabled(cmd.asSetEnabled());
                    }
                    else if (cmd.isSetFocus())
                    {
                        this.mm.setFocus(cmd.asSetFocus());
                    }
                    else if (cmd.isMoveSelection())
                    {
                        ListSelectionCmd selectionCmd = cmd.asMoveSelection();
                        this.mm.moveSelection(selectionCmd.getExpandSelection(), selectionCmd.getFocusOnly(), selectionCmd.
                            getDirection());
                    }
                    else if (cmd.isOpenContextMenun())
                    {
                        this.mm.openContextMenun(cmd.asOpenContextMenun());
                    }
                    else
                    {
                        // The last kind is tested explicitly, so any other variant fails through
                        // Err.err() instead of reaching setToolTip.
                        if (!cmd.isSetToolTip())
                        {
                            throw Err.err();
                        }

                        this.mm.setToolTip(cmd.asSetToolTip());
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions(
                    "1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }

            [JavaFlags(42)]
            [JavaInterfaces("1;seeshell/list/intf/types/ListLogicCmd+MMIntfST;")]
            private class MyMMIntf : ListLogicCmd.MMIntfST
            {
                private readonly ListLogicCmd.MMST mm;

                public MyMMIntf(ListLogicCmd.MMST mm)
                {
                    this.mm = mm;
                }

                public virtual void setContent(ListItems items, ListSelection selection, int selAnchor,
                    int focusedItem)
                {
                    // ListContent is built first so that the command holds the four arguments as
                    // one record, which is the shape asSetContent returns.
                    this.mm.invoke(ListLogicCmd.createSetContent(ListContent.create(items, selection,
                        selAnchor, focusedItem)));
                }

                public virtual void trySetContent(string item, ListContent content)
                {
                    this.mm.invoke(ListLogicCmd.createTrySetContent(TrySetContentListLogicCmd.create(
                        item, content)));
                }

                public virtual void scrollVertical(int value)
                {
                    this.mm.invoke(ListLogicCmd.createScrollVertical(value));
                }

                public virtual void scrollHorizontal(int value)
                {
                    this.mm.invoke(ListLogicCmd.createScrollHorizontal(value));
                }

                public virtual void setViewPortSize(Size value)
                {
                    this.mm.invoke(ListLogicCmd.createSetViewPortSize(value));
                }

                public virtual void setEnabled(bool value)
                {
                    this.mm.invoke(ListLogicCmd.createSetEnabled(value));
                }

                public virtual void setFocus(bool value)
                {
                    this.mm.invoke(ListLogicCmd.createSetFocus(value));
                }

                public virtual void moveSelection(bool expandSelection, bool focusOnly, Direction direction)
                {
                    // The two flags and the direction are packed into one ListSelectionCmd, which
                    // is the shape MyMM.invoke spreads back out.
                    this.mm.invoke(ListLogicCmd.createMoveSelection(ListSelectionCmd.create(expandSelection,
                        focusOnly, direction)));
                }

                public virtual void openContextMenun(Point value)
                {
                    this.mm.invoke(ListLogicCmd.createOpenContextMenun(value));
                }

                public virtual void setToolTip(int value)
                {
                    this.mm.invoke(ListLogicCmd.createSetToolTip(value));
                }

                [JavaThrownExceptions(
                    "1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Same pair of adapters as MMConvST, for handlers that also take the current ListState and
        /// a deliverer and return the next ListState. The state and the deliverer are passed
        /// through unchanged, and whatever the wrapped handler returns is returned as is.
        /// </summary>
        [JavaFlags(41)]
        public class NianioConvFunc
        {
            /// <summary>
            /// The result turns each per-kind call into a command and one invoke on mm.
            /// </summary>
            public static ListLogicCmd.NianioMMFunc asNianioMMFunc(ListLogicCmd.NianioFunc mm)
            {
                return new ListLogicCmd.NianioConvFunc.MyNianioMMFunc(mm);
            }

            /// <summary>
            /// The result dispatches a whole command onto the per-kind methods of mm.
            /// </summary>
            public static ListLogicCmd.NianioFunc asNianioFunc(ListLogicCmd.NianioMMFunc mm)
            {
                return new ListLogicCmd.NianioConvFunc.MyNianioFunc(mm);
            }

            [JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;seeshell/list/intf/types/ListLogicCmd+NianioMMFunc;")]
            [JavaFlags(42)]
            private class MyNianioMMFunc : ListLogicCmd.NianioMMFunc
            {
                private readonly ListLogicCmd.NianioFunc mm;

                public MyNianioMMFunc(ListLogicCmd.NianioFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Packs the four arguments into a ListContent inside a setContent command, then
                /// returns the state the wrapped function produces for it.
                /// </summary>
                public virtual ListState setContent(ListState state, ListItems items, ListSelection
                    selection, int selAnchor, int focusedItem, ListLogicExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createSetContent(
                        ListContent.create(items, selection, selAnchor, focusedItem)), deliverer);
                }

                public virtual ListState trySetContent(ListState state, string item, ListContent
                    content, ListLogicExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createTrySetContent(
                        TrySetContentListLogicCmd.create(item, content)), deliverer);
                }

                public virtual ListState scrollVertical(ListState state, int value, ListLogicExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createScrollVertical(value), deliverer);
                }

                public virtual ListState scrollHorizontal(ListState state, int value, ListLogicExtCmds.AccIntfFunc
                    deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createScrollHorizontal(value), deliverer);
                }

                public virtual ListState setViewPortSize(ListState state, Size value, ListLogicExtCmds.AccIntfFunc
                    deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createSetViewPortSize(value), deliverer);
                }

                public virtual ListState setEnabled(ListState state, bool value, ListLogicExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createSetEnabled(value), deliverer);
                }

                public virtual ListState setFocus(ListState state, bool value, ListLogicExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createSetFocus(value), deliverer);
                }

                public virtual ListState moveSelection(ListState state, bool expandSelection, bool
                    focusOnly, Direction direction, ListLogicExtCmds.AccIntfFunc deliverer)
                {
                    // Packs the flags and the direction into a ListSelectionCmd before wrapping it
                    // as variant 7.
                    return this.mm.invoke(state, ListLogicCmd.createMoveSelection(
                        ListSelectionCmd.create(expandSelection, focusOnly, direction)), deliverer);
                }

                public virtual ListState openContextMenun(ListState state, Point value, ListLogicExtCmds.AccIntfFunc
                    deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createOpenContextMenun(value), deliverer);
                }

                public virtual ListState setToolTip(ListState state, int value, ListLogicExtCmds.AccIntfFunc deliverer)
                {
                    return this.mm.invoke(state, ListLogicCmd.createSetToolTip(value), deliverer);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions(
                    "1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }

            [JavaFlags(42)]
            [JavaInterfaces("1;seeshell/list/intf/types/ListLogicCmd+NianioFunc;")]
            private class MyNianioFunc : ListLogicCmd.NianioFunc
            {
                private readonly ListLogicCmd.NianioMMFunc mm;

                public MyNianioFunc(ListLogicCmd.NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Dispatches like MyMM.invoke, but passes state and deliverer into each per-kind
                /// method and returns that method's ListState. An unknown variant raises
                /// Err.errM(cmd), so result is assigned on every path that reaches the return.
                /// </summary>
                public virtual ListState invoke(ListState state, ListLogicCmd cmd, ListLogicExtCmds.AccIntfFunc deliverer
                )
                {
                    ListState result;
                    if (cmd.isSetContent())
                    {
                        ListContent content = cmd.asSetContent();
                        result = this.mm.setContent(state, content.getItems(), content.getSelection(),
                            content.getSelAnchor(), content.getFocusedItem(), deliverer);
                    }
                    else if (cmd.isTrySetContent())
                    {
                        TrySetContentListLogicCmd trySetContent = cmd.asTrySetContent();
                        result = this.mm.trySetContent(state, trySetContent.getItem(), trySetContent.getContent(), deliverer
                        );
                    }
                    else if (cmd.isScrollVertical())
                    {
                        result = this.mm.scrollVertical(state, cmd.asScrollVertical(), deliverer);
                    }
                    else if (cmd.isScrollHorizontal())
                    {
                        result = this.mm.scrollHorizontal(state, cmd.asScrollHorizontal(), deliverer);
                    }
                    else if (cmd.isSetViewPortSize())
                    {
                        result = this.mm.setViewPortSize(state, cmd.asSetViewPortSize(), deliverer);
                    }
                    else if (cmd.isSetEnabled())
                    {
                        result = this.mm.setEnabled(state, cmd.asSetEnabled(), deliverer);
                    }
                    else if (cmd.isSetFocus())
                    {
                        result = this.mm.setFocus(state, cmd.asSetFocus(), deliverer);
                    }
                    else if (cmd.isMoveSelection())
                    {
                        ListSelectionCmd selectionCmd = cmd.asMoveSelection();
                        result = this.mm.moveSelection(state, selectionCmd.getExpandSelection(), selectionCmd.getFocusOnly
                            (), selectionCmd.getDirection(), deliverer);
                    }
                    else if (cmd.isOpenContextMenun())
                    {
                        result = this.mm.openContextMenun(state, cmd.asOpenContextMenun(), deliverer);
                    }
                    else if (cmd.isSetToolTip())
                    {
                        result = this.mm.setToolTip(state, cmd.asSetToolTip(), deliverer);
                    }
                    else
                    {
                        throw Err.errM(cmd);
                    }

                    return result;
                }

                [JavaThrownExceptions(
                    "1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Runs commands against one ListState that changes over time. It exposes two facades over
        /// the same handler: getIntf takes whole commands and getMMIntf takes per-kind calls. Each
        /// call passes the current state and acc to the handler and stores the returned state, so
        /// calls through either facade form one sequence. Example: starting from s0,
        /// getIntf().invoke(createScrollVertical(3)) stores s1 = func.invoke(s0, that command,
        /// acc); a later getMMIntf().setFocus(true) starts from s1, and getResult then returns its
        /// output.
        /// </summary>
        [JavaFlags(41)]
        public class InvokerST
        {
            /// <summary>
            /// Current state, replaced after every command and read by getResult.
            /// </summary>
            private ListState state;

            private readonly ListLogicCmd.MMST mm;

            private readonly ListLogicCmd.MMIntfST mmIntf;

            /// <summary>
            /// Created once per invoker and handed as the deliverer to every handler call, so all
            /// calls see the same object; getExternalCmds reads it through getResult.
            /// </summary>
            private readonly ListLogicExtCmds.AccST acc;

            /// <summary>
            /// Given a whole-command function, derives the per-kind form with asNianioMMFunc so
            /// that both facades have a handler behind them.
            /// </summary>
            public static ListLogicCmd.InvokerST create(ListState state, ListLogicCmd.NianioFunc
                func)
            {
                return new ListLogicCmd.InvokerST(state, func, ListLogicCmd.NianioConvFunc.asNianioMMFunc
                    (func));
            }

            /// <summary>
            /// Given a per-kind function, derives the whole-command form with asNianioFunc; the
            /// function passed in backs getMMIntf directly.
            /// </summary>
            public static ListLogicCmd.InvokerST create(ListState state, ListLogicCmd.NianioMMFunc
                func)
            {
                return new ListLogicCmd.InvokerST(state, ListLogicCmd.NianioConvFunc.asNianioFunc(
                    func), func);
            }

            /// <summary>
            /// The facades keep a reference to this invoker and read its state and acc on each call
            /// instead of copying them, so a state stored by one facade is seen by the other.
            /// </summary>
            private InvokerST(ListState state, ListLogicCmd.NianioFunc func, ListLogicCmd.NianioMMFunc
                mmFunc)
            {
                this.acc = new ListLogicExtCmds.AccST();
                this.state = state;
                this.mm = new ListLogicCmd.InvokerST.MyIntf(this, func);
                this.mmIntf = new ListLogicCmd.InvokerST.MyMMIntf(this, mmFunc);
            }

            /// <summary>
            /// Returns the state after the most recent command, or the initial state if no command
            /// has run.
            /// </summary>
            public virtual ListState getResult()
            {
                return this.state;
            }

            public virtual ListLogicCmd.MMST getIntf()
            {
                return this.mm;
            }

            public virtual ListLogicCmd.MMIntfST getMMIntf()
            {
                return this.mmIntf;
            }

            /// <summary>
            /// Reads acc's getResult, so it reflects whatever the handler calls made so far passed
            /// to the deliverer.
            /// </summary>
            public virtual ListLogicExtCmds getExternalCmds()
            {
                return this.acc.getResult();
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions(
                "1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [InnerAttribute][JavaFlags(34)]
            [JavaInterfaces("1;seeshell/list/intf/types/ListLogicCmd+MMST;")]
            private class MyIntf : ListLogicCmd.MMST
            {
                private readonly ListLogicCmd.NianioFunc func;

                [EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
                private ListLogicCmd.InvokerST owner;

                public MyIntf(ListLogicCmd.InvokerST owner, ListLogicCmd.NianioFunc func)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }

                    this.func = func;
                }

                public virtual void invoke(ListLogicCmd cmd)
                {
                    // Reads owner.state, passes it with the command and acc to func, and writes
                    // the result back, so the next command starts from it.
                    this.owner.state = this.func.invoke(this.owner.state, cmd, this.owner.acc);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions(
                    "1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }

            [InnerAttribute][JavaInterfaces(
                "1;seeshell/list/intf/types/ListLogicCmd+MMIntfST;")][JavaFlags(34)]
            private class MyMMIntf : ListLogicCmd.MMIntfST
            {
                private readonly ListLogicCmd.NianioMMFunc func;

                [EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
                private ListLogicCmd.InvokerST owner;

                public MyMMIntf(ListLogicCmd.InvokerST owner, ListLogicCmd.NianioMMFunc func)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }

                    this.func = func;
                }

                public virtual void setContent(ListItems items, ListSelection selection, int selAnchor
                    , int focusedItem)
                {
                    // The state written here is the one that the next call through either facade
                    // reads.
                    this.owner.state = this.func.setContent(this.owner.state, items, selection, selAnchor,
                        focusedItem, this.owner.acc);
                }

                public virtual void trySetContent(string item, ListContent content)
                {
                    this.owner.state = this.func.trySetContent(this.owner.state, item, content, this.owner.
                        acc);
                }

                public virtual void scrollVertical(int value)
                {
                    this.owner.state = this.func.scrollVertical(this.owner.state, value, this.owner.acc);
                }

                public virtual void scrollHorizontal(int value)
                {
                    this.owner.state = this.func.scrollHorizontal(this.owner.state, value, this.owner.acc);
                }

                public virtual void setViewPortSize(Size value)
                {
                    this.owner.state = this.func.setViewPortSize(this.owner.state, value, this.owner.acc);
                }

                public virtual void setEnabled(bool value)
                {
                    this.owner.state = this.func.setEnabled(this.owner.state, value, this.owner.acc);
                }

                public virtual void setFocus(bool value)
                {
                    this.owner.state = this.func.setFocus(this.owner.state, value, this.owner.acc);
                }

                public virtual void moveSelection(bool expandSelection, bool focusOnly, Direction
                    direction)
                {
                    this.owner.state = this.func.moveSelection(this.owner.state, expandSelection, focusOnly
                        , direction, this.owner.acc);
                }

                public virtual void openContextMenun(Point value)
                {
                    this.owner.state = this.func.openContextMenun(this.owner.state, value, this.owner.acc);
                }

                public virtual void setToolTip(int value)
                {
                    this.owner.state = this.func.setToolTip(this.owner.state, value, this.owner.acc);
                }

                [JavaThrownExceptions(
                    "1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Stateless per-kind handler with one method per command kind, where composite payloads
        /// are spread into separate arguments. MMConvST converts it to and from MMST.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MMIntfST
        {
            void setContent(ListItems items, ListSelection selection, int selAnchor, int focusedItem
            );

            void trySetContent(string item, ListContent content);

            void scrollVertical(int value);

            void scrollHorizontal(int value);

            void setViewPortSize(Size value);

            void setEnabled(bool value);

            void setFocus(bool value);

            void moveSelection(bool expandSelection, bool focusOnly, Direction direction);

            void openContextMenun(Point value);

            void setToolTip(int value);
        }

        /// <summary>
        /// Stateless handler taking a whole command. Implementations dispatch on the command's
        /// kind, as MyMM does.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface MMST
        {
            void invoke(ListLogicCmd cmd);
        }

        /// <summary>
        /// State-passing handler for a whole command. It takes the current ListState, the command
        /// and a deliverer, and returns the next ListState.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface NianioFunc
        {
            ListState invoke(ListState state, ListLogicCmd cmd, ListLogicExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Per-kind counterpart of NianioFunc. Each method takes the state first and the deliverer
        /// last and returns the next state; NianioConvFunc converts between the two forms.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface NianioMMFunc
        {
            ListState setContent(ListState state, ListItems items, ListSelection selection, int
                selAnchor, int focusedItem, ListLogicExtCmds.AccIntfFunc deliverer);

            ListState trySetContent(ListState state, string item, ListContent content, ListLogicExtCmds.AccIntfFunc
                deliverer);

            ListState scrollVertical(ListState state, int value, ListLogicExtCmds.AccIntfFunc deliverer);

            ListState scrollHorizontal(ListState state, int value, ListLogicExtCmds.AccIntfFunc deliverer);

            ListState setViewPortSize(ListState state, Size value, ListLogicExtCmds.AccIntfFunc deliverer);

            ListState setEnabled(ListState state, bool value, ListLogicExtCmds.AccIntfFunc deliverer);

            ListState setFocus(ListState state, bool value, ListLogicExtCmds.AccIntfFunc deliverer);

            ListState moveSelection(ListState state, bool expandSelection, bool focusOnly,
                Direction direction, ListLogicExtCmds.AccIntfFunc deliverer);

            ListState openContextMenun(ListState state, Point value, ListLogicExtCmds.AccIntfFunc deliverer);

            ListState setToolTip(ListState state, int value, ListLogicExtCmds.AccIntfFunc deliverer);
        }
    }
}
