/*
 * Immutable tagged union for a regular element pointer body with three cases: a paragraph holding
 * a GeneralExprPtr (variant 0), a chart holding a ChartExprPtr (variant 1), and a grid with no
 * payload (variant 2). Callers build values only through the static create and mk factories. They
 * test the case with isPar, isChart or isGrid, then read the payload with the matching as method,
 * which checks the case first through SchemaException.ensure. The grid case is one shared
 * instance, so every grid value from createGrid is the same object. Equality compares the variant
 * tag and then the payload with Equals, and the hash code is computed on first use and cached in
 * the hash field.
 */
namespace genrap.reportschema.selAndPtrs {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSRegularElemPtrBody : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Mixed into the hash in place of a payload hash when value is null, and stored instead of
        /// a computed zero so the cached hash is not left at zero.
        /// </summary>
        private const int TYPE_HASH = -773325306;
        
        /// <summary>
        /// Cached hash code; zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The single grid instance returned by createGrid; it is built with the payload-free
        /// constructor, so its value is null.
        /// </summary>
        private static readonly RSRegularElemPtrBody CONST_GRID = new RSRegularElemPtrBody(2);
        
        /// <summary>
        /// Case tag: 0 paragraph, 1 chart, 2 grid. The is methods, equality and the hash all read
        /// it.
        /// </summary>
        private readonly int variant;
        
        private readonly object value;
        
        /// <summary>
        /// Used only for the payload-free grid constant.
        /// </summary>
        private RSRegularElemPtrBody(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Payload constructor for the paragraph and chart cases; the payload is checked for null
        /// with SchemaException.ensure before the tag and payload are stored.
        /// </summary>
        private RSRegularElemPtrBody(int variant, object value) {
            this.hash = 0;
            int tmp1;
            if ((value == null)) {
                tmp1 = 0;
            }
            else {
                tmp1 = 1;
            }
            schema.runtime.err.SchemaException.ensure((tmp1 != 0));
            this.variant = variant;
            this.value = value;
        }
        
        public static RSRegularElemPtrBody createPar(GeneralExprPtr value) {
            return new RSRegularElemPtrBody(0, value);
        }
        
        public static RSRegularElemPtrBody createChart(ChartExprPtr value) {
            return new RSRegularElemPtrBody(1, value);
        }
        
        public static RSRegularElemPtrBody createGrid() {
            return RSRegularElemPtrBody.CONST_GRID;
        }
        
        /// <summary>
        /// Builds the GeneralExprPtr from idx and innerExprPtr first, then wraps it as the
        /// paragraph case.
        /// </summary>
        public static RSRegularElemPtrBody mkPar(int idx, InnerExprPtr innerExprPtr) {
            return RSRegularElemPtrBody.createPar(GeneralExprPtr.create(idx, innerExprPtr));
        }
        
        public virtual bool isPar() {
            int tmp;
            if ((this.variant != 0)) {
                tmp = 0;
            }
            else {
                tmp = 1;
            }
            return (tmp != 0);
        }
        
        /// <summary>
        /// Checks the tag before casting, so asking for the paragraph payload of a chart or grid
        /// value sends false to SchemaException.ensure instead of going straight to a cast of the
        /// wrong type.
        /// </summary>
        public virtual GeneralExprPtr asPar() {
            schema.runtime.err.SchemaException.ensure(this.isPar());
            return ((GeneralExprPtr)(this.value));
        }
        
        public virtual bool isChart() {
            return (this.variant == 1 ? 1 : 0) != 0;
        }
        
        public virtual ChartExprPtr asChart() {
            schema.runtime.err.SchemaException.ensure(this.isChart());
            return ((ChartExprPtr)(this.value));
        }
        
        public virtual bool isGrid() {
            return (this.variant == 2 ? 1 : 0) != 0;
        }
        
        /// <summary>
        /// Passes for each of the three tags; Err.errM is reached only for a variant outside 0 to
        /// 2, which none of the factories produce.
        /// </summary>
        public virtual void match() {
            if ((!this.isPar() && !this.isChart() && !this.isGrid())) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Reads the payload through the as accessor of whichever case is set; the grid case has no
        /// payload to read.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isPar()) {
                GeneralExprPtr v = this.asPar();
            }
            else {
                if (this.isChart()) {
                    ChartExprPtr v = this.asChart();
                }
                else {
                    if (!this.isGrid()) {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Renders paragraph and chart as par(...) and chart(...) around the payload's own text,
        /// and the grid as the bare word grid.
        /// </summary>
        public override string ToString() {
            if (this.isPar()) {
                return new java.lang.StringBuffer().append("par(").append(this.asPar()).append(")").ToString();
            }
            else {
                if (this.isChart()) {
                    return new java.lang.StringBuffer().append("chart(").append(this.asChart()).append(")").ToString();
                }
                else {
                    if (this.isGrid()) {
                        return "grid";
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
        }
        
        /// <summary>
        /// Identity shortcut first, then the tag comparison; with equal tags, two null payloads
        /// (the grid case) count as equal, and otherwise the payloads must be Equals. Different
        /// tags give false.
        /// </summary>
        public virtual bool eq(RSRegularElemPtrBody obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.variant == obj.variant)) {
                int tmp1;
                if ((this.value == null)) {
                    if ((obj.value != null)) {
                        tmp1 = 0;
                    }
                    else {
                        tmp1 = 1;
                    }
                }
                else {
                    if (((obj.value == null) 
                                || !this.value.Equals(obj.value))) {
                        tmp1 = 0;
                    }
                    else {
                        tmp1 = 1;
                    }
                }
                if ((0 != tmp1)) {
                    return true;
                }
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            int tmp2;
            if ((!(obj is RSRegularElemPtrBody) 
                        || !this.eq(((RSRegularElemPtrBody)(obj))))) {
                tmp2 = 0;
            }
            else {
                tmp2 = 1;
            }
            return (tmp2 != 0);
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Seeds the hash from the tag as variant * (variant - 79) + 1601: variant 0 gives
                // 1601, 1 gives 1523, 2 gives 1447.
                int h = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    int h_1 = h;
                    object tmp3 = this.value;
                    // Strings hash through StringImpl.hashCode and every other payload through
                    // ObjectImpl.hashCode, and that result is XORed into the tag seed.
                    h = (h_1 ^ (((tmp3 is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(tmp3))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp3))));
                }
                else {
                    h = (h ^ TYPE_HASH);
                }
                // A computed zero is replaced by TYPE_HASH so that zero keeps meaning not yet
                // computed and the hash is not recomputed on every call.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            object clone = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((RSRegularElemPtrBody)(base.MemberwiseClone()));
        }
    }
}
