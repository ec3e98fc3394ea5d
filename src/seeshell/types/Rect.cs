/*
 * Holds an immutable rectangle as four integers, x, y, w and h, built the same way as Point.
 * create builds one, and each set method returns a copy with one field replaced. eq compares all
 * four fields, and GetHashCode caches a value derived from them. No relation between the fields is
 * enforced, so w and h may be zero or negative. ToString lists the fields in the order x, y, w, h.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;

namespace seeshell.types {

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Rect : ImmObject {
        /// <summary>
        /// Hash seed, and the fallback stored when the computed hash is zero.
        /// </summary>
        private const int TYPE_HASH = 2543108;
        /// <summary>
        /// Stays zero until GetHashCode first runs, and then holds the cached value.
        /// </summary>
        private int hash;
        private readonly int x;
        private readonly int y;
        private readonly int w;
        private readonly int h;

        private Rect(int x1, int y1, int w1, int h1) {
            this.hash = 0;
            this.x = x1;
            this.y = y1;
            this.w = w1;
            this.h = h1;
        }

        /// <summary>
        /// Every int passes for each field. For example, create(0, 0, 0, 0) yields a Rect like any
        /// other, with zero size at the origin.
        /// </summary>
        public static seeshell.types.Rect create(int x, int y, int w, int h) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return (new Rect(x, y, w, h));
        }

        public virtual int getX() {
            return (this.x);
        }

        public virtual int getY() {
            return (this.y);
        }

        public virtual int getW() {
            return (this.w);
        }

        public virtual int getH() {
            return (this.h);
        }

        /// <summary>
        /// Each setter copies the other three fields. For example, create(1, 2, 3, 4).setW(10)
        /// gives {x=1, y=2, w=10, h=4} and leaves the original as it was.
        /// </summary>
        public virtual seeshell.types.Rect setX(int x) {
            SchemaException.ensure(true);
            return (new Rect(x, y, w, h));
        }

        public virtual seeshell.types.Rect setY(int y) {
            SchemaException.ensure(true);
            return (new Rect(x, y, w, h));
        }

        public virtual seeshell.types.Rect setW(int w) {
            SchemaException.ensure(true);
            return (new Rect(x, y, w, h));
        }

        public virtual seeshell.types.Rect setH(int h) {
            SchemaException.ensure(true);
            return (new Rect(x, y, w, h));
        }

        public override bool Equals(Object obj) {
            return (((obj is seeshell.types.Rect)) && this.eq(((seeshell.types.Rect)obj)) ? true : false);
        }

        /// <summary>
        /// Null is unequal and the same reference is equal. Otherwise the fields are compared in
        /// the order x, y, w, h, stopping at the first that differs.
        /// </summary>
        public virtual bool eq(seeshell.types.Rect obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return (true);
            }
            if (((Rect.eqX(this, obj) && Rect.eqY(this, obj)) && Rect.eqW(this, obj)) && Rect.eqH(this, obj)) {
                return (true);
            }
            return (false);
        }

        private static bool eqX(seeshell.types.Rect o1, seeshell.types.Rect o2) {
            int v1 = o1.getX();
            int v2 = o2.getX();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        private static bool eqY(seeshell.types.Rect o1, seeshell.types.Rect o2) {
            int v1 = o1.getY();
            int v2 = o2.getY();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        private static bool eqW(seeshell.types.Rect o1, seeshell.types.Rect o2) {
            int v1 = o1.getW();
            int v2 = o2.getW();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        private static bool eqH(seeshell.types.Rect o1, seeshell.types.Rect o2) {
            int v1 = o1.getH();
            int v2 = o2.getH();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Rect (1, 2, 3, 4) prints as {x=1, y=2, w=3, h=4}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(this.getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(this.getH());
            sb.append("}");
            return (sb.ToString());
        }

        /// <summary>
        /// Same scheme as Point with two extra terms. x and y use the same offsets as Point, but
        /// the seed differs, and w and h each get an offset of their own. All four fields feed the
        /// value, so equal rectangles hash alike. Overflow in the additions wraps rather than
        /// throwing. A zero result is replaced by TYPE_HASH so it is not mistaken for an empty
        /// cache.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int v = Rect.TYPE_HASH;
                v = v ^ (this.x + -874699480);
                v = v ^ (this.y + -874699479);
                v = v ^ (this.w + -874699481);
                v = v ^ (this.h + -874699496);
                this.hash = (v != 0 ? v : Rect.TYPE_HASH);
            }
            return (this.hash);
        }

        /// <summary>
        /// Shallow copy through base.MemberwiseClone. It carries over the four ints and the cached
        /// hash.
        /// </summary>
        [JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            Object obj = this;
            Object obj2 = ObjectImpl.clone(obj);
            return (base.MemberwiseClone());
        }
    };
};
