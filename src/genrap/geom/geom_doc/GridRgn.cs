/*
 * Immutable value types for laid-out document geometry: a grid region with position, size, cells,
 * row and column data, signs and a background style; a list of long heights; an image rectangle
 * and a list of them; and a font-with-text pair. Records are built through create, and the lists
 * through their public no-argument constructor or a shared EMPTY instance. Every change goes
 * through a set, add, put, insert, remove or move method that returns a new instance and leaves
 * the receiver's readonly fields as they were. Non-null rules are checked in create and the
 * setters, not in the private constructors. Each class routes Equals through a typed eq, so both
 * give the same answer.
 */
namespace genrap.geom.geom_doc {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GridRgn : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1952006035;
        private int hash;
        /// <summary>
        /// Position and size are longs, and create and the setters accept any value here, including
        /// negative ones.
        /// </summary>
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;
        private readonly int contentPos;
        private readonly GCellRgns cells;
        /// <summary>
        /// The two delimiting signs are the only optional references. Both create and their setters
        /// accept null, and the tryGet accessors hand that null back to callers.
        /// </summary>
        private readonly DelimitingSign beforeElemSign;
        private readonly DelimitingSign afterElemSign;
        /// <summary>
        /// Required: create and setGridColSigns reject null, and the other setters pass the
        /// existing value through, so it is non-null on every instance.
        /// </summary>
        private readonly GridColSigns gridColSigns;
        private readonly bool isHidden;
        /// <summary>
        /// Nothing here checks a range or an ordering between rowFirst, rowNum and lastCol; any int
        /// is stored as given.
        /// </summary>
        private readonly int rowFirst;
        private readonly int rowNum;
        private readonly int lastCol;
        private readonly bool isFirstBreaked;
        private readonly bool isLastBreaked;
        /// <summary>
        /// Required like cells and gridColSigns: it is non-null on every instance because each path
        /// into the constructor checks it or reuses an already checked value.
        /// </summary>
        private readonly GeomBackgroundStyle bgStyle;

        /// <summary>
        /// Stores its arguments with no checks. Because it is private, it is reached only through
        /// create and the setters, which carry the null rules.
        /// </summary>
        private GridRgn(long x, long y, long w, long h, int contentPos, GCellRgns cells, DelimitingSign beforeElemSign, DelimitingSign afterElemSign, GridColSigns gridColSigns, bool isHidden, int rowFirst, int rowNum, int lastCol, bool isFirstBreaked, bool isLastBreaked, GeomBackgroundStyle bgStyle) : base() {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.contentPos = contentPos;
            this.cells = cells;
            this.beforeElemSign = beforeElemSign;
            this.afterElemSign = afterElemSign;
            this.gridColSigns = gridColSigns;
            this.isHidden = isHidden;
            this.rowFirst = rowFirst;
            this.rowNum = rowNum;
            this.lastCol = lastCol;
            this.isFirstBreaked = isFirstBreaked;
            this.isLastBreaked = isLastBreaked;
            this.bgStyle = bgStyle;
        }

