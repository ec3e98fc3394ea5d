/*
 * Defines value types for a report schema whose fields are readonly, apart from a cached hash: a
 * selected remapper (a key paired with an action), an array wrapper of those, a three-string
 * dictionary, table errors and dimensions, a table row line pointer, and validation errors with
 * their kind. Each type is built through static factories that reject null parts with
 * SchemaException.ensure, and every set method returns a new instance instead of changing the
 * receiver. Record types compare field by field through eq. Tagged unions store an int variant
 * plus one object value, with isX and asX pairs guarding the cast. ValidationError nests a
 * ValidationErrorKind, which can in turn hold a TableError.
 */
using ocean.common;
using java.util;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.reportschema { 

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelectedRemapper : ImmObject {
        /// <summary>
        /// Seed for the hash mix below. It is also the replacement value when the mixed hash comes
        /// out as zero.
        /// </summary>
        private const int TYPE_HASH = -1700206065;
        /// <summary>
        /// Lazily filled hash cache, where zero means not yet computed. It is the only field that
        /// changes after construction.
        /// </summary>
        private int hash;
        private readonly RemapperKey key;
        private readonly RemapperAction action;
        private SelectedRemapper(RemapperKey key, RemapperAction action) {
            this.hash = 0;
            this.key = key;
            this.action = action;
        }
        public static SelectedRemapper create(RemapperKey key, RemapperAction action) {
            SchemaException.ensure(key != null);
            SchemaException.ensure(action != null);
            return new SelectedRemapper(key, action);
        }
        public virtual RemapperKey getKey() {
            return key;
        }
        public virtual RemapperAction getAction() {
            return action;
        }
        /// <summary>
        /// Returns a copy with the new key and the current action, leaving the receiver untouched.
        /// setAction below works the same way for the other field.
        /// </summary>
        public virtual SelectedRemapper setKey(RemapperKey key) {
            SchemaException.ensure(key != null);
            return new SelectedRemapper(key, action);
        }
        public virtual SelectedRemapper setAction(RemapperAction action) {
            SchemaException.ensure(action != null);
            return new SelectedRemapper(key, action);
        }
        public override bool Equals(object obj) {
            return (obj is SelectedRemapper) && eq((SelectedRemapper)obj);
        }
        /// <summary>
        /// Checks reference identity first as a shortcut, then compares key and action through
        /// their own eq methods.
        /// </summary>
        public virtual bool eq(SelectedRemapper obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            return eqKey(this, obj) && eqAction(this, obj);
        }
        /// <summary>
        /// The null branches count two null fields as equal. Instances built through create never
        /// have null fields, so in practice this falls through to val1.eq(val2).
        /// </summary>
        private static bool eqKey(SelectedRemapper o1, SelectedRemapper o2) { var val1 = o1.getKey(); var val2 = o2.getKey(); return val1 == null ? val2 == null : (val2 != null && val1.eq(val2)); }
        private static bool eqAction(SelectedRemapper o1, SelectedRemapper o2) { var val1 = o1.getAction(); var val2 = o2.getAction(); return val1 == null ? val2 == null : (val2 != null && val1.eq(val2)); }
        public override string ToString() { StringBuffer sb = new StringBuffer(); sb.append("{"); sb.append("key="); sb.append((object)getKey()); sb.append(", "); sb.append("action="); sb.append((object)getAction()); sb.append("}"); return sb.ToString(); }
        /// <summary>
        /// XORs the seed with each field's hash plus a fixed offset. A result of exactly 0 would
        /// look like an empty cache on the next call, so it is stored as TYPE_HASH instead; after
        /// that, every call returns the stored value without recomputing.
        /// </summary>
        public override int GetHashCode() { if (hash == 0) { int h = TYPE_HASH; h = h ^ (key.GetHashCode() + 1227380495); h = h ^ (action.GetHashCode() + 1547552646); hash = h != 0 ? h : TYPE_HASH; } return hash; }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SelectedRemapperArray : ImmObject {
        /// <summary>
        /// Shared empty instance, equivalent to what the public no-argument constructor builds
        /// around ObjectArray.ZERO.
        /// </summary>
        public static readonly SelectedRemapperArray EMPTY = new SelectedRemapperArray();
        private readonly ObjectArray arr;
        private SelectedRemapperArray(ObjectArray arr) {
            this.arr = arr;
        }
        public  SelectedRemapperArray(): this(ObjectArray.ZERO) {
        }
        /// <summary>
        /// Equality and hashing delegate entirely to the wrapped ObjectArray, so two wrappers are
        /// equal exactly when their arrays compare equal.
        /// </summary>
        public virtual bool eq(SelectedRemapperArray obj) { return arr.Equals((object)obj.arr); }
        public override bool Equals(object obj) { return (obj is SelectedRemapperArray) && eq((SelectedRemapperArray)obj); }
        public virtual int size() { return arr.size(); }
        /// <summary>
        /// The add, put and insert methods reject a null element. remove and move below take no
        /// element, so they only pass the index or positions through to ObjectArray.
        /// </summary>
        public virtual SelectedRemapperArray add(SelectedRemapper elem) { SchemaException.ensure(elem != null); return new SelectedRemapperArray(arr.add(elem)); }
        public virtual SelectedRemapperArray put(int i, SelectedRemapper elem) { SchemaException.ensure(elem != null); return new SelectedRemapperArray(arr.put(i, elem)); }
        public virtual SelectedRemapperArray insert(int pos, SelectedRemapper elem) { SchemaException.ensure(elem != null); return new SelectedRemapperArray(arr.insert(pos, elem)); }
        public virtual SelectedRemapperArray remove(int index) { return new SelectedRemapperArray(arr.remove(index)); }
        public virtual SelectedRemapperArray move(int oldpos, int newpos) { return new SelectedRemapperArray(arr.move(oldpos, newpos)); }
        /// <summary>
        /// Appends the other array's elements one at a time in order, creating a new wrapper per
        /// element. For example, [a] concat [b, c] goes [a] → [a, b] → [a, b, c]. An empty argument
        /// returns this same instance.
        /// </summary>
        public virtual SelectedRemapperArray concat(SelectedRemapperArray obj) { SelectedRemapperArray result = this; for (int i = 0;i < obj.size(); i ++) result = result.add(obj.get(i)); return result; }
        /// <summary>
        /// Casts the stored object back to SelectedRemapper. The adding methods only accept that
        /// type, so the cast holds for elements they placed.
        /// </summary>
        public virtual SelectedRemapper get(int ix) { return (SelectedRemapper)arr.get(ix); }
        public virtual int find(SelectedRemapper elem) { return arr.find(elem); }
        /// <summary>
        /// Puts a comma only between elements, so two elements print as "[x, y]" and an empty array
        /// prints as "[]".
        /// </summary>
        public override string ToString() { StringBuffer sb = new StringBuffer(); sb.append("[");  for (int i = 0;i < size(); i ++) { sb.append((object)get(i)); if (i < size() - 1) sb.append(", "); }  sb.append("]"); return sb.ToString(); }
        public override int GetHashCode() { return arr.GetHashCode(); }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SimpleDataDict : ImmObject {
        private const int TYPE_HASH = 1976113778;
        private int hash;
        private readonly string error;
        private readonly string noData;
        private readonly string areaTooSmall;
        private SimpleDataDict(string error, string noData, string areaTooSmall) {
            this.hash = 0;
            this.error = error;
            this.noData = noData;
            this.areaTooSmall = areaTooSmall;
        }
        /// <summary>
        /// All three strings must be non-null; an empty string passes the check.
        /// </summary>
        public static SimpleDataDict create(string error, string noData, string areaTooSmall) {
            SchemaException.ensure(error != null);
            SchemaException.ensure(noData != null);
            SchemaException.ensure(areaTooSmall != null);
            return new SimpleDataDict(error, noData, areaTooSmall);
        }
        public virtual string getError() {
            return error;
        }
        public virtual string getNoData() {
            return noData;
        }
        public virtual string getAreaTooSmall() {
            return areaTooSmall;
        }
        public virtual SimpleDataDict setError(string error) {
            SchemaException.ensure(error != null);
            return new SimpleDataDict(error, noData, areaTooSmall);
        }
        public virtual SimpleDataDict setNoData(string noData) {
            SchemaException.ensure(noData != null);
            return new SimpleDataDict(error, noData, areaTooSmall);
        }
        public virtual SimpleDataDict setAreaTooSmall(string areaTooSmall) {
            SchemaException.ensure(areaTooSmall != null);
            return new SimpleDataDict(error, noData, areaTooSmall);
        }
        public override bool Equals(object obj) {
            return (obj is SimpleDataDict) && eq((SimpleDataDict)obj);
        }
        public virtual bool eq(SimpleDataDict obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            return eqError(this, obj) && eqNoData(this, obj) && eqAreaTooSmall(this, obj);
        }
        /// <summary>
        /// Compares the strings by value with Equals, not by reference.
        /// </summary>
        private static bool eqError(SimpleDataDict o1, SimpleDataDict o2) { var val1 = o1.getError(); var val2 = o2.getError(); return val1 == null ? val2 == null : (val2 != null && val1.Equals((object)val2)); }
        private static bool eqNoData(SimpleDataDict o1, SimpleDataDict o2) { var val1 = o1.getNoData(); var val2 = o2.getNoData(); return val1 == null ? val2 == null : (val2 != null && val1.Equals((object)val2)); }
        private static bool eqAreaTooSmall(SimpleDataDict o1, SimpleDataDict o2) { var val1 = o1.getAreaTooSmall(); var val2 = o2.getAreaTooSmall(); return val1 == null ? val2 == null : (val2 != null && val1.Equals((object)val2)); }
        public override string ToString() { StringBuffer sb = new StringBuffer(); sb.append("{"); sb.append("error="); sb.append(getError()); sb.append(", "); sb.append("noData="); sb.append(getNoData()); sb.append(", "); sb.append("areaTooSmall="); sb.append(getAreaTooSmall()); sb.append("}"); return sb.ToString(); }
        /// <summary>
        /// Uses the same mixing scheme as SelectedRemapper, but hashes each string through the
        /// runtime's string hashCode helper. Each field gets its own fixed offset, so swapping two
        /// equal-length field values generally changes the result. A zero result is again replaced
        /// by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() { if (hash == 0) { int h = TYPE_HASH; h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(error) + -1608507720); h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(noData) + 1929376347); h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(areaTooSmall) + -329646832); hash = h != 0 ? h : TYPE_HASH; } return hash; }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TableError : ImmObject {
        private const int TYPE_HASH = 464958202;
        private TableError(int variant) {
            this.variant = variant;
        }
        /// <summary>
        /// The singletons are the only objects built through the private constructor, so no other
        /// variant value can occur.
        /// </summary>
        private static readonly TableError CONST_SIZE = new TableError(0);
        public static TableError createSize() {
            return CONST_SIZE;
        }
        private static readonly TableError CONST_BORDERS = new TableError(1);
        public static TableError createBorders() {
            return CONST_BORDERS;
        }
        /// <summary>
        /// Performs an exhaustive check over the variants and does nothing for a known one. For any
        /// other variant it throws the error built by Err.errM.
        /// </summary>
        public virtual void match() {
            if (isSize()) { }
            else if (isBorders()) { }
            else throw Err.errM(this);
        }
        public virtual bool isSize() { return variant == 0; }
        public virtual bool isBorders() { return variant == 1; }
        private readonly int variant;
        public override string ToString() {
            if (isSize()) return "size";
            if (isBorders()) return "borders";
            throw SchemaException.err();
        }
        /// <summary>
        /// Compares only the variant, so equality does not depend on sharing the singleton
        /// instance.
        /// </summary>
        public virtual bool eq(TableError obj) {
            if (obj == null) return false;
            return variant == obj.variant;
        }
        public override bool Equals(object obj) {
            return (obj is TableError) && eq((TableError)obj);
        }
        public override int GetHashCode() {
            // Addition binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH.
            // Variant 0 gives 1601 ^ TYPE_HASH, and variant 1 gives (-78+1601) = 1523 ^ TYPE_HASH.
            // No cache is kept because the cost is constant.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TableHDims : ImmObject {
        private const int TYPE_HASH = 466349669;
        private int hash;
        private readonly int variant;
        /// <summary>
        /// Holds the payload as an object, typed only by the variant. Read it through asWidths or
        /// asIndent.
        /// </summary>
        private readonly object value;
        private TableHDims(int variant, object value) {
            this.hash = 0;
            // The only null check, and both factories pass through it, so value is never null.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static TableHDims createWidths(LengthArray value) {
            return new TableHDims(0, value);
        }
        public static TableHDims createIndent(genrap.reportschema.@base.Length value) {
            return new TableHDims(1, value);
        }
        public virtual bool isWidths() { return variant == 0; }
        /// <summary>
        /// Refuses to cast unless the variant matches, so asking a variant-1 value for asWidths
        /// fails in ensure instead of in the cast.
        /// </summary>
        public virtual LengthArray asWidths() {
            SchemaException.ensure(isWidths());
            return (LengthArray)value;
        }
        public virtual bool isIndent() { return variant == 1; }
        public virtual genrap.reportschema.@base.Length asIndent() {
            SchemaException.ensure(isIndent());
            return (genrap.reportschema.@base.Length)value;
        }
        public virtual void match() {
            if (isWidths()) { }
            else if (isIndent()) { }
            else throw Err.errM(this);
        }
        /// <summary>
        /// Calls the accessor for the current variant and discards the result. This exercises the
        /// variant check and the cast without using the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (isWidths()) { asWidths(); }
            else if (isIndent()) { asIndent(); }
            else throw Err.errM(this);
        }
        public override string ToString() {
            // Prints the tag and the payload's own text, for example widths(...) or indent(...).
            if (isWidths()) return "widths(" + asWidths() + ")";
            if (isIndent()) return "indent(" + asIndent() + ")";
            throw SchemaException.err();
        }
        public virtual bool eq(TableHDims obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            // Equal only when both the variant and the payload match. The payload is compared with
            // its own Equals.
            return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }
        public override bool Equals(object obj) {
            return (obj is TableHDims) && eq((TableHDims)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed comes from the variant: 1601 for widths and 1523 for indent. It is
                // XORed with the payload hash, which goes through the string helper when the
                // payload is a string and the object helper otherwise. The TYPE_HASH branch only
                // runs for a null payload, which the constructor rules out.
                int h = variant * (variant - 79) + 1601; if (value != null) h = h ^ (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)); else { h = h ^ TYPE_HASH; }
                // Maps a zero hash to TYPE_HASH so that zero keeps meaning "not yet computed".
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TableRowLinePtr : ImmObject {
        private const int TYPE_HASH = -1661013650;
        private int hash;
        private readonly int row;
        private readonly CellLinePtrs cellLines;
        private TableRowLinePtr(int row, CellLinePtrs cellLines) {
            this.hash = 0;
            this.row = row;
            this.cellLines = cellLines;
        }
        public static TableRowLinePtr create(int row, CellLinePtrs cellLines) {
            // The row check accepts every int, including negative values. Only cellLines is
            // actually required to be non-null.
            SchemaException.ensure(true);
            SchemaException.ensure(cellLines != null);
            return new TableRowLinePtr(row, cellLines);
        }
        public virtual int getRow() {
            return row;
        }
        public virtual CellLinePtrs getCellLines() {
            return cellLines;
        }
        public virtual TableRowLinePtr setRow(int row) {
            SchemaException.ensure(true);
            return new TableRowLinePtr(row, cellLines);
        }
        public virtual TableRowLinePtr setCellLines(CellLinePtrs cellLines) {
            SchemaException.ensure(cellLines != null);
            return new TableRowLinePtr(row, cellLines);
        }
        public override bool Equals(object obj) {
            return (obj is TableRowLinePtr) && eq((TableRowLinePtr)obj);
        }
        public virtual bool eq(TableRowLinePtr obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            return eqRow(this, obj) && eqCellLines(this, obj);
        }
        /// <summary>
        /// The row is a plain int, so it is compared with == and has no null case.
        /// </summary>
        private static bool eqRow(TableRowLinePtr o1, TableRowLinePtr o2) { var val1 = o1.getRow(); var val2 = o2.getRow(); return val1 == val2; }
        private static bool eqCellLines(TableRowLinePtr o1, TableRowLinePtr o2) { var val1 = o1.getCellLines(); var val2 = o2.getCellLines(); return val1 == null ? val2 == null : (val2 != null && val1.eq(val2)); }
        public override string ToString() { StringBuffer sb = new StringBuffer(); sb.append("{"); sb.append("row="); sb.append(getRow()); sb.append(", "); sb.append("cellLines="); sb.append((object)getCellLines()); sb.append("}"); return sb.ToString(); }
        /// <summary>
        /// The row enters the mix directly, plus an offset. Int addition wraps on overflow, so a
        /// large row still yields a valid hash.
        /// </summary>
        public override int GetHashCode() { if (hash == 0) { int h = TYPE_HASH; h = h ^ (row + 1227387530); h = h ^ (cellLines.GetHashCode() + -1918904467); hash = h != 0 ? h : TYPE_HASH; } return hash; }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValidationError : ImmObject {
        private const int TYPE_HASH = -1091259153;
        private int hash;
        private readonly genrap.reportschema.selAndPtrs.RSContentElemPtr place;
        private readonly ValidationErrorKind kind;
        private ValidationError(genrap.reportschema.selAndPtrs.RSContentElemPtr place, ValidationErrorKind kind) {
            this.hash = 0;
            this.place = place;
            this.kind = kind;
        }
        public static ValidationError create(genrap.reportschema.selAndPtrs.RSContentElemPtr place, ValidationErrorKind kind) {
            SchemaException.ensure(place != null);
            SchemaException.ensure(kind != null);
            return new ValidationError(place, kind);
        }
        public virtual genrap.reportschema.selAndPtrs.RSContentElemPtr getPlace() {
            return place;
        }
        public virtual ValidationErrorKind getKind() {
            return kind;
        }
        public virtual ValidationError setPlace(genrap.reportschema.selAndPtrs.RSContentElemPtr place) {
            SchemaException.ensure(place != null);
            return new ValidationError(place, kind);
        }
        public virtual ValidationError setKind(ValidationErrorKind kind) {
            SchemaException.ensure(kind != null);
            return new ValidationError(place, kind);
        }
        public override bool Equals(object obj) {
            return (obj is ValidationError) && eq((ValidationError)obj);
        }
        public virtual bool eq(ValidationError obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            return eqPlace(this, obj) && eqKind(this, obj);
        }
        /// <summary>
        /// Place and kind are compared through their own eq methods. Two errors with the same place
        /// but different kinds are unequal.
        /// </summary>
        private static bool eqPlace(ValidationError o1, ValidationError o2) { var val1 = o1.getPlace(); var val2 = o2.getPlace(); return val1 == null ? val2 == null : (val2 != null && val1.eq(val2)); }
        private static bool eqKind(ValidationError o1, ValidationError o2) { var val1 = o1.getKind(); var val2 = o2.getKind(); return val1 == null ? val2 == null : (val2 != null && val1.eq(val2)); }
        public override string ToString() { StringBuffer sb = new StringBuffer(); sb.append("{"); sb.append("place="); sb.append((object)getPlace()); sb.append(", "); sb.append("kind="); sb.append((object)getKind()); sb.append("}"); return sb.ToString(); }
        /// <summary>
        /// Calls GetHashCode on both fields without a null test, relying on create and the setters
        /// having refused nulls.
        /// </summary>
        public override int GetHashCode() { if (hash == 0) { int h = TYPE_HASH; h = h ^ (place.GetHashCode() + -1598544457); h = h ^ (kind.GetHashCode() + -605906716); hash = h != 0 ? h : TYPE_HASH; } return hash; }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValidationErrorKind : ImmObject {
        private const int TYPE_HASH = 449205539;
        private int hash;
        private readonly int variant;
        private readonly object value;
        private ValidationErrorKind(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Each createX factory fixes the variant number and passes the payload through the null
        /// check in the constructor.
        /// </summary>
        public static ValidationErrorKind createParagraph(ParagraphErrorDesc value) {
            return new ValidationErrorKind(0, value);
        }
        public static ValidationErrorKind createTable(TableError value) {
            return new ValidationErrorKind(1, value);
        }
        public static ValidationErrorKind createGrid(GridError value) {
            return new ValidationErrorKind(2, value);
        }
        public static ValidationErrorKind createChart(ChartError value) {
            return new ValidationErrorKind(3, value);
        }
        public static ValidationErrorKind createCondSel(CondSelName value) {
            return new ValidationErrorKind(4, value);
        }
        /// <summary>
        /// Builds the paragraph payload from a position and a ParagraphErrorKind, then wraps it as
        /// variant 0.
        /// </summary>
        public static ValidationErrorKind mkParagraph(int pos, ParagraphErrorKind kind) {
            return createParagraph(ParagraphErrorDesc.create(pos, kind));
        }
        /// <summary>
        /// Wraps a name in a CondSelName before storing it as variant 4.
        /// </summary>
        public static ValidationErrorKind mkCondSel(string name) {
            return createCondSel(CondSelName.create(name));
        }
        public virtual bool isParagraph() { return variant == 0; }
        public virtual ParagraphErrorDesc asParagraph() {
            SchemaException.ensure(isParagraph());
            return (ParagraphErrorDesc)value;
        }
        public virtual bool isTable() { return variant == 1; }
        public virtual TableError asTable() {
            SchemaException.ensure(isTable());
            return (TableError)value;
        }
        public virtual bool isGrid() { return variant == 2; }
        public virtual GridError asGrid() {
            SchemaException.ensure(isGrid());
            return (GridError)value;
        }
        public virtual bool isChart() { return variant == 3; }
        public virtual ChartError asChart() {
            SchemaException.ensure(isChart());
            return (ChartError)value;
        }
        public virtual bool isCondSel() { return variant == 4; }
        public virtual CondSelName asCondSel() {
            SchemaException.ensure(isCondSel());
            return (CondSelName)value;
        }
        /// <summary>
        /// Performs an exhaustive check over all five variants. The throw can only run for a
        /// variant number outside 0 to 4, and the factories never produce one.
        /// </summary>
        public virtual void match() {
            if (isParagraph()) { }
            else if (isTable()) { }
            else if (isGrid()) { }
            else if (isChart()) { }
            else if (isCondSel()) { }
            else throw Err.errM(this);
        }
        /// <summary>
        /// Like match, but for the current variant it also runs the matching asX accessor, so a
        /// payload of the wrong type would fail here.
        /// </summary>
        public virtual void matchUnpack() {
            if (isParagraph()) { asParagraph(); }
            else if (isTable()) { asTable(); }
            else if (isGrid()) { asGrid(); }
            else if (isChart()) { asChart(); }
            else if (isCondSel()) { asCondSel(); }
            else throw Err.errM(this);
        }
        public override string ToString() {
            if (isParagraph()) return "paragraph(" + asParagraph() + ")";
            if (isTable()) return "table(" + asTable() + ")";
            if (isGrid()) return "grid(" + asGrid() + ")";
            if (isChart()) return "chart(" + asChart() + ")";
            if (isCondSel()) return "condSel(" + asCondSel() + ")";
            // No factory produces a variant outside 0 to 4, so this line is reached only if the
            // variant is outside that range.
            throw SchemaException.err();
        }
        public virtual bool eq(ValidationErrorKind obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            // When the payload is a TableError, value.Equals ends up comparing only that
            // TableError's variant.
            return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }
        public override bool Equals(object obj) {
            return (obj is ValidationErrorKind) && eq((ValidationErrorKind)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The variant seeds are 1601, 1523, 1447, 1373 and 1301 for variants 0 to 4. Each
                // is XORed with the payload hash, and the payload is never null, so the TYPE_HASH
                // branch does not run. A zero result is stored as TYPE_HASH on the next line.
                int h = variant * (variant - 79) + 1601; if (value != null) h = h ^ (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)); else { h = h ^ TYPE_HASH; }
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
