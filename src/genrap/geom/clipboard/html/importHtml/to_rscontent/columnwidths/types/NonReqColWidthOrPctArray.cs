/*
 * Immutable value types for column-width data. Five list wrappers (NonReqColWidthOrPctArray,
 * OptDataCells, OptDataRow, OptTableContent, SpanColsWidth) each hold an ObjectArray, and every
 * edit returns a new wrapper. Three records (OptContentData, OptTableData, SpanColWidth) keep
 * readonly fields and offer create and set methods that return new instances. The types nest:
 * OptTableContent lists OptTableData, whose cells are an OptDataCells of OptDataRow lists of
 * OptContentData, and each OptContentData carries its own OptTableContent, so a table can sit
 * inside a cell. Records compare field by field through eq and cache their hash, while lists leave
 * equality and hashing to ObjectArray.
 */
#pragma warning disable 1591

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths {
namespace types {

    using System;

    
    /// <summary>
    /// Typed immutable list of NonReqColWidthOrPct values backed by an ObjectArray. The
    /// JavaInterfaces attribute names ImmObject as the interface the type stands for, and no member
    /// writes to arr after construction.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NonReqColWidthOrPctArray : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared starting instance. Because no method changes arr, one static object can be handed
        /// to every caller, and building on it with add yields new wrappers while EMPTY itself
        /// stays as it was.
        /// </summary>
        public static readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray EMPTY = new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        /// <summary>
        /// Element store. It is private and readonly, so the only way to get a different list is a
        /// method that wraps the array returned by an ObjectArray call in a new instance.
        /// </summary>
        private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Private so outside code can't wrap an arbitrary ObjectArray holding elements of other
        /// types. Every public path goes through the typed add, put or insert, which keeps the cast
        /// in get valid.
        /// </summary>
        private NonReqColWidthOrPctArray(global::schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
            this.arr = arr;
        }
        /// <summary>
        /// Public no-argument form. It starts from ObjectArray.ZERO, the same array EMPTY wraps,
        /// but yields a separate object.
        /// </summary>
        public NonReqColWidthOrPctArray() : this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Equality is whatever ObjectArray.Equals reports for the two backing arrays. Reading
        /// obj.arr needs a non-null argument, which Equals below ensures with its is test.
        /// </summary>
        public virtual bool eq(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray obj) {
            return ((bool)(this.arr.Equals((object)obj.arr)));
        }
        /// <summary>
        /// The is test turns null and other types into false before eq runs, so lists of different
        /// element types never compare equal here.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray) && this.eq(((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray)(obj))));
        }
        /// <summary>
        /// Element count as reported by the backing array. concat and ToString use it as their loop
        /// bound.
        /// </summary>
        public virtual int size() {
            return ((int)(this.arr.size()));
        }
        /// <summary>
        /// Appends through ObjectArray.add and wraps the result, leaving this instance's arr in
        /// place. A null elem goes to SchemaException.ensure as a false condition before the array
        /// call is reached.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray add(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray(this.arr.add(((object)(elem))));
        }
        /// <summary>
        /// Replaces position i through ObjectArray.put under the same non-null rule as add. What an
        /// out-of-range i does is up to put.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray put(int i, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray(this.arr.put(i, ((object)(elem))));
        }
        /// <summary>
        /// Inserts at pos through ObjectArray.insert with the same non-null rule. The position is
        /// passed on unchecked by this class.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray insert(int pos, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray(this.arr.insert(pos, ((object)(elem))));
        }
        /// <summary>
        /// Takes no element, so no null check is made, and the index goes straight to
        /// ObjectArray.remove.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray remove(int index) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray(this.arr.remove(index));
        }
        /// <summary>
        /// Both positions pass unchanged to ObjectArray.move. This class adds nothing beyond the
        /// new wrapper.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray move(int oldpos, int newpos) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Folds obj into this one element at a time. With obj holding 3 elements, three add calls
        /// run and three intermediate wrappers are built, the last of which is returned. If obj has
        /// size 0, the loop never runs and this same instance comes back.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray concat(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray obj) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPctArray retval_1 = this;
            {
                int i = 0;
                // obj.size() is read again on every pass. obj itself is untouched, since the adds
                // act on retval_1.
                for (; (i < obj.size()); i++) {
                    // Copying goes through add rather than arr, so every element taken from obj
                    // meets the non-null check again.
                    retval_1 = retval_1.add(obj.get(i));
                }
            }
            return retval_1;
        }
        /// <summary>
        /// Casts the stored object back to NonReqColWidthOrPct. Elements can enter only through the
        /// typed add, put and insert, so the cast holds for them.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct get(int ix) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct retval = ((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct)(this.arr.get(ix)));
            return retval;
        }
        /// <summary>
        /// Returns whatever ObjectArray.find reports for elem, unchanged. No null check is made
        /// here.
        /// </summary>
        public virtual int find(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.NonReqColWidthOrPct elem) {
            return ((int)(this.arr.find(((object)(elem)))));
        }
        /// <summary>
        /// Renders brackets around the element strings, joined by ", ". Two elements x and y give
        /// "[x, y]", and a list of size 0 gives "[]".
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("[");
            {
                int i = 0;
                for (; (i < this.size()); i++) {
                    buf.append(((object)(this.get(i))));
                    // The separator follows every element but the last. For size 3 it is written
                    // after indexes 0 and 1 only.
                    if ((i < (this.size() - 1))) {
                        buf.append(", ");
                    }
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        /// <summary>
        /// Uses the backing array's hash, matching eq, which also compares those arrays.
        /// </summary>
        public override int GetHashCode() {
            return ((int)(this.arr.GetHashCode()));
        }
        /// <summary>
        /// Declares a new public virtual MemberwiseClone instead of overriding the protected one on
        /// object. It calls ObjectImpl.clone on this, discards that result, and returns
        /// base.MemberwiseClone, a shallow copy that shares the same arr.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable record pairing a ColWidth with an OptTableContent. create and the set methods are
    /// the only public ways to get one, and both insist on non-null fields.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptContentData : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash mix. It is also the value stored when the mix comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -713860304;
        /// <summary>
        /// Hash cache, where 0 means not yet computed. It is not readonly because GetHashCode fills
        /// it on first use.
        /// </summary>
        private int hash; // = 0
        private readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width;
        private readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent tableContent;
        /// <summary>
        /// Private, so the null checks in create and the setters can't be bypassed from outside.
        /// </summary>
        private OptContentData(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent tableContent) : base() {
            this.hash = 0;
            this.width = width;
            this.tableContent = tableContent;
        }
        /// <summary>
        /// Factory that checks both fields before building. width is checked before tableContent,
        /// so when both are null the width check comes first.
        /// </summary>
        public static global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData create(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent tableContent) {
            global::schema.runtime.err.SchemaException.ensure((width != null));
            global::schema.runtime.err.SchemaException.ensure((tableContent != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData(width, tableContent);
        }
        /// <summary>
        /// Returns the stored width. The field is readonly, so repeated calls give the same
        /// reference.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth getWidth() {
            return this.width;
        }
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent getTableContent() {
            return this.tableContent;
        }
        /// <summary>
        /// Copy-with: returns a new record holding the given width and this record's tableContent,
        /// and this instance is left unchanged. The new record starts with an empty hash cache.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData setWidth(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth width) {
            global::schema.runtime.err.SchemaException.ensure((width != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData(width, this.tableContent);
        }
        /// <summary>
        /// Same pattern for tableContent, keeping this record's width. A null argument is passed to
        /// ensure as false before anything is built.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData setTableContent(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent tableContent) {
            global::schema.runtime.err.SchemaException.ensure((tableContent != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData(this.width, tableContent);
        }
        /// <summary>
        /// Null and foreign types give false here. Objects of the same type go on to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData) && this.eq(((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData)(obj))));
        }
        /// <summary>
        /// Checks null, then reference identity as a shortcut, then width and tableContent in that
        /// order. The &amp;&amp; stops at the first mismatch, so tableContent is not compared when
        /// the widths differ.
        /// </summary>
        public virtual bool eq(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData.eqWidth(this, obj) && global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData.eqTableContent(this, obj));
        }
        /// <summary>
        /// Compares the widths with ColWidth.eq. Two null widths count as equal and one null counts
        /// as unequal, so eq is called only when both are non-null.
        /// </summary>
        private static bool eqWidth(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData o1, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData o2) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth val1 = o1.getWidth();
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth val2 = o2.getWidth();
            return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
        }
        /// <summary>
        /// Same null rule for the nested OptTableContent, whose eq compares the backing arrays of
        /// the two lists.
        /// </summary>
        private static bool eqTableContent(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData o1, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData o2) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent val1 = o1.getTableContent();
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent val2 = o2.getTableContent();
            return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
        }
        /// <summary>
        /// Output has the form {width=W, tableContent=T}, where each part is the field's own
        /// string. The table content therefore appears in the bracket form of
        /// OptTableContent.ToString.
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("{");
            buf.append("width=");
            buf.append(((object)(this.getWidth())));
            buf.append(", ");
            buf.append("tableContent=");
            buf.append(((object)(this.getTableContent())));
            buf.append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Computes the hash once and caches it. It starts from TYPE_HASH, XORs in each field hash
        /// plus its own offset, and stores the result. If the mix lands on 0, TYPE_HASH is stored
        /// instead, so the cache never keeps the 0 that means "not computed" and the work is not
        /// redone on every call.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int val = global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData.TYPE_HASH;
                // Int addition wraps on overflow in the default unchecked context. For example, a
                // width hash of 1592165770 sums to 0 here, and the XOR then leaves val unchanged.
                val = (val ^ (this.width.GetHashCode() + -1592165770));
                val = (val ^ (this.tableContent.GetHashCode() + -313566693));
                // If the XOR steps together give 0, hash becomes -713860304, and later calls
                // return it without recomputing.
                this.hash = ((int)(((val != 0) ? val : global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData.TYPE_HASH)));
            }
            return ((int)(this.hash));
        }
        /// <summary>
        /// Same clone path as the lists. The shallow copy shares width and tableContent and copies
        /// hash as it stands, so a clone of an already-hashed record carries the cached value.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable list of OptDataRow values, built the same way as the other ObjectArray-backed
    /// lists here. OptTableData holds one as its cells.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptDataCells : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared starting list. Every edit returns a new wrapper, so callers can build on EMPTY
        /// without affecting others who hold it.
        /// </summary>
        public static readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells EMPTY = new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Private, so only typed OptDataRow elements ever reach arr.
        /// </summary>
        private OptDataCells(global::schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
            this.arr = arr;
        }
        /// <summary>
        /// Public no-argument form, wrapping the same ObjectArray.ZERO as EMPTY in a separate
        /// object.
        /// </summary>
        public OptDataCells() : this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Two cell lists are equal exactly when ObjectArray.Equals says their arrays are. The
        /// argument must be non-null, which Equals guarantees.
        /// </summary>
        public virtual bool eq(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells obj) {
            return ((bool)(this.arr.Equals((object)obj.arr)));
        }
        /// <summary>
        /// The is check keeps null and other types away from eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells) && this.eq(((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells)(obj))));
        }
        /// <summary>
        /// Row count from the backing array, used as the loop bound by concat and ToString.
        /// </summary>
        public virtual int size() {
            return ((int)(this.arr.size()));
        }
        /// <summary>
        /// Appends a row. A null row goes to SchemaException.ensure as false before ObjectArray.add
        /// is reached.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells add(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells(this.arr.add(((object)(elem))));
        }
        /// <summary>
        /// Replaces the row at i. ObjectArray.put decides what an out-of-range i does.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells put(int i, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells(this.arr.put(i, ((object)(elem))));
        }
        /// <summary>
        /// Inserts a row at pos under the same non-null rule.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells insert(int pos, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells(this.arr.insert(pos, ((object)(elem))));
        }
        /// <summary>
        /// Drops the row at index through ObjectArray.remove, with no element and therefore no null
        /// check.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells remove(int index) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells(this.arr.remove(index));
        }
        /// <summary>
        /// Moves a row from oldpos to newpos. The wrapper adds no checks of its own.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells move(int oldpos, int newpos) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends every row of obj, in index order, through add. For obj of size 0, this same
        /// instance is returned; otherwise one fresh wrapper is built per row.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells concat(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells obj) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells retval_1 = this;
            {
                int i = 0;
                for (; (i < obj.size()); i++) {
                    retval_1 = retval_1.add(obj.get(i));
                }
            }
            return retval_1;
        }
        /// <summary>
        /// Casts back to OptDataRow. This is valid because only rows enter through this class's
        /// typed methods.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow get(int ix) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow retval = ((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow)(this.arr.get(ix)));
            return retval;
        }
        /// <summary>
        /// Passes elem straight to ObjectArray.find without a null check.
        /// </summary>
        public virtual int find(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow elem) {
            return ((int)(this.arr.find(((object)(elem)))));
        }
        /// <summary>
        /// Rows print as inner bracket lists, so two rows holding a and b give "[[a], [b]]".
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("[");
            {
                int i = 0;
                for (; (i < this.size()); i++) {
                    buf.append(((object)(this.get(i))));
                    if ((i < (this.size() - 1))) {
                        buf.append(", ");
                    }
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        /// <summary>
        /// Hash of the backing array, consistent with eq.
        /// </summary>
        public override int GetHashCode() {
            return ((int)(this.arr.GetHashCode()));
        }
        /// <summary>
        /// The shallow copy from base.MemberwiseClone shares arr. The ObjectImpl.clone result is
        /// discarded.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable list of OptContentData values, stored as an entry of OptDataCells.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptDataRow : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared starting row that every caller can build on, since no method alters it.
        /// </summary>
        public static readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow EMPTY = new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Private, so only OptContentData elements reach arr and the cast in get stays valid.
        /// </summary>
        private OptDataRow(global::schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
            this.arr = arr;
        }
        /// <summary>
        /// Public no-argument form, wrapping the same ObjectArray.ZERO as EMPTY in a separate
        /// object.
        /// </summary>
        public OptDataRow() : this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Compares the backing arrays through ObjectArray.Equals.
        /// </summary>
        public virtual bool eq(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow obj) {
            return ((bool)(this.arr.Equals((object)obj.arr)));
        }
        /// <summary>
        /// The is check keeps null and other types away from eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow) && this.eq(((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow)(obj))));
        }
        /// <summary>
        /// Element count from the backing array.
        /// </summary>
        public virtual int size() {
            return ((int)(this.arr.size()));
        }
        /// <summary>
        /// Appends an OptContentData. A null value goes to ensure as false before the array is
        /// touched.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow add(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow(this.arr.add(((object)(elem))));
        }
        /// <summary>
        /// Replaces the entry at i through ObjectArray.put under the same non-null rule.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow put(int i, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow(this.arr.put(i, ((object)(elem))));
        }
        /// <summary>
        /// Inserts at pos through ObjectArray.insert under the same non-null rule.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow insert(int pos, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow(this.arr.insert(pos, ((object)(elem))));
        }
        /// <summary>
        /// Removes the entry at index through ObjectArray.remove.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow remove(int index) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow(this.arr.remove(index));
        }
        /// <summary>
        /// Moves an entry from oldpos to newpos through ObjectArray.move.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow move(int oldpos, int newpos) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's entries one by one through add, so each entry is null-checked again. An
        /// obj of size 0 returns this same instance.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow concat(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow obj) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataRow retval_1 = this;
            {
                int i = 0;
                for (; (i < obj.size()); i++) {
                    retval_1 = retval_1.add(obj.get(i));
                }
            }
            return retval_1;
        }
        /// <summary>
        /// Casts back to OptContentData, which holds for everything that entered through add, put
        /// or insert.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData get(int ix) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData retval = ((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData)(this.arr.get(ix)));
            return retval;
        }
        /// <summary>
        /// Passes elem straight to ObjectArray.find without a null check.
        /// </summary>
        public virtual int find(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptContentData elem) {
            return ((int)(this.arr.find(((object)(elem)))));
        }
        /// <summary>
        /// Each entry prints in record form, so one entry gives "[{width=W, tableContent=T}]".
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("[");
            {
                int i = 0;
                for (; (i < this.size()); i++) {
                    buf.append(((object)(this.get(i))));
                    if ((i < (this.size() - 1))) {
                        buf.append(", ");
                    }
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        /// <summary>
        /// Hash of the backing array.
        /// </summary>
        public override int GetHashCode() {
            return ((int)(this.arr.GetHashCode()));
        }
        /// <summary>
        /// Shallow clone that shares arr with the original.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable list of OptTableData values. OptContentData holds one, which closes the nesting
    /// loop: table, cells, rows, content data, then table content again.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptTableContent : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared starting list. OptContentData.create accepts it as a non-null tableContent.
        /// </summary>
        public static readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent EMPTY = new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Private, so only OptTableData elements reach arr.
        /// </summary>
        private OptTableContent(global::schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
            this.arr = arr;
        }
        /// <summary>
        /// Public no-argument form, wrapping the same ObjectArray.ZERO as EMPTY in a separate
        /// object.
        /// </summary>
        public OptTableContent() : this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Compares the backing arrays through ObjectArray.Equals. OptContentData.eqTableContent
        /// relies on this when comparing nested tables.
        /// </summary>
        public virtual bool eq(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent obj) {
            return ((bool)(this.arr.Equals((object)obj.arr)));
        }
        /// <summary>
        /// The is check keeps null and other types away from eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent) && this.eq(((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent)(obj))));
        }
        /// <summary>
        /// Element count from the backing array.
        /// </summary>
        public virtual int size() {
            return ((int)(this.arr.size()));
        }
        /// <summary>
        /// Appends a table. A null table goes to ensure as false before ObjectArray.add.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent add(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent(this.arr.add(((object)(elem))));
        }
        /// <summary>
        /// Replaces the table at i through ObjectArray.put under the same non-null rule.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent put(int i, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent(this.arr.put(i, ((object)(elem))));
        }
        /// <summary>
        /// Inserts a table at pos under the same non-null rule.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent insert(int pos, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent(this.arr.insert(pos, ((object)(elem))));
        }
        /// <summary>
        /// Removes the table at index through ObjectArray.remove.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent remove(int index) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent(this.arr.remove(index));
        }
        /// <summary>
        /// Moves a table from oldpos to newpos through ObjectArray.move.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent move(int oldpos, int newpos) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's tables in index order through add. An obj of size 0 returns this same
        /// instance.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent concat(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent obj) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableContent retval_1 = this;
            {
                int i = 0;
                for (; (i < obj.size()); i++) {
                    retval_1 = retval_1.add(obj.get(i));
                }
            }
            return retval_1;
        }
        /// <summary>
        /// Casts back to OptTableData, which holds for anything added through this class.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData get(int ix) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData retval = ((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData)(this.arr.get(ix)));
            return retval;
        }
        /// <summary>
        /// Passes elem straight to ObjectArray.find without a null check.
        /// </summary>
        public virtual int find(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData elem) {
            return ((int)(this.arr.find(((object)(elem)))));
        }
        /// <summary>
        /// Tables print in record form inside the brackets, e.g. "[{tableWidth=..., colWidths=...,
        /// cells=...}]".
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("[");
            {
                int i = 0;
                for (; (i < this.size()); i++) {
                    buf.append(((object)(this.get(i))));
                    if ((i < (this.size() - 1))) {
                        buf.append(", ");
                    }
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        /// <summary>
        /// Hash of the backing array.
        /// </summary>
        public override int GetHashCode() {
            return ((int)(this.arr.GetHashCode()));
        }
        /// <summary>
        /// Shallow clone that shares arr.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable record of a table's overall width, its column widths and its cells. All three are
    /// required to be non-null by create and the setters.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OptTableData : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash mix. It is also the value stored when the mix comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 906733381;
        /// <summary>
        /// Hash cache, where 0 means not yet computed. GetHashCode fills it on first use.
        /// </summary>
        private int hash; // = 0
        private readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct tableWidth;
        private readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray colWidths;
        private readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells cells;
        /// <summary>
        /// Private, so the null checks in create and the setters can't be bypassed from outside.
        /// </summary>
        private OptTableData(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct tableWidth, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray colWidths, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells cells) : base() {
            this.hash = 0;
            this.tableWidth = tableWidth;
            this.colWidths = colWidths;
            this.cells = cells;
        }
        /// <summary>
        /// Checks tableWidth, then colWidths, then cells, in that order, and builds only when all
        /// three pass.
        /// </summary>
        public static global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData create(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct tableWidth, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray colWidths, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells cells) {
            global::schema.runtime.err.SchemaException.ensure((tableWidth != null));
            global::schema.runtime.err.SchemaException.ensure((colWidths != null));
            global::schema.runtime.err.SchemaException.ensure((cells != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData(tableWidth, colWidths, cells);
        }
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct getTableWidth() {
            return this.tableWidth;
        }
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray getColWidths() {
            return this.colWidths;
        }
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells getCells() {
            return this.cells;
        }
        /// <summary>
        /// Returns a new record with the given tableWidth and this record's other two fields. The
        /// original stays unchanged.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData setTableWidth(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct tableWidth) {
            global::schema.runtime.err.SchemaException.ensure((tableWidth != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData(tableWidth, this.colWidths, this.cells);
        }
        /// <summary>
        /// Same pattern for colWidths, keeping tableWidth and cells.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData setColWidths(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray colWidths) {
            global::schema.runtime.err.SchemaException.ensure((colWidths != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData(this.tableWidth, colWidths, this.cells);
        }
        /// <summary>
        /// Same pattern for cells, keeping both width fields. A null cells value goes to ensure as
        /// false before the new record is built.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData setCells(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells cells) {
            global::schema.runtime.err.SchemaException.ensure((cells != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData(this.tableWidth, this.colWidths, cells);
        }
        /// <summary>
        /// Null and foreign types give false here. Objects of the same type go on to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData) && this.eq(((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData)(obj))));
        }
        /// <summary>
        /// Checks null, then reference identity, then tableWidth, colWidths and cells in that
        /// order, stopping at the first mismatch. Cells are compared only when both width fields
        /// already match.
        /// </summary>
        public virtual bool eq(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData.eqTableWidth(this, obj) && global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData.eqColWidths(this, obj)) && global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData.eqCells(this, obj));
        }
        /// <summary>
        /// Null-aware comparison through ColOptTableWidthOrPct.eq. Both null counts as equal and
        /// one null as unequal.
        /// </summary>
        private static bool eqTableWidth(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData o1, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData o2) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct val1 = o1.getTableWidth();
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptTableWidthOrPct val2 = o2.getTableWidth();
            return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
        }
        /// <summary>
        /// Same null rule for the column width arrays, using ColOptWidthOrPctArray.eq.
        /// </summary>
        private static bool eqColWidths(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData o1, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData o2) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray val1 = o1.getColWidths();
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColOptWidthOrPctArray val2 = o2.getColWidths();
            return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
        }
        /// <summary>
        /// Same null rule for the cells, using OptDataCells.eq, which compares backing arrays.
        /// </summary>
        private static bool eqCells(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData o1, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData o2) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells val1 = o1.getCells();
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptDataCells val2 = o2.getCells();
            return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
        }
        /// <summary>
        /// Output has the form {tableWidth=T, colWidths=C, cells=X}, where cells prints as nested
        /// bracket lists of rows.
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("{");
            buf.append("tableWidth=");
            buf.append(((object)(this.getTableWidth())));
            buf.append(", ");
            buf.append("colWidths=");
            buf.append(((object)(this.getColWidths())));
            buf.append(", ");
            buf.append("cells=");
            buf.append(((object)(this.getCells())));
            buf.append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Same lazy scheme as OptContentData, with three terms: each field hash plus its own
        /// offset is XORed into TYPE_HASH, and a result of 0 is replaced by TYPE_HASH before
        /// caching.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int val = global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData.TYPE_HASH;
                // Addition wraps in the unchecked default. A tableWidth hash of -688346088 sums to
                // 0 here, so this step leaves val unchanged.
                val = (val ^ (this.tableWidth.GetHashCode() + 688346088));
                val = (val ^ (this.colWidths.GetHashCode() + 2049723837));
                val = (val ^ (this.cells.GetHashCode() + -1610747903));
                // Storing TYPE_HASH instead of 0 keeps the cache from looking empty.
                this.hash = ((int)(((val != 0) ? val : global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.OptTableData.TYPE_HASH)));
            }
            return ((int)(this.hash));
        }
        /// <summary>
        /// Shallow clone. The three fields and the cached hash are shared or copied as they stand.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable list of SpanColWidth values, backed by an ObjectArray like the other lists.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SpanColsWidth : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared starting list. Edits return new wrappers, so EMPTY itself never changes.
        /// </summary>
        public static readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth EMPTY = new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO);
        private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Private, so only SpanColWidth elements reach arr.
        /// </summary>
        private SpanColsWidth(global::schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
            this.arr = arr;
        }
        /// <summary>
        /// Public no-argument form, wrapping the same ObjectArray.ZERO as EMPTY in a separate
        /// object.
        /// </summary>
        public SpanColsWidth() : this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        /// <summary>
        /// Compares the backing arrays through ObjectArray.Equals.
        /// </summary>
        public virtual bool eq(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth obj) {
            return ((bool)(this.arr.Equals((object)obj.arr)));
        }
        /// <summary>
        /// The is check keeps null and other types away from eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth) && this.eq(((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth)(obj))));
        }
        /// <summary>
        /// Element count from the backing array.
        /// </summary>
        public virtual int size() {
            return ((int)(this.arr.size()));
        }
        /// <summary>
        /// Appends a span entry. A null entry goes to ensure as false before ObjectArray.add.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth add(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth(this.arr.add(((object)(elem))));
        }
        /// <summary>
        /// Replaces the entry at i through ObjectArray.put under the same non-null rule.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth put(int i, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth(this.arr.put(i, ((object)(elem))));
        }
        /// <summary>
        /// Inserts an entry at pos under the same non-null rule.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth insert(int pos, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth(this.arr.insert(pos, ((object)(elem))));
        }
        /// <summary>
        /// Removes the entry at index through ObjectArray.remove.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth remove(int index) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth(this.arr.remove(index));
        }
        /// <summary>
        /// Moves an entry from oldpos to newpos through ObjectArray.move.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth move(int oldpos, int newpos) {
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's entries in index order through add. An obj of size 0 returns this same
        /// instance.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth concat(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth obj) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColsWidth retval_1 = this;
            {
                int i = 0;
                for (; (i < obj.size()); i++) {
                    retval_1 = retval_1.add(obj.get(i));
                }
            }
            return retval_1;
        }
        /// <summary>
        /// Casts back to SpanColWidth, which holds for anything added through this class.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth get(int ix) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth retval = ((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth)(this.arr.get(ix)));
            return retval;
        }
        /// <summary>
        /// Passes elem straight to ObjectArray.find without a null check.
        /// </summary>
        public virtual int find(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth elem) {
            return ((int)(this.arr.find(((object)(elem)))));
        }
        /// <summary>
        /// Entries print in record form, e.g. "[{colNum=2, colSpan=3, minWidth=M}]".
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("[");
            {
                int i = 0;
                for (; (i < this.size()); i++) {
                    buf.append(((object)(this.get(i))));
                    if ((i < (this.size() - 1))) {
                        buf.append(", ");
                    }
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        /// <summary>
        /// Hash of the backing array.
        /// </summary>
        public override int GetHashCode() {
            return ((int)(this.arr.GetHashCode()));
        }
        /// <summary>
        /// Shallow clone that shares arr.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable record of a column number, a span count and a minimum ColWidth. Only minWidth is
    /// checked for null.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SpanColWidth : global::schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for the hash mix. It is also the value stored when the mix comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -991202896;
        /// <summary>
        /// Hash cache, where 0 means not yet computed.
        /// </summary>
        private int hash; // = 0
        /// <summary>
        /// Stored as given. create and setColNum place no bound on it, so zero and negative values
        /// are kept.
        /// </summary>
        private readonly int colNum;
        /// <summary>
        /// Stored as given, with no bound from create or setColSpan.
        /// </summary>
        private readonly int colSpan;
        /// <summary>
        /// Required non-null by create and setMinWidth.
        /// </summary>
        private readonly global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth minWidth;
        private SpanColWidth(int colNum, int colSpan, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth minWidth) : base() {
            this.hash = 0;
            this.colNum = colNum;
            this.colSpan = colSpan;
            this.minWidth = minWidth;
        }
        /// <summary>
        /// Builds the record after the minWidth null check. The two int arguments go in unchanged.
        /// </summary>
        public static global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth create(int colNum, int colSpan, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth minWidth) {
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure((minWidth != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth(colNum, colSpan, minWidth);
        }
        public virtual int getColNum() {
            return ((int)(this.colNum));
        }
        public virtual int getColSpan() {
            return ((int)(this.colSpan));
        }
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth getMinWidth() {
            return this.minWidth;
        }
        /// <summary>
        /// Returns a new record with only colNum replaced. Any int is accepted.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth setColNum(int colNum) {
            global::schema.runtime.err.SchemaException.ensure(true);
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth(colNum, this.colSpan, this.minWidth);
        }
        /// <summary>
        /// Returns a new record with only colSpan replaced. Any int is accepted.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth setColSpan(int colSpan) {
            global::schema.runtime.err.SchemaException.ensure(true);
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth(this.colNum, colSpan, this.minWidth);
        }
        /// <summary>
        /// Returns a new record with only minWidth replaced, after the null check.
        /// </summary>
        public virtual global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth setMinWidth(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth minWidth) {
            global::schema.runtime.err.SchemaException.ensure((minWidth != null));
            return new global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth(this.colNum, this.colSpan, minWidth);
        }
        /// <summary>
        /// Null and foreign types give false here. Objects of the same type go on to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth) && this.eq(((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth)(obj))));
        }
        /// <summary>
        /// Checks null, then identity, then colNum, colSpan and minWidth in that order. The cheap
        /// int tests run first, so ColWidth.eq is reached only when both ints match.
        /// </summary>
        public virtual bool eq(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth.eqColNum(this, obj) && global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth.eqColSpan(this, obj)) && global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth.eqMinWidth(this, obj));
        }
        /// <summary>
        /// Plain int comparison. The conditional yields the same value as val1 == val2.
        /// </summary>
        private static bool eqColNum(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth o1, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth o2) {
            int val1 = o1.getColNum();
            int val2 = o2.getColNum();
            return ((val1 == val2) ? true : false);
        }
        /// <summary>
        /// Plain int comparison of the span counts.
        /// </summary>
        private static bool eqColSpan(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth o1, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth o2) {
            int val1 = o1.getColSpan();
            int val2 = o2.getColSpan();
            return ((val1 == val2) ? true : false);
        }
        /// <summary>
        /// Null-aware comparison through ColWidth.eq. Both null counts as equal and one null as
        /// unequal.
        /// </summary>
        private static bool eqMinWidth(global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth o1, global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth o2) {
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth val1 = o1.getMinWidth();
            global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth val2 = o2.getMinWidth();
            return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
        }
        /// <summary>
        /// The ints are appended in decimal, so colNum 2 and colSpan 3 give "{colNum=2, colSpan=3,
        /// minWidth=M}".
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("{");
            buf.append("colNum=");
            buf.append(this.getColNum());
            buf.append(", ");
            buf.append("colSpan=");
            buf.append(this.getColSpan());
            buf.append(", ");
            buf.append("minWidth=");
            buf.append(((object)(this.getMinWidth())));
            buf.append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Lazy, cached hash. The two ints enter the mix directly rather than through GetHashCode,
        /// each plus its own offset, followed by the minWidth hash; a result of 0 is replaced by
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int val = global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth.TYPE_HASH;
                // With colNum 0, the term is 1615629110. With colNum -1615629110, the term is 0
                // and val passes through unchanged.
                val = (val ^ (this.colNum + 1615629110));
                val = (val ^ (this.colSpan + -1454961254));
                val = (val ^ (this.minWidth.GetHashCode() + 1419767780));
                this.hash = ((int)(((val != 0) ? val : global::genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.SpanColWidth.TYPE_HASH)));
            }
            return ((int)(this.hash));
        }
        /// <summary>
        /// Shallow clone. The ints and the hash cache are copied, and minWidth is shared with the
        /// original.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
}
