/*
 * Holds an immutable image width and height as integers, together with a required ManipImageScale.
 * create and the setters return new instances and leave the receiver untouched, and the only
 * condition actually tested is that the scale is non-null. Equality needs equal width and height
 * and a scale that matches through ManipImageScale.eq, which compares both of its lengths. The
 * hash mixes the two integers and the scale's hash, and it is cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.intf.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ManipImageSize : ImmObject {
        private const int TYPE_HASH = -759631589;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly int width;
        private readonly int height;
        /// <summary>
        /// Never null in an existing instance, because create and setScale both refuse a null
        /// scale.
        /// </summary>
        private readonly ManipImageScale scale;
        private ManipImageSize(int width, int height, ManipImageScale scale) {
            this.hash = 0;
            this.width = width;
            this.height = height;
            this.scale = scale;
        }
        public static ManipImageSize create(int width, int height,
            ManipImageScale scale) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // No range condition applies to width or height, so zero and negative values pass;
            // only the scale is tested for null.
            SchemaException.ensure(scale != null);
            return new ManipImageSize(width, height, scale);
        }
        public virtual int getWidth() {
            return this.width;
        }
        public virtual int getHeight() {
            return this.height;
        }
        public virtual ManipImageScale getScale() {
            return this.scale;
        }
        /// <summary>
        /// Returns a copy with the new width, keeping height and the same scale object.
        /// </summary>
        public virtual ManipImageSize setWidth(int width) {
            SchemaException.ensure(true);
            return new ManipImageSize(width, this.height, this.scale);
        }
        public virtual ManipImageSize setHeight(int height) {
            SchemaException.ensure(true);
            return new ManipImageSize(this.width, height, this.scale);
        }
        public virtual ManipImageSize setScale(ManipImageScale scale) {
            SchemaException.ensure(scale != null);
            return new ManipImageSize(this.width, this.height, scale);
        }
        public override bool Equals(object obj) {
            return obj is ManipImageSize && this.eq((ManipImageSize) obj);
        }
        public virtual bool eq(ManipImageSize obj) {
            return obj != null &&
                   (this == obj ||
                    eqWidth(this, obj) && eqHeight(this, obj) &&
                    eqScale(this, obj));
        }
        private static bool eqWidth(ManipImageSize o1, ManipImageSize o2) {
            int width1 = o1.getWidth();
            int width2 = o2.getWidth();
            return width1 == width2;
        }
        private static bool eqHeight(ManipImageSize o1, ManipImageSize o2) {
            int height1 = o1.getHeight();
            int height2 = o2.getHeight();
            return height1 == height2;
        }
        private static bool eqScale(ManipImageSize o1, ManipImageSize o2) {
            ManipImageScale scale1 = o1.getScale();
            ManipImageScale scale2 = o2.getScale();
            // Two nulls match and one null does not; otherwise ManipImageScale.eq compares both of
            // its lengths.
            return scale1 == null
                ? scale2 == null
                : scale2 != null && scale1.eq(scale2);
        }
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            // Produces text such as {width=100, height=50, scale={horizontalSize=...,
            // verticalSize=...}}, with the scale using its own format.
            sb.append("{");
            sb.append("width=");
            sb.append(this.getWidth());
            sb.append(", ");
            sb.append("height=");
            sb.append(this.getHeight());
            sb.append(", ");
            sb.append("scale=");
            sb.append((object) this.getScale());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // The raw integers are offset by constants before the XOR. For example, width 100
                // gives the term -1592165670, and height 50 gives 1749473961 on the next line.
                h = h ^ (-1592165770 + this.width);
                h = h ^ (1749473911 + this.height);
                // scale is dereferenced without a test because it is always set, and its own
                // cached hash is used.
                h = h ^ (-1596041734 + this.scale.GetHashCode());
                // A combined result of exactly 0 is swapped for TYPE_HASH so the cache reads as
                // filled.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // Returns the shallow copy from base.MemberwiseClone, which shares the scale object
            // and carries over any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
