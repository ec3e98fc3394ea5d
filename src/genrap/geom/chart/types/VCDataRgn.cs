/*
 * Wraps one of four chart region kinds (pie, bar, stacked bar or line) as a tagged value: an int
 * variant from 0 to 3 paired with the region object. The create factories wrap an existing region,
 * and the mk factories first build the region from a position, size and content. The is methods
 * test the tag, and the as methods check the tag with ensure before casting. Equality and hashing
 * combine the tag with the wrapped value, and the hash is cached once computed.
 */
using System;
using schema.runtime.err;
using ocean.common;
using java.lang;

namespace genrap.geom.chart.types
{

    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VCDataRgn : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1205216926;
        private int hash;
        
        /// <summary>
        /// Only the factories set the tag: 0 is pie, 1 is bar, 2 is stacked bar and 3 is line.
        /// Value holds an object of the type that matches the tag.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// The constructor is private, so each tag is paired with the region type its factory
        /// accepts, and ensure rejects a null value.
        /// </summary>
        private VCDataRgn(int variant, object value) {
            this.hash = 0; 
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static VCDataRgn createPie(PieChartRgn value) {
            return new VCDataRgn(0, value);
        }

        public static VCDataRgn createBar(BarChartRgn value) {
            return new VCDataRgn(1, value);
        }

        public static VCDataRgn createStackedbar(StackedBarChartRgn value) {
            return new VCDataRgn(2, value);
        }

        public static VCDataRgn createLine(LineChartRgn value) {
            return new VCDataRgn(3, value);
        }

        /// <summary>
        /// Forwards the rectangle and pies to PieChartRgn.create and wraps the result with tag 0;
        /// the other mk factories follow the same pattern with tags 1, 2 and 3.
        /// </summary>
        public static VCDataRgn mkPie(long x, long y, long w, long h, Pies pies) {
            return createPie(PieChartRgn.create(x, y, w, h, pies));
        }

        public static VCDataRgn mkBar(long x, long y, long w, long h, SplitBars splitBars) {
            return createBar(BarChartRgn.create(x, y, w, h, splitBars));
        }

        public static VCDataRgn mkStackedbar(long x, long y, long w, long h, SplitBars splitBars) {
            return createStackedbar(StackedBarChartRgn.create(x, y, w, h, splitBars));
        }

        public static VCDataRgn mkLine(long x, long y, long w, long h, SplitLinesWithDepth splitLines) {
            return createLine(LineChartRgn.create(x, y, w, h, splitLines));
        }

        public virtual bool isPie() {
            return variant == 0;
        }

        /// <summary>
        /// Fails the ensure check when the tag is not 0, so calling asPie on a bar region fails
        /// before the cast is attempted.
        /// </summary>
        public virtual PieChartRgn asPie() {
            SchemaException.ensure(isPie());
            return (PieChartRgn)value;
        }

        public virtual bool isBar() {
            return variant == 1;
        }

        public virtual BarChartRgn asBar() {
            SchemaException.ensure(isBar());
            return (BarChartRgn)value;
        }

        public virtual bool isStackedbar() {
            return variant == 2;
        }

        public virtual StackedBarChartRgn asStackedbar() {
            SchemaException.ensure(isStackedbar());
            return (StackedBarChartRgn)value;
        }

        public virtual bool isLine() {
            return variant == 3;
        }

        public virtual LineChartRgn asLine() {
            SchemaException.ensure(isLine());
            return (LineChartRgn)value;
        }

        /// <summary>
        /// Returns for any of the four known tags and throws Err.errM(this) for any other tag.
        /// </summary>
        public virtual void match() {
            if (isPie())
                return;
            else if (isBar())
                return;
            else if (isStackedbar())
                return;
            else if (isLine())
                return;
            else
                throw Err.errM(this);
        }

        /// <summary>
        /// Works like match, but also calls the as accessor for the current tag, which runs its tag
        /// check and cast. The returned region is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isPie())
                asPie();
            else if (isBar())
                asBar();
            else if (isStackedbar())
                asStackedbar();
            else if (isLine())
                asLine();
            else
                throw Err.errM(this);
        }

        /// <summary>
        /// Produces text such as bar(...), with the wrapped region's own text inside the
        /// parentheses.
        /// </summary>
        public override string ToString() {
            if (isPie())
                return new StringBuffer().append("pie(").append(asPie()).append(")").ToString();
            else if (isBar())
                return new StringBuffer().append("bar(").append(asBar()).append(")").ToString();
            else if (isStackedbar())
                return new StringBuffer().append("stackedbar(").append(asStackedbar()).append(")").ToString();
            else if (isLine())
                return new StringBuffer().append("line(").append(asLine()).append(")").ToString();
            else
                throw SchemaException.err();
        }

        public virtual bool eq(VCDataRgn obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The tags must match first, so a pie and a bar are unequal without their values being
            // compared. When the tags are equal, the wrapped value's Equals decides.
            return variant == obj.variant
                && (value == null
                    ? obj.value == null
                    : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(object obj) {
            return obj is VCDataRgn && eq((VCDataRgn)obj);
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // The tag seed is variant*(variant-79)+1601. For example, pie (0) gives 1601, bar
                // (1) gives 1523, stacked bar (2) gives 1447 and line (3) gives 1373.
                int h = variant * (variant - 79) + 1601;
                h ^= value == null
                    ? TYPE_HASH
                    : value is string
                        ? global::com.ms.vjsharp.lang.StringImpl.hashCode((string)value)
                        : global::com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                // A hash of zero means "not yet computed", so a computed zero is stored as
                // TYPE_HASH to keep the cache in use. The fields never change, so the cached value
                // stays valid.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
