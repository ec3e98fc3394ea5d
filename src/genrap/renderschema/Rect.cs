/*
 * Holds an immutable rectangle given by a position (x, y) and a size (w, h), all as long values.
 * create and the four setters each build a new instance through the private constructor, so an
 * existing Rect never changes. eq compares the four coordinates through the getters, Equals adds a
 * type test in front of it, and GetHashCode folds the same four values into a hash it caches in
 * the instance.
 */
namespace genrap.renderschema
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Rect : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 2543108;
        /// <summary>
        /// Starts at zero and caches the value computed by GetHashCode from the four coordinates
        /// on first use.
        /// </summary>
        private int hash;
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        /// <summary>
        /// Only create and the setters call this; every new instance starts with hash 0, so a copy
        /// never carries the hash of the rectangle it came from.
        /// </summary>
        private Rect(long x, long y, long w, long h)
        {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
        }

        /// <summary>
        /// Any long value is accepted for every field, including negative width or height; each
        /// ensure(true) always passes.
        /// </summary>
        public static Rect create(long x, long y, long w, long h)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new Rect(x, y, w, h);
        }

        public virtual long getX()
        {
            return this.x;
        }

        public virtual long getY()
        {
            return this.y;
        }

        public virtual long getW()
        {
            return this.w;
        }

        public virtual long getH()
        {
            return this.h;
        }

        /// <summary>
        /// Each setter copies the other three fields from this instance and returns the new Rect;
        /// the receiver keeps its old value.
        /// </summary>
        public virtual Rect setX(long x)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new Rect(x, this.y, this.w, this.h);
        }

        public virtual Rect setY(long y)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new Rect(this.x, y, this.w, this.h);
        }

        public virtual Rect setW(long w)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new Rect(this.x, this.y, w, this.h);
        }

        public virtual Rect setH(long h)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new Rect(this.x, this.y, this.w, h);
        }

        public override bool Equals(object obj)
        {
            // The type test rejects null and other types before the cast, so eq never sees a
            // foreign object.
            return obj is Rect && this.eq((Rect)obj);
        }

        public override int GetHashCode()
        {
            // The field is read once into a local, so the value returned is the one computed or
            // read in this call. A fold that comes out as 0 is stored as 0, so that rectangle is
            // recomputed on each call but always gets the same result.
            int result = this.hash;
            if (result == 0)
            {
                unchecked
                {
                    // The fold runs in long so the intermediate products keep 64 bits; unchecked
                    // lets them wrap instead of throwing. For Rect(1,2,3,4), r reaches
                    // 2348613675078.
                    long r = TYPE_HASH;
                    r = r * 31 + this.x;
                    r = r * 31 + this.y;
                    r = r * 31 + this.w;
                    r = r * 31 + this.h;
                    // XORs the high word into the low word before the cast keeps the low 32 bits,
                    // so every coordinate bit can affect the result; for the example above the
                    // high word is 546.
                    result = (int)(r ^ (r >> 32));
                }
                // Concurrent callers may each compute and store the value, but they all store the
                // same number because the fields never change.
                this.hash = result;
            }
            return result;
        }

        public virtual bool eq(Rect obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Reference equality short-circuits the field checks; all four coordinates must match
            // exactly.
            return this == obj || Rect.eqX(this, obj) && Rect.eqY(this, obj) && Rect.eqW(this, obj) && Rect.eqH(this, obj);
        }

        /// <summary>
        /// The helpers read through the virtual getters, so a subclass that overrides a getter
        /// changes what eq compares.
        /// </summary>
        private static bool eqX(Rect o1, Rect o2)
        {
            long n = o1.getX();
            long n2 = o2.getX();
            return n == n2;
        }

        private static bool eqY(Rect o1, Rect o2)
        {
            long n = o1.getY();
            long n2 = o2.getY();
            return n == n2;
        }

        private static bool eqW(Rect o1, Rect o2)
        {
            long n = o1.getW();
            long n2 = o2.getW();
            return n == n2;
        }

        private static bool eqH(Rect o1, Rect o2)
        {
            long n = o1.getH();
            long n2 = o2.getH();
            return n == n2;
        }

        public override string ToString()
        {
            // Output looks like {x=1, y=2, w=30, h=40}.
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("x=");
            stringBuffer.append(this.getX());
            stringBuffer.append(", ");
            stringBuffer.append("y=");
            stringBuffer.append(this.getY());
            stringBuffer.append(", ");
            stringBuffer.append("w=");
            stringBuffer.append(this.getW());
            stringBuffer.append(", ");
            stringBuffer.append("h=");
            stringBuffer.append(this.getH());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // Runs the runtime's clone check first, which may throw CloneNotSupportedException,
            // before the shallow copy.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
