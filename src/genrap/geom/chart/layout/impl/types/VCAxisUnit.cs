/*
 * Pairs two ints, unit and exponent, in an immutable value with no checks on either. create and
 * the two set methods produce instances, each setter copying the untouched field into a new
 * object; eq compares both fields with ==, and GetHashCode combines them once into a cached value.
 */
using java.lang;
namespace genrap.geom.chart.layout.impl.types {
    using System;
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VCAxisUnit : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1000935790;
        
        /// <summary>
        /// Cached hash, 0 until GetHashCode first runs; a computed 0 is replaced by TYPE_HASH, so
        /// the cache never reads as empty again.
        /// </summary>
        private int hash;
        
        private readonly int unit;
        
        private readonly int exponent;
        
        private VCAxisUnit(int unit, int exponent) {
            this.hash = 0;
            this.unit = unit;
            this.exponent = exponent;
        }
        
        /// <summary>
        /// Accepts any pair, including zero or negative values.
        /// </summary>
        public static genrap.geom.chart.layout.impl.types.VCAxisUnit create(int unit, int exponent) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.VCAxisUnit(unit, exponent);
        }
        
        public virtual int getUnit() {
            return this.unit;
        }
        
        public virtual int getExponent() {
            return this.exponent;
        }
        
        /// <summary>
        /// Returns a new instance with unit replaced and exponent carried over; the receiver is
        /// left as it was.
        /// </summary>
        public virtual genrap.geom.chart.layout.impl.types.VCAxisUnit setUnit(int unit) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.VCAxisUnit(unit, this.exponent);
        }
        
        public virtual genrap.geom.chart.layout.impl.types.VCAxisUnit setExponent(int exponent) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.layout.impl.types.VCAxisUnit(this.unit, exponent);
        }
        
        public override bool Equals(object obj) {
            return ((obj is genrap.geom.chart.layout.impl.types.VCAxisUnit) && this.eq(((genrap.geom.chart.layout.impl.types.VCAxisUnit)(obj))));
        }
        
        /// <summary>
        /// Null gives false and the same reference true; otherwise both fields must match, unit
        /// compared first.
        /// </summary>
        public virtual bool eq(genrap.geom.chart.layout.impl.types.VCAxisUnit obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (genrap.geom.chart.layout.impl.types.VCAxisUnit.eqUnit(this, obj) 
                        && genrap.geom.chart.layout.impl.types.VCAxisUnit.eqExponent(this, obj));
        }

        static bool eqUnit(VCAxisUnit o1, VCAxisUnit o2) {
            int i0 = o1.getUnit();
            int i1 = o2.getUnit();
            int i2 = i0;
            int i3 = i1;
            return (i2 == i3);
        }
        
        static bool eqExponent(VCAxisUnit o1, VCAxisUnit o2) {
            int i0 = o1.getExponent();
            int i1 = o2.getExponent();
            int i2 = i0;
            int i3 = i1;
            return (i2 == i3);
        }
        
        /// <summary>
        /// Renders as {unit=..., exponent=...}, so create(5, 2) prints {unit=5, exponent=2}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer strbuf0 = new java.lang.StringBuffer();
            strbuf0.append("{");
            strbuf0.append("unit=");
            strbuf0.append(this.getUnit());
            strbuf0.append(", ");
            strbuf0.append("exponent=");
            strbuf0.append(this.getExponent());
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
        /// XORs TYPE_HASH with unit plus one constant and exponent plus another; equal fields give
        /// equal terms, so instances that eq calls equal always get the same hash.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int x0 = VCAxisUnit.TYPE_HASH;
                x0 = (x0 
                            ^ (this.unit + -605604140));
                x0 = (x0 
                            ^ (this.exponent + 869412863));
                this.hash = ((x0 != 0)? x0: VCAxisUnit.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
