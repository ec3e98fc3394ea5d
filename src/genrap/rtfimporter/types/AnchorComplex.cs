/*
 * Immutable pair of an AnchorState and an AnchorContent, built through create, which checks both
 * parts for null. The setters return new pairs that share the unchanged part. Equality delegates
 * to each part's eq method. The hash combines the hashes of both parts and is cached after its
 * first use.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.rtfimporter.tokenizer.types;

namespace genrap.rtfimporter.types {
    public class AnchorComplex : ImmObject {
        private const int TYPE_HASH = -676142053;
        /// <summary>
        /// Hash cache, where 0 means the hash has not been computed yet.
        /// </summary>
        private int hash; // = 0
        private readonly AnchorState state;
        private readonly AnchorContent content;

        private AnchorComplex(AnchorState state, AnchorContent content) {
            this.hash = 0;
            this.state = state;
            this.content = content;
        }

        public static AnchorComplex create(AnchorState state, AnchorContent content) {
            SchemaException.ensure(state != null);
            SchemaException.ensure(content != null);
            return new AnchorComplex(state, content);
        }

        public virtual AnchorState getState() {
            return state;
        }

        public virtual AnchorContent getContent() {
            return content;
        }

        /// <summary>
        /// Replaces only the state; the existing content object is reused in the new instance.
        /// </summary>
        public virtual AnchorComplex setState(AnchorState state) {
            SchemaException.ensure(state != null);
            return new AnchorComplex(state, content);
        }

        public virtual AnchorComplex setContent(AnchorContent content) {
            SchemaException.ensure(content != null);
            return new AnchorComplex(state, content);
        }

        public override bool Equals(System.Object obj) {
            return (obj is AnchorComplex) && ((AnchorComplex) obj).eq(this);
        }

        /// <summary>
        /// Both parts must match; AnchorState.eq is true for any non-null argument, so in effect
        /// the anchor content decides.
        /// </summary>
        public virtual bool eq(AnchorComplex obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return
                eqState(this, obj) &&
                eqContent(this, obj);
        }

        /// <summary>
        /// The null branches treat two missing states as equal, although create and setState both
        /// check state for non-null.
        /// </summary>
        private static bool eqState(AnchorComplex o1, AnchorComplex o2) {
            AnchorState o1State = o1.getState();
            AnchorState o2State = o2.getState();
            return
                o1State == null
                    ? o2State == null
                    : o2State != null && o1State.eq(o2State);
        }

        private static bool eqContent(AnchorComplex o1, AnchorComplex o2) {
            AnchorContent o1Content = o1.getContent();
            AnchorContent o2Content = o2.getContent();
            return
                o1Content == null
                    ? o2Content == null
                    : o2Content != null && o1Content.eq(o2Content);
        }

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
                // The fields are dereferenced without null checks, relying on the checks in create
                // and the setters; each part's hash gets its own offset before being XORed into
                // the seed.
                newHash ^= state.GetHashCode() + -1595535039;
                newHash ^= content.GetHashCode() + -1452141271;
                // A 0 result is swapped for TYPE_HASH so that the cached value never looks
                // uncomputed.
                hash = newHash != 0 ? newHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
