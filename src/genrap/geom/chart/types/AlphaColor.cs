/*
 * Pairs a color string with an integer alpha in an immutable value. The color must be non-null,
 * which create and setColor check through SchemaException.ensure, while alpha takes any int.
 * Setters return new instances, eq compares the strings through StringImpl.equals and the alphas
 * with ==, and GetHashCode combines both once and caches the result.
 */
using java.lang;
namespace genrap.geom.chart.types {
    using System;
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AlphaColor : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 754619589;
        
        /// <summary>
        /// Cached hash, 0 until first computed; GetHashCode stores TYPE_HASH in place of a computed
        /// 0.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Non-null on instances from create or setColor; its format is not checked, so any string
        /// is kept as given.
        /// </summary>
        private readonly string color;
        
        /// <summary>
        /// Not range-checked: any int, negative included, is stored.
        /// </summary>
        private readonly int alpha;
        
        private AlphaColor(string color, int alpha) {
            this.hash = 0;
            this.color = color;
            this.alpha = alpha;
        }
        
        /// <summary>
        /// Checks the color for null before construction; alpha goes through unchecked.
        /// </summary>
        public static genrap.geom.chart.types.AlphaColor create(string color, int alpha) {
            schema.runtime.err.SchemaException.ensure((color != null));
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.types.AlphaColor(color, alpha);
        }
        
        public virtual string getColor() {
            return this.color;
        }
        
        public virtual int getAlpha() {
            return this.alpha;
        }
        
        public virtual genrap.geom.chart.types.AlphaColor setColor(string color) {
            schema.runtime.err.SchemaException.ensure((color != null));
            return new genrap.geom.chart.types.AlphaColor(color, this.alpha);
        }
        
        /// <summary>
        /// Returns a new instance with alpha replaced; the same color string is shared with the
        /// receiver.
        /// </summary>
        public virtual genrap.geom.chart.types.AlphaColor setAlpha(int alpha) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.types.AlphaColor(this.color, alpha);
        }
        
        public override bool Equals(object obj) {
            return ((obj is genrap.geom.chart.types.AlphaColor) && this.eq(((genrap.geom.chart.types.AlphaColor)(obj))));
        }
        
        public virtual bool eq(genrap.geom.chart.types.AlphaColor obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (genrap.geom.chart.types.AlphaColor.eqColor(this, obj) 
                        && genrap.geom.chart.types.AlphaColor.eqAlpha(this, obj));
        }

        /// <summary>
        /// Applies the three-way null handling used for reference fields; two present strings are
        /// compared with StringImpl.equals.
        /// </summary>
        static bool eqColor(AlphaColor o1, AlphaColor o2) {
            string s0 = o1.getColor();
            string s1 = o2.getColor();
            int c;
            if ((s0 == null)) {
                if ((s1 != null)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((s1 == null) 
                        || (com.ms.vjsharp.lang.StringImpl.equals(s0, ((System.Object)(s1))) == false))) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            return (c != 0);
        }
        
        static bool eqAlpha(AlphaColor o1, AlphaColor o2) {
            int i0 = o1.getAlpha();
            int i1 = o2.getAlpha();
            int i2 = i0;
            int i3 = i1;
            return (i2 == i3);
        }
        
        /// <summary>
        /// Appends the color string as is, so create("red", 128) renders as {color=red, alpha=128}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer strbuf0 = new java.lang.StringBuffer();
            strbuf0.append("{");
            strbuf0.append("color=");
            strbuf0.append(this.getColor());
            strbuf0.append(", ");
            strbuf0.append("alpha=");
            strbuf0.append(this.getAlpha());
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
        /// Hashes the string with StringImpl.hashCode, offsets it and alpha by fixed constants, and
        /// XORs both into TYPE_HASH; the result is computed once and reused on later calls.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int x0 = AlphaColor.TYPE_HASH;
                x0 = (x0 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.color) + -1610449901));
                x0 = (x0 
                            ^ (this.alpha + -1612382706));
                this.hash = ((x0 != 0)? x0: AlphaColor.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
