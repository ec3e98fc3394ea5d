/*
 * Holds an immutable pair of integer coordinates. create and the two set methods are the ways to
 * get an instance, and each set method returns a new Point with one coordinate replaced. Equality
 * compares x and y by value. The cached hash is built from the same two values, so equal points
 * always hash alike.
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
    public class Point : ImmObject {
        /// <summary>
        /// Hash seed, and the fallback stored when the computed hash is zero.
        /// </summary>
        private const int TYPE_HASH = 77292912;
        /// <summary>
        /// Zero means not computed yet. GetHashCode fills it on the first call.
        /// </summary>
        private int hash;
        private readonly int x;
        private readonly int y;

        private Point(int x1, int y1) {
            this.hash = 0;
            this.x = x1;
            this.y = y1;
        }

        /// <summary>
        /// Any int pair goes through, including negatives, so a Point carries no bounds of its own.
        /// </summary>
        public static seeshell.types.Point create(int x, int y) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return (new Point(x, y));
        }

        public virtual int getX() {
            return (this.x);
        }

        public virtual int getY() {
            return (this.y);
        }

        /// <summary>
        /// For example, create(3, 4).setX(7) gives a new Point (7, 4), and the receiver stays (3,
        /// 4).
        /// </summary>
        public virtual seeshell.types.Point setX(int x) {
            SchemaException.ensure(true);
            return (new Point(x, y));
        }

        public virtual seeshell.types.Point setY(int y) {
            SchemaException.ensure(true);
            return (new Point(x, y));
        }

        public override bool Equals(Object obj) {
            return (((obj is seeshell.types.Point)) && this.eq(((seeshell.types.Point)obj)) ? true : false);
        }

        /// <summary>
        /// Null is unequal and the same reference is equal. Otherwise both coordinates must match.
        /// </summary>
        public virtual bool eq(seeshell.types.Point obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return (true);
            }
            if (Point.eqX(this, obj) && Point.eqY(this, obj)) {
                return (true);
            }
            return (false);
        }

        private static bool eqX(seeshell.types.Point o1, seeshell.types.Point o2) {
            int v1 = o1.getX();
            int v2 = o2.getX();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        private static bool eqY(seeshell.types.Point o1, seeshell.types.Point o2) {
            int v1 = o1.getY();
            int v2 = o2.getY();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Point (3, 4) prints as {x=3, y=4}. MouseEvent embeds this text for its loc.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append("}");
            return (sb.ToString());
        }

        /// <summary>
        /// XORs each coordinate, plus its own offset, into the seed. Int addition wraps on overflow
        /// in the default unchecked context, so large coordinates do not throw. A zero result
        /// becomes TYPE_HASH so the cache test stays meaningful.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int v = Point.TYPE_HASH;
                v = v ^ (this.x + -874699480);
                v = v ^ (this.y + -874699479);
                this.hash = (v != 0 ? v : Point.TYPE_HASH);
            }
            return (this.hash);
        }

        /// <summary>
        /// Shallow copy through base.MemberwiseClone. The copy also carries the cached hash.
        /// </summary>
        [JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            Object obj = this;
            Object obj2 = ObjectImpl.clone(obj);
            return (base.MemberwiseClone());
        }
    };
};
