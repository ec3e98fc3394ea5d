/*
 * Immutable pair of a ColorState and a ColorContent, built through create, which checks both for
 * null. setState and setContent return new pairs that keep the other part. Equality uses the eq
 * method of each part. The hash mixes the hashes of both parts and is computed on first use and
 * then cached.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.rtfimporter.tokenizer.types;

namespace genrap.rtfimporter.types {
    public class ColorComplex : ImmObject {
        private const int TYPE_HASH = -915039251;
        /// <summary>
        /// Hash cache, where 0 means the hash has not been computed yet.
        /// </summary>
        private int hash; // = 0
        private readonly ColorState state;
        private readonly ColorContent content;

        private ColorComplex(ColorState state, ColorContent content) {
            this.hash = 0;
            this.state = state;
            this.content = content;
        }

        public static ColorComplex create(ColorState state, ColorContent content) {
            SchemaException.ensure(state != null);
            SchemaException.ensure(content != null);
            return new ColorComplex(state, content);
        }

        public virtual ColorState getState() {
            return state;
        }

        public virtual ColorContent getContent() {
            return content;
        }

        /// <summary>
        /// Only the state changes; the content object is shared with the new instance.
        /// </summary>
        public virtual ColorComplex setState(ColorState state) {
            SchemaException.ensure(state != null);
            return new ColorComplex(state, content);
        }

        public virtual ColorComplex setContent(ColorContent content) {
            SchemaException.ensure(content != null);
            return new ColorComplex(state, content);
        }

        public override bool Equals(System.Object obj) {
            return (obj is ColorComplex) && ((ColorComplex) obj).eq(this);
        }

        /// <summary>
        /// True only when both the states and the contents are equal by their eq methods; a
        /// reference-equal argument returns early.
        /// </summary>
        public virtual bool eq(ColorComplex obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return
                eqState(this, obj) &&
                eqContent(this, obj);
        }

        /// <summary>
        /// Null states compare equal to each other, although create and setState both check state
        /// for non-null.
        /// </summary>
        private static bool eqState(ColorComplex o1, ColorComplex o2) {
            ColorState o1State = o1.getState();
            ColorState o2State = o2.getState();
            return
                o1State == null
                    ? o2State == null
                    : o2State != null && o1State.eq(o2State);
        }

        private static bool eqContent(ColorComplex o1, ColorComplex o2) {
            ColorContent o1Content = o1.getContent();
            ColorContent o2Content = o2.getContent();
            return
                o1Content == null
                    ? o2Content == null
                    : o2Content != null && o1Content.eq(o2Content);
        }

        /// <summary>
        /// The text has the form {state=..., content=...}, and each part is printed by its own
        /// ToString.
        /// </summary>
        public override /*String*/ string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();

            buf.Append("{");

            buf.Append("state=");
            buf.Append(this.getState());

            buf.Append(", ");

            buf.Append("content=");
            buf.Append(this.getContent());

            buf.Append("}");

            return buf.ToString();
        }

        public override /*int*/ int GetHashCode() {
            if (hash == 0) {
                /*int*/
                int newHash = TYPE_HASH;
                // There are no null checks here, relying on create and the setters; the offsets
                // are the same as in AnchorComplex, so the two types' hashes differ only through
                // their seeds and parts.
                newHash ^= state.GetHashCode() + -1595535039;
                newHash ^= content.GetHashCode() + -1452141271;
                hash = newHash != 0 ? newHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
