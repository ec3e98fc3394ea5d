/*
 * Tagged union classifying a caret with respect to paragraphs. It is one of four cases: a
 * paragraph end, a text element carrying a TextElem, some other position carrying an int, or not a
 * paragraph caret at all. The two payload-free cases are shared singletons. The two carrying cases
 * allocate a new object that holds the payload as Object, with the int boxed in java.lang.Integer.
 * Callers test with an is method and then read the payload with the matching as method, which
 * checks the variant first. Equality and the cached hash combine the variant code with the
 * payload's own Equals and hash.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParCaretKind : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 109119030;

        /// <summary>
        /// Cached hash; 0 marks not yet computed.
        /// </summary>
        private int hash;

        private static readonly ParCaretKind CONST_PAREND;

        private static readonly ParCaretKind CONST_NOTPARCARET;

        /// <summary>
        /// Variant code: 0 parEnd, 1 textElem, 2 other, 3 notParCaret.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload: a TextElem for variant 1, a boxed Integer for variant 2, and null for variants
        /// 0 and 3.
        /// </summary>
        private readonly Object value;

        private ParCaretKind(int variant) : 
                base() {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload constructor; the value is guarded as non-null, so createTextElem with null does
        /// not produce a textElem holding null.
        /// </summary>
        private ParCaretKind(int variant, Object value) : 
                base() {
            this.hash = 0;
            SchemaException.ensure(((Object)value) != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Builds the two payload-free singletons returned by createParEnd and createNotParCaret.
        /// </summary>
        static ParCaretKind() {
            CONST_PAREND = new genrap.geom.search.types.ParCaretKind(0);
            CONST_NOTPARCARET = new genrap.geom.search.types.ParCaretKind(3);
        }

        public static ParCaretKind createParEnd() {
            return CONST_PAREND;
        }

        public static ParCaretKind createTextElem(TextElem value) {
            return (new genrap.geom.search.types.ParCaretKind(1, ((Object)value)));
        }

        public static ParCaretKind createOther(int value) {
            // Boxes the int so it can sit in the shared Object payload field. asOther unboxes it
            // again.
            return (new genrap.geom.search.types.ParCaretKind(2, (((Object)new java.lang.Integer(value)))));
        }

        public static ParCaretKind createNotParCaret() {
            return CONST_NOTPARCARET;
        }

        /// <summary>
        /// Builds the TextElem and wraps it in one step. For example, mkTextElem(2, 5) yields a
        /// variant 1 value whose payload is {parPos=2, charPos=5}.
        /// </summary>
        public static ParCaretKind mkTextElem(int parPos, int charPos) {
            return genrap.geom.search.types.ParCaretKind.createTextElem(genrap.geom.search.types.TextElem.create(parPos, charPos));
        }

        public virtual bool isParEnd() {
            return ((variant == 0? 1 : 0) != 0);
        }

        public virtual bool isTextElem() {
            return ((variant == 1? 1 : 0) != 0);
        }

        /// <summary>
        /// Guarded by ensure(isTextElem()) before the cast, so this must only be called after
        /// isTextElem returns true.
        /// </summary>
        public virtual TextElem asTextElem() {
            SchemaException.ensure(isTextElem());
            return ((TextElem)value);
        }

        public virtual bool isOther() {
            return ((variant == 2? 1 : 0) != 0);
        }

        /// <summary>
        /// Guarded by ensure(isOther()) before the payload is unboxed back to int.
        /// </summary>
        public virtual int asOther() {
            SchemaException.ensure(isOther());
            return (((java.lang.Integer)value)).intValue();
        }

        public virtual bool isNotParCaret() {
            return ((variant == 3? 1 : 0) != 0);
        }

        public virtual void match() {
            if (isParEnd()) {; } else if (isTextElem()) {; } else if (isOther()) {; } else if (isNotParCaret()) {; } else {
                throw ocean.common.Err.errM(this);
            }
;
        }

        /// <summary>
        /// For the payload-carrying variants it calls the matching as accessor so its variant check
        /// runs; the returned values are discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isParEnd()) {; } else if (isTextElem()) {
                this.asTextElem();
            } else if (isOther()) {
                this.asOther();
            } else if (isNotParCaret()) {; } else {
                throw ocean.common.Err.errM(this);
            }
;
        }

        public override String ToString() {
            if (isParEnd()) {
                return "parEnd";
            }
            else if (isTextElem()) {
                return (new java.lang.StringBuffer()).append("textElem(").append(this.asTextElem()).append(")").ToString();
            }
            else if (isOther()) {
                return (new java.lang.StringBuffer()).append("other(").append(this.asOther()).append(")").ToString();
            }
            else if (isNotParCaret()) {
                return "notParCaret";
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
;
        }

        public virtual bool eq(ParCaretKind obj) {
            if (((Object)obj) == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Equal when the variant codes match and the payloads are either both null or equal by
            // Equals. For example, two separate createOther(7) results both have variant 2 and
            // Integer(7) payloads, so they are equal.
            if (((variant == obj.variant)) && (!(((this.value == null)) ? ((obj.value != null)) : !((this.value.Equals(obj.value)))))) {
                return true;
            }
            return false;
        }

        public override bool Equals(Object obj) {
            return (((obj is ParCaretKind) && this.eq(((ParCaretKind)obj)))? 1 : 0) != 0;
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The variant term is variant*(variant-79)+1601, which gives 1601 for parEnd and
                // 3*(-76)+1601 = 1373 for notParCaret. It is then XORed with the payload's hash if
                // there is one, or with TYPE_HASH if not. A zero result is stored as TYPE_HASH.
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


    } //end of class ParCaretKind
} //end of namespace genrap.geom.search.types
