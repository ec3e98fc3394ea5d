/*
 * Holds one grid's layout settings as an immutable value with twelve fields, and lets a schema
 * runtime build it and read it back field by field. create checks the required parts, and each
 * setter copies every field into a new instance; eq, Equals and a lazily cached GetHashCode
 * compare and hash all twelve fields in declaration order. Constr gathers values through
 * FieldConstr, which must be driven in index order 0 to 11 with nextFieldConstr or one of the two
 * skip calls, then done, before dispose passes the collected values to create. FieldTraverser
 * reads the same indexes back and reports which fields hold their defaults, so writing and reading
 * share one field numbering.
 */
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.err;

using genrap.fileformatold.types.@base;

namespace genrap.fileformatold.types.document {

/// <summary>
/// Immutable: every setter returns a new RSGrid and leaves this one unchanged. Fields 7 to 10
/// (headers and footers) are the only ones that may be null; create and the setters reject null for
/// the rest.
/// </summary>
public class RSGrid : ImmObject {

    /// <summary>
    /// Static descriptor built from this type's Type object and shared by every instance.
    /// </summary>
    public static readonly Schema SCHEMA = new Schema(typeof(RSGrid));
    public const string           TYPE_NAME = "RSGrid";
    /// <summary>
    /// Seeds the hash mix in GetHashCode. It is also the value stored when the mix comes out as
    /// zero.
    /// </summary>
    private const int             TYPE_HASH = -1868496601;
    /// <summary>
    /// The only field that is not readonly. GetHashCode writes it the first time it is called; 0
    /// means the hash has not been computed yet.
    /// </summary>
    private int                   hash;
    private readonly IterRef      baseRef;
    private readonly genrap.fileformatold.types.document.RSHAlign hAlign;
    private readonly genrap.fileformatold.types.@base.Length       indent;
    private readonly genrap.fileformatold.types.document.RSMargin  margin;
    private readonly bool         avoidBreakingRows;
    private readonly genrap.fileformatold.types.document.RSGridBorder border;
    private readonly genrap.fileformatold.types.document.RSGridColumns columns;
    private readonly genrap.fileformatold.types.document.RSGridHeader normalHeader;
    private readonly genrap.fileformatold.types.document.RSGridHeader normalFooter;
    private readonly genrap.fileformatold.types.document.RSGridPageHeader pageHeader;
    private readonly genrap.fileformatold.types.document.RSGridPageHeader pageFooter;
    private readonly bool         addBorderThickness;
    /// <summary>
    /// The default objects below are read only by skipNextDefField and isDefault. create applies no
    /// defaults, so a grid built directly from create holds exactly what the caller passed.
    /// </summary>
    private static readonly genrap.fileformatold.types.document.RSHAlign DEFAULT_HALIGN_VALUE = genrap.fileformatold.types.document.RSHAlign.createCenter();
    private static readonly genrap.fileformatold.types.@base.Length      DEFAULT_INDENT_VALUE = genrap.fileformatold.types.@base.Length.create(0.0, "pt");
    /// <summary>
    /// The default margin is four Length values of 0.0 with unit "%".
    /// </summary>
    private static readonly genrap.fileformatold.types.document.RSMargin DEFAULT_MARGIN_VALUE = genrap.fileformatold.types.document.RSMargin.create(genrap.fileformatold.types.@base.Length.create(0.0, "%"), genrap.fileformatold.types.@base.Length.create(0.0, "%"), genrap.fileformatold.types.@base.Length.create(0.0, "%"), genrap.fileformatold.types.@base.Length.create(0.0, "%"));
    private const bool            DEFAULT_AVOIDBREAKINGROWS_VALUE = true;
    private const bool            DEFAULT_ADDBORDERTHICKNESS_VALUE = false;

    /// <summary>
    /// Does no checking of its own. Every path in this class that builds a grid first passes the
    /// arguments through create's checks or the checking setter. hash starts at 0 so each new grid
    /// computes its own value.
    /// </summary>
    private RSGrid(IterRef baseRef, genrap.fileformatold.types.document.RSHAlign hAlign, genrap.fileformatold.types.@base.Length indent, genrap.fileformatold.types.document.RSMargin margin, bool avoidBreakingRows, genrap.fileformatold.types.document.RSGridBorder border, genrap.fileformatold.types.document.RSGridColumns columns, genrap.fileformatold.types.document.RSGridHeader normalHeader, genrap.fileformatold.types.document.RSGridHeader normalFooter, genrap.fileformatold.types.document.RSGridPageHeader pageHeader, genrap.fileformatold.types.document.RSGridPageHeader pageFooter, bool addBorderThickness) {
        hash = 0;
        this.baseRef = baseRef;
        this.hAlign = hAlign;
        this.indent = indent;
        this.margin = margin;
        this.avoidBreakingRows = avoidBreakingRows;
        this.border = border;
        this.columns = columns;
        this.normalHeader = normalHeader;
        this.normalFooter = normalFooter;
        this.pageHeader = pageHeader;
        this.pageFooter = pageFooter;
        this.addBorderThickness = addBorderThickness;
    }

