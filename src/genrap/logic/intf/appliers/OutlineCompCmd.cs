/*
 * Represents one outline-component command as a tagged value. It pairs a private integer variant
 * (0 setSelected, 1 expand, 2 collapse, 3 updateFromLogic) with a non-null payload, and is built
 * only through the static creators. Callers test the tag with an is method, then read the payload
 * with the matching as method, which fails through SchemaException.ensure when the tag differs.
 * Equality and the cached hash combine tag and payload. The nested MM and MMIntf types are two
 * handler shapes, and MMConv adapts each one to the other by building or dispatching commands.
 */
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
    public class OutlineCompCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Stored in place of a computed hash of zero, so the cache field never keeps the zero that
        /// means "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -2121615063;

        /// <summary>
        /// Lazily filled by GetHashCode, with zero meaning not yet computed; variant and value
        /// never change after construction, so the cached value stays valid.
        /// </summary>
        private int hash;

        #region Constructors

        /// <summary>
        /// Tag that decides which payload type value holds. The creators pass only 0 through 3, and
        /// the is/as pairs, match, ToString and MyMM.invoke all test it in that order.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// Rejects a null payload, so every command carries a value. The payload type is not
        /// checked here; the cast in the as method for the variant checks it.
        /// </summary>
        private OutlineCompCmd(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }

        #endregion


        #region Creator methods

        public static OutlineCompCmd createSetSelected(genrap.outlinecomp.types.TreeNodePtr value) {
            return new OutlineCompCmd(0, value);
        }

        public static OutlineCompCmd createExpand(genrap.outlinecomp.types.TreeNodePtr value) {
            return new OutlineCompCmd(1, value);
        }

        public static OutlineCompCmd createCollapse(genrap.outlinecomp.types.TreeNodePtr value) {
            return new OutlineCompCmd(2, value);
        }

        public static OutlineCompCmd createUpdateFromLogic(UpdateOutlineCompFromLogicCmd value) {
            return new OutlineCompCmd(3, value);
        }



        #endregion

        #region Special creator methods

        /// <summary>
        /// Shortcut that wraps a LogicDoc in an UpdateOutlineCompFromLogicCmd before tagging it as
        /// variant 3. MyMMIntf.updateFromLogic builds the same command.
        /// </summary>
        public static OutlineCompCmd mkUpdateFromLogic(LogicDoc doc) {
            return OutlineCompCmd.createUpdateFromLogic(UpdateOutlineCompFromLogicCmd.create(doc));
        }
        #endregion

        #region Dispatcher methods

        public virtual bool isSetSelected() {
            return (variant == 0);
        }

        /// <summary>
        /// Fails the ensure check if the command came from another creator, then casts the stored
        /// payload to its declared type.
        /// </summary>
        public virtual genrap.outlinecomp.types.TreeNodePtr asSetSelected() {
            schema.runtime.err.SchemaException.ensure(this.isSetSelected());
            return (genrap.outlinecomp.types.TreeNodePtr) value;
        }

        public virtual bool isExpand() {
            return (variant == 1);
        }

        public virtual genrap.outlinecomp.types.TreeNodePtr asExpand() {
            schema.runtime.err.SchemaException.ensure(this.isExpand());
            return (genrap.outlinecomp.types.TreeNodePtr) value;
        }

        public virtual bool isCollapse() {
            return (variant == 2);
        }

        public virtual genrap.outlinecomp.types.TreeNodePtr asCollapse() {
            schema.runtime.err.SchemaException.ensure(this.isCollapse());
            return (genrap.outlinecomp.types.TreeNodePtr) value;
        }

        public virtual bool isUpdateFromLogic() {
            return (variant == 3);
        }

        public virtual UpdateOutlineCompFromLogicCmd asUpdateFromLogic() {
            schema.runtime.err.SchemaException.ensure(this.isUpdateFromLogic());
            return (UpdateOutlineCompFromLogicCmd) value;
        }

        /// <summary>
        /// Walks the four variants in tag order and does nothing for a known one. A variant outside
        /// 0 to 3 falls through to the throw from ocean.common.Err.errM with this command.
        /// </summary>
        public virtual void match() {
            if (isSetSelected()) {
            }
            else {
                if (isExpand()) {
                }
                else {
                    if (isCollapse()) {
                    }
                    else {
                        if (isUpdateFromLogic()) {
                        }
                        else {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like match, but also calls the as accessor for the variant it finds, so a payload
        /// whose runtime type does not fit that variant's cast fails here.
        /// </summary>
        public virtual void matchUnpack() {
            if (isSetSelected()) {
                this.asSetSelected();
            }
            else {
                if (isExpand()) {
                    this.asExpand();
                }
                else {
                    if (isCollapse()) {
                        this.asCollapse();
                    }
                    else {
                        if (isUpdateFromLogic()) {
                            this.asUpdateFromLogic();
                        }
                        else {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }

        #endregion

        #region ToString method

        /// <summary>
        /// Prints the variant name with its payload in parentheses, for example setSelected( then
        /// the TreeNodePtr's own text, then ). An unknown tag throws SchemaException.err instead of
        /// returning text.
        /// </summary>
        public override string ToString() {
            if (isSetSelected()) {
                return new java.lang.StringBuffer().append("setSelected(").append(this.asSetSelected()).append(")").ToString();
            }
            else {
                if (isExpand()) {
                    return new java.lang.StringBuffer().append("expand(").append(this.asExpand()).append(")").ToString();
                }
                else {
                    if (isCollapse()) {
                        return new java.lang.StringBuffer().append("collapse(").append(this.asCollapse()).append(")").ToString();
                    }
                    else {
                        if (isUpdateFromLogic()) {
                            return new java.lang.StringBuffer().append("updateFromLogic(").append(this.asUpdateFromLogic()).append(")").ToString();
                        }
                        else {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
            }
        }
        #endregion

        #region Equality
        /// <summary>
        /// Returns true at once for the same reference. Otherwise the tags must match and the
        /// payloads must be equal by the payload's own Equals.
        /// </summary>
        public virtual bool eq(OutlineCompCmd obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }

            return variant == obj.variant
                && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(object obj) {
            return obj is OutlineCompCmd && this.eq((OutlineCompCmd) obj);
        }

        /// <summary>
        /// Starts from variant*(variant-79)+1601, which gives 1601, 1523, 1447 and 1373 for tags 0
        /// to 3. It then XORs in the payload hash, using StringImpl.hashCode for strings and
        /// ObjectImpl.hashCode for anything else. The result is cached, and a zero result is
        /// replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    result ^= value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value);
                }
                else {
                    result ^= TYPE_HASH;
                }
                this.hash = result == 0 ? TYPE_HASH : result;
            }

            return this.hash;
        }
        #endregion

        /// <summary>
        /// Calls ObjectImpl.clone on this before returning the base shallow copy, which shares the
        /// payload reference and keeps the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        #region Match Machinery


        #region Functional match machinery

        /// <summary>
        /// Single-callback handler shape: one method receives the whole command and must inspect
        /// its variant itself.
        /// </summary>
        public interface MM
        {
            void invoke(OutlineCompCmd cmd);
        }

        public class MMConv
        {
            /// <summary>
            /// Each MMIntf call on the wrapper builds the matching command and passes it to the
            /// wrapped MM.invoke.
            /// </summary>
            public static OutlineCompCmd.MMIntf asIntf(MM mm) {
                return new MMConv.MyMMIntf(mm);
            }

            /// <summary>
            /// The wrapper's invoke unpacks the command and calls the MMIntf method for its
            /// variant.
            /// </summary>
            public static OutlineCompCmd.MM asSimple(MMIntf mm) {
                return new MMConv.MyMM(mm);
            }

            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            private class MyMM : OutlineCompCmd.MM
            {
                private readonly OutlineCompCmd.MMIntf mm;
                public MyMM(OutlineCompCmd.MMIntf mm) {
                    this.mm = mm;
                }

                /// <summary>
                /// Dispatches on the variant in tag order. For updateFromLogic it unpacks the
                /// wrapper with getDoc, so the handler receives the LogicDoc;
                /// MyMMIntf.updateFromLogic does the reverse and wraps a LogicDoc back up. A tag
                /// outside 0 to 3 throws ocean.common.Err.err.
                /// </summary>
                public virtual void invoke(OutlineCompCmd cmd) {
                    if (cmd.isSetSelected()) {
                        this.mm.setSelected(cmd.asSetSelected());
                    }
                    else {
                        if (cmd.isExpand()) {
                            this.mm.expand(cmd.asExpand());
                        }
                        else {
                            if (cmd.isCollapse()) {
                                this.mm.collapse(cmd.asCollapse());
                            }
                            else {
                                if (cmd.isUpdateFromLogic()) {
                                    UpdateOutlineCompFromLogicCmd x = cmd.asUpdateFromLogic();
                                    this.mm.updateFromLogic(x.getDoc());
                                }
                                else {
                                    throw ocean.common.Err.err();
                                }
                            }
                        }
                    }
                }

                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }

            private class MyMMIntf : OutlineCompCmd.MMIntf
            {
                private readonly OutlineCompCmd.MM mm;

                public MyMMIntf(OutlineCompCmd.MM mm) {
                    this.mm = mm;
                }

                /// <summary>
                /// Turns the call back into a command with the same creator used elsewhere, so a
                /// round trip through asSimple and asIntf reaches the wrapped MM with a command of
                /// the same variant.
                /// </summary>
                public virtual void setSelected(genrap.outlinecomp.types.TreeNodePtr value) {
                    this.mm.invoke(OutlineCompCmd.createSetSelected(value));
                }

                public virtual void expand(genrap.outlinecomp.types.TreeNodePtr value) {
                    this.mm.invoke(OutlineCompCmd.createExpand(value));
                }

                public virtual void collapse(genrap.outlinecomp.types.TreeNodePtr value) {
                    this.mm.invoke(OutlineCompCmd.createCollapse(value));
                }

                public virtual void updateFromLogic(LogicDoc doc) {
                    this.mm.invoke(OutlineCompCmd.createUpdateFromLogic(UpdateOutlineCompFromLogicCmd.create(doc)));
                }

                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        #endregion

        /// <summary>
        /// Four-method handler shape with one method per variant, each taking the payload directly.
        /// updateFromLogic takes the LogicDoc, not its UpdateOutlineCompFromLogicCmd wrapper.
        /// </summary>
        public interface MMIntf
        {
            void setSelected(genrap.outlinecomp.types.TreeNodePtr value);

            void expand(genrap.outlinecomp.types.TreeNodePtr value);

            void collapse(genrap.outlinecomp.types.TreeNodePtr value);

            void updateFromLogic(LogicDoc doc);
        }
        #endregion
    }
}
