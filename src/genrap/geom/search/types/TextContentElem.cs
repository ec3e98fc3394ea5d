/*
 * Tagged union for one piece of text content: a text run with its caret position
 * (TextWithCaretPos), a break, or whitespace. Break and whitespace are shared singletons. Text
 * runs are new objects that hold their payload as Object. mkTextWithCaretPos builds the payload
 * and wraps it in one call. Equality compares the variant code and the payload by Equals, and the
 * hash mixes both and is cached after the first call.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextContentElem : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 781868059;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private static readonly TextContentElem CONST_BREAK;

        private static readonly TextContentElem CONST_WHITESPACE;

        /// <summary>
        /// Variant code: 0 textWithCaretPos, 1 break, 2 whiteSpace.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload: a TextWithCaretPos for variant 0 and null for the two singleton variants.
        /// </summary>
        private readonly Object value;

        private TextContentElem(int variant) : 
                base() {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// The payload is guarded as non-null, so a text run always carries a value.
        /// </summary>
        private TextContentElem(int variant, Object value) : 
                base() {
            this.hash = 0;
            SchemaException.ensure(((Object)value) != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Builds the break and whitespace singletons that createBreak and createWhiteSpace return.
        /// </summary>
        static TextContentElem() {
            CONST_BREAK = new genrap.geom.search.types.TextContentElem(1);
            CONST_WHITESPACE = new genrap.geom.search.types.TextContentElem(2);
        }

        public static TextContentElem createTextWithCaretPos(TextWithCaretPos value) {
            return (new genrap.geom.search.types.TextContentElem(0, ((Object)value)));
        }

        public static TextContentElem createBreak() {
            return CONST_BREAK;
        }

        public static TextContentElem createWhiteSpace() {
            return CONST_WHITESPACE;
        }

        /// <summary>
        /// Passes the caret position, text and flag to TextWithCaretPos.create and wraps the result
        /// as variant 0.
        /// </summary>
        public static TextContentElem mkTextWithCaretPos(genrap.geom.intf.types.CaretPos caretPos, String text, bool isExpr) {
            return genrap.geom.search.types.TextContentElem.createTextWithCaretPos(genrap.geom.search.types.TextWithCaretPos.create(caretPos, text, isExpr));
        }

        public virtual bool isTextWithCaretPos() {
            return ((variant == 0? 1 : 0) != 0);
        }

        /// <summary>
        /// Guarded by ensure(isTextWithCaretPos()) before the cast, so it must only be called after
        /// that test returns true.
        /// </summary>
        public virtual TextWithCaretPos asTextWithCaretPos() {
            SchemaException.ensure(isTextWithCaretPos());
            return ((TextWithCaretPos)value);
        }

        public virtual bool isBreak() {
            return ((variant == 1? 1 : 0) != 0);
        }

        public virtual bool isWhiteSpace() {
            return ((variant == 2? 1 : 0) != 0);
        }

        public virtual void match() {
            if (isTextWithCaretPos()) {; } else if (isBreak()) {; } else if (isWhiteSpace()) {; } else {
                throw ocean.common.Err.errM(this);
            }
;
        }

        /// <summary>
        /// For a text run it calls asTextWithCaretPos so the variant check runs; the result is
        /// discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isTextWithCaretPos()) {
                this.asTextWithCaretPos();
            } else if (isBreak()) {; } else if (isWhiteSpace()) {; } else {
                throw ocean.common.Err.errM(this);
            }
;
        }

        /// <summary>
        /// The text-run case embeds the payload's own ToString inside textWithCaretPos(...).
        /// </summary>
        public override String ToString() {
            if (isTextWithCaretPos()) {
                return (new java.lang.StringBuffer()).append("textWithCaretPos(").append(this.asTextWithCaretPos()).append(")").ToString();
            }
            else if (isBreak()) {
                return "break";
            }
            else if (isWhiteSpace()) {
                return "whiteSpace";
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
;
        }

        public virtual bool eq(TextContentElem obj) {
            if (((Object)obj) == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Singletons match when their variant codes match, since both payloads are null. Text
            // runs match when their payloads are equal by Equals.
            if (((variant == obj.variant)) && (!(((this.value == null)) ? ((obj.value != null)) : !((this.value.Equals(obj.value)))))) {
                return true;
            }
            return false;
        }

        public override bool Equals(Object obj) {
            return (((obj is TextContentElem) && this.eq(((TextContentElem)obj)))? 1 : 0) != 0;
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The variant term is 1601 for a text run, 1523 for a break and 2*(-77)+1601 =
                // 1447 for whitespace. It is XORed with the payload hash when there is a payload
                // and with TYPE_HASH otherwise, and a zero result is stored as TYPE_HASH.
                int v = ((variant*(variant - 79)) + 1601);
                if (((Object)value) != null) {
                    v ^= ((com.ms.vjsharp.lang.ObjectImpl.hashCode(((Object)value))));
                }
                else {
                    v ^= TYPE_HASH;
                }
                this.hash = (((v != 0)? v : TYPE_HASH));
            }
            return this.hash;
        }


    } //end of class TextContentElem
} //end of namespace genrap.geom.search.types
