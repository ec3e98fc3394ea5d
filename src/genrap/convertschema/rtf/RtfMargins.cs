/*
 * Stores four int margins (top, bottom, left and right) as an immutable value. create and each
 * setter return a new instance, and none of the values is checked against a range, so zero and
 * negative numbers are kept as given. Equality compares the four ints directly, and the hash code
 * is built from them once and cached.
 */
using System.Text;


namespace genrap.convertschema.rtf {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfMargins : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash code; 0 means not yet computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 1736257953;
        /// <summary>
        /// Plain ints, so unlike the reference fields in the sibling types they have no null state.
        /// </summary>
        private readonly int top;
        private readonly int bottom;
        private readonly int left;
        private readonly int right;
        private RtfMargins(int top, int bottom, int left, int right)
            : base() {
            this.hash = 0;
            this.top = top;
            this.bottom = bottom;
            this.left = left;
            this.right = right;
        }
        
        /// @post getTop() == top;
        /// @post getBottom() == bottom;
        /// @post getLeft() == left;
        /// @post getRight() == right;
        public static RtfMargins create(int top, int bottom, int left, int right) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            // Any four int values are accepted and stored unchanged.
            return new RtfMargins(top, bottom, left, right);
        }
        
        public virtual int getTop() {
            return this.top;
        }
        
        public virtual int getBottom() {
            return this.bottom;
        }
        
        public virtual int getLeft() {
            return this.left;
        }
        
        public virtual int getRight() {
            return this.right;
        }
        
        /// @post $result != null;
        /// @post getTop() == top;
        public virtual RtfMargins setTop(int top) {
            schema.runtime.err.SchemaException.ensure(true);
            // Returns a new instance with only top replaced; the other three margins are copied.
            return new RtfMargins(top, this.bottom, this.left, this.right);
        }
        
        /// @post $result != null;
        /// @post getBottom() == bottom;
        public virtual RtfMargins setBottom(int bottom) {
            schema.runtime.err.SchemaException.ensure(true);
            // Returns a new instance with only bottom replaced.
            return new RtfMargins(this.top, bottom, this.left, this.right);
        }
        
        /// @post $result != null;
        /// @post getLeft() == left;
        public virtual RtfMargins setLeft(int left) {
            schema.runtime.err.SchemaException.ensure(true);
            // Returns a new instance with only left replaced.
            return new RtfMargins(this.top, this.bottom, left, this.right);
        }
        
        /// @post $result != null;
        /// @post getRight() == right;
        public virtual RtfMargins setRight(int right) {
            schema.runtime.err.SchemaException.ensure(true);
            // Returns a new instance with only right replaced.
            return new RtfMargins(this.top, this.bottom, this.left, right);
        }
        
        public override bool Equals(object obj) {
            // Null and other types are unequal; an RtfMargins goes to eq.
            return (obj is RtfMargins && eq(((RtfMargins)(obj))));
        }
        
        public virtual bool eq(RtfMargins obj) {
            if ((obj == null)) {
                return false;
            }
            if ((((object)this) == ((object)(obj)))) {
                return true;
            }
            // Compares top, bottom, left and right in that order and stops at the first
            // difference.
            return (RtfMargins.eqTop(this, obj) && (RtfMargins.eqBottom(this, obj) && (RtfMargins.eqLeft(this, obj) && RtfMargins.eqRight(this, obj))));
        }
        
        private static bool eqTop(RtfMargins o1, RtfMargins o2) {
            int i1 = o1.getTop();
            int i2 = o2.getTop();
            // Value comparison of ints, with no null case to handle.
            return (i1 == i2);
        }
        
        private static bool eqBottom(RtfMargins o1, RtfMargins o2) {
            int i1 = o1.getBottom();
            int i2 = o2.getBottom();
            return (i1 == i2);
        }
        
        private static bool eqLeft(RtfMargins o1, RtfMargins o2) {
            int i1 = o1.getLeft();
            int i2 = o2.getLeft();
            return (i1 == i2);
        }
        
        private static bool eqRight(RtfMargins o1, RtfMargins o2) {
            int i1 = o1.getRight();
            int i2 = o2.getRight();
            return (i1 == i2);
        }
        
        public override string ToString() {
            System.Text.StringBuilder tmp3 = new System.Text.StringBuilder(64);
            // Renders as {top=1, bottom=2, left=3, right=4} for margins created with those values.
            tmp3.Append("{");
            tmp3.Append("top").Append("=");
            tmp3.Append(this.getTop());
            tmp3.Append(", ");
            tmp3.Append("bottom").Append("=");
            tmp3.Append(this.getBottom());
            tmp3.Append(", ");
            tmp3.Append("left").Append("=");
            tmp3.Append(this.getLeft());
            tmp3.Append(", ");
            tmp3.Append("right").Append("=");
            tmp3.Append(this.getRight());
            tmp3.Append("}");
            return tmp3.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Each margin is added to its own constant and XORed into TYPE_HASH, and the
                // addition wraps on int overflow. Raising top by 1 changes the top term by 1, so
                // margins that differ in one field usually hash differently, although collisions
                // are possible.
                int h = TYPE_HASH;
                h = (h ^ (this.top + 1227389445));
                h = (h ^ (this.bottom + 1587274619));
                h = (h ^ (this.left + -605881001));
                h = (h ^ (this.right + -1596780852));
                // A 0 result is stored as TYPE_HASH so that the 0 sentinel still means uncomputed.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns a shallow copy; the four ints and the cached hash are copied along with it.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
