/*
 * Immutable wrapper around a ColorTable, built through create, which checks the table for null.
 * setColors returns a new wrapper. Equality delegates to ColorTable.eq, and the hash builds on the
 * table's own hash and is cached after its first use.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using genrap.rtfimporter.tokenizer;
using genrap.rtfimporter.tokenizer.types;

using genrap.convertschema.rtf;

namespace genrap.rtfimporter.types {
    public class ColorContent : ImmObject {
        private const int TYPE_HASH = -914003018;
        private int hash; // = 0
        /// <summary>
        /// The table object is kept as it is given, and its own eq and GetHashCode decide this
        /// wrapper's equality and hash.
        /// </summary>
        private readonly ColorTable colors;

        private ColorContent(ColorTable colors) {
            this.hash = 0;
            this.colors = colors;
        }

        public static ColorContent create(ColorTable colors) {
            SchemaException.ensure(colors != null);
            return new ColorContent(colors);
        }

        public virtual ColorTable getColors() {
            return colors;
        }

        public virtual ColorContent setColors(ColorTable colors) {
            SchemaException.ensure(colors != null);
            return new ColorContent(colors);
        }

        public override bool Equals(System.Object obj) {
            return (obj is ColorContent) && ((ColorContent) obj).eq(this);
        }

        public virtual bool eq(ColorContent obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqColors(this, obj);
        }

        /// <summary>
        /// Null tables compare equal to each other, although create and setColors both check for
        /// non-null.
        /// </summary>
        private static bool eqColors(ColorContent o1, ColorContent o2) {
            ColorTable o1Colors = o1.getColors();
            ColorTable o2Colors = o2.getColors();
            return
                o1Colors == null
                    ? o2Colors == null
                    : o2Colors != null && o1Colors.eq(o2Colors);
        }

        public override /*String*/ string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();

            buf.Append("{");

            buf.Append("colors=");
            buf.Append(this.getColors());

            buf.Append("}");

            return buf.ToString();
        }

        public override /*int*/ int GetHashCode() {
            if (hash == 0) {
                /*int*/
                int newHash = TYPE_HASH;
                // colors is dereferenced directly; a computed hash of 0 is replaced by TYPE_HASH
                // below so the cache check keeps working.
                newHash ^= colors.GetHashCode() + 1615660736;
                hash = newHash != 0 ? newHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