        /// <summary>
        /// Factory that enforces the null rules: cells, gridColSigns and bgStyle must be non-null,
        /// while the before and after signs may be null. Numeric and flag arguments are accepted
        /// with any value.
        /// </summary>
        public static GridRgn create(long x, long y, long w, long h, int contentPos, GCellRgns cells, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, GridColSigns gridColSigns, bool isHidden, int rowFirst, int rowNum, int lastCol, bool isFirstBreaked, bool isLastBreaked, GeomBackgroundStyle bgStyle) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(!(cells == null));
            schema.runtime.err.SchemaException.ensure(!(gridColSigns == null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(!(bgStyle == null));
            // The argument order must match the private constructor exactly. Swapping the two
            // signs or two of the int row or column values would still compile but would store
            // them in the wrong fields.
            return new GridRgn(x, y, w, h, contentPos, cells, beforeElemSignOrNull, afterElemSignOrNull, gridColSigns, isHidden, rowFirst, rowNum, lastCol, isFirstBreaked, isLastBreaked, bgStyle);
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

        public virtual int getContentPos() {
            return this.contentPos;
        }

        /// <summary>
        /// Returns the stored reference itself, not a copy. Regions derived through setters share
        /// this same cells object with the region they came from.
        /// </summary>
        public virtual GCellRgns getCells() {
            return this.cells;
        }

        /// <summary>
        /// Returns null when the region has no before-element sign, so callers must test the result
        /// before using it.
        /// </summary>
        public virtual DelimitingSign tryGetBeforeElemSign() {
            return this.beforeElemSign;
        }

        /// <summary>
        /// Like tryGetBeforeElemSign, this may return null.
        /// </summary>
        public virtual DelimitingSign tryGetAfterElemSign() {
            return this.afterElemSign;
        }

        public virtual GridColSigns getGridColSigns() {
            return this.gridColSigns;
        }

        public virtual bool getIsHidden() {
            return this.isHidden;
        }

        public virtual int getRowFirst() {
            return this.rowFirst;
        }

        public virtual int getRowNum() {
            return this.rowNum;
        }

        public virtual int getLastCol() {
            return this.lastCol;
        }

        public virtual bool getIsFirstBreaked() {
            return this.isFirstBreaked;
        }

        public virtual bool getIsLastBreaked() {
            return this.isLastBreaked;
        }

        public virtual GeomBackgroundStyle getBgStyle() {
            return this.bgStyle;
        }

        /// <summary>
        /// Copy-on-write: returns a new region that differs only in x. The receiver is unchanged,
        /// and cells, the signs, gridColSigns and bgStyle are shared with the new instance rather
        /// than copied.
        /// </summary>
        public virtual GridRgn setX(long x) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setY(long y) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setW(long w) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setH(long h) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, this.w, h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setContentPos(int contentPos) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, this.w, this.h, contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        /// <summary>
        /// Repeats the non-null rule from create, so a region produced by this setter still has
        /// non-null cells.
        /// </summary>
        public virtual GridRgn setCells(GCellRgns cells) {
            schema.runtime.err.SchemaException.ensure(!(cells == null));
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        /// <summary>
        /// Has no check, so passing null gives a copy without a before-element sign.
        /// </summary>
        public virtual GridRgn setBeforeElemSign(DelimitingSign beforeElemSignOrNull) {
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, beforeElemSignOrNull, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        /// <summary>
        /// Has no check, so passing null gives a copy without an after-element sign.
        /// </summary>
        public virtual GridRgn setAfterElemSign(DelimitingSign afterElemSignOrNull) {
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, afterElemSignOrNull, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        /// <summary>
        /// Null is rejected here, as in create.
        /// </summary>
        public virtual GridRgn setGridColSigns(GridColSigns gridColSigns) {
            schema.runtime.err.SchemaException.ensure(!(gridColSigns == null));
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setIsHidden(bool isHidden) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        /// <summary>
        /// Each setter changes one field. Changing related values such as rowFirst and rowNum
        /// together takes chained calls, which allocates one intermediate region per step.
        /// </summary>
        public virtual GridRgn setRowFirst(int rowFirst) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setRowNum(int rowNum) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setLastCol(int lastCol) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, lastCol, this.isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setIsFirstBreaked(bool isFirstBreaked) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, isFirstBreaked, this.isLastBreaked, this.bgStyle);
        }

        public virtual GridRgn setIsLastBreaked(bool isLastBreaked) {
            schema.runtime.err.SchemaException.ensure(true);
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, isLastBreaked, this.bgStyle);
        }

        /// <summary>
        /// Null is rejected here, as in create.
        /// </summary>
        public virtual GridRgn setBgStyle(GeomBackgroundStyle bgStyle) {
            schema.runtime.err.SchemaException.ensure(!(bgStyle == null));
            return new GridRgn(this.x, this.y, this.w, this.h, this.contentPos, this.cells, this.beforeElemSign, this.afterElemSign, this.gridColSigns, this.isHidden, this.rowFirst, this.rowNum, this.lastCol, this.isFirstBreaked, this.isLastBreaked, bgStyle);
        }

        /// <summary>
        /// The type test runs first, so null or any non-GridRgn object gives false before eq is
        /// called.
        /// </summary>
        public  override bool Equals(object obj) {
            if (((obj is GridRgn) && this.eq(((GridRgn)(obj))))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true without any field work.
        /// Otherwise all sixteen stored values must match, checked in declaration order and
        /// stopping at the first mismatch. The cached hash field takes no part in the comparison.
        /// </summary>
        public virtual bool eq(GridRgn obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Example: two regions that differ only in rowNum, 3 against 4, pass the first eleven
            // checks (x through rowFirst) and fail at eqRowNum, so lastCol and later fields are
            // never read.
            if ((!(genrap.geom.geom_doc.GridRgn.eqX(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqY(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqW(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqH(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqContentPos(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqCells(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqBeforeElemSign(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqAfterElemSign(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqGridColSigns(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqIsHidden(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqRowFirst(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqRowNum(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqLastCol(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqIsFirstBreaked(this, obj)) || (!(genrap.geom.geom_doc.GridRgn.eqIsLastBreaked(this, obj)) || !(genrap.geom.geom_doc.GridRgn.eqBgStyle(this, obj))))))))))))))))))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Numeric and flag fields compare by exact value with ==.
        /// </summary>
        private static bool eqX(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            long value = o1.getX();
            long value2 = o2.getX();
            return (value==value2);
        }

        private static bool eqY(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            long value = o1.getY();
            long value2 = o2.getY();
            return (value==value2);
        }

        private static bool eqW(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            long value = o1.getW();
            long value2 = o2.getW();
            return (value==value2);
        }

        private static bool eqH(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            long value = o1.getH();
            long value2 = o2.getH();
            return (value==value2);
        }

        private static bool eqContentPos(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            int value = o1.getContentPos();
            int value2 = o2.getContentPos();
            return (value==value2);
        }

        /// <summary>
        /// Reference fields use a null-aware rule: both null counts as equal, exactly one null as
        /// unequal, and two non-null values defer to the field type's own eq.
        /// </summary>
        private static bool eqCells(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            genrap.geom.geom_doc.GCellRgns value = o1.getCells();
            genrap.geom.geom_doc.GCellRgns value2 = o2.getCells();
            if ((value != null)) {
                return !((value2 == null)||!(value.eq(value2)));
            }
            return (value2==null);
        }

        /// <summary>
        /// Here the null cases do arise. Two regions without a before sign are equal on this field,
        /// while one with a sign and one without are unequal.
        /// </summary>
        private static bool eqBeforeElemSign(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            genrap.geom.geom_doc.DelimitingSign value = o1.tryGetBeforeElemSign();
            genrap.geom.geom_doc.DelimitingSign value2 = o2.tryGetBeforeElemSign();
            if ((value != null)) {
                return !((value2 == null)||!(value.eq(value2)));
            }
            return (value2==null);
        }

        /// <summary>
        /// Same rule as the before sign: both absent counts as a match, and a sign on only one side
        /// is a mismatch.
        /// </summary>
        private static bool eqAfterElemSign(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            genrap.geom.geom_doc.DelimitingSign value = o1.tryGetAfterElemSign();
            genrap.geom.geom_doc.DelimitingSign value2 = o2.tryGetAfterElemSign();
            if ((value != null)) {
                return !((value2 == null)||!(value.eq(value2)));
            }
            return (value2==null);
        }

        /// <summary>
        /// Uses the same null-aware pattern as cells, although create and the setters keep this
        /// field non-null.
        /// </summary>
        private static bool eqGridColSigns(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            genrap.geom.geom_doc.GridColSigns value = o1.getGridColSigns();
            genrap.geom.geom_doc.GridColSigns value2 = o2.getGridColSigns();
            if ((value != null)) {
                return !((value2 == null)||!(value.eq(value2)));
            }
            return (value2==null);
        }

        private static bool eqIsHidden(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            bool value = o1.getIsHidden();
            bool value2 = o2.getIsHidden();
            return (value==value2);
        }

        private static bool eqRowFirst(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            int value = o1.getRowFirst();
            int value2 = o2.getRowFirst();
            return (value==value2);
        }

        private static bool eqRowNum(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            int value = o1.getRowNum();
            int value2 = o2.getRowNum();
            return (value==value2);
        }

        private static bool eqLastCol(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            int value = o1.getLastCol();
            int value2 = o2.getLastCol();
            return (value==value2);
        }

        private static bool eqIsFirstBreaked(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            bool value = o1.getIsFirstBreaked();
            bool value2 = o2.getIsFirstBreaked();
            return (value==value2);
        }

        private static bool eqIsLastBreaked(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            bool value = o1.getIsLastBreaked();
            bool value2 = o2.getIsLastBreaked();
            return (value==value2);
        }

        /// <summary>
        /// Uses the same null-aware pattern, delegating to GeomBackgroundStyle.eq when both sides
        /// are set.
        /// </summary>
        private static bool eqBgStyle(genrap.geom.geom_doc.GridRgn o1, genrap.geom.geom_doc.GridRgn o2) {
            genrap.geom.geom_doc.GeomBackgroundStyle value = o1.getBgStyle();
            genrap.geom.geom_doc.GeomBackgroundStyle value2 = o2.getBgStyle();
            if ((value != null)) {
                return !((value2 == null)||!(value.eq(value2)));
            }
            return (value2==null);
        }

        /// <summary>
        /// Builds one line listing all sixteen fields in declaration order, for example {x=0, y=10,
        /// w=200, h=50, contentPos=3, cells=..., ...}. The hash field is left out.
        /// </summary>
        public  override System.String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(this.getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(this.getH());
            sb.append(", ");
            sb.append("contentPos=");
            sb.append(this.getContentPos());
            sb.append(", ");
            sb.append("cells=");
            // Reference fields are appended through the object overload, so each prints through
            // its own ToString. A missing sign prints as null, following java.lang.StringBuffer's
            // append rules.
            sb.append(((object)(this.getCells())));
            sb.append(", ");
            sb.append("beforeElemSign=");
            sb.append(((object)(this.tryGetBeforeElemSign())));
            sb.append(", ");
            sb.append("afterElemSign=");
            sb.append(((object)(this.tryGetAfterElemSign())));
            sb.append(", ");
            sb.append("gridColSigns=");
            sb.append(((object)(this.getGridColSigns())));
            sb.append(", ");
            sb.append("isHidden=");
            sb.append(this.getIsHidden());
            sb.append(", ");
            sb.append("rowFirst=");
            sb.append(this.getRowFirst());
            sb.append(", ");
            sb.append("rowNum=");
            sb.append(this.getRowNum());
            sb.append(", ");
            sb.append("lastCol=");
            sb.append(this.getLastCol());
            sb.append(", ");
            sb.append("isFirstBreaked=");
            sb.append(this.getIsFirstBreaked());
            sb.append(", ");
            sb.append("isLastBreaked=");
            sb.append(this.getIsLastBreaked());
            sb.append(", ");
            sb.append("bgStyle=");
            sb.append(((object)(this.getBgStyle())));
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The method is declared to throw CloneNotSupportedException. ObjectImpl.clone runs before
        /// the copy, so if it throws, base.MemberwiseClone is never reached. The copy is shallow:
        /// it shares cells, the signs and the style with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable list of long values, held boxed as java.lang.Long inside an ObjectArray. Each edit
    /// wraps the array's result in a new Heights.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Heights : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty instance built on ObjectArray.ZERO. It can be shared because no method ever
        /// reassigns arr.
        /// </summary>
        public static readonly Heights EMPTY = new Heights();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private Heights(schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
            this.arr = arr;
        }

        /// <summary>
        /// Public entry point; every new list starts from ObjectArray.ZERO and grows through add or
        /// insert.
        /// </summary>
        public Heights() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        /// <summary>
        /// Compares elements by delegating to ObjectArray.Equals. Unlike the record types there is
        /// no same-reference shortcut, and a null argument gives false.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.Heights obj) {
            if ((obj == null)) {
                return false;
            }
            return this.arr.Equals(obj.arr);
        }

        public  override bool Equals(object obj) {
            if (((obj is Heights) && this.eq(((Heights)(obj))))) {
                return true;
            }
            return false;
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// Boxes elem into a java.lang.Long so the object array can hold it; get unboxes it again.
        /// </summary>
        public virtual Heights add(long elem) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Heights(this.arr.add(new java.lang.Long(elem)));
        }

        /// <summary>
        /// Replaces the value at index i, boxing it first. How an index out of range is handled is
        /// left to ObjectArray.put.
        /// </summary>
        public virtual Heights put(int i, long elem) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Heights(this.arr.put(i, new java.lang.Long(elem)));
        }

        public virtual Heights insert(int pos, long elem) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Heights(this.arr.insert(pos, new java.lang.Long(elem)));
        }

        /// <summary>
        /// No checks are made here; the validity of the index is left to ObjectArray.remove.
        /// </summary>
        public virtual Heights remove(int index) {
            return new Heights(this.arr.remove(index));
        }

        public virtual Heights move(int oldpos, int newpos) {
            return new Heights(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time in index order. For example, [5, 7] concat [9]
        /// gives [5, 7, 9]. obj must be non-null, because obj.size() is called on it. An empty obj
        /// returns this same instance, since the loop never runs. Each add creates a new Heights,
        /// so appending n elements builds n instances.
        /// </summary>
        public virtual Heights concat(Heights obj) {
            Heights tmp_1;
            tmp_1 = this;
            for (int i = 0; (i<obj.size()); i++) {
                tmp_1 = tmp_1.add(obj.get(i));
            }
            return tmp_1;
        }

        /// <summary>
        /// Casts the stored element to Long and unboxes it. The only shown ways for elements to
        /// enter are the long-typed add, put and insert.
        /// </summary>
        public virtual long get(int ix) {
            java.lang.Long nr = ((java.lang.Long)(this.arr.get(ix)));
            return nr.longValue();
        }

        /// <summary>
        /// Boxes elem before searching so that it matches the boxed storage. The result comes
        /// straight from ObjectArray.find.
        /// </summary>
        public virtual int find(long elem) {
            return this.arr.find(new java.lang.Long(elem));
        }

        /// <summary>
        /// Example: elements 12 and 30 give [12, 30], and an empty list gives []. The separator is
        /// written only while i is below size - 1, so there is no trailing comma.
        /// </summary>
        public  override System.String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i<this.size()); i++) {
                sb.append(this.get(i));
                if ((i<(this.size()-1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Delegates to the array, matching eq, which also delegates element comparison to the
        /// array.
        /// </summary>
        public  override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        /// <summary>
        /// Shallow copy made after the ObjectImpl.clone call; the new object shares the same arr
        /// reference.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable rectangle of four long values with copy-on-write setters. It has no required
    /// references, so no null checks are needed.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ImageRgn : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -794969698;
        private int hash;
        private readonly long x;
        private readonly long y;
        private readonly long w;
        private readonly long h;

        private ImageRgn(long x, long y, long w, long h) : base() {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
        }

        /// <summary>
        /// Accepts any long values, including zero or negative width and height.
        /// </summary>
        public static ImageRgn create(long x, long y, long w, long h) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new ImageRgn(x, y, w, h);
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
        /// Returns a new rectangle that differs only in x; the receiver is unchanged.
        /// </summary>
        public virtual ImageRgn setX(long x) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ImageRgn(x, this.y, this.w, this.h);
        }

        public virtual ImageRgn setY(long y) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ImageRgn(this.x, y, this.w, this.h);
        }

        public virtual ImageRgn setW(long w) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ImageRgn(this.x, this.y, w, this.h);
        }

        public virtual ImageRgn setH(long h) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ImageRgn(this.x, this.y, this.w, h);
        }

        public  override bool Equals(object obj) {
            if (((obj is ImageRgn) && this.eq(((ImageRgn)(obj))))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true. Otherwise x, y, w and h
        /// are compared in that order. Example: (0, 0, 10, 20) against (0, 0, 10, 25) fails only at
        /// eqH.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.ImageRgn obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((!(genrap.geom.geom_doc.ImageRgn.eqX(this, obj)) || (!(genrap.geom.geom_doc.ImageRgn.eqY(this, obj)) || (!(genrap.geom.geom_doc.ImageRgn.eqW(this, obj)) || !(genrap.geom.geom_doc.ImageRgn.eqH(this, obj)))))) {
                return false;
            }
            return true;
        }

        private static bool eqX(genrap.geom.geom_doc.ImageRgn o1, genrap.geom.geom_doc.ImageRgn o2) {
            long value = o1.getX();
            long value2 = o2.getX();
            return (value==value2);
        }

        private static bool eqY(genrap.geom.geom_doc.ImageRgn o1, genrap.geom.geom_doc.ImageRgn o2) {
            long value = o1.getY();
            long value2 = o2.getY();
            return (value==value2);
        }

        private static bool eqW(genrap.geom.geom_doc.ImageRgn o1, genrap.geom.geom_doc.ImageRgn o2) {
            long value = o1.getW();
            long value2 = o2.getW();
            return (value==value2);
        }

        private static bool eqH(genrap.geom.geom_doc.ImageRgn o1, genrap.geom.geom_doc.ImageRgn o2) {
            long value = o1.getH();
            long value2 = o2.getH();
            return (value==value2);
        }

        /// <summary>
        /// Example output: {x=0, y=0, w=10, h=20}.
        /// </summary>
        public  override System.String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(this.getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(this.getH());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Shallow copy; ObjectImpl.clone runs first and may raise the declared
        /// CloneNotSupportedException before any copy is made.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable, append-only list of ImageRgn held in a ListObjectArray. Only add and get are
    /// offered, so elements cannot be replaced or removed through this type.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ImageRgns : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty instance, equivalent to calling the public constructor.
        /// </summary>
        public static readonly ImageRgns EMPTY = new ImageRgns();
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

        private ImageRgns(schema.runtime.@internal.datatypes.ListObjectArray arr) : base() {
            this.arr = arr;
        }

        public ImageRgns() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
        }

        /// <summary>
        /// Takes a same-reference shortcut, then leaves element comparison to
        /// ListObjectArray.Equals.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.ImageRgns obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return this.arr.Equals(obj.arr);
        }

        public  override bool Equals(object obj) {
            if (((obj is ImageRgns) && this.eq(((ImageRgns)(obj))))) {
                return true;
            }
            return false;
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// Rejects null elements, then returns a new list wrapping the array's result.
        /// </summary>
        public virtual ImageRgns add(ImageRgn elem) {
            schema.runtime.err.SchemaException.ensure(!(elem == null));
            return new ImageRgns(this.arr.add(elem));
        }

        /// <summary>
        /// Casts the stored object back to ImageRgn. add is the only shown way elements enter, and
        /// it takes only ImageRgn values.
        /// </summary>
        public virtual ImageRgn get(int ix) {
            return ((ImageRgn)(this.arr.get(ix)));
        }

        /// <summary>
        /// Each element prints through ImageRgn.ToString, for example [{x=0, y=0, w=10, h=20},
        /// {x=5, y=5, w=1, h=1}].
        /// </summary>
        public  override System.String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i<this.size()); i++) {
                sb.append(((object)(this.get(i))));
                if ((i<(this.size()-1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Delegates to the array, matching eq, which compares the arrays.
        /// </summary>
        public  override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable pair of an RSFont and a WeightText, both required to be non-null, with a hash code
    /// computed on first use and cached.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LText : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 72790937;
        /// <summary>
        /// Cache for GetHashCode; the value 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.document.RSFont font;
        private readonly genrap.geom.geom_doc.WeightText text;

        private LText(genrap.reportschema.document.RSFont font, genrap.geom.geom_doc.WeightText text) : base() {
            this.hash = 0;
            this.font = font;
            this.text = text;
        }

        /// <summary>
        /// Both arguments must be non-null. With setFont and setText checking the same, every
        /// instance holds two non-null references, which GetHashCode relies on when it calls their
        /// GetHashCode directly.
        /// </summary>
        public static genrap.geom.geom_doc.LText create(genrap.reportschema.document.RSFont font, genrap.geom.geom_doc.WeightText text) {
            schema.runtime.err.SchemaException.ensure(!(font == null));
            schema.runtime.err.SchemaException.ensure(!(text == null));
            return new LText(font, text);
        }

        public virtual genrap.reportschema.document.RSFont getFont() {
            return this.font;
        }

        public virtual genrap.geom.geom_doc.WeightText getText() {
            return this.text;
        }

        /// <summary>
        /// Returns a new pair with the font replaced. The text object is shared, and the new
        /// instance starts with an empty hash cache.
        /// </summary>
        public virtual genrap.geom.geom_doc.LText setFont(genrap.reportschema.document.RSFont font) {
            schema.runtime.err.SchemaException.ensure(!(font == null));
            return new LText(font, this.text);
        }

        /// <summary>
        /// Returns a new pair with the text replaced; the null check keeps the non-null rule in
        /// place.
        /// </summary>
        public virtual genrap.geom.geom_doc.LText setText(genrap.geom.geom_doc.WeightText text) {
            schema.runtime.err.SchemaException.ensure(!(text == null));
            return new LText(this.font, text);
        }

        public  override bool Equals(object obj) {
            if (((obj is LText) && this.eq(((LText)(obj))))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true. Otherwise font is
        /// compared first, then text, each through its own eq.
        /// </summary>
        public virtual bool eq(LText obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((!(genrap.geom.geom_doc.LText.eqFont(this, obj)) || !(genrap.geom.geom_doc.LText.eqText(this, obj)))) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the null-aware pattern, although create and the setters keep font non-null.
        /// </summary>
        private static bool eqFont(genrap.geom.geom_doc.LText o1, genrap.geom.geom_doc.LText o2) {
            genrap.reportschema.document.RSFont value = o1.getFont();
            genrap.reportschema.document.RSFont value2 = o2.getFont();
            if ((value != null)) {
                return !((value2 == null)||!(value.eq(value2)));
            }
            return (value2==null);
        }

        private static bool eqText(genrap.geom.geom_doc.LText o1, genrap.geom.geom_doc.LText o2) {
            genrap.geom.geom_doc.WeightText value = o1.getText();
            genrap.geom.geom_doc.WeightText value2 = o2.getText();
            if ((value != null)) {
                return !((value2 == null)||!(value.eq(value2)));
            }
            return (value2==null);
        }

        /// <summary>
        /// Example shape: {font=..., text=...}, with each part printed through its own ToString.
        /// </summary>
        public  override System.String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("font=");
            sb.append(((object)(this.getFont())));
            sb.append(", ");
            sb.append("text=");
            sb.append(((object)(this.getText())));
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed once, on the first call, and stored in hash. It starts from the type constant
        /// and, for each field, adds that field's own constant to the field's hash before XORing it
        /// in. Because font and text are both non-null on every instance, no null check is needed.
        /// </summary>
        public  override int GetHashCode() {
            if ((this.hash==0)) {
                int h = 72790937;
                h = (h^(this.font.GetHashCode()+-606049889));
                h = (h^(this.text.GetHashCode()+-605642115));
                // Zero is the not-computed marker, so a computed 0 is replaced by the type
                // constant. For example, if the XORs produce 0, 72790937 is stored and returned on
                // every later call without computing again.
                this.hash = ((h==0)? 72790937 : h);
            }
            return this.hash;
        }

        /// <summary>
        /// Shallow copy taken after the ObjectImpl.clone call. The copy also carries the cached
        /// hash value, which stays valid because font and text are shared and unchanged.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