    /// <summary>
    /// Parameters ending in OrNull are optional. Every other reference must be non-null, or
    /// SchemaException is thrown.
    /// </summary>
    public static RSGrid create(IterRef baseRef, genrap.fileformatold.types.document.RSHAlign hAlign, genrap.fileformatold.types.@base.Length indent, genrap.fileformatold.types.document.RSMargin margin, bool avoidBreakingRows, genrap.fileformatold.types.document.RSGridBorder border, genrap.fileformatold.types.document.RSGridColumns columns, genrap.fileformatold.types.document.RSGridHeader normalHeaderOrNull, genrap.fileformatold.types.document.RSGridHeader normalFooterOrNull, genrap.fileformatold.types.document.RSGridPageHeader pageHeaderOrNull, genrap.fileformatold.types.document.RSGridPageHeader pageFooterOrNull, bool addBorderThickness) {
        // The checks run in parameter order, and the first one that fails throws before any
        // instance exists.
        SchemaException.ensure(baseRef != null);
        SchemaException.ensure(hAlign != null);
        SchemaException.ensure(indent != null);
        SchemaException.ensure(margin != null);
        // avoidBreakingRows is a bool and cannot be null, so this check always passes.
        SchemaException.ensure(true);
        SchemaException.ensure(border != null);
        SchemaException.ensure(columns != null);
        // The four optional header and footer parameters get no check at all. addBorderThickness
        // is a bool and gets only this check, which always passes.
        SchemaException.ensure(true);
        // The OrNull arguments go in unchanged, so a null here becomes an absent header or footer
        // that the tryGet getters later report as null.
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, addBorderThickness);
    }

    /// <summary>
    /// The getters return the stored references as they are. eq, ToString and the traverser all
    /// read fields through these virtual getters, so an override changes what those methods see.
    /// </summary>
    public virtual IterRef getBaseRef() {
        return baseRef;
    }

    public virtual genrap.fileformatold.types.document.RSHAlign getHAlign() {
        return hAlign;
    }

    public virtual genrap.fileformatold.types.@base.Length getIndent() {
        return indent;
    }

    public virtual genrap.fileformatold.types.document.RSMargin getMargin() {
        return margin;
    }

    public virtual bool getAvoidBreakingRows() {
        return avoidBreakingRows;
    }

    public virtual genrap.fileformatold.types.document.RSGridBorder getBorder() {
        return border;
    }

    public virtual genrap.fileformatold.types.document.RSGridColumns getColumns() {
        return columns;
    }

    /// <summary>
    /// The tryGet prefix marks the four getters that may return null. Callers must check the result
    /// before they dereference it.
    /// </summary>
    public virtual genrap.fileformatold.types.document.RSGridHeader tryGetNormalHeader() {
        return normalHeader;
    }

    public virtual genrap.fileformatold.types.document.RSGridHeader tryGetNormalFooter() {
        return normalFooter;
    }

    public virtual genrap.fileformatold.types.document.RSGridPageHeader tryGetPageHeader() {
        return pageHeader;
    }

    public virtual genrap.fileformatold.types.document.RSGridPageHeader tryGetPageFooter() {
        return pageFooter;
    }

    public virtual bool getAddBorderThickness() {
        return addBorderThickness;
    }

