/*
 * Holds thirteen dialog settings as one value: a result type, an int gap, display and
 * null-handling flags, a data type, a style modifier, an active panel, a field, an optional
 * expression and three flags. create checks the required references and builds the first instance.
 * Each setX builds a new instance with one value replaced, so a state only changes if the caller
 * keeps the returned object. eq compares the values in declaration order through one static helper
 * per field. GetHashCode computes a XOR mix once and caches it in hash, the only field that is not
 * readonly.
 */
using System;




    
namespace genrap.ui.appLogic.mgrs.types {
    // KONIEC IMPORTOW

    // DEKLARACJA KLASY
    
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GapDetectionDlgState : schema.runtime.datatypes.ImmObject {
        
        // BEGIN STATIC

        
        private const int TYPE_HASH = 1955596417;

        // END STATIC

        // PROPERTIES

        
        private int hash = 0;
        
        /// <summary>
        /// Required to be non-null by create and setResultType, and GetHashCode calls its
        /// GetHashCode without a null test.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.types.ResultType resultType;
        
        /// <summary>
        /// Neither create nor setGap puts a range on this value, so any int, including zero or a
        /// negative, is stored as given.
        /// </summary>
        private readonly int gap;
        
        private readonly bool showGapValue;
        
        private readonly bool showGapRange;
        
        private readonly bool nullAsGap;
        
        /// <summary>
        /// Required to be non-null, like the other non-optional references, because GetHashCode
        /// dereferences it unconditionally.
        /// </summary>
        private readonly genrap.odl.intf.types.query.DataTypeExt dataType;
        
        private readonly genrap.reportschema.document.RSStyleModifier styleModifier;
        
        private readonly genrap.ui.appLogic.mgrs.types.ActivePanel activePanel;
        
        private readonly genrap.ui.appLogic.mgrs.types.Field field;
        
        /// <summary>
        /// The one optional reference. create takes it as exprOrNull and setExpr accepts null, so
        /// readers go through tryGetExpr and must expect null.
        /// </summary>
        private readonly genrap.odl.intf.types.expr.ValueExpr expr;
        
        /// <summary>
        /// These three flags are stored exactly as the caller passes them. Nothing here derives
        /// isExprOk, isGapOk or gapEnable from expr or gap, so callers must keep them in step
        /// through the matching setters.
        /// </summary>
        private readonly bool isExprOk;
        
        private readonly bool isGapOk;
        
        private readonly bool gapEnable;
        
        // END PROPERTIES


        // CONSTRUCTORS

        private GapDetectionDlgState(genrap.ui.appLogic.mgrs.types.ResultType resultType, int gap, bool showGapValue, bool showGapRange, bool nullAsGap, genrap.odl.intf.types.query.DataTypeExt dataType, genrap.reportschema.document.RSStyleModifier styleModifier, genrap.ui.appLogic.mgrs.types.ActivePanel activePanel, genrap.ui.appLogic.mgrs.types.Field field, genrap.odl.intf.types.expr.ValueExpr expr, bool isExprOk, bool isGapOk, bool gapEnable) : base() {
            
            // Stores its arguments with no checks. Every path into this constructor (create and
            // each setter) has already checked any required reference it changes, and setExpr
            // needs no check because expr may be null.
            this.resultType = resultType;
            
            this.gap = gap;
            
            this.showGapValue = showGapValue;
            
            this.showGapRange = showGapRange;
            
            this.nullAsGap = nullAsGap;
            
            this.dataType = dataType;
            
            this.styleModifier = styleModifier;
            
            this.activePanel = activePanel;
            
            this.field = field;
            
            this.expr = expr;
            
            this.isExprOk = isExprOk;
            
            this.isGapOk = isGapOk;
            
            this.gapEnable = gapEnable;
        }
        
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public static genrap.ui.appLogic.mgrs.types.GapDetectionDlgState create(genrap.ui.appLogic.mgrs.types.ResultType resultType, int gap, bool showGapValue, bool showGapRange, bool nullAsGap, genrap.odl.intf.types.query.DataTypeExt dataType, genrap.reportschema.document.RSStyleModifier styleModifier, genrap.ui.appLogic.mgrs.types.ActivePanel activePanel, genrap.ui.appLogic.mgrs.types.Field field, genrap.odl.intf.types.expr.ValueExpr exprOrNull, bool isExprOk, bool isGapOk, bool gapEnable) {
            // Null checks cover resultType, dataType, styleModifier, activePanel and field. The
            // ensure(true) calls sit in the slots of the primitive arguments and exprOrNull, which
            // have no null rule. A failed check raises SchemaException before any object is built.
            schema.runtime.err.SchemaException.ensure(resultType != ((object) null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(dataType != ((object) null));
            schema.runtime.err.SchemaException.ensure(styleModifier != ((object) null));
            schema.runtime.err.SchemaException.ensure(activePanel != ((object) null));
            schema.runtime.err.SchemaException.ensure(field != ((object) null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(resultType, gap, showGapValue, showGapRange, nullAsGap, dataType, styleModifier, activePanel, field, exprOrNull, isExprOk, isGapOk, gapEnable);
        }
        // END CONSTRUCTORS


        // METHODS

        public virtual genrap.ui.appLogic.mgrs.types.ResultType getResultType() {
            return this.resultType;
        }
        
        public virtual int getGap() {
            return this.gap;
        }
        
        public virtual bool getShowGapValue() {
            return this.showGapValue;
        }
        
        public virtual bool getShowGapRange() {
            return this.showGapRange;
        }
        
        public virtual bool getNullAsGap() {
            return this.nullAsGap;
        }
        
        public virtual genrap.odl.intf.types.query.DataTypeExt getDataType() {
            return this.dataType;
        }
        
        public virtual genrap.reportschema.document.RSStyleModifier getStyleModifier() {
            return this.styleModifier;
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.ActivePanel getActivePanel() {
            return this.activePanel;
        }
        
        public virtual genrap.ui.appLogic.mgrs.types.Field getField() {
            return this.field;
        }
        
        /// <summary>
        /// The only getter here whose result may be null.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ValueExpr tryGetExpr() {
            return this.expr;
        }
        
        public virtual bool getIsExprOk() {
            return this.isExprOk;
        }
        
        public virtual bool getIsGapOk() {
            return this.isGapOk;
        }
        
        public virtual bool getGapEnable() {
            return this.gapEnable;
        }
        
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setResultType(genrap.ui.appLogic.mgrs.types.ResultType resultType) {
            // Each setter passes the other twelve values through unchanged, and the new instance
            // starts with a hash cache of 0, so its hash is recomputed on first use. Example:
            // s.setGap(5) returns a copy of s with gap 5, while s keeps its old gap.
            schema.runtime.err.SchemaException.ensure(resultType != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setGap(int gap) {
            schema.runtime.err.SchemaException.ensure(true);
            // isGapOk is not touched here, so a new gap value leaves the stored validity flag as
            // it was.
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setShowGapValue(bool showGapValue) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setShowGapRange(bool showGapRange) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setNullAsGap(bool nullAsGap) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setDataType(genrap.odl.intf.types.query.DataTypeExt dataType) {
            schema.runtime.err.SchemaException.ensure(dataType != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, dataType, this.styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setStyleModifier(genrap.reportschema.document.RSStyleModifier styleModifier) {
            schema.runtime.err.SchemaException.ensure(styleModifier != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setActivePanel(genrap.ui.appLogic.mgrs.types.ActivePanel activePanel) {
            schema.runtime.err.SchemaException.ensure(activePanel != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setField(genrap.ui.appLogic.mgrs.types.Field field) {
            schema.runtime.err.SchemaException.ensure(field != ((object) null));
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, field, this.expr, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setExpr(genrap.odl.intf.types.expr.ValueExpr exprOrNull) {
            // The only setter with no ensure call, since null is allowed for expr. isExprOk keeps
            // its previous value.
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, exprOrNull, this.isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setIsExprOk(bool isExprOk) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, this.expr, isExprOk, this.isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setIsGapOk(bool isGapOk) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, isGapOk, this.gapEnable);
        }
        /// <exception cref="schema.runtime.err.SchemaException"></exception>
        public virtual genrap.ui.appLogic.mgrs.types.GapDetectionDlgState setGapEnable(bool gapEnable) {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.types.GapDetectionDlgState(this.resultType, this.gap, this.showGapValue, this.showGapRange, this.nullAsGap, this.dataType, this.styleModifier, this.activePanel, this.field, this.expr, this.isExprOk, this.isGapOk, gapEnable);
        }
        
        public override bool Equals(Object obj) { 
            // Null and objects of other types fail the is test, so eq is only reached from here
            // with a non-null GapDetectionDlgState.
            return 
                obj is genrap.ui.appLogic.mgrs.types.GapDetectionDlgState && 
                this.eq((genrap.ui.appLogic.mgrs.types.GapDetectionDlgState) obj); 
        }
        
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState obj) {
            // A null argument gives false and the same reference gives true, before any field is
            // read.
            if (obj == null)
                return false;
            if ((Object) this == (Object) obj)
                return true;
            // Fields are compared in declaration order, and && stops at the first mismatch. For
            // example, two states that differ only in gapEnable run all twelve earlier checks
            // before returning false.
            return 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqResultType(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqGap(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqShowGapValue(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqShowGapRange(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqNullAsGap(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqDataType(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqStyleModifier(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqActivePanel(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqField(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqExpr(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqIsExprOk(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqIsGapOk(this, obj) && 
                genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.eqGapEnable(this, obj);
        }
        
        private static bool eqResultType(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            genrap.ui.appLogic.mgrs.types.ResultType v1 = o1.getResultType();
            genrap.ui.appLogic.mgrs.types.ResultType v2 = o2.getResultType();
            // This is the null-tolerant pattern used for every reference field: two nulls are
            // equal, one null is not, and otherwise the value's own eq decides. In states built
            // through create and the setters, only expr can actually be null.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)); 
        }
        private static bool eqGap(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            int v1 = o1.getGap();
            int v2 = o2.getGap();
            return (v1 == v2) ? true : false; 
        }
        private static bool eqShowGapValue(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            bool v1 = o1.getShowGapValue();
            bool v2 = o2.getShowGapValue();
            return (v1 == v2) ? true : false; 
        }
        private static bool eqShowGapRange(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            bool v1 = o1.getShowGapRange();
            bool v2 = o2.getShowGapRange();
            return (v1 == v2) ? true : false; 
        }
        private static bool eqNullAsGap(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            bool v1 = o1.getNullAsGap();
            bool v2 = o2.getNullAsGap();
            return (v1 == v2) ? true : false; 
        }
        private static bool eqDataType(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            genrap.odl.intf.types.query.DataTypeExt v1 = o1.getDataType();
            genrap.odl.intf.types.query.DataTypeExt v2 = o2.getDataType();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)); 
        }
        private static bool eqStyleModifier(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            genrap.reportschema.document.RSStyleModifier v1 = o1.getStyleModifier();
            genrap.reportschema.document.RSStyleModifier v2 = o2.getStyleModifier();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)); 
        }
        private static bool eqActivePanel(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            genrap.ui.appLogic.mgrs.types.ActivePanel v1 = o1.getActivePanel();
            genrap.ui.appLogic.mgrs.types.ActivePanel v2 = o2.getActivePanel();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)); 
        }
        private static bool eqField(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            genrap.ui.appLogic.mgrs.types.Field v1 = o1.getField();
            genrap.ui.appLogic.mgrs.types.Field v2 = o2.getField();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)); 
        }
        private static bool eqExpr(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            genrap.odl.intf.types.expr.ValueExpr v1 = o1.tryGetExpr();
            genrap.odl.intf.types.expr.ValueExpr v2 = o2.tryGetExpr();
            // Here the null branches matter: two states without an expression are equal on this
            // field, while a state with one and a state without one differ.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)); 
        }
        private static bool eqIsExprOk(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            bool v1 = o1.getIsExprOk();
            bool v2 = o2.getIsExprOk();
            return (v1 == v2) ? true : false; 
        }
        private static bool eqIsGapOk(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            bool v1 = o1.getIsGapOk();
            bool v2 = o2.getIsGapOk();
            return (v1 == v2) ? true : false; 
        }
        private static bool eqGapEnable(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o1, genrap.ui.appLogic.mgrs.types.GapDetectionDlgState o2) { 
            bool v1 = o1.getGapEnable();
            bool v2 = o2.getGapEnable();
            return (v1 == v2) ? true : false; 
        }
        
        public override String ToString() {
            // Produces {resultType=..., gap=..., ..., gapEnable=...} in field order. Reference
            // values go through the object overload of append, and ints and bools through their
            // own overloads.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("resultType=");
            sb.append((object) this.getResultType());
            sb.append(", ");
            sb.append("gap=");
            sb.append(this.getGap());
            sb.append(", ");
            sb.append("showGapValue=");
            sb.append(this.getShowGapValue());
            sb.append(", ");
            sb.append("showGapRange=");
            sb.append(this.getShowGapRange());
            sb.append(", ");
            sb.append("nullAsGap=");
            sb.append(this.getNullAsGap());
            sb.append(", ");
            sb.append("dataType=");
            sb.append((object) this.getDataType());
            sb.append(", ");
            sb.append("styleModifier=");
            sb.append((object) this.getStyleModifier());
            sb.append(", ");
            sb.append("activePanel=");
            sb.append((object) this.getActivePanel());
            sb.append(", ");
            sb.append("field=");
            sb.append((object) this.getField());
            sb.append(", ");
            sb.append("expr=");
            sb.append((object) this.tryGetExpr());
            sb.append(", ");
            sb.append("isExprOk=");
            sb.append(this.getIsExprOk());
            sb.append(", ");
            sb.append("isGapOk=");
            sb.append(this.getIsGapOk());
            sb.append(", ");
            sb.append("gapEnable=");
            sb.append(this.getGapEnable());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            // A stored 0 means the hash has not been computed yet, so the XOR chain runs only on
            // the first call per instance and later calls return the cached value.
            if (0 == this.hash) {
                // Starts from TYPE_HASH and XORs in one term per field, and each term adds its own
                // offset, so two fields with the same hash contribute different terms.
                int hash = genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.TYPE_HASH;
                // Reference fields other than expr are hashed with no null test, which relies on
                // create and the setters keeping them non-null.
                hash = hash ^ (this.resultType.GetHashCode() + 1628673607);
                hash = hash ^ (this.gap + 1227376518);
                // Each bool maps to a constant or its bitwise complement: -981735512 is
                // ~981735511. Since h ^ ~A equals ~(h ^ A), flipping showGapValue flips every bit
                // of the final mix.
                hash = hash ^ (this.showGapValue ? -981735512 : 981735511);
                hash = hash ^ (this.showGapRange ? -985428108 : 985428107);
                hash = hash ^ (this.nullAsGap ? 1779196077 : -1779196078);
                hash = hash ^ (this.dataType.GetHashCode() + 289686356);
                hash = hash ^ (this.styleModifier.GetHashCode() + -1108025256);
                hash = hash ^ (this.activePanel.GetHashCode() + -1569384626);
                hash = hash ^ (this.field.GetHashCode() + -1607864918);
                // expr is the only term with a null test. A null expr contributes -606070971 on
                // its own, and a present one adds that constant to its own hash.
                hash = hash ^ (this.expr != ((object) null) ? this.expr.GetHashCode() + -606070971 : -606070971);
                hash = hash ^ (this.isExprOk ? -2114502197 : 2114502196);
                hash = hash ^ (this.isGapOk ? -344143624 : 344143623);
                hash = hash ^ (this.gapEnable ? -770433879 : 770433878);
                // A mix that comes out as 0 is stored as TYPE_HASH (1955596417) instead, because a
                // stored 0 would read as "not computed" and force the chain to run again on every
                // call.
                this.hash = hash == 0 ? genrap.ui.appLogic.mgrs.types.GapDetectionDlgState.TYPE_HASH : hash;
            }
            return this.hash;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Runs ObjectImpl.clone(this) without using its result, and returns what
            // base.MemberwiseClone produces.
            return base.MemberwiseClone();
        }
        // END METHODS
    }
    
    

    // KONIEC KLASY

}
