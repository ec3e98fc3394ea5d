/*
 * Holds an immutable chart region: a position and size as four longs, a required chart part and
 * background fill, and optional title, legend and shadow parts that may each be null. Instances
 * come from the static create factory or from the set methods, which never alter the receiver but
 * build a new instance with one field replaced, re-checking the two required parts for null.
 * Equality is structural: eq walks the fields in declaration order through one static helper per
 * field, each helper treating two nulls as equal and otherwise handing over to the part's own eq.
 */
using java.lang;
namespace genrap.geom.chart.intf.types.doc {
    using System;
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.geom.chart.types;
    using genrap.reportschema.document;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VChartRgn : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 678863505;
        
        private int hash;
        
        /// <summary>
        /// x, y, w and h are stored exactly as given: neither create nor any setter bounds them, so
        /// zero or negative widths and heights pass through and are compared later by plain ==.
        /// </summary>
        private readonly long x;
        
        private readonly long y;
        
        private readonly long w;
        
        private readonly long h;
        
        /// <summary>
        /// Optional: null means the region has no title part, tryGetTitleRgn returns it unchanged,
        /// and eqTitleRgn treats two nulls as equal.
        /// </summary>
        private readonly genrap.geom.chart.types.VCTitleRgn titleRgn;
        
        /// <summary>
        /// Optional in the same way as the title part; setLegendRgn(null) yields a copy without a
        /// legend.
        /// </summary>
        private readonly genrap.geom.chart.types.VCLegendRgn legendRgn;
        
        /// <summary>
        /// Required: create and setChartRgn check it for null through SchemaException.ensure, and
        /// every other path to the private constructor copies the value from an existing instance,
        /// so instances built these ways hold one.
        /// </summary>
        private readonly genrap.geom.chart.types.VCChartRgn chartRgn;
        
        /// <summary>
        /// Required for the same reasons as chartRgn, checked by create and by setBackground.
        /// </summary>
        private readonly genrap.reportschema.document.RSAreaFill background;
        
        /// <summary>
        /// Optional like the title and legend parts; setShadow(null) leaves it out of the copy it
        /// returns.
        /// </summary>
        private readonly genrap.geom.chart.types.VCShadow shadow;
        
        /// <summary>
        /// Performs no checks of its own; the null rules live in create and the set methods, its
        /// only callers, so any new caller inside the class must apply them itself.
        /// </summary>
        private VChartRgn(long x, long y, long w, long h, genrap.geom.chart.types.VCTitleRgn titleRgn, genrap.geom.chart.types.VCLegendRgn legendRgn, genrap.geom.chart.types.VCChartRgn chartRgn, genrap.reportschema.document.RSAreaFill background, genrap.geom.chart.types.VCShadow shadow) {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.titleRgn = titleRgn;
            this.legendRgn = legendRgn;
            this.chartRgn = chartRgn;
            this.background = background;
            this.shadow = shadow;
        }
        
