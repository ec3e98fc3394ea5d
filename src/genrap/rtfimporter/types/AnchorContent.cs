/*
 * Immutable wrapper around a single anchor label string, built through create, which checks the
 * label for null. setAnchorLabel returns a new wrapper. Equality is ordinary string equality of
 * the labels, and the hash is computed once and then cached.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using genrap.rtfimporter.tokenizer;
using genrap.rtfimporter.tokenizer.types;

namespace genrap.rtfimporter.types {
    public class AnchorContent : ImmObject {
        private const int TYPE_HASH = -675105820;
        private int hash; // = 0
        private readonly /*String*/ string anchorLabel;

        private AnchorContent(/*String*/ string anchorLabel) {
            this.hash = 0;
            this.anchorLabel = anchorLabel;
        }

        public static AnchorContent create(/*String*/ string anchorLabel) {
            SchemaException.ensure(anchorLabel != null);
            return new AnchorContent(anchorLabel);
        }

        public virtual /*String*/ string getAnchorLabel() {
            return anchorLabel;
        }

        public virtual AnchorContent setAnchorLabel(/*String*/ string anchorLabel) {
            SchemaException.ensure(anchorLabel != null);
            return new AnchorContent(anchorLabel);
        }

        public override bool Equals(System.Object obj) {
            return (obj is AnchorContent) && ((AnchorContent) obj).eq(this);
        }

        /// <summary>
        /// Two contents are equal when their labels are equal strings under String.Equals, which is
        /// case-sensitive.
        /// </summary>
        public virtual bool eq(AnchorContent obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqAnchorLabel(this, obj);
        }

        private static bool eqAnchorLabel(AnchorContent o1, AnchorContent o2) {
            /*String*/
            string o1AnchorLabel = o1.getAnchorLabel();
            /*String*/
            string o2AnchorLabel = o2.getAnchorLabel();
            return
                o1AnchorLabel == null
                    ? o2AnchorLabel == null
                    : o2AnchorLabel != null && o1AnchorLabel.Equals(o2AnchorLabel);
        }

        /// <summary>
        /// Produces, for example, {anchorLabel=intro} for the label "intro".
        /// </summary>
        public override /*String*/ string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();

            buf.Append("{");

            buf.Append("anchorLabel=");
            buf.Append(this.getAnchorLabel());

            buf.Append("}");

            return buf.ToString();
        }

        public override /*int*/ int GetHashCode() {
            if (hash == 0) {
                /*int*/
                int newHash = TYPE_HASH;
                // Concatenating with "" keeps the hash call from dereferencing a null label; the
                // offset is added before the XOR with the seed.
                newHash ^= ("" + (this.anchorLabel)).GetHashCode() + -2066006545;
                // A result of 0 is mapped to TYPE_HASH because 0 marks the cache as empty.
                hash = newHash != 0 ? newHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
