/*
 * Immutable command value with five cases, stored as a variant number plus an untyped payload.
 * Variant 0 inserts a string, 1 sets content as an InputFieldContent, 2 carries an enable flag, 3
 * requests focus with no payload, and 4 carries a CursorMove. Factories build each case,
 * is-methods test the variant, and as-methods return the payload after checking the case. The
 * nested MM and MMIntf interfaces describe two ways to receive these commands: one invoke method
 * taking a command, or one method per case. MMConv turns a receiver of either kind into the other.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.compLib.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.compLib.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InFdCmd : ImmObject
    {
        private const System.Int32 TYPE_HASH = -714807977;
        /// <summary>
        /// Lazy hash cache, where zero means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Single shared requestFocus instance, built with the constructor that takes no payload
        /// because that case carries no data.
        /// </summary>
        private static readonly genrap.ui.compLib.types.InFdCmd CONST_REQUESTFOCUS = new genrap.ui.compLib.types.InFdCmd(3);
        private readonly System.Int32 variant;
        private readonly System.Object value;
        private InFdCmd(System.Int32 variant)
            : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Every payload case goes through here, so a null string, content or cursor move is
        /// rejected when the command is created.
        /// </summary>
        private InFdCmd(System.Int32 variant, System.Object value)
            : base()
        {
            this.hash = 0;
            SchemaException.ensure(null != value);
            this.variant = variant;
            this.value = value;
        }
        public static genrap.ui.compLib.types.InFdCmd createInsertText(System.String value)
        {
            return new genrap.ui.compLib.types.InFdCmd(0, value);
        }
        public static genrap.ui.compLib.types.InFdCmd createSetText(genrap.ui.compLib.types.InputFieldContent value)
        {
            return new genrap.ui.compLib.types.InFdCmd(1, value);
        }
        /// <summary>
        /// The flag is boxed in a java.lang.Boolean so that it fits the object-typed value field
        /// and passes the non-null check; asEnable unboxes it.
        /// </summary>
        public static genrap.ui.compLib.types.InFdCmd createEnable(System.Boolean value)
        {
            return new genrap.ui.compLib.types.InFdCmd(2, new java.lang.Boolean(value));
        }
        public static genrap.ui.compLib.types.InFdCmd createRequestFocus()
        {
            return CONST_REQUESTFOCUS;
        }
        public static genrap.ui.compLib.types.InFdCmd createMoveCursor(genrap.ui.compLib.types.CursorMove value)
        {
            return new genrap.ui.compLib.types.InFdCmd(4, value);
        }
        /// <summary>
        /// Builds the InputFieldContent from text and caret before wrapping it, the same packing
        /// that MyMMIntf.setText uses.
        /// </summary>
        public static genrap.ui.compLib.types.InFdCmd mkSetText(System.String text, genrap.ui.compLib.types.InFdSel caret)
        {
            return createSetText(genrap.ui.compLib.types.InputFieldContent.create(text, caret));
        }
        /// <summary>
        /// Packs the character count and relative flag into a CursorMove first, as
        /// MyMMIntf.moveCursor does.
        /// </summary>
        public static genrap.ui.compLib.types.InFdCmd mkMoveCursor(System.Int32 chars, System.Boolean relative)
        {
            return createMoveCursor(genrap.ui.compLib.types.CursorMove.create(chars, relative));
        }
        public virtual System.Boolean isInsertText()
        {
            return 0 == this.variant;
        }
        /// <summary>
        /// Fails through SchemaException.ensure unless this is the insertText case, then returns
        /// the payload through VerifierFix.genCastToString.
        /// </summary>
        public virtual System.String asInsertText()
        {
            SchemaException.ensure(isInsertText());
            return VerifierFix.genCastToString(this.value);
        }
        public virtual System.Boolean isSetText()
        {
            return 1 == this.variant;
        }
        public virtual genrap.ui.compLib.types.InputFieldContent asSetText()
        {
            SchemaException.ensure(isSetText());
            return (genrap.ui.compLib.types.InputFieldContent)this.value;
        }
        public virtual System.Boolean isEnable()
        {
            return 2 == this.variant;
        }
        public virtual System.Boolean asEnable()
        {
            SchemaException.ensure(isEnable());
            return ((java.lang.Boolean)this.value).booleanValue();
        }
        public virtual System.Boolean isRequestFocus()
        {
            return 3 == this.variant;
        }
        public virtual System.Boolean isMoveCursor()
        {
            return 4 == this.variant;
        }
        public virtual genrap.ui.compLib.types.CursorMove asMoveCursor()
        {
            SchemaException.ensure(isMoveCursor());
            return (genrap.ui.compLib.types.CursorMove)this.value;
        }
        public virtual void match()
        {
            if (isInsertText())
                return;
            if (isSetText())
                return;
            if (isEnable())
                return;
            if (isRequestFocus())
                return;
            if (isMoveCursor())
                return;
            throw Err.errM(this);
        }
        /// <summary>
        /// Walks the cases in variant order and reads each payload through its typed accessor. The
        /// requestFocus case has nothing to read, and an unknown variant throws Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isInsertText())
            {
                asInsertText();
            }
            else
            {
                if (isSetText())
                {
                    asSetText();
                }
                else
                {
                    if (isEnable())
                    {
                        asEnable();
                    }
                    else
                    {
                        if (isRequestFocus())
                            return;
                        if (isMoveCursor())
                        {
                            asMoveCursor();
                        }
                        else
                        {
                            throw Err.errM(this);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The text form names the case and shows its payload, for example insertText(abc) or
        /// enable(true); requestFocus prints without parentheses.
        /// </summary>
        public override System.String ToString()
        {
            if (isInsertText())
                return new StringBuffer().append("insertText(").append(asInsertText()).append(")").ToString();
            if (isSetText())
                return new StringBuffer().append("setText(").append(asSetText()).append(")").ToString();
            if (isEnable())
                return new StringBuffer().append("enable(").append(asEnable()).append(")").ToString();
            if (isRequestFocus())
                return "requestFocus";
            if (isMoveCursor())
                return new StringBuffer().append("moveCursor(").append(asMoveCursor()).append(")").ToString();
            throw SchemaException.err();
        }
        public virtual System.Boolean eq(genrap.ui.compLib.types.InFdCmd obj)
        {
            if (null == obj)
                return false;
            if (this == obj)
                return true;
            // Cases match on the variant number and then on the payload's Equals, so two
            // separately created enable(true) commands are equal through the boxed Boolean
            // comparison.
            if (this.variant == obj.variant && (null == this.value ? null == obj.value : this.value.Equals(obj.value)))
                return true;
            return false;
        }
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is genrap.ui.compLib.types.InFdCmd && eq((genrap.ui.compLib.types.InFdCmd)obj));
        }
        public override int GetHashCode()
        {
            if (0 == this.hash)
            {
                // The seed depends only on the variant; for example, requestFocus gives
                // 3*(3-79)+1601 = 1373, which is then mixed with TYPE_HASH because it has no
                // payload.
                System.Int32 _h = this.variant * (this.variant - 79) + 1601;
                if (null != this.value)
                {
                    // String payloads are hashed with StringImpl.hashCode, and every other payload
                    // with ObjectImpl.hashCode.
                    _h ^= this.value is System.String ? StringImpl.hashCode((System.String)this.value) : ObjectImpl.hashCode(this.value);
                }
                else
                {
                    _h ^= TYPE_HASH;
                }
                // Zero is replaced so that the cached value never looks uncomputed.
                this.hash = 0 != _h ? _h : TYPE_HASH;
            }
            return this.hash;
        }
        /// <summary>
        /// Adapters between the two receiver styles; asIntf and asSimple each wrap the given
        /// receiver in a new adapter object.
        /// </summary>
        [JavaFlags(41)]
        public class MMConv
        {
            /// <summary>
            /// The returned MMIntf forwards every call to mm as a freshly built command, so
            /// asSimple(asIntf(mm)) routes calls through both adapters rather than returning mm.
            /// </summary>
            public static genrap.ui.compLib.types.InFdCmd.MMIntf asIntf(genrap.ui.compLib.types.InFdCmd.MM mm)
            {
                return new genrap.ui.compLib.types.InFdCmd.MMConv.MyMMIntf(mm);
            }
            public static genrap.ui.compLib.types.InFdCmd.MM asSimple(genrap.ui.compLib.types.InFdCmd.MMIntf mm)
            {
                return new genrap.ui.compLib.types.InFdCmd.MMConv.MyMM(mm);
            }
            public MMConv()
                : base()
            {
            }
            /// <summary>
            /// Turns each incoming command back into a call on the wrapped MMIntf, unpacking the
            /// payload into that method's arguments.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/compLib/types/InFdCmd+MM;")]
            private class MyMM : InFdCmd.MM
            {
                private readonly genrap.ui.compLib.types.InFdCmd.MMIntf mm;
                public MyMM(genrap.ui.compLib.types.InFdCmd.MMIntf mm)
                    : base()
                {
                    this.mm = mm;
                }
                public virtual void invoke(genrap.ui.compLib.types.InFdCmd cmd)
                {
                    // The dispatch order follows the variant numbers, and exactly one branch runs
                    // for each command.
                    if (cmd.isInsertText())
                    {
                        this.mm.insertText(cmd.asInsertText());
                    }
                    else
                    {
                        if (cmd.isSetText())
                        {
                            // The content record is split into its text and caret to match the two
                            // parameters of MMIntf.setText.
                            genrap.ui.compLib.types.InputFieldContent c = cmd.asSetText();
                            this.mm.setText(c.getText(), c.getCaret());
                        }
                        else
                        {
                            if (cmd.isEnable())
                            {
                                this.mm.enable(cmd.asEnable());
                            }
                            else
                            {
                                if (cmd.isRequestFocus())
                                {
                                    this.mm.requestFocus();
                                }
                                else
                                {
                                    if (cmd.isMoveCursor())
                                    {
                                        // The CursorMove is split into its character count and
                                        // relative flag for MMIntf.moveCursor.
                                        genrap.ui.compLib.types.CursorMove m = cmd.asMoveCursor();
                                        this.mm.moveCursor(m.getChars(), m.getRelative());
                                    }
                                    else
                                    {
                                        // Reached only for a variant outside 0 to 4, which the
                                        // private constructors and public factories do not
                                        // produce.
                                        throw Err.err();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Works in the other direction: each per-case call is packed into the matching InFdCmd
            /// and handed to the wrapped MM's single invoke method.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/compLib/types/InFdCmd+MMIntf;")]
            private class MyMMIntf : InFdCmd.MMIntf
            {
                private readonly genrap.ui.compLib.types.InFdCmd.MM mm;
                public MyMMIntf(genrap.ui.compLib.types.InFdCmd.MM mm)
                    : base()
                {
                    this.mm = mm;
                }
                public virtual void insertText(System.String value)
                {
                    this.mm.invoke(genrap.ui.compLib.types.InFdCmd.createInsertText(value));
                }
                public virtual void setText(System.String text, genrap.ui.compLib.types.InFdSel caret)
                {
                    this.mm.invoke(genrap.ui.compLib.types.InFdCmd.createSetText(genrap.ui.compLib.types.InputFieldContent.create(text, caret)));
                }
                public virtual void enable(System.Boolean value)
                {
                    this.mm.invoke(genrap.ui.compLib.types.InFdCmd.createEnable(value));
                }
                public virtual void requestFocus()
                {
                    // No new command is built here; the shared requestFocus instance is passed on.
                    this.mm.invoke(genrap.ui.compLib.types.InFdCmd.createRequestFocus());
                }
                public virtual void moveCursor(System.Int32 chars, System.Boolean relative)
                {
                    this.mm.invoke(genrap.ui.compLib.types.InFdCmd.createMoveCursor(genrap.ui.compLib.types.CursorMove.create(chars, relative)));
                }
            }
        }
        /// <summary>
        /// Receiver that takes every command through one entry point and dispatches on the case
        /// itself.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MM
        {
            void invoke(genrap.ui.compLib.types.InFdCmd cmd);
        }
        /// <summary>
        /// Receiver with one method per command case, with arguments already unpacked;
        /// MMConv.asSimple lets it stand in for an MM.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MMIntf
        {
            void insertText(System.String value);
            void setText(System.String text, genrap.ui.compLib.types.InFdSel caret);
            void enable(System.Boolean value);
            void requestFocus();
            void moveCursor(System.Int32 chars, System.Boolean relative);
        }
    }
}
