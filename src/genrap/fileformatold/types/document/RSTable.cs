/*
 * Holds an immutable table description (horizontal alignment, indent, margin, horizontal and
 * vertical border lines, columns, rows and a border-thickness flag) and lets schema runtime code
 * build and walk it field by field. Instances come only from create, which rejects null parts, or
 * from the set methods, which copy every field into a new instance with one replaced. Constr
 * assembles a table in the fixed field order 0 to 7 through its FieldConstr, which opens one
 * nested builder per field, finishes the previous one before moving on, and fills defaults for
 * skipped fields 0, 1, 2 and 7; dispose then calls create. FieldTraverser reads the same indices
 * back out of a finished table, and Equals, GetHashCode and ToString each cover all eight fields.
 * Warning 108, about members that hide inherited ones, is turned off for the file, where several
 * MemberwiseClone methods are declared without new.
 */
#pragma warning disable 108

using System.ComponentModel;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using java.lang;

using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using genrap.fileformatold.types.@base;
 
namespace genrap.fileformatold.types.document {
    /// <summary>
    /// Marked for the schema runtime as implementing ImmObject; every field is readonly except the
    /// cached hash, so an instance's contents never change after construction.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTable : ImmObject {
        /// <summary>
        /// Schema descriptor for the type, built once from typeof(RSTable) and shared by all
        /// instances.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(RSTable));
        
        public const string TYPE_NAME = "RSTable";
        
        /// <summary>
        /// Seed for GetHashCode, and also the value stored in place of a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -2077326835;
        
        /// <summary>
        /// Lazily cached hash; zero means not computed yet, so GetHashCode never stores zero here.
        /// </summary>
        private int hash;

        /// <summary>
        /// The eight fields below are indexed 0 to 7 in this order by Constr, FieldConstr and
        /// FieldTraverser; create guarantees that the seven object fields are non-null.
        /// </summary>
        private readonly RSHAlign hAlign;
        
        private readonly Length indent;
        
        private readonly RSMargin margin;
        
        private readonly RSBorderLinesArray horizBorders;
        
        private readonly RSBorderLinesArray vertBorders;
        
        private readonly RSTableCols cols;
        
        private readonly RSTableRows rows;
        
        private readonly bool addBorderThickness;
        
        /// <summary>
        /// Defaults used by skipNextDefField and compared by isDefault; only fields 0, 1, 2 and 7
        /// have one, so border lines, columns and rows must always be given.
        /// </summary>
        private static readonly RSHAlign DEFAULT_HALIGN_VALUE = genrap.fileformatold.types.document.RSHAlign.createLeft();
        
        private static readonly Length DEFAULT_INDENT_VALUE = genrap.fileformatold.types.@base.Length.create(8.5, "mm");
        
        /// <summary>
        /// Default margin made of four equal 2.4 mm lengths.
        /// </summary>
        private static readonly RSMargin DEFAULT_MARGIN_VALUE = genrap.fileformatold.types.document.RSMargin.create(genrap.fileformatold.types.@base.Length.create(2.4, "mm"), genrap.fileformatold.types.@base.Length.create(2.4, "mm"), genrap.fileformatold.types.@base.Length.create(2.4, "mm"), genrap.fileformatold.types.@base.Length.create(2.4, "mm"));
        
        /// <summary>
        /// Default of field 7; skipNextDefField and isDefault use the literal false rather than
        /// this constant.
        /// </summary>
        private const bool DEFAULT_ADDBORDERTHICKNESS_VALUE = false;
        
        /// <summary>
        /// Stores the parts without checks and starts with no cached hash; only create and the set
        /// methods call it, after their own null checks.
        /// </summary>
        private RSTable(RSHAlign hAlign, Length indent, RSMargin margin, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, RSTableCols cols, RSTableRows rows, bool addBorderThickness) {
            this.hash = 0;
            this.hAlign = hAlign;
            this.indent = indent;
            this.margin = margin;
            this.horizBorders = horizBorders;
            this.vertBorders = vertBorders;
            this.cols = cols;
            this.rows = rows;
            this.addBorderThickness = addBorderThickness;
        }
        
