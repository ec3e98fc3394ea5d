/*
 * Holds an immutable group of four doubles, min, max, unit and scaleFactor, with no range rules
 * among them. The static create method and the four set methods produce instances, each setter
 * copying the other three fields into a new object. eq compares all four fields with plain ==, and
 * GetHashCode derives a hash from the same fields on first use and keeps it in a cached field.
 */
using java.lang;
namespace genrap.geom.chart.layout.impl.types {
    using System;
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VCAxisScale : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -966420996;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so once filled
        /// it is not recomputed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// None of the four values is checked, so min may exceed max and any of them may be zero,
        /// negative, infinite or NaN.
        /// </summary>
        private readonly double min;
        
        private readonly double max;
        
        private readonly double unit;
        
        private readonly double scaleFactor;
        
        private VCAxisScale(double min, double max, double unit, double scaleFactor) {
            this.hash = 0;
            this.min = min;
            this.max = max;
            this.unit = unit;
            this.scaleFactor = scaleFactor;
        }
        
        /// <summary>
        /// Stores the four values as given, in this parameter order.
        /// </summary>
        public static genrap.geom.chart.layout.impl.types.VCAxisScale create(double min, double max, double unit, double scaleFactor) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.VCAxisScale(min, max, unit, scaleFactor);
        }
        
        public virtual double getMin() {
            return this.min;
        }
        
        public virtual double getMax() {
            return this.max;
        }
        
        public virtual double getUnit() {
            return this.unit;
        }
        
        public virtual double getScaleFactor() {
            return this.scaleFactor;
        }
        
        /// <summary>
        /// Returns a new scale with min replaced and the other three fields carried over; the
        /// receiver stays unchanged.
        /// </summary>
        public virtual genrap.geom.chart.layout.impl.types.VCAxisScale setMin(double min) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.VCAxisScale(min, this.max, this.unit, this.scaleFactor);
        }
        
        public virtual genrap.geom.chart.layout.impl.types.VCAxisScale setMax(double max) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.VCAxisScale(this.min, max, this.unit, this.scaleFactor);
        }
        
        public virtual genrap.geom.chart.layout.impl.types.VCAxisScale setUnit(double unit) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.VCAxisScale(this.min, this.max, unit, this.scaleFactor);
        }
        
        public virtual genrap.geom.chart.layout.impl.types.VCAxisScale setScaleFactor(double scaleFactor) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.VCAxisScale(this.min, this.max, this.unit, scaleFactor);
        }
        
        public override bool Equals(object obj) {
            return ((obj is genrap.geom.chart.layout.impl.types.VCAxisScale) && this.eq(((genrap.geom.chart.layout.impl.types.VCAxisScale)(obj))));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true before any field is read, so an
        /// instance holding NaN still equals itself through this shortcut.
        /// </summary>
        public virtual bool eq(genrap.geom.chart.layout.impl.types.VCAxisScale obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (genrap.geom.chart.layout.impl.types.VCAxisScale.eqMin(this, obj) 
                        && genrap.geom.chart.layout.impl.types.VCAxisScale.eqMax(this, obj) 
                        && genrap.geom.chart.layout.impl.types.VCAxisScale.eqUnit(this, obj) 
                        && genrap.geom.chart.layout.impl.types.VCAxisScale.eqScaleFactor(this, obj));
        }

        /// <summary>
        /// Uses ==, so -0.0 equals 0.0 and NaN equals nothing; two distinct instances whose min is
        /// NaN never compare equal.
        /// </summary>
        static bool eqMin(VCAxisScale o1, VCAxisScale o2) {
            double d0 = o1.getMin();
            double d1 = o2.getMin();
            double d2 = d0;
            double d3 = d1;
            return (d2 == d3);
        }
        
        static bool eqMax(VCAxisScale o1, VCAxisScale o2) {
            double d0 = o1.getMax();
            double d1 = o2.getMax();
            double d2 = d0;
            double d3 = d1;
            return (d2 == d3);
        }
        
        static bool eqUnit(VCAxisScale o1, VCAxisScale o2) {
            double d0 = o1.getUnit();
            double d1 = o2.getUnit();
            double d2 = d0;
            double d3 = d1;
            return (d2 == d3);
        }
        
        static bool eqScaleFactor(VCAxisScale o1, VCAxisScale o2) {
            double d0 = o1.getScaleFactor();
            double d1 = o2.getScaleFactor();
            double d2 = d0;
            double d3 = d1;
            return (d2 == d3);
        }
        
        /// <summary>
        /// Appends the four doubles through StringBuffer in field order, giving a form like
        /// {min=..., max=..., unit=..., scaleFactor=...}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer strbuf0 = new java.lang.StringBuffer();
            strbuf0.append("{");
            strbuf0.append("min=");
            strbuf0.append(this.getMin());
            strbuf0.append(", ");
            strbuf0.append("max=");
            strbuf0.append(this.getMax());
            strbuf0.append(", ");
            strbuf0.append("unit=");
            strbuf0.append(this.getUnit());
            strbuf0.append(", ");
            strbuf0.append("scaleFactor=");
            strbuf0.append(this.getScaleFactor());
            strbuf0.append("}");
            return strbuf0.ToString();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in one term per field: the integer conversion of the
        /// value, XORed with the conversion of the value times -2147483648.0, plus a constant for
        /// that field. The scaled conversion lets fractions such as 0.25 and 0.5 feed different
        /// bits into the hash, and -0.0 and 0.0, which eq treats as equal, both convert to 0 and
        /// hash alike.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int x0 = VCAxisScale.TYPE_HASH;
                x0 = (x0 
                            ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.min) ^ com.ms.vjsharp.util.Utilities.doubleToInt((this.min * -2147483648.0))) 
                            + 1227382530));
                x0 = (x0 
                            ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.max) ^ com.ms.vjsharp.util.Utilities.doubleToInt((this.max * -2147483648.0))) 
                            + 1227382292));
                x0 = (x0 
                            ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.unit) ^ com.ms.vjsharp.util.Utilities.doubleToInt((this.unit * -2147483648.0))) 
                            + -605604140));
                x0 = (x0 
                            ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(this.scaleFactor) ^ com.ms.vjsharp.util.Utilities.doubleToInt((this.scaleFactor * -2147483648.0))) 
                            + -1713809431));
                // A result of 0 would look like an empty cache, so TYPE_HASH is stored instead and
                // later calls return the cached value.
                this.hash = ((x0 != 0)? x0: VCAxisScale.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
