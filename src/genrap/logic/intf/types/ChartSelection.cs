/*
 * Models a closed set of fifteen chart parts as shared singleton instances, each tagged with an
 * integer from 0 to 14. Factory methods hand out the matching constant and the is-methods test the
 * tag. match, ToString, eq and GetHashCode all branch on that tag alone, so two selections are
 * equal exactly when they name the same part. Adding a part means a new constant, factory,
 * predicate, ToString case and match branch, with a tag not yet used.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Runtime.CompilerServices;
using ocean.common;

namespace genrap.logic.intf.types {
    public class ChartSelection : ImmObject {
        private const int TYPE_HASH = -52461714;
        /// <summary>
        /// Built once at class load. Because the constructor is private, these fifteen objects are
        /// the only ones it is called for. Copies made through MemberwiseClone carry the same tag,
        /// which is why comparisons go by tag rather than by reference.
        /// </summary>
        private static readonly ChartSelection CONST_TITLE = new ChartSelection(0);
        private static readonly ChartSelection CONST_SERIES = new ChartSelection(1);
        private static readonly ChartSelection CONST_XVALUELABELS = new ChartSelection(2);
        private static readonly ChartSelection CONST_YVALUELABELS = new ChartSelection(3);
        private static readonly ChartSelection CONST_BACKGROUND = new ChartSelection(4);
        private static readonly ChartSelection CONST_DATAAREA = new ChartSelection(5);
        private static readonly ChartSelection CONST_HGRID = new ChartSelection(6);
        private static readonly ChartSelection CONST_VGRID = new ChartSelection(7);
        private static readonly ChartSelection CONST_LEGEND = new ChartSelection(8);
        private static readonly ChartSelection CONST_AXEX = new ChartSelection(9);
        private static readonly ChartSelection CONST_AXEY = new ChartSelection(10);
        private static readonly ChartSelection CONST_AXEXLABELS = new ChartSelection(11);
        private static readonly ChartSelection CONST_AXEYLABELS = new ChartSelection(12);
        private static readonly ChartSelection CONST_HGRIDWALL = new ChartSelection(13);
        private static readonly ChartSelection CONST_VGRIDWALL = new ChartSelection(14);
        /// <summary>
        /// Tag from 0 to 14, fixed per instance; every predicate and the hash read only this field.
        /// </summary>
        private readonly int variant;
        private ChartSelection(int variant){
            this.variant = variant;
        }
        /// <summary>
        /// Returns the shared instance, not a new one; each createX method follows the same
        /// pattern.
        /// </summary>
        public static ChartSelection createTitle(){
            return CONST_TITLE;
        }
        public static ChartSelection createSeries(){
            return CONST_SERIES;
        }
        public static ChartSelection createXValueLabels(){
            return CONST_XVALUELABELS;
        }
        public static ChartSelection createYValueLabels(){
            return CONST_YVALUELABELS;
        }
        public static ChartSelection createBackground(){
            return CONST_BACKGROUND;
        }
        public static ChartSelection createDataArea(){
            return CONST_DATAAREA;
        }
        public static ChartSelection createHGrid(){
            return CONST_HGRID;
        }
        public static ChartSelection createVGrid(){
            return CONST_VGRID;
        }
        public static ChartSelection createLegend(){
            return CONST_LEGEND;
        }
        public static ChartSelection createAxeX(){
            return CONST_AXEX;
        }
        public static ChartSelection createAxeY(){
            return CONST_AXEY;
        }
        public static ChartSelection createAxeXLabels(){
            return CONST_AXEXLABELS;
        }
        public static ChartSelection createAxeYLabels(){
            return CONST_AXEYLABELS;
        }
        public static ChartSelection createHGridWall(){
            return CONST_HGRIDWALL;
        }
        public static ChartSelection createVGridWall(){
            return CONST_VGRIDWALL;
        }
        /// <summary>
        /// Walks the predicates in tag order. For any instance built by this class one branch
        /// matches and nothing further happens, so Err.errM is thrown only for a tag outside 0 to
        /// 14.
        /// </summary>
        public virtual void match(){
            if (this.isTitle()){
            } else if (this.isSeries()){
            } else if (this.isXValueLabels()){
            } else if (this.isYValueLabels()){
            } else if (this.isBackground()){
            } else if (this.isDataArea()){
            } else if (this.isHGrid()){
            } else if (this.isVGrid()){
            } else if (this.isLegend()){
            } else if (this.isAxeX()){
            } else if (this.isAxeY()){
            } else if (this.isAxeXLabels()){
            } else if (this.isAxeYLabels()){
            } else if (this.isHGridWall()){
            } else if (this.isVGridWall()){
            } else {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Each predicate is a single tag test; the numbers here must stay in step with the
        /// constants above.
        /// </summary>
        public virtual bool isTitle(){
            return variant == 0;
        }
        public virtual bool isSeries(){
            return variant == 1;
        }
        public virtual bool isXValueLabels(){
            return variant == 2;
        }
        public virtual bool isYValueLabels(){
            return variant == 3;
        }
        public virtual bool isBackground(){
            return variant == 4;
        }
        public virtual bool isDataArea(){
            return variant == 5;
        }
        public virtual bool isHGrid(){
            return variant == 6;
        }
        public virtual bool isVGrid(){
            return variant == 7;
        }
        public virtual bool isLegend(){
            return variant == 8;
        }
        public virtual bool isAxeX(){
            return variant == 9;
        }
        public virtual bool isAxeY(){
            return variant == 10;
        }
        public virtual bool isAxeXLabels(){
            return variant == 11;
        }
        public virtual bool isAxeYLabels(){
            return variant == 12;
        }
        public virtual bool isHGridWall(){
            return variant == 13;
        }
        public virtual bool isVGridWall(){
            return variant == 14;
        }
        /// <summary>
        /// Yields the lower-camel name of the part, e.g. tag 2 gives "xValueLabels". An unknown tag
        /// falls through every test to the thrown SchemaException.
        /// </summary>
        public override string ToString(){
            if (isTitle()){
                return "title";
            }
            if (isSeries()){
                return "series";
            }
            if (isXValueLabels()){
                return "xValueLabels";
            }
            if (isYValueLabels()){
                return "yValueLabels";
            }
            if (isBackground()){
                return "background";
            }
            if (isDataArea()){
                return "dataArea";
            }
            if (isHGrid()){
                return "hGrid";
            }
            if (isVGrid()){
                return "vGrid";
            }
            if (isLegend()){
                return "legend";
            }
            if (isAxeX()){
                return "axeX";
            }
            if (isAxeY()){
                return "axeY";
            }
            if (isAxeXLabels()){
                return "axeXLabels";
            }
            if (isAxeYLabels()){
                return "axeYLabels";
            }
            if (isHGridWall()){
                return "hGridWall";
            }
            if (isVGridWall()){
                return "vGridWall";
            }
            throw SchemaException.err();
        }
        /// <summary>
        /// Comparing the tags is already constant time, so no identity short-cut is used; a null
        /// argument gives false.
        /// </summary>
        public virtual bool eq(ChartSelection obj){
            if (obj == null){
                return false;
            }
            return variant == obj.variant;
        }
        public override bool Equals(object obj){
            return obj is ChartSelection && eq((ChartSelection)obj);
        }
        /// <summary>
        /// Not cached because it is cheap. The quadratic v*(v-79)+1601 falls steadily across 0 to
        /// 14, giving distinct values before the XOR: tag 0 gives 1601, tag 1 gives 1523 and tag 14
        /// gives 691.
        /// </summary>
        public override int GetHashCode(){
            return (variant * (variant - 0x4F) + 0x641) ^ TYPE_HASH;
        }
        /// <summary>
        /// Public shallow copy. The copy keeps the tag, so it equals the original under Equals
        /// while being a different reference.
        /// </summary>
        public new virtual object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
