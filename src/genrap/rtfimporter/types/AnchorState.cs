/*
 * Field-less marker value: every instance equals every other instance, prints as {} and hashes to
 * TYPE_HASH.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.rtfimporter.types {
    public class AnchorState : ImmObject {
        private const int TYPE_HASH = 112534204;
        private int hash; // = 0

        private AnchorState() {
            this.hash = 0;
        }

        public static AnchorState create() {
            return new AnchorState();
        }

        public override bool Equals(System.Object obj) {
            return (obj is AnchorState) && ((AnchorState) obj).eq(this);
        }

        /// <summary>
        /// With no fields to compare, any non-null argument is equal, so the reference check only
        /// shortcuts that result.
        /// </summary>
        public virtual bool eq(AnchorState obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return true;
        }

        public override /*String*/ string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();

            buf.Append("{");
            buf.Append("}");

            return buf.ToString();
        }

        /// <summary>
        /// The seed is nonzero, so the cached hash is always TYPE_HASH.
        /// </summary>
        public override /*int*/ int GetHashCode() {
            if (hash == 0) {
                /*int*/
                int newHash = TYPE_HASH;
                hash = newHash != 0 ? newHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
