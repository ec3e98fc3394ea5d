/*
 * Holds an immutable horizontal and vertical size, both as Length values that must be non-null.
 * create checks both arguments and each setter checks its one argument before a new instance is
 * made, so stored fields are never null. Setters return copies and leave the receiver unchanged,
 * which lets a value be shared freely. ManipImageSize keeps one of these as its scale and calls
 * its eq and GetHashCode during its own comparisons.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.@base;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.intf.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ManipImageScale : ImmObject {
        private const int TYPE_HASH = -2073945232;
        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly Length horizontalSize;
        private readonly Length verticalSize;
        private ManipImageScale(Length horizontalSize, Length verticalSize) {
            this.hash = 0;
            this.horizontalSize = horizontalSize;
            this.verticalSize = verticalSize;
        }
        public static ManipImageScale create(Length horizontalSize,
            Length verticalSize) {
            // A null argument fails here, before anything is constructed.
            SchemaException.ensure(horizontalSize != null);
            SchemaException.ensure(verticalSize != null);
            return new ManipImageScale(horizontalSize, verticalSize);
        }
        public virtual Length getHorizontalSize() {
            return this.horizontalSize;
        }
        public virtual Length getVerticalSize() {
            return this.verticalSize;
        }
        /// <summary>
        /// Returns a copy with only the horizontal size changed; verticalSize is carried over.
        /// </summary>
        public virtual ManipImageScale setHorizontalSize(Length horizontalSize) {
            SchemaException.ensure(horizontalSize != null);
            return new ManipImageScale(horizontalSize, this.verticalSize);
        }
        public virtual ManipImageScale setVerticalSize(Length verticalSize) {
            SchemaException.ensure(verticalSize != null);
            return new ManipImageScale(this.horizontalSize, verticalSize);
        }
        public override bool Equals(object obj) {
            return obj is ManipImageScale && this.eq((ManipImageScale) obj);
        }
        public virtual bool eq(ManipImageScale obj) {
            // Both sizes must match through Length.eq, and the horizontal one is checked first, so
            // a mismatch there skips the vertical check.
            return obj != null &&
                   (this == obj ||
                    eqHorizontalSize(this, obj) && eqVerticalSize(this, obj));
        }
        private static bool eqHorizontalSize(ManipImageScale o1,
            ManipImageScale o2) {
            Length horizontalSize1 = o1.getHorizontalSize();
            Length horizontalSize2 = o2.getHorizontalSize();
            // Two nulls match and a null against a value does not; otherwise Length.eq decides.
            return horizontalSize1 == null
                ? horizontalSize2 == null
                : horizontalSize2 != null && horizontalSize1.eq(horizontalSize2);
        }
        private static bool eqVerticalSize(ManipImageScale o1, ManipImageScale o2) {
            Length verticalSize1 = o1.getVerticalSize();
            Length verticalSize2 = o2.getVerticalSize();
            return verticalSize1 == null
                ? verticalSize2 == null
                : verticalSize2 != null && verticalSize1.eq(verticalSize2);
        }
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            // Gives text of the form {horizontalSize=..., verticalSize=...}.
            sb.append("{");
            sb.append("horizontalSize=");
            sb.append((object) this.getHorizontalSize());
            sb.append(", ");
            sb.append("verticalSize=");
            sb.append((object) this.getVerticalSize());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Each size's hash is offset by its own constant before the XOR, so swapping the
                // two sizes usually changes the result.
                h = h ^ (1128933269 + this.horizontalSize.GetHashCode());
                h = h ^ (1530732007 + this.verticalSize.GetHashCode());
                // If the XOR lands on 0, TYPE_HASH is stored instead, because 0 in the cache would
                // cause the work to be repeated on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // Returns the shallow copy from base.MemberwiseClone, which shares both Length objects
            // and keeps any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
