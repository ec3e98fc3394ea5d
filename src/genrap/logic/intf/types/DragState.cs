/*
 * Models a drag in progress as a tagged union: an int variant selects one of seven cases, and
 * every case except normal carries a non-null payload object with that case's data. Callers build
 * instances with the create* factories, or with the mk* helpers that first build the payload from
 * pointers and coordinates. They then test the case with an is* method before reading the payload
 * through the matching as* method. Instances never change after construction, and equality,
 * hashing and ToString all dispatch on the variant.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.geom.intf.types;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.logic.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DragState : Object, ImmObject {
    /// <summary>
    /// Creates the single payload-free instance that createNormal hands to every caller.
    /// </summary>
    static DragState() {
        CONST_NORMAL = new DragState(0);
    }

    /// <summary>
    /// Fallback hash, used both when there is no payload and when the computed hash comes out as
    /// zero.
    /// </summary>
    const int TYPE_HASH = (0x643ae79d);
    /// <summary>
    /// Lazily cached hash code; zero means not yet computed, which is why GetHashCode never stores
    /// zero.
    /// </summary>
    int hash = 0;

    static readonly DragState CONST_NORMAL = new DragState(0);
    /// <summary>
    /// Case tag set by the factories: 0 normal, 1 line, 2 column, 3 row, 4 external, 5 grid column
    /// move, 6 chart.
    /// </summary>
    readonly int variant;
    /// <summary>
    /// Payload for the current case; null only for the normal case, because the two-argument
    /// constructor requires a non-null value.
    /// </summary>
    readonly Object value;

    /// <summary>
    /// Payload-free constructor, used only for the normal case.
    /// </summary>
    DragState(int variant) {
        this.@variant = variant;
        this.@value = null;
    }

    DragState(int variant, Object value) {
        // @value is the same identifier as value, so this checks the parameter before it is
        // stored, not the still-unset field.
        SchemaException.ensure(@value != null);
        this.@variant = variant;
        this.@value = value;
    }

    public static DragState createNormal() {
        return CONST_NORMAL;
    }

    public static DragState createLine(CaretPos value) {
        return new DragState(1, value);
    }

    public static DragState createColumn(DragColumn value) {
        return new DragState(2, value);
    }

    public static DragState createRow(DragRow value) {
        return new DragState(3, value);
    }

    public static DragState createExternal(DragExternal value) {
        return new DragState(4, value);
    }

    public static DragState createGridColMove(DragGridCol value) {
        return new DragState(5, value);
    }

    public static DragState createChart(DragChart value) {
        return new DragState(6, value);
    }

    /// <summary>
    /// The mk* helpers build the payload and wrap it in one step, so mkColumn(p, x) gives the same
    /// result as createColumn(DragColumn.create(p, x)).
    /// </summary>
    public static DragState mkColumn(ColumnPtr ptr, long x) {
        return createColumn(DragColumn.create(ptr, x));
    }

    public static DragState mkRow(RowPtr ptr, long y, int pageIx) {
        return createRow(DragRow.create(ptr, y, pageIx));
    }

    /// <summary>
    /// placeOrNull is passed on unchanged, so accepting or rejecting a null place is left to
    /// DragExternal.create.
    /// </summary>
    public static DragState mkExternal(RSPlace placeOrNull, bool canDrop, bool realExternal) {
        return createExternal(DragExternal.create(placeOrNull, canDrop, realExternal));
    }

    public static DragState mkGridColMove(RSReportContPtr ptr, int pos, int srcCol, int target) {
        return createGridColMove(DragGridCol.create(ptr, pos, srcCol, target));
    }

    public static DragState mkChart(RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize) {
        return createChart(DragChart.create(ptrChart, positionOrSize));
    }

    public virtual bool isNormal() {
        return (variant == 0);
    }

    public virtual bool isLine() {
        return (variant == 1);
    }

    /// <summary>
    /// Each as* accessor first confirms the matching is* test through SchemaException.ensure, so
    /// reading the payload as the wrong case is caught by that check rather than at the cast.
    /// </summary>
    public virtual CaretPos asLine() {
        SchemaException.ensure(isLine());
        return (CaretPos) value;
    }

    public virtual bool isColumn() {
        return (variant == 2);
    }

    public virtual DragColumn asColumn() {
        SchemaException.ensure(isColumn());
        return (DragColumn) value;
    }

    public virtual bool isRow() {
        return (variant == 3);
    }

    public virtual DragRow asRow() {
        SchemaException.ensure(isRow());
        return (DragRow) value;
    }

    public virtual bool isExternal() {
        return (variant == 4);
    }

    public virtual DragExternal asExternal() {
        SchemaException.ensure(isExternal());
        return (DragExternal) value;
    }

    public virtual bool isGridColMove() {
        return (variant == 5);
    }

    public virtual DragGridCol asGridColMove() {
        SchemaException.ensure(isGridColMove());
        return (DragGridCol) value;
    }

    public virtual bool isChart() {
        return (variant == 6);
    }

    public virtual DragChart asChart() {
        SchemaException.ensure(isChart());
        return (DragChart) value;
    }

    /// <summary>
    /// Walks the is* tests in tag order and takes no action in any branch; a tag outside 0 to 6
    /// falls through to Err.errM.
    /// </summary>
    public virtual void match() {
        if (isNormal()) {
        }
        else if (isLine()) {
        }
        else if (isColumn()) {
        }
        else if (isRow()) {
        }
        else if (isExternal()) {
        }
        else if (isGridColMove()) {
        }
        else if (isChart()) {
        }
        else throw Err.errM(this);
    }

    /// <summary>
    /// Like match, but also calls the case's as* accessor, which runs its ensure check; the
    /// returned payload is discarded.
    /// </summary>
    public virtual void matchUnpack() {
        if (isNormal()) {
        }
        else if (isLine()) {
            asLine();
        }
        else if (isColumn()) {
            asColumn();
        }
        else if (isRow()) {
            asRow();
        }
        else if (isExternal()) {
            asExternal();
        }
        else if (isGridColMove()) {
            asGridColMove();
        }
        else if (isChart()) {
            asChart();
        }
        else throw Err.errM(this);
    }

    /// <summary>
    /// Renders the case name with the payload's text in parentheses, for example
    /// line(&lt;payload&gt;) for a line drag, and plain normal for the payload-free case.
    /// </summary>
    public override String ToString() {
        if (isNormal()) {
            return "normal";
        }

        if (isLine()) {
            return new StringBuffer().append("line(").append(asLine()).append(")").ToString();
        }

        if (isColumn()) {
            return new StringBuffer().append("column(").append(asColumn()).append(")").ToString();
        }

        if (isRow()) {
            return new StringBuffer().append("row(").append(asRow()).append(")").ToString();
        }

        if (isExternal()) {
            return new StringBuffer().append("external(").append(asExternal()).append(")").ToString();
        }

        if (isGridColMove()) {
            return new StringBuffer().append("gridColMove(").append(asGridColMove()).append(")").ToString();
        }

        if (isChart()) {
            return new StringBuffer().append("chart(").append(asChart()).append(")").ToString();
        }

        throw SchemaException.err();
    }

    /// <summary>
    /// Two states are equal when their tags match and their payloads are both null or compare equal
    /// by Equals, so the payload type's own Equals decides value equality.
    /// </summary>
    public virtual bool eq(DragState obj) {
        if (obj == null) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        if (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))) {
            return true;
        }

        return false;
    }

    public override bool Equals(Object obj) {
        return (obj is DragState && eq((DragState) obj));
    }

    /// <summary>
    /// Computed once and cached. Example: for normal, variant 0 gives 0*(0-79)+1601 = 1601, which
    /// is XORed with TYPE_HASH because there is no payload; for a line, 1*(1-79)+1601 = 1523 is
    /// XORed with the payload's hash.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = ((variant) * (variant - (0x4f)) + (0x641));
            if (value != null) {
                // String payloads are hashed with StringImpl.hashCode and all other payloads with
                // ObjectImpl.hashCode.
                h ^= value is String ? StringImpl.hashCode((String) value) : ObjectImpl.hashCode(value);
            }
            else {
                h ^= TYPE_HASH;
            }
            // A zero result is swapped for TYPE_HASH, so zero in hash keeps meaning not yet
            // computed.
            this.hash = (h != 0 ? h : TYPE_HASH);
        }

        return hash;
    }
}
}
