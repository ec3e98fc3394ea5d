/*
 * Immutable pair of a paragraph position and a character position. It is the payload of
 * ParCaretKind's text element case. Values are compared field by field, the set methods return new
 * pairs, and the hash is built from both fields and cached.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextElem : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -939439492;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly int parPos;

        private readonly int charPos;

        private TextElem(int parPos, int charPos) : 
                base() {
            this.hash = 0;
            this.parPos = parPos;
            this.charPos = charPos;
        }

        /// <summary>
        /// Neither position is range-checked, so any int values are stored as given.
        /// </summary>
        public static TextElem create(int parPos, int charPos) {
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            return (new genrap.geom.search.types.TextElem(parPos, charPos));
        }

        public virtual int getParPos() {
            return parPos;
        }

        public virtual int getCharPos() {
            return charPos;
        }

        /// <summary>
        /// Returns a new pair with the new paragraph position and the old character position.
        /// </summary>
        public virtual TextElem setParPos(int parPos) {
            SchemaException.ensure((true));
            return (new genrap.geom.search.types.TextElem(parPos, charPos));
        }

        /// <summary>
        /// Returns a new pair with the new character position and the old paragraph position.
        /// </summary>
        public virtual TextElem setCharPos(int charPos) {
            SchemaException.ensure((true));
            return (new genrap.geom.search.types.TextElem(parPos, charPos));
        }

        public override bool Equals(Object obj) {
            return (((obj is TextElem) && this.eq(((TextElem)obj)))? 1 : 0) != 0;
        }

        /// <summary>
        /// Equal when both positions match; identical references short-circuit.
        /// </summary>
        public virtual bool eq(TextElem obj) {
            if (((Object)obj) == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return (((genrap.geom.search.types.TextElem.eqParPos(this, obj) && genrap.geom.search.types.TextElem.eqCharPos(this, obj))? 1 : 0) != 0);
        }

        private static bool eqParPos(TextElem o1, TextElem o2) {
            int v1 = o1.getParPos();
            int v2 = o2.getParPos();
            return ((v1 == v2? 1 : 0) != 0);
        }

        private static bool eqCharPos(TextElem o1, TextElem o2) {
            int v1 = o1.getCharPos();
            int v2 = o2.getCharPos();
            return ((v1 == v2? 1 : 0) != 0);
        }

        /// <summary>
        /// Produces text such as {parPos=2, charPos=5}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = (new java.lang.StringBuffer());
            sb.append("{");
            sb.append("parPos=");
            sb.append(getParPos());
            sb.append(", ");
            sb.append("charPos=");
            sb.append(getCharPos());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Each position is shifted by its own constant and XORed into TYPE_HASH, so swapping the
        /// two values generally changes the hash. A zero result is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int v = TYPE_HASH;
                v ^= (parPos + 1975059267);
                v ^= (charPos + -1664630834);
                this.hash = (((v != 0)? v : TYPE_HASH));
            }
            return this.hash;
        }


    } //end of class TextElem
} //end of namespace genrap.geom.search.types