    /// <summary>
    /// Each checking setter validates only its own argument, then copies the other eleven fields
    /// into a new grid. For example, g.setIndent(x) returns a copy whose indent is x, while
    /// g.getIndent() and g's cached hash stay as they were.
    /// </summary>
    public virtual RSGrid setBaseRef(IterRef baseRef) {
        SchemaException.ensure(baseRef != null);
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual RSGrid setHAlign(genrap.fileformatold.types.document.RSHAlign hAlign) {
        SchemaException.ensure(hAlign != null);
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual RSGrid setIndent(genrap.fileformatold.types.@base.Length indent) {
        SchemaException.ensure(indent != null);
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual RSGrid setMargin(genrap.fileformatold.types.document.RSMargin margin) {
        SchemaException.ensure(margin != null);
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    /// <summary>
    /// A bool cannot be null, so this check always passes and the setter only copies.
    /// </summary>
    public virtual RSGrid setAvoidBreakingRows(bool avoidBreakingRows) {
        SchemaException.ensure(true);
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual RSGrid setBorder(genrap.fileformatold.types.document.RSGridBorder border) {
        SchemaException.ensure(border != null);
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    public virtual RSGrid setColumns(genrap.fileformatold.types.document.RSGridColumns columns) {
        SchemaException.ensure(columns != null);
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    /// <summary>
    /// Passing null removes the normal header. No check is made because the field is optional.
    /// </summary>
    public virtual RSGrid setNormalHeader(genrap.fileformatold.types.document.RSGridHeader normalHeaderOrNull) {
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    /// <summary>
    /// Works like setNormalHeader. Passing null gives a copy with no normal footer.
    /// </summary>
    public virtual RSGrid setNormalFooter(genrap.fileformatold.types.document.RSGridHeader normalFooterOrNull) {
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooterOrNull, pageHeader, pageFooter, addBorderThickness);
    }

    /// <summary>
    /// Passing null gives a copy with no page header. Any other value replaces it without a check.
    /// </summary>
    public virtual RSGrid setPageHeader(genrap.fileformatold.types.document.RSGridPageHeader pageHeaderOrNull) {
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeaderOrNull, pageFooter, addBorderThickness);
    }

    /// <summary>
    /// Passing null gives a copy with no page footer.
    /// </summary>
    public virtual RSGrid setPageFooter(genrap.fileformatold.types.document.RSGridPageHeader pageFooterOrNull) {
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooterOrNull, addBorderThickness);
    }

    public virtual RSGrid setAddBorderThickness(bool addBorderThickness) {
        SchemaException.ensure(true);
        return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness);
    }

    /// <summary>
    /// A null obj or an object that is not an RSGrid fails the is test and gives false. An instance
    /// of a subclass passes the test and is compared field by field.
    /// </summary>
    override public bool Equals(object obj) {
        return obj is RSGrid && eq((RSGrid)obj);
    }

    /// <summary>
    /// Fields are compared in declaration order and the method stops at the first difference. The
    /// null-aware helpers also cover the optional headers and footers.
    /// </summary>
    public virtual bool eq(RSGrid obj) {
        // Makes a.eq(null) false, as Equals already is, instead of letting the field helpers
        // dereference null.
        if(obj == null) {
            return false;
        }
        // The same reference is always equal to itself, so none of the twelve fields need to be
        // compared.
        if(this == obj) {
            return true;
        }
        // Each helper receives both grids and reads them through the getters, so this instance and
        // obj are treated the same way.
        if(!eqBaseRef(this, obj)) return false;
        if(!eqHAlign(this, obj))  return false;
        if(!eqIndent(this, obj))  return false;
        if(!eqMargin(this, obj))  return false;
        if(!eqAvoidBreakingRows(this, obj)) return false;
        if(!eqBorder(this, obj))  return false;
        if(!eqColumns(this, obj)) return false;
        if(!eqNormalHeader(this, obj)) return false;
        if(!eqNormalFooter(this, obj)) return false;
        if(!eqPageHeader(this, obj)) return false;
        if(!eqPageFooter(this, obj)) return false;
        if(!eqAddBorderThickness(this, obj)) return false;
        return true;
    }

    /// <summary>
    /// Every reference helper follows one pattern: two nulls are equal, exactly one null is
    /// unequal, and two non-null values defer to the component's own eq. For grids built by create
    /// or the setters, the null branches only come into play for fields 7 to 10.
    /// </summary>
    private static bool eqBaseRef(RSGrid o1, RSGrid o2) {
        IterRef v1 = o1.getBaseRef();
        IterRef v2 = o2.getBaseRef();
        // Example: if v1 is null and v2 is non-null, the first branch gives false. If both are
        // non-null, v1.eq(v2) decides.
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqHAlign(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.document.RSHAlign v1 = o1.getHAlign();
        genrap.fileformatold.types.document.RSHAlign v2 = o2.getHAlign();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqIndent(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.@base.Length v1 = o1.getIndent();
        genrap.fileformatold.types.@base.Length v2 = o2.getIndent();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqMargin(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.document.RSMargin v1 = o1.getMargin();
        genrap.fileformatold.types.document.RSMargin v2 = o2.getMargin();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// The two bool fields are plain values and are compared directly, with no null handling.
    /// </summary>
    private static bool eqAvoidBreakingRows(RSGrid o1, RSGrid o2) {
        bool v1 = o1.getAvoidBreakingRows();
        bool v2 = o2.getAvoidBreakingRows();
        return v1 == v2;
    }

    private static bool eqBorder(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.document.RSGridBorder v1 = o1.getBorder();
        genrap.fileformatold.types.document.RSGridBorder v2 = o2.getBorder();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqColumns(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.document.RSGridColumns v1 = o1.getColumns();
        genrap.fileformatold.types.document.RSGridColumns v2 = o2.getColumns();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /// <summary>
    /// This is the first helper where both grids can really hold null. Two grids with no normal
    /// header are equal on this field.
    /// </summary>
    private static bool eqNormalHeader(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.document.RSGridHeader v1 = o1.tryGetNormalHeader();
        genrap.fileformatold.types.document.RSGridHeader v2 = o2.tryGetNormalHeader();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqNormalFooter(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.document.RSGridHeader v1 = o1.tryGetNormalFooter();
        genrap.fileformatold.types.document.RSGridHeader v2 = o2.tryGetNormalFooter();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqPageHeader(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.document.RSGridPageHeader v1 = o1.tryGetPageHeader();
        genrap.fileformatold.types.document.RSGridPageHeader v2 = o2.tryGetPageHeader();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqPageFooter(RSGrid o1, RSGrid o2) {
        genrap.fileformatold.types.document.RSGridPageHeader v1 = o1.tryGetPageFooter();
        genrap.fileformatold.types.document.RSGridPageHeader v2 = o2.tryGetPageFooter();
        return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    private static bool eqAddBorderThickness(RSGrid o1, RSGrid o2) {
        bool v1 = o1.getAddBorderThickness();
        bool v2 = o2.getAddBorderThickness();
        return v1 == v2;
    }

    /// <summary>
    /// Builds text such as {baseRef=..., hAlign=..., ..., addBorderThickness=...}, with the fields
    /// in declaration order and separated by ", ".
    /// </summary>
    override public string ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        // The (object) casts pick the object overload of append, so each component is written in
        // its own string form.
        sb.append("baseRef=").append((object)getBaseRef());
        sb.append(", ");
        sb.append("hAlign=").append((object)getHAlign());
        sb.append(", ");
        sb.append("indent=").append((object)getIndent());
        sb.append(", ");
        sb.append("margin=").append((object)getMargin());
        sb.append(", ");
        // The bool goes to the bool overload of append, with no cast.
        sb.append("avoidBreakingRows=").append(getAvoidBreakingRows());
        sb.append(", ");
        sb.append("border=").append((object)getBorder());
        sb.append(", ");
        sb.append("columns=").append((object)getColumns());
        sb.append(", ");
        sb.append("normalHeader=").append((object)tryGetNormalHeader());
        sb.append(", ");
        sb.append("normalFooter=").append((object)tryGetNormalFooter());
        sb.append(", ");
        sb.append("pageHeader=").append((object)tryGetPageHeader());
        sb.append(", ");
        sb.append("pageFooter=").append((object)tryGetPageFooter());
        sb.append(", ");
        sb.append("addBorderThickness=").append(getAddBorderThickness());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// The hash is built from the same twelve fields eq compares. Grids that are equal field by
    /// field therefore hash the same, as long as each component's GetHashCode agrees with its eq.
    /// </summary>
    override public int GetHashCode() {
        // unchecked lets the additions wrap around on overflow instead of throwing, which is
        // intended for hash mixing.
        unchecked {
            // Zero marks "not yet computed", so the hash is built lazily once and cached. Because
            // of this, a computed value of zero must never be stored, or it would be recomputed on
            // every call.
            if(hash == 0) {
                // The seed keeps the mix specific to this type, even when every field contributes
                // the same amount.
                int h = TYPE_HASH;
                // baseRef, hAlign, indent, margin, border and columns are dereferenced without a
                // null check; this relies on create and the setters having rejected null for them.
                h ^= baseRef.GetHashCode() + 1558666418;
                // Each field's hash is offset by its own constant before the XOR. Without the
                // offsets, two fields whose parts hash alike would cancel, since x ^ x is 0.
                h ^= hAlign.GetHashCode() + 1716318413;
                h ^= indent.GetHashCode() + 1786264060;
                h ^= margin.GetHashCode() + 1889193726;
                // The true and false constants differ (799018558 against -799018559), so flipping
                // the flag always changes the hash. The same pattern is used for
                // addBorderThickness.
                h ^= !avoidBreakingRows ? 799018558 : -799018559;
                // A negative offset is simply added. Inside unchecked, a sum past int.MaxValue
                // wraps to a negative number instead of throwing.
                h ^= border.GetHashCode() + 1587199356;
                h ^= columns.GetHashCode() + -1453950835;
                // An absent optional part still contributes its constant, so a null header and a
                // header whose hash is 0 mix the same value. Equality still tells them apart.
                h ^= normalHeader != null ? normalHeader.GetHashCode() + 1388908452 : 1388908452;
                h ^= normalFooter != null ? normalFooter.GetHashCode() + 1341317810 : 1341317810;
                h ^= pageHeader != null ? pageHeader.GetHashCode() + -1136596148 : -1136596148;
                h ^= pageFooter != null ? pageFooter.GetHashCode() + -1184186790 : -1184186790;
                h ^= !addBorderThickness ? 1606209768 : -1606209769;
                // If the mix happens to come out as 0, TYPE_HASH is stored instead, so the cache
                // check above treats it as computed and two equal grids still get the same hash.
                hash = h != 0 ? h : TYPE_HASH;
            }
            // After the first call, this value is returned straight from the cache and no field is
            // read again.
            return hash;
        }
    }

    /// <summary>
    /// The traverser reads this grid through FieldTraverser using indexes 0 to 11, the same
    /// numbering Constr writes in.
    /// </summary>
    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new FieldTraverser(this));
    }

    /// <summary>
    /// Returns a fresh builder. Because done can succeed only once per Constr, each builder
    /// completes one construction sequence.
    /// </summary>
    public static Constr constructor() {
        return new Constr();
    }

    // ------ CONSTRUCTOR ACCESSORS -------

    public class Constr {
        /// <summary>
        /// next is the index of the next field to open. next - 1 is the field currently open, which
        /// disposePrevious closes.
        /// </summary>
        private int                     next;
        /// <summary>
        /// Set by done. dispose refuses to build until it is true, and done refuses to run a second
        /// time.
        /// </summary>
        private bool                    isDone;
        /// <summary>
        /// Each sub-constructor field is non-null only while its field is open. disposePrevious
        /// turns it into the matching Val field and then clears it.
        /// </summary>
        private IterRef.Constr          baseRefConstrOrNull;
        private genrap.fileformatold.types.document.RSHAlign.Constr hAlignConstrOrNull;
        private genrap.fileformatold.types.@base.Length.Constr       indentConstrOrNull;
        private genrap.fileformatold.types.document.RSMargin.Constr  marginConstrOrNull;
        private SimpleConstr            avoidBreakingRowsConstrOrNull;
        private genrap.fileformatold.types.document.RSGridBorder.Constr borderConstrOrNull;
        private genrap.fileformatold.types.document.RSGridColumns.Constr columnsConstrOrNull;
        private genrap.fileformatold.types.document.RSGridHeader.Constr normalHeaderConstrOrNull;
        private genrap.fileformatold.types.document.RSGridHeader.Constr normalFooterConstrOrNull;
        private genrap.fileformatold.types.document.RSGridPageHeader.Constr pageHeaderConstrOrNull;
        private genrap.fileformatold.types.document.RSGridPageHeader.Constr pageFooterConstrOrNull;
        private SimpleConstr            addBorderThicknessConstrOrNull;
        /// <summary>
        /// The Val fields collect the finished values. Each is filled either when its
        /// sub-constructor is disposed or by a skip call, and dispose passes all twelve to create.
        /// </summary>
        private IterRef                 baseRefVal;
        private genrap.fileformatold.types.document.RSHAlign             hAlignVal;
        private genrap.fileformatold.types.@base.Length indentVal;
        private genrap.fileformatold.types.document.RSMargin            marginVal;
        private bool                          avoidBreakingRowsVal;
        private genrap.fileformatold.types.document.RSGridBorder         borderVal;
        private genrap.fileformatold.types.document.RSGridColumns        columnsVal;
        private genrap.fileformatold.types.document.RSGridHeader         normalHeaderVal;
        private genrap.fileformatold.types.document.RSGridHeader         normalFooterVal;
        private genrap.fileformatold.types.document.RSGridPageHeader     pageHeaderVal;
        private genrap.fileformatold.types.document.RSGridPageHeader     pageFooterVal;
        private bool                          addBorderThicknessVal;

        /// <summary>
        /// With next at 0, the first disposePrevious call hits case -1 and does nothing, because no
        /// field is open yet.
        /// </summary>
        public Constr() {
            next = 0;
            isDone = false;
            baseRefConstrOrNull = null;
            hAlignConstrOrNull = null;
            indentConstrOrNull = null;
            marginConstrOrNull = null;
            avoidBreakingRowsConstrOrNull = null;
            borderConstrOrNull = null;
            columnsConstrOrNull = null;
            normalHeaderConstrOrNull = null;
            normalFooterConstrOrNull = null;
            pageHeaderConstrOrNull = null;
            pageFooterConstrOrNull = null;
            addBorderThicknessConstrOrNull = null;
        }

        /// <summary>
        /// The FieldConstr writes straight into this Constr's fields. Any wrappers made over the
        /// same Constr therefore share one next counter and one set of values.
        /// </summary>
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new FieldConstr(this));
        }

        /// <summary>
        /// Valid only after done(). Null checks on the required fields happen again in create.
        /// </summary>
        public virtual RSGrid dispose() {
            SchemaException.ensure(isDone);
            // isDone stays true, so later dispose calls build further grids from the same
            // collected values. Each of those grids compares equal to the first.
            return RSGrid.create(baseRefVal, hAlignVal, indentVal, marginVal, avoidBreakingRowsVal, borderVal, columnsVal, normalHeaderVal, normalFooterVal, pageHeaderVal, pageFooterVal, addBorderThicknessVal);
        }

        public class FieldConstr : StructConstr {
            /// <summary>
            /// The builder whose counter and value fields every method of this class reads and
            /// writes.
            /// </summary>
            private Constr owner;

            /// <summary>
            /// Example: after nextFieldConstr opens index 5, next is 6. The following call lands on
            /// case 5 here, turns the border sub-constructor into borderVal, and clears it.
            /// </summary>
            private void disposePrevious() {
                // Finishes the field opened by the previous nextFieldConstr or skip call. next has
                // already been advanced past that field, so next - 1 is its index; -1 means no
                // field has been opened yet.
                switch(this.owner.next - 1) {
                    case -1 :
                        break;
                    // baseRef, border and columns are required. If their sub-constructor is
                    // missing here, the field was skipped, which is not allowed.
                    case 0 :
                        // ensure throws SchemaException if the required baseRef was never opened,
                        // so a missing field fails at the next step instead of surfacing later as
                        // a null.
                        SchemaException.ensure(this.owner.baseRefConstrOrNull != null);
                        this.owner.baseRefVal = this.owner.baseRefConstrOrNull.dispose();
                        this.owner.baseRefConstrOrNull = null;
                        break;
                    // Optional and defaulted fields can be skipped. When they are skipped, no
                    // sub-constructor exists and the value set by the skip call is kept.
                    case 1 :
                        if(this.owner.hAlignConstrOrNull != null) {
                            this.owner.hAlignVal = this.owner.hAlignConstrOrNull.dispose();
                            this.owner.hAlignConstrOrNull = null;
                        }
                        break;
                    case 2 :
                        if(this.owner.indentConstrOrNull != null) {
                            this.owner.indentVal = this.owner.indentConstrOrNull.dispose();
                            this.owner.indentConstrOrNull = null;
                        }
                        break;
                    case 3 :
                        if(this.owner.marginConstrOrNull != null) {
                            this.owner.marginVal = this.owner.marginConstrOrNull.dispose();
                            this.owner.marginConstrOrNull = null;
                        }
                        break;
                    case 4 :
                        if(this.owner.avoidBreakingRowsConstrOrNull != null) {
                            // A bool field's sub-constructor returns a value that asBool converts
                            // before it is stored.
                            this.owner.avoidBreakingRowsVal = this.owner.avoidBreakingRowsConstrOrNull.dispose().asBool();
                            this.owner.avoidBreakingRowsConstrOrNull = null;
                        }
                        break;
                    case 5 :
                        // border is required like baseRef. Skip calls reject index 5, so its
                        // sub-constructor must have been opened.
                        SchemaException.ensure(this.owner.borderConstrOrNull != null);
                        this.owner.borderVal = this.owner.borderConstrOrNull.dispose();
                        this.owner.borderConstrOrNull = null;
                        break;
                    case 6 :
                        // columns is required in the same way; skip calls reject index 6 as well.
                        SchemaException.ensure(this.owner.columnsConstrOrNull != null);
                        this.owner.columnsVal = this.owner.columnsConstrOrNull.dispose();
                        this.owner.columnsConstrOrNull = null;
                        break;
                    case 7 :
                        // A header opened with nextFieldConstr is taken from its sub-constructor.
                        // A skipped one keeps the null that skipNextOptField stored.
                        if(this.owner.normalHeaderConstrOrNull != null) {
                            this.owner.normalHeaderVal = this.owner.normalHeaderConstrOrNull.dispose();
                            this.owner.normalHeaderConstrOrNull = null;
                        }
                        break;
                    case 8 :
                        if(this.owner.normalFooterConstrOrNull != null) {
                            this.owner.normalFooterVal = this.owner.normalFooterConstrOrNull.dispose();
                            this.owner.normalFooterConstrOrNull = null;
                        }
                        break;
                    case 9 :
                        if(this.owner.pageHeaderConstrOrNull != null) {
                            this.owner.pageHeaderVal = this.owner.pageHeaderConstrOrNull.dispose();
                            this.owner.pageHeaderConstrOrNull = null;
                        }
                        break;
                    case 10 :
                        if(this.owner.pageFooterConstrOrNull != null) {
                            this.owner.pageFooterVal = this.owner.pageFooterConstrOrNull.dispose();
                            this.owner.pageFooterConstrOrNull = null;
                        }
                        break;
                    case 11 :
                        // Index 11 is reached here only from done, because nothing is opened after
                        // the last field.
                        if(this.owner.addBorderThicknessConstrOrNull != null) {
                            this.owner.addBorderThicknessVal = this.owner.addBorderThicknessConstrOrNull.dispose().asBool();
                            this.owner.addBorderThicknessConstrOrNull = null;
                        }
                        break;
                    default :
                        // Reached only once next has passed 12. The earlier call that pushed it
                        // there already threw in its own switch on index 12.
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Fields must be supplied strictly in index order 0 to 11. Each call closes the
            /// previous field first, then opens a sub-constructor for the next one. Asking past
            /// index 11 throws.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() {
                // The previous field must be closed before the counter moves. Otherwise its
                // sub-constructor would never be turned into a value.
                this.disposePrevious();
                // The post-increment means the switch sees the old index. Example: with next at 0,
                // case 0 opens baseRef and next becomes 1.
                switch(this.owner.next++) {
                    case 0 :
                        owner.baseRefConstrOrNull = IterRef.constructor();
                        return owner.baseRefConstrOrNull.asUntyped();
                    case 1 :
                        owner.hAlignConstrOrNull = genrap.fileformatold.types.document.RSHAlign.constructor();
                        return owner.hAlignConstrOrNull.asUntyped();
                    case 2 :
                        owner.indentConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                        return owner.indentConstrOrNull.asUntyped();
                    case 3 :
                        owner.marginConstrOrNull = genrap.fileformatold.types.document.RSMargin.constructor();
                        return owner.marginConstrOrNull.asUntyped();
                    case 4 :
                        owner.avoidBreakingRowsConstrOrNull = SimpleConstr.create();
                        // The bool fields use a SimpleConstr wrapped directly in an UntypedConstr,
                        // since these fields have no typed constructor with asUntyped.
                        return new UntypedConstr(owner.avoidBreakingRowsConstrOrNull);
                    case 5 :
                        owner.borderConstrOrNull = genrap.fileformatold.types.document.RSGridBorder.constructor();
                        return owner.borderConstrOrNull.asUntyped();
                    case 6 :
                        owner.columnsConstrOrNull = genrap.fileformatold.types.document.RSGridColumns.constructor();
                        return owner.columnsConstrOrNull.asUntyped();
                    case 7 :
                        owner.normalHeaderConstrOrNull = genrap.fileformatold.types.document.RSGridHeader.constructor();
                        return owner.normalHeaderConstrOrNull.asUntyped();
                    case 8 :
                        owner.normalFooterConstrOrNull = genrap.fileformatold.types.document.RSGridHeader.constructor();
                        return owner.normalFooterConstrOrNull.asUntyped();
                    case 9 :
                        owner.pageHeaderConstrOrNull = genrap.fileformatold.types.document.RSGridPageHeader.constructor();
                        return owner.pageHeaderConstrOrNull.asUntyped();
                    case 10 :
                        owner.pageFooterConstrOrNull = genrap.fileformatold.types.document.RSGridPageHeader.constructor();
                        return owner.pageFooterConstrOrNull.asUntyped();
                    case 11 :
                        owner.addBorderThicknessConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(owner.addBorderThicknessConstrOrNull);
                    default :
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Only fields 7 to 10 (headers and footers) may be skipped as absent. Any other index
            /// throws. The counter still advances before the switch checks the index.
            /// </summary>
            public virtual void skipNextOptField() {
                // Required and defaulted indexes reach the default branch and throw, so this call
                // cannot leave baseRef, border or columns unset.
                this.disposePrevious();
                switch(this.owner.next++) {
                    case 7 :
                        // null means absent, which create accepts for these four parameters.
                        this.owner.normalHeaderVal = null;
                        break;
                    case 8 :
                        this.owner.normalFooterVal = null;
                        break;
                    case 9 :
                        this.owner.pageHeaderVal = null;
                        break;
                    case 10 :
                        this.owner.pageFooterVal = null;
                        break;
                    default :
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Only fields 1 to 4 and 11 have defaults that can be skipped. The values written here
            /// must match the ones isDefault compares against, or a grid written with defaults left
            /// out would read back differently.
            /// </summary>
            public virtual void skipNextDefField() {
                // Required and optional-only indexes throw here. For example, index 7 has no
                // default, so it must be skipped with skipNextOptField.
                this.disposePrevious();
                switch(this.owner.next++) {
                    case 1 :
                        // Every grid that skips this field shares the same static default
                        // instance.
                        this.owner.hAlignVal = DEFAULT_HALIGN_VALUE;
                        break;
                    case 2 :
                        this.owner.indentVal = DEFAULT_INDENT_VALUE;
                        break;
                    case 3 :
                        this.owner.marginVal = DEFAULT_MARGIN_VALUE;
                        break;
                    case 4 :
                        // Mirrors DEFAULT_AVOIDBREAKINGROWS_VALUE. Keep both in step.
                        this.owner.avoidBreakingRowsVal = true;
                        break;
                    case 11 :
                        // Mirrors DEFAULT_ADDBORDERTHICKNESS_VALUE.
                        this.owner.addBorderThicknessVal = false;
                        break;
                    default :
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Requires all 12 fields to have been opened or skipped. A second done call fails the
            /// first check.
            /// </summary>
            public virtual void done() {
                // Guards against a second done call, which would close index 11 again and push it
                // through a cleared sub-constructor.
                SchemaException.ensure(!owner.isDone);
                // next equals 12 only when indexes 0 to 11 were each opened or skipped, one call
                // per index.
                SchemaException.ensure(this.owner.next == 12);
                // The last field, index 11, is only closed here, because no later nextFieldConstr
                // call will close it.
                this.disposePrevious();
                // From here on, dispose may build the grid.
                this.owner.isDone = true;
            }

            public FieldConstr(Constr owner) {
                this.owner = owner;
            }
        } // class
    } //class

    // ------ TRAVERSER IMPLEMENTATION -------

    public class FieldTraverser : StructTraverser {
        /// <summary>
        /// The grid whose fields are read. It is set once by the constructor.
        /// </summary>
        private RSGrid grid;

        /// <summary>
        /// Field indexes match the Constr order 0 to 11. An absent optional header or footer gives
        /// null instead of a traverser.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex) {
            // Each call builds a new traverser and nothing is cached, so asking for the same index
            // twice gives two separate traversers over the same component.
            switch(fieldIndex) {
                case 0 :
                    return this.grid.getBaseRef().traverser();
                case 1 :
                    return this.grid.getHAlign().traverser();
                case 2 :
                    return this.grid.getIndent().traverser();
                case 3 :
                    return this.grid.getMargin().traverser();
                case 4 :
                    // Bool fields are wrapped in a SimpleVal, matching the SimpleConstr that
                    // Constr uses for them on the write side.
                    return new SchemaTraverser(SimpleVal.createBool(this.grid.getAvoidBreakingRows()));
                case 5 :
                    return this.grid.getBorder().traverser();
                case 6 :
                    return this.grid.getColumns().traverser();
                case 7 :
                    // Returning null for an absent header matches skipNextOptField on the write
                    // side, which stores null for index 7.
                    return this.grid.tryGetNormalHeader() == null ? null : this.grid.tryGetNormalHeader().traverser();
                case 8 :
                    return this.grid.tryGetNormalFooter() == null ? null : this.grid.tryGetNormalFooter().traverser();
                case 9 :
                    return this.grid.tryGetPageHeader() == null ? null : this.grid.tryGetPageHeader().traverser();
                case 10 :
                    return this.grid.tryGetPageFooter() == null ? null : this.grid.tryGetPageFooter().traverser();
                case 11 :
                    return new SchemaTraverser(SimpleVal.createBool(this.grid.getAddBorderThickness()));
                default :
                    throw SchemaException.err();
            }
        }

        /// <summary>
        /// Reports whether a field holds its default value, so a writer can leave it out. Fields
        /// that have no default always report false.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            // Must stay equal to DEFAULT_AVOIDBREAKINGROWS_VALUE and to the value used in
            // skipNextDefField.
            bool avoidBreakingRowsDefault = true;
            switch(fieldIndex) {
                case 1 :
                    // This uses the same null-aware pattern as the eq helpers, with the default
                    // value on the left. A grid that got its alignment from skipNextDefField holds
                    // the very same default instance.
                    return RSGrid.DEFAULT_HALIGN_VALUE == null ? this.grid.getHAlign() == null : this.grid.getHAlign() != null && RSGrid.DEFAULT_HALIGN_VALUE.eq(this.grid.getHAlign());
                case 2 :
                    return RSGrid.DEFAULT_INDENT_VALUE == null ? this.grid.getIndent() == null : this.grid.getIndent() != null && RSGrid.DEFAULT_INDENT_VALUE.eq(this.grid.getIndent());
                case 3 :
                    return RSGrid.DEFAULT_MARGIN_VALUE == null ? this.grid.getMargin() == null : this.grid.getMargin() != null && RSGrid.DEFAULT_MARGIN_VALUE.eq(this.grid.getMargin());
                case 4 :
                    // Example: a grid with avoidBreakingRows true reports true and the field can
                    // be left out. With false it reports false, and the value has to be written.
                    return avoidBreakingRowsDefault == this.grid.getAvoidBreakingRows();
                case 11 :
                    // Only true when the flag is false, which is its default.
                    return !this.grid.getAddBorderThickness();
                default :
                    // Indexes 0 and 5 to 10 have no default and give false. An out-of-range index
                    // also gives false here, where tryGetField would throw.
                    return false;
            }
        }

        /// <summary>
        /// The traverser keeps a reference to the grid and makes no copy of its fields.
        /// </summary>
        public FieldTraverser(RSGrid grid) {
            this.grid = grid;
        }
    } // class
} // class

} // package
