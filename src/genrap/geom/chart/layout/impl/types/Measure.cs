/*
 * Holds one text measurement as three long values, base, width and height, in an object that never
 * changes after construction. Callers build it with create and get altered copies from setBase,
 * setWidth and setHeight, each of which passes the two unchanged fields through to the private
 * constructor. Equals delegates to eq, which compares the three fields one after another, and
 * ToString writes them in the same order. No call order is required, since every method only reads
 * the readonly fields.
 */
using java.lang;
namespace genrap.geom.chart.layout.impl.types {
    using System;
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    /// <summary>
    /// Immutable text measurement made of a base, a width and a height, all long. Setters return
    /// copies.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Measure : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1691992770;
        
        private int hash;
        
        private readonly long @base;
        
        private readonly long width;
        
        private readonly long height;
        
        /// <summary>
        /// The constructor is private, so every instance comes from create or one of the setters;
        /// hash starts at 0 and the three values are stored exactly as passed.
        /// </summary>
        private Measure(long @base, long width, long height) {
            this.hash = 0;
            this.@base = @base;
            this.width = width;
            this.height = height;
        }
        
        /// <summary>
        /// The ensure(true) calls never fail, so any values are accepted, including zero and
        /// negative values.
        /// </summary>
        public static genrap.geom.chart.layout.impl.types.Measure create(long @base, long width, long height) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.Measure(@base, width, height);
        }
        
        public virtual long getBase() {
            return this.@base;
        }
        
        public virtual long getWidth() {
            return this.width;
        }
        
        public virtual long getHeight() {
            return this.height;
        }
        
        /// <summary>
        /// Each setter returns a new instance and leaves this one as it was, so a caller that
        /// ignores the return value sees no change; for example create(3, 40, 12).setWidth(50)
        /// gives {base=3, width=50, height=12} while the original still has width 40.
        /// </summary>
        public virtual genrap.geom.chart.layout.impl.types.Measure setBase(long @base) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.Measure(@base, this.width, this.height);
        }
        
        public virtual genrap.geom.chart.layout.impl.types.Measure setWidth(long width) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.Measure(this.@base, width, this.height);
        }
        
        public virtual genrap.geom.chart.layout.impl.types.Measure setHeight(long height) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.Measure(this.@base, this.width, height);
        }
        
        /// <summary>
        /// A null argument or any object that is not a Measure fails the type test and gives false
        /// before eq runs, while an instance of a subclass passes the test.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is genrap.geom.chart.layout.impl.types.Measure) && this.eq(((genrap.geom.chart.layout.impl.types.Measure)(obj))));
        }
        
        /// <summary>
        /// Equal only when base, width and height all match exactly. The reference check lets an
        /// instance match itself without comparing fields.
        /// </summary>
        public virtual bool eq(genrap.geom.chart.layout.impl.types.Measure obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // The && chain stops at the first field that differs, so comparing {3, 40, 12} with
            // {3, 41, 12} returns false after eqWidth and never calls eqHeight.
            return (genrap.geom.chart.layout.impl.types.Measure.eqBase(this, obj) 
                        && genrap.geom.chart.layout.impl.types.Measure.eqWidth(this, obj) 
                        && genrap.geom.chart.layout.impl.types.Measure.eqHeight(this, obj));
        }

        /// <summary>
        /// Exact long comparison. No tolerance is applied.
        /// </summary>
        static bool eqBase(Measure o1, Measure o2) {
            long l0 = o1.getBase();
            long l1 = o2.getBase();
            long l2 = l0;
            long l3 = l1;
            return (l2 == l3);
        }
        
        static bool eqWidth(Measure o1, Measure o2) {
            long l0 = o1.getWidth();
            long l1 = o2.getWidth();
            long l2 = l0;
            long l3 = l1;
            return (l2 == l3);
        }
        
        static bool eqHeight(Measure o1, Measure o2) {
            long l0 = o1.getHeight();
            long l1 = o2.getHeight();
            long l2 = l0;
            long l3 = l1;
            return (l2 == l3);
        }
        
        /// <summary>
        /// Writes the fields in the order base, width, height, for example {base=3, width=40,
        /// height=12}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer strbuf0 = new java.lang.StringBuffer();
            strbuf0.append("{");
            strbuf0.append("base=");
            strbuf0.append(this.getBase());
            strbuf0.append(", ");
            strbuf0.append("width=");
            strbuf0.append(this.getWidth());
            strbuf0.append(", ");
            strbuf0.append("height=");
            strbuf0.append(this.getHeight());
            strbuf0.append("}");
            return strbuf0.ToString();
        }
        
        /// <summary>
        /// Runs the Java clone check first, then makes a field-by-field copy; because every field
        /// is a primitive value, the copy shares nothing with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