        /// <summary>
        /// Single public factory: each object argument must be non-null or SchemaException.ensure
        /// rejects it, which is what lets GetHashCode call GetHashCode on every field without null
        /// tests.
        /// </summary>
        public static RSTable create(RSHAlign hAlign, Length indent, RSMargin margin, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, RSTableCols cols, RSTableRows rows, bool addBorderThickness) {
            SchemaException.ensure(hAlign != null);
            SchemaException.ensure(indent != null);
            SchemaException.ensure(margin != null);
            SchemaException.ensure(horizBorders != null);
            SchemaException.ensure(vertBorders != null);
            SchemaException.ensure(cols != null);
            SchemaException.ensure(rows != null);
            SchemaException.ensure(true);
            return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness);
        }
        
        public virtual RSHAlign getHAlign() {
            return this.hAlign;
        }
        
        public virtual Length getIndent() {
            return this.indent;
        }
        
        public virtual RSMargin getMargin() {
            return this.margin;
        }

        public virtual RSBorderLinesArray getHorizBorders() {
            return this.horizBorders;
        }
        
        public virtual RSBorderLinesArray getVertBorders() {
            return this.vertBorders;
        }
        
        public virtual RSTableCols getCols() {
            return this.cols;
        }
        
        public virtual RSTableRows getRows() {
            return this.rows;
        }

        public virtual bool getAddBorderThickness() {
            return this.addBorderThickness;
        }
        
        /// <summary>
        /// Each set method leaves this instance untouched and returns a new table with one field
        /// replaced, checking the new value for null as create does; the new table computes its own
        /// hash on first use. For example t.setIndent(x).getMargin() returns the same margin object
        /// as t.getMargin().
        /// </summary>
        public virtual RSTable setHAlign(RSHAlign hAlign) {
            SchemaException.ensure(hAlign != null);
            return new RSTable(hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness);
        }
        
        public virtual RSTable setIndent(Length indent) {
            SchemaException.ensure(indent != null);
            return new RSTable(this.hAlign, indent, this.margin, this.horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness);
        }
        
        public virtual RSTable setMargin(RSMargin margin) {
            SchemaException.ensure(margin != null);
            return new RSTable(this.hAlign, this.indent, margin, this.horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness);
        }
        
        public virtual RSTable setHorizBorders(RSBorderLinesArray horizBorders) {
            SchemaException.ensure(horizBorders != null);
            return new RSTable(this.hAlign, this.indent, this.margin, horizBorders, this.vertBorders, this.cols, this.rows, this.addBorderThickness);
        }
        
        public virtual RSTable setVertBorders(RSBorderLinesArray vertBorders) {
            SchemaException.ensure(vertBorders != null);
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, vertBorders, this.cols, this.rows, this.addBorderThickness);
        }
        
        public virtual RSTable setCols(RSTableCols cols) {
            SchemaException.ensure(cols != null);
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, cols, this.rows, this.addBorderThickness);
        }
        
        public virtual RSTable setRows(RSTableRows rows) {
            SchemaException.ensure(rows != null);
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, this.cols, rows, this.addBorderThickness);
        }
        
        /// <summary>
        /// A bool cannot be null, so the only check here always passes.
        /// </summary>
        public virtual RSTable setAddBorderThickness(bool addBorderThickness) {
            SchemaException.ensure(true);
            return new RSTable(this.hAlign, this.indent, this.margin, this.horizBorders, this.vertBorders, this.cols, this.rows, addBorderThickness);
        }
        
        /// <summary>
        /// Returns false for null or any object that is not an RSTable, otherwise defers to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is RSTable) && this.eq((RSTable)(obj));
        }

        /// <summary>
        /// Compares all eight fields after a reference-identity shortcut; object fields use their
        /// own eq, so two tables built separately from equal parts are equal.
        /// </summary>
        public virtual bool eq(RSTable obj) {
            if ((obj == null)) {
                return false;
            }
            if ((object)(this) == (object)(obj)) {
                return true;
            }
            return ((RSTable.eqHAlign(this, obj) && RSTable.eqIndent(this, obj)) && RSTable.eqMargin(this, obj)) 
                && ((RSTable.eqHorizBorders(this, obj) && RSTable.eqVertBorders(this, obj)) 
                && (((RSTable.eqCols(this, obj) && RSTable.eqRows(this, obj)) 
                && RSTable.eqAddBorderThickness(this, obj))));
        }

        /// <summary>
        /// Each eqX helper treats two nulls as equal and exactly one null as unequal before calling
        /// eq on the first value.
        /// </summary>
        private static bool eqHAlign(RSTable o1, RSTable o2) {
            RSHAlign v1 = o1.getHAlign();
            RSHAlign v2 = o2.getHAlign();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }
        
        private static bool eqIndent(RSTable o1, RSTable o2) {
            Length v1 = o1.getIndent();
            Length v2 = o2.getIndent();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }
        
        private static bool eqMargin(RSTable o1, RSTable o2) {
            RSMargin v1 = o1.getMargin();
            RSMargin v2 = o2.getMargin();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }
        
        private static bool eqHorizBorders(RSTable o1, RSTable o2) {
            RSBorderLinesArray v1 = o1.getHorizBorders();
            RSBorderLinesArray v2 = o2.getHorizBorders();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }
        
        private static bool eqVertBorders(RSTable o1, RSTable o2) {
            RSBorderLinesArray v1 = o1.getVertBorders();
            RSBorderLinesArray v2 = o2.getVertBorders();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }
        
        private static bool eqCols(RSTable o1, RSTable o2) {
            RSTableCols v1 = o1.getCols();
            RSTableCols v2 = o2.getCols();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }
        
        private static bool eqRows(RSTable o1, RSTable o2) {
            RSTableRows v1 = o1.getRows();
            RSTableRows v2 = o2.getRows();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }
        
        /// <summary>
        /// Plain value comparison for the flag.
        /// </summary>
        private static bool eqAddBorderThickness(RSTable o1, RSTable o2) {
            bool v1 = o1.getAddBorderThickness();
            bool v2 = o2.getAddBorderThickness();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Builds text such as {hAlign=..., indent=..., ..., addBorderThickness=true}, with each
        /// object part rendered through the append(object) overload and the flag appended as a
        /// bool.
        /// </summary>
        public override global::System.String ToString() {
            StringBuffer text = new StringBuffer();
            text.append("{");

                text.append("hAlign=");
                text.append((object)this.getHAlign());
                text.append(", ");

                text.append("indent=");
                text.append((object)this.getIndent());
                text.append(", ");

                text.append("margin=");
                text.append((object)this.getMargin());
                text.append(", ");

                text.append("horizBorders=");
                text.append((object)this.getHorizBorders());
                text.append(", ");

                text.append("vertBorders=");
                text.append((object)this.getVertBorders());
                text.append(", ");

                text.append("cols=");
                text.append((object)this.getCols());
                text.append(", ");

                text.append("rows=");
                text.append((object)this.getRows());
                text.append(", ");

                text.append("addBorderThickness=");
                text.append(this.getAddBorderThickness());

            text.append("}");
            return text.ToString();
        }

        /// <summary>
        /// Computes once and caches: starts from TYPE_HASH and XORs in each field's hash offset by
        /// a per-field constant, so equal tables hash equally as long as each part's hash agrees
        /// with its eq. A result of 0 is replaced by TYPE_HASH because 0 marks the cache as empty
        /// and would force a recomputation on every call.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int temp = RSTable.TYPE_HASH;
                temp = (temp ^ (this.hAlign.GetHashCode() + 1716318413));
                temp = (temp ^ (this.indent.GetHashCode() + 1786264060));
                temp = (temp ^ (this.margin.GetHashCode() + 1889193726));
                temp = (temp ^ (this.horizBorders.GetHashCode() + -1911902021));
                temp = (temp ^ (this.vertBorders.GetHashCode() + 1679522822));
                temp = (temp ^ (this.cols.GetHashCode() + -606139325));
                temp = (temp ^ (this.rows.GetHashCode() + -605692119));
                // The flag contributes one of two fixed constants instead of a hash call.
                temp = (temp ^ ((this.addBorderThickness ? -1606209769 : 1606209768)));
                this.hash = ((temp != 0) ? temp : RSTable.TYPE_HASH);
            }

            return this.hash;
        }

        /// <summary>
        /// Wraps a FieldTraverser over this table so schema code can read fields by index 0 to 7.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new RSTable.FieldTraverser(this));
        }

        [JavaFlags(0x0019)]
        public static RSTable.Constr constructor() {
            return new RSTable.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(0x408005)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(0x0029)]
        public class Constr {
            /// <summary>
            /// Index of the next field to be opened or skipped; done demands exactly 8.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by done; dispose refuses to build until it is true.
            /// </summary>
            private bool isDone;
            
            private RSHAlign.Constr hAlignConstrOrNull;
            
            private genrap.fileformatold.types.@base.Length.Constr indentConstrOrNull;
            
            private RSMargin.Constr marginConstrOrNull;
            
            private RSBorderLinesArray.Constr horizBordersConstrOrNull;
            
            private RSBorderLinesArray.Constr vertBordersConstrOrNull;
            
            private RSTableCols.Constr colsConstrOrNull;
            
            private RSTableRows.Constr rowsConstrOrNull;
            
            /// <summary>
            /// Collects the flag as a simple value that disposePrevious turns into a bool with
            /// asBool.
            /// </summary>
            private SimpleConstr addBorderThicknessConstrOrNull;
            
            private RSHAlign hAlignVal;
            
            private Length indentVal;
            
            private RSMargin marginVal;
            
            private RSBorderLinesArray horizBordersVal;
            
            private RSBorderLinesArray vertBordersVal;
            
            private RSTableCols colsVal;
            
            private RSTableRows rowsVal;
            
            /// <summary>
            /// Stays false unless field 7 is built or defaulted.
            /// </summary>
            private bool addBorderThicknessVal;

            [JavaFlags(0x0002)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                RSHAlign.Constr localHAlignConstrOrNull = null;
                this.hAlignConstrOrNull = localHAlignConstrOrNull;
                Length.Constr localIndentConstrOrNull = null;
                this.indentConstrOrNull = localIndentConstrOrNull;
                RSMargin.Constr localMarginConstrOrNull = null;
                this.marginConstrOrNull = localMarginConstrOrNull;
                RSBorderLinesArray.Constr localHorizBordersConstrOrNull = null;
                this.horizBordersConstrOrNull = localHorizBordersConstrOrNull;
                RSBorderLinesArray.Constr localVertBordersConstrOrNull = null;
                this.vertBordersConstrOrNull = localVertBordersConstrOrNull;
                RSTableCols.Constr localColsConstrOrNull = null;
                this.colsConstrOrNull = localColsConstrOrNull;
                RSTableRows.Constr localRowsConstrOrNull = null;
                this.rowsConstrOrNull = localRowsConstrOrNull;
                SimpleConstr localAddBorderThicknessConstrOrNull = null;
                this.addBorderThicknessConstrOrNull = localAddBorderThicknessConstrOrNull;
            }

            /// <summary>
            /// Exposes this builder to generic schema code through a FieldConstr bound to it; every
            /// such wrapper reads and changes this same builder's state.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new RSTable.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Builds the table from the collected values; requires done to have run, and create
            /// then applies its null checks to those values.
            /// </summary>
            public virtual RSTable dispose() {
                SchemaException.ensure(this.isDone);
                return RSTable.create(this.hAlignVal, this.indentVal, this.marginVal, this.horizBordersVal, this.vertBordersVal, this.colsVal, this.rowsVal, this.addBorderThicknessVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(0x408005)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override global::System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(0x0020)]
            [Inner]
            public class FieldConstr: StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(0x8002)]
                private RSTable.Constr owner;

                /// <summary>
                /// Finishes the field at owner.next - 1, the one opened or skipped last, by
                /// disposing its nested builder into the matching Val field and clearing the
                /// builder. Case -1 means nothing has been handled yet.
                /// </summary>
                private void disposePrevious() {
                    switch ((owner.next - 1)) {
                    case -1:
                        break;
                    // Fields 0, 1, 2 and 7 may have been defaulted instead of opened, so a missing
                    // builder is accepted and the default already stored is kept.
                    case 0:
                        if ((owner.hAlignConstrOrNull != null)) {
                            owner.hAlignVal = owner.hAlignConstrOrNull.dispose();
                            owner.hAlignConstrOrNull = null;
                        }
                        break;
                    case 1:
                        if ((owner.indentConstrOrNull != null)) {
                            owner.indentVal = owner.indentConstrOrNull.dispose();
                            owner.indentConstrOrNull = null;
                        }
                        break;
                    case 2:
                        if ((owner.marginConstrOrNull != null)) {
                            owner.marginVal = owner.marginConstrOrNull.dispose();
                            owner.marginConstrOrNull = null;
                        }
                        break;
                    // Fields 3 to 6 have no default and can only have been opened, so their
                    // builder must exist.
                    case 3:
                        SchemaException.ensure(owner.horizBordersConstrOrNull != null);
                        owner.horizBordersVal = owner.horizBordersConstrOrNull.dispose();
                        owner.horizBordersConstrOrNull = null;
                        break;
                    case 4:
                        SchemaException.ensure(owner.vertBordersConstrOrNull != null);
                        owner.vertBordersVal = owner.vertBordersConstrOrNull.dispose();
                        owner.vertBordersConstrOrNull = null;
                        break;
                    case 5:
                        SchemaException.ensure(owner.colsConstrOrNull != null);
                        owner.colsVal = owner.colsConstrOrNull.dispose();
                        owner.colsConstrOrNull = null;
                        break;
                    case 6:
                        SchemaException.ensure(owner.rowsConstrOrNull != null);
                        owner.rowsVal = owner.rowsConstrOrNull.dispose();
                        owner.rowsConstrOrNull = null;
                        break;
                    case 7:
                        if ((owner.addBorderThicknessConstrOrNull != null)) {
                            owner.addBorderThicknessVal = owner.addBorderThicknessConstrOrNull.dispose().asBool();
                            owner.addBorderThicknessConstrOrNull = null;
                        }
                        break;
                    // Reached when next has moved past 8.
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Opens field owner.next with a fresh nested builder of its type, advances next,
                /// and returns the builder in untyped form for the caller to fill. Example: on a
                /// new Constr the first call disposes nothing, opens the RSHAlign builder and
                /// leaves next at 1; the second call turns that builder into hAlignVal and opens
                /// the Length builder for indent.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();

                    switch (owner.next++) {
                    case 0:
                        owner.hAlignConstrOrNull = RSHAlign.constructor();
                        return owner.hAlignConstrOrNull.asUntyped();
                    case 1:
                        owner.indentConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
                        return owner.indentConstrOrNull.asUntyped();
                    case 2:
                        owner.marginConstrOrNull = RSMargin.constructor();
                        return owner.marginConstrOrNull.asUntyped();
                    case 3:
                        owner.horizBordersConstrOrNull = RSBorderLinesArray.constructor();
                        return owner.horizBordersConstrOrNull.asUntyped();
                    case 4:
                        owner.vertBordersConstrOrNull = RSBorderLinesArray.constructor();
                        return owner.vertBordersConstrOrNull.asUntyped();
                    case 5:
                        owner.colsConstrOrNull = RSTableCols.constructor();
                        return owner.colsConstrOrNull.asUntyped();
                    case 6:
                        owner.rowsConstrOrNull = RSTableRows.constructor();
                        return owner.rowsConstrOrNull.asUntyped();
                    // The flag has no typed builder; a SimpleConstr collects it and is wrapped
                    // directly.
                    case 7:
                        owner.addBorderThicknessConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(owner.addBorderThicknessConstrOrNull);
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No field of this table is optional, so this always fails, after finishing the
                /// previous field and advancing next.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();

                    switch (owner.next++) {
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the previous field, then stores the default for the current one; only
                /// indices 0, 1, 2 and 7 have defaults, and any other index fails. Example: after
                /// opening hAlign, calling this disposes hAlign into hAlignVal, sets indentVal to
                /// 8.5 mm and moves next to 2.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();

                    switch (owner.next++) {
                    case 0:
                        owner.hAlignVal = RSTable.DEFAULT_HALIGN_VALUE;
                        break;
                    case 1:
                        owner.indentVal = RSTable.DEFAULT_INDENT_VALUE;
                        break;
                    case 2:
                        owner.marginVal = RSTable.DEFAULT_MARGIN_VALUE;
                        break;
                    case 7:
                        // Same value as DEFAULT_ADDBORDERTHICKNESS_VALUE.
                        owner.addBorderThicknessVal = false;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Requires that done has not run yet and that all eight fields were opened or
                /// skipped (next is 8), then finishes field 7 and unlocks dispose.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!(true == owner.isDone));
                    SchemaException.ensure(owner.next == 8);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                
                /// <summary>
                /// Binds to the owner whose state every call reads and changes.
                /// </summary>
                public FieldConstr(RSTable.Constr owner) {
                    this.owner = owner;
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(0x408005)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(0x408001)]
                public override global::System.String ToString() {
                    return ObjectImpl.jloToString(this);
                }
                
            }

        }
        
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(0x0020)]
        [Inner]
        public class FieldTraverser: StructTraverser {
            [JavaFlags(0x8002)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSTable table;

            /// <summary>
            /// Returns a traverser for the field at fieldIndex; any index outside 0 to 7 fails.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                case 0:
                    return this.table.getHAlign().traverser();
                case 1:
                    return this.table.getIndent().traverser();
                case 2:
                    return this.table.getMargin().traverser();
                case 3:
                    return this.table.getHorizBorders().traverser();
                case 4:
                    return this.table.getVertBorders().traverser();
                case 5:
                    return this.table.getCols().traverser();
                case 6:
                    return this.table.getRows().traverser();
                case 7:
                    // The flag is wrapped as a bool SimpleVal since a bool offers no traverser
                    // method.
                    return new SchemaTraverser(SimpleVal.createBool(this.table.getAddBorderThickness()));
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Reports whether a field equals its default, using eq for the object defaults; fields
            /// 3 to 6 have no default and, like any unknown index, give false rather than failing.
            /// For example, index 1 is true for a table whose indent eq-matches 8.5 mm.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                case 0:
                    return ((RSTable.DEFAULT_HALIGN_VALUE == null) ? (this.table.getHAlign() == null) : ((this.table.getHAlign() != null) && RSTable.DEFAULT_HALIGN_VALUE.eq(this.table.getHAlign())));
                case 1:
                    return ((RSTable.DEFAULT_INDENT_VALUE == null) ? (this.table.getIndent() == null) : ((this.table.getIndent() != null) && RSTable.DEFAULT_INDENT_VALUE.eq(this.table.getIndent())));
                case 2:
                    return ((RSTable.DEFAULT_MARGIN_VALUE == null) ? (this.table.getMargin() == null) : ((this.table.getMargin() != null) && RSTable.DEFAULT_MARGIN_VALUE.eq(this.table.getMargin())));
                case 7:
                    return (false == this.table.getAddBorderThickness());
                default:
                    return false;
                }
            }
            
            /// <summary>
            /// Keeps a reference to the table, whose fields cannot change afterwards.
            /// </summary>
            public FieldTraverser(RSTable table) {
                this.table = table;
            }
            
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override global::System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
            
        }

    }
}