        /// <summary>
        /// Only chartRgn and background are checked for null; the OrNull parameters may be null and
        /// the four coordinates are taken as they come. Example: create(0, 0, 400, 300, null, null,
        /// area, fill, null) gives a region with no title, legend or shadow.
        /// </summary>
        public static VChartRgn create(long x, long y, long w, long h, genrap.geom.chart.types.VCTitleRgn titleRgnOrNull, genrap.geom.chart.types.VCLegendRgn legendRgnOrNull, genrap.geom.chart.types.VCChartRgn chartRgn, genrap.reportschema.document.RSAreaFill background, genrap.geom.chart.types.VCShadow shadowOrNull) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((chartRgn != null));
            schema.runtime.err.SchemaException.ensure((background != null));
            return new genrap.geom.chart.intf.types.doc.VChartRgn(x, y, w, h, titleRgnOrNull, legendRgnOrNull, chartRgn, background, shadowOrNull);
        }
        
        public virtual long getX() {
            return this.x;
        }
        
        public virtual long getY() {
            return this.y;
        }
        
        public virtual long getW() {
            return this.w;
        }
        
        public virtual long getH() {
            return this.h;
        }
        
        /// <summary>
        ///Returns optional result i.e. <c>null</c> when no element is found.
        ///</summary>
        public virtual genrap.geom.chart.types.VCTitleRgn tryGetTitleRgn() {
            return this.titleRgn;
        }
        
        /// <summary>
        ///Returns optional result i.e. <c>null</c> when no element is found.
        ///</summary>
        public virtual genrap.geom.chart.types.VCLegendRgn tryGetLegendRgn() {
            return this.legendRgn;
        }
        
        public virtual genrap.geom.chart.types.VCChartRgn getChartRgn() {
            return this.chartRgn;
        }
        
        public virtual genrap.reportschema.document.RSAreaFill getBackground() {
            return this.background;
        }
        
        /// <summary>
        ///Returns optional result i.e. <c>null</c> when no element is found.
        ///</summary>
        public virtual genrap.geom.chart.types.VCShadow tryGetShadow() {
            return this.shadow;
        }
        
        /// <summary>
        /// Returns a new region with x replaced and every other field, including the same part
        /// references, carried over; the receiver is unchanged, so the result must be kept.
        /// r.setX(10).setW(200) builds two instances and leaves r as it was.
        /// </summary>
        public virtual VChartRgn setX(long x) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.intf.types.doc.VChartRgn(x, this.y, this.w, this.h, this.titleRgn, this.legendRgn, this.chartRgn, this.background, this.shadow);
        }
        
        public virtual VChartRgn setY(long y) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.intf.types.doc.VChartRgn(this.x, y, this.w, this.h, this.titleRgn, this.legendRgn, this.chartRgn, this.background, this.shadow);
        }
        
        public virtual VChartRgn setW(long w) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.intf.types.doc.VChartRgn(this.x, this.y, w, this.h, this.titleRgn, this.legendRgn, this.chartRgn, this.background, this.shadow);
        }
        
        public virtual VChartRgn setH(long h) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.chart.intf.types.doc.VChartRgn(this.x, this.y, this.w, h, this.titleRgn, this.legendRgn, this.chartRgn, this.background, this.shadow);
        }
        
        /// <summary>
        /// Accepts null, which produces a copy without a title part; there is no check because the
        /// field is optional.
        /// </summary>
        public virtual VChartRgn setTitleRgn(genrap.geom.chart.types.VCTitleRgn titleRgnOrNull) {
            return new genrap.geom.chart.intf.types.doc.VChartRgn(this.x, this.y, this.w, this.h, titleRgnOrNull, this.legendRgn, this.chartRgn, this.background, this.shadow);
        }
        
        public virtual VChartRgn setLegendRgn(genrap.geom.chart.types.VCLegendRgn legendRgnOrNull) {
            return new genrap.geom.chart.intf.types.doc.VChartRgn(this.x, this.y, this.w, this.h, this.titleRgn, legendRgnOrNull, this.chartRgn, this.background, this.shadow);
        }
        
        /// <summary>
        /// Repeats the check from create so the required part can't be cleared through a setter.
        /// </summary>
        public virtual VChartRgn setChartRgn(genrap.geom.chart.types.VCChartRgn chartRgn) {
            schema.runtime.err.SchemaException.ensure((chartRgn != null));
            return new genrap.geom.chart.intf.types.doc.VChartRgn(this.x, this.y, this.w, this.h, this.titleRgn, this.legendRgn, chartRgn, this.background, this.shadow);
        }
        
        public virtual VChartRgn setBackground(genrap.reportschema.document.RSAreaFill background) {
            schema.runtime.err.SchemaException.ensure((background != null));
            return new genrap.geom.chart.intf.types.doc.VChartRgn(this.x, this.y, this.w, this.h, this.titleRgn, this.legendRgn, this.chartRgn, background, this.shadow);
        }
        
        public virtual VChartRgn setShadow(genrap.geom.chart.types.VCShadow shadowOrNull) {
            return new genrap.geom.chart.intf.types.doc.VChartRgn(this.x, this.y, this.w, this.h, this.titleRgn, this.legendRgn, this.chartRgn, this.background, shadowOrNull);
        }
        
        /// <summary>
        /// Any object that isn't a VChartRgn, null included, gives false without reaching eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is genrap.geom.chart.intf.types.doc.VChartRgn) && this.eq(((genrap.geom.chart.intf.types.doc.VChartRgn)(obj))));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true at once; otherwise all nine per-field
        /// helpers must report equality.
        /// </summary>
        public virtual bool eq(genrap.geom.chart.intf.types.doc.VChartRgn obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // && short-circuits, so comparison stops at the first differing field, and the plain
            // long comparisons of the coordinates run before any part's eq is called.
            return (genrap.geom.chart.intf.types.doc.VChartRgn.eqX(this, obj) 
                        && genrap.geom.chart.intf.types.doc.VChartRgn.eqY(this, obj) 
                        && genrap.geom.chart.intf.types.doc.VChartRgn.eqW(this, obj) 
                        && genrap.geom.chart.intf.types.doc.VChartRgn.eqH(this, obj) 
                        && genrap.geom.chart.intf.types.doc.VChartRgn.eqTitleRgn(this, obj) 
                        && genrap.geom.chart.intf.types.doc.VChartRgn.eqLegendRgn(this, obj) 
                        && genrap.geom.chart.intf.types.doc.VChartRgn.eqChartRgn(this, obj) 
                        && genrap.geom.chart.intf.types.doc.VChartRgn.eqBackground(this, obj) 
                        && genrap.geom.chart.intf.types.doc.VChartRgn.eqShadow(this, obj));
        }

        /// <summary>
        /// Reads both x values through the getters and compares them with ==; eqY, eqW and eqH
        /// below do the same for their fields.
        /// </summary>
        static bool eqX(VChartRgn o1, VChartRgn o2) {
            long l0 = o1.getX();
            long l1 = o2.getX();
            long l2 = l0;
            long l3 = l1;
            return (l2 == l3);
        }
        
        static bool eqY(VChartRgn o1, VChartRgn o2) {
            long l0 = o1.getY();
            long l1 = o2.getY();
            long l2 = l0;
            long l3 = l1;
            return (l2 == l3);
        }
        
        static bool eqW(VChartRgn o1, VChartRgn o2) {
            long l0 = o1.getW();
            long l1 = o2.getW();
            long l2 = l0;
            long l3 = l1;
            return (l2 == l3);
        }
        
        static bool eqH(VChartRgn o1, VChartRgn o2) {
            long l0 = o1.getH();
            long l1 = o2.getH();
            long l2 = l0;
            long l3 = l1;
            return (l2 == l3);
        }
        
        /// <summary>
        /// c becomes 1 for equal and 0 for unequal: both null is equal, exactly one null is
        /// unequal, and two present parts are equal only if VCTitleRgn.eq says so. The null test on
        /// the second value comes first in the ||, so eq is called only when both parts exist.
        /// </summary>
        static bool eqTitleRgn(VChartRgn o1, VChartRgn o2) {
            genrap.geom.chart.types.VCTitleRgn vCTitleRgn0 = o1.tryGetTitleRgn();
            genrap.geom.chart.types.VCTitleRgn vCTitleRgn1 = o2.tryGetTitleRgn();
            int c;
            if ((vCTitleRgn0 == null)) {
                if ((vCTitleRgn1 != null)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((vCTitleRgn1 == null) 
                        || (vCTitleRgn0.eq(vCTitleRgn1) == false))) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            return (c != 0);
        }
        
        /// <summary>
        /// Same three-way null handling as eqTitleRgn, handing present parts to VCLegendRgn.eq.
        /// </summary>
        static bool eqLegendRgn(VChartRgn o1, VChartRgn o2) {
            genrap.geom.chart.types.VCLegendRgn vCLegendRgn0 = o1.tryGetLegendRgn();
            genrap.geom.chart.types.VCLegendRgn vCLegendRgn1 = o2.tryGetLegendRgn();
            int c;
            if ((vCLegendRgn0 == null)) {
                if ((vCLegendRgn1 != null)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((vCLegendRgn1 == null) 
                        || (vCLegendRgn0.eq(vCLegendRgn1) == false))) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            return (c != 0);
        }
        
        /// <summary>
        /// Uses the same null handling as the optional parts; for two instances from create or the
        /// setters both values are present, so VCChartRgn.eq decides.
        /// </summary>
        static bool eqChartRgn(VChartRgn o1, VChartRgn o2) {
            genrap.geom.chart.types.VCChartRgn vCChartRgn0 = o1.getChartRgn();
            genrap.geom.chart.types.VCChartRgn vCChartRgn1 = o2.getChartRgn();
            int c;
            if ((vCChartRgn0 == null)) {
                if ((vCChartRgn1 != null)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((vCChartRgn1 == null) 
                        || (vCChartRgn0.eq(vCChartRgn1) == false))) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            return (c != 0);
        }
        
        /// <summary>
        /// Compares backgrounds through RSAreaFill.eq with the same null handling as the other
        /// parts.
        /// </summary>
        static bool eqBackground(VChartRgn o1, VChartRgn o2) {
            genrap.reportschema.document.RSAreaFill rSAreaFill0 = o1.getBackground();
            genrap.reportschema.document.RSAreaFill rSAreaFill1 = o2.getBackground();
            int c;
            if ((rSAreaFill0 == null)) {
                if ((rSAreaFill1 != null)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((rSAreaFill1 == null) 
                        || (rSAreaFill0.eq(rSAreaFill1) == false))) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            return (c != 0);
        }
        
        /// <summary>
        /// Same pattern for the optional shadow, through VCShadow.eq.
        /// </summary>
        static bool eqShadow(VChartRgn o1, VChartRgn o2) {
            genrap.geom.chart.types.VCShadow vCShadow0 = o1.tryGetShadow();
            genrap.geom.chart.types.VCShadow vCShadow1 = o2.tryGetShadow();
            int c;
            if ((vCShadow0 == null)) {
                if ((vCShadow1 != null)) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else {
                if (((vCShadow1 == null) 
                        || (vCShadow0.eq(vCShadow1) == false))) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            return (c != 0);
        }
        
        /// <summary>
        /// Builds "{x=..., y=..., ...}" in field order with ", " between entries, so a region at
        /// 0,0 sized 400 by 300 starts "{x=0, y=0, w=400, h=300, titleRgn=". Parts are appended as
        /// objects, so their own ToString decides how they look.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer strbuf0 = new java.lang.StringBuffer();
            strbuf0.append("{");
            strbuf0.append("x=");
            strbuf0.append(this.getX());
            strbuf0.append(", ");
            strbuf0.append("y=");
            strbuf0.append(this.getY());
            strbuf0.append(", ");
            strbuf0.append("w=");
            strbuf0.append(this.getW());
            strbuf0.append(", ");
            strbuf0.append("h=");
            strbuf0.append(this.getH());
            strbuf0.append(", ");
            strbuf0.append("titleRgn=");
            strbuf0.append(((object)(this.tryGetTitleRgn())));
            strbuf0.append(", ");
            strbuf0.append("legendRgn=");
            strbuf0.append(((object)(this.tryGetLegendRgn())));
            strbuf0.append(", ");
            strbuf0.append("chartRgn=");
            strbuf0.append(((object)(this.getChartRgn())));
            strbuf0.append(", ");
            strbuf0.append("background=");
            strbuf0.append(((object)(this.getBackground())));
            strbuf0.append(", ");
            strbuf0.append("shadow=");
            strbuf0.append(((object)(this.tryGetShadow())));
            strbuf0.append("}");
            return strbuf0.ToString();
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone and then returns base.MemberwiseClone, a shallow copy that shares
        /// the same part objects; since every field is readonly, neither copy can change them
        /// through this class.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
