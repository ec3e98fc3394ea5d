/*
 * Defines an immutable value for a table selection position with two required int coordinates and
 * two optional boxed Integer coordinates, where null means the coordinate is absent. Instances
 * come from create, from the set methods that each copy the value with one field replaced, or from
 * the nested Constr builder that a generic schema runtime fills one field at a time.
 * FieldsTraverser reads the four fields by index 0 to 3 and FieldsConstr writes them in that same
 * order, so both must keep the same numbering. Equality compares all four fields, and the hash is
 * computed once and cached.
 */
namespace genrap.fileformat.types.document {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.err;
    using schema.runtime.types;
    using System.ComponentModel;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableSelPtr : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Schema descriptor built from this class's own type and shared by all instances.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSTableSelPtr));

        public const string TYPE_NAME = "RSTableSelPtr";

        /// <summary>
        /// Seeds the hash mix and also stands in when the mix comes out as zero, so a finished hash
        /// is never zero.
        /// </summary>
        private const int TYPE_HASH = 1457117345;

        /// <summary>
        /// Lazily cached hash; zero means it has not been computed yet. It is the only mutable
        /// field, and caching is sound because every other field is readonly.
        /// </summary>
        private int hash;

        private readonly int deprecatedRow;

        private readonly int deprecatedCol;

        /// <summary>
        /// Optional coordinate; null means absent, which FieldsTraverser reports by returning null
        /// for field index 2.
        /// </summary>
        private readonly java.lang.Integer row;

        /// <summary>
        /// Optional coordinate; null means absent, reported by FieldsTraverser as a null result for
        /// field index 3.
        /// </summary>
        private readonly java.lang.Integer col;

        /// <summary>
        /// Private so that every instance goes through create, a setter or Constr.dispose; hash
        /// starts at zero so GetHashCode computes it on first use.
        /// </summary>
        private RSTableSelPtr(int deprecatedRow, int deprecatedCol, java.lang.Integer row, java.lang.Integer col) {
            this.hash = 0;
            this.deprecatedRow = deprecatedRow;
            this.deprecatedCol = deprecatedCol;
            this.row = row;
            this.col = col;
        }

        /// <summary>
        /// The optional arguments may be null to leave row or col absent; the required ints have no
        /// range check here.
        /// </summary>
        public static RSTableSelPtr create(int deprecatedRow, int deprecatedCol, java.lang.Integer rowOrNull, java.lang.Integer colOrNull) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTableSelPtr(deprecatedRow, deprecatedCol, rowOrNull, colOrNull);
        }

        public virtual int getDeprecatedRow() {
            return this.deprecatedRow;
        }

        public virtual int getDeprecatedCol() {
            return this.deprecatedCol;
        }

        public virtual java.lang.Integer tryGetRow() {
            return this.row;
        }

        public virtual java.lang.Integer tryGetCol() {
            return this.col;
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged, as every setter does, so callers
        /// must use the return value.
        /// </summary>
        public virtual RSTableSelPtr setDeprecatedRow(int deprecatedRow) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTableSelPtr(deprecatedRow, this.deprecatedCol, this.row, this.col);
        }

        public virtual RSTableSelPtr setDeprecatedCol(int deprecatedCol) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSTableSelPtr(this.deprecatedRow, deprecatedCol, this.row, this.col);
        }

        /// <summary>
        /// Passing null clears the optional row instead of setting it.
        /// </summary>
        public virtual RSTableSelPtr setRow(java.lang.Integer rowOrNull) {
            return new RSTableSelPtr(this.deprecatedRow, this.deprecatedCol, rowOrNull, this.col);
        }

        public virtual RSTableSelPtr setCol(java.lang.Integer colOrNull) {
            return new RSTableSelPtr(this.deprecatedRow, this.deprecatedCol, this.row, colOrNull);
        }

        /// <summary>
        /// Any object that is not an RSTableSelPtr, including null, compares unequal; otherwise the
        /// field-by-field test in eq decides.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if ((obj is RSTableSelPtr) && this.eq(((RSTableSelPtr)obj)))
                a = 1;
            else
                a = 0;
            return (a != 0);
        }

        public virtual bool eq(RSTableSelPtr obj) {
            if (obj == null)
                return false;
            // The identity shortcut skips the four field comparisons when both references are the
            // same instance.
            if (((object)this == (object)obj))
                return true;
            int a;
            if (RSTableSelPtr.eqDeprecatedRow(this, obj) && RSTableSelPtr.eqDeprecatedCol(this, obj) && RSTableSelPtr.eqRow(this, obj) && RSTableSelPtr.eqCol(this, obj))
                a = 1;
            else
                a = 0;
            return (a != 0);
        }

        private static bool eqDeprecatedRow(RSTableSelPtr o1, RSTableSelPtr o2) {
            int a = o1.getDeprecatedRow();
            int b = o2.getDeprecatedRow();
            return ((a == b) ? 1 : 0) != 0;
        }

        private static bool eqDeprecatedCol(RSTableSelPtr o1, RSTableSelPtr o2) {
            int a = o1.getDeprecatedCol();
            int b = o2.getDeprecatedCol();
            return ((a == b) ? 1 : 0) != 0;
        }

        /// <summary>
        /// Null-aware comparison: two nulls are equal, exactly one null is unequal, and otherwise
        /// Integer.Equals decides, so a present row of 0 never equals an absent row.
        /// </summary>
        private static bool eqRow(RSTableSelPtr o1, RSTableSelPtr o2) {
            java.lang.Integer a = o1.tryGetRow();
            java.lang.Integer b = o2.tryGetRow();
            int c;
            if (((object)a == null))
                c = (((object)b == null) ? 1 : 0);
            else if ((((object)b == null) || !a.Equals(((object)b))))
                c = 0;
            else
                c = 1;
            return (c != 0);
        }

        private static bool eqCol(RSTableSelPtr o1, RSTableSelPtr o2) {
            java.lang.Integer a = o1.tryGetCol();
            java.lang.Integer b = o2.tryGetCol();
            int c;
            if (((object)a == null))
                c = (((object)b == null) ? 1 : 0);
            else if ((((object)b == null) || !a.Equals(((object)b))))
                c = 0;
            else
                c = 1;
            return (c != 0);
        }

        /// <summary>
        /// Produces text such as {deprecatedRow=1, deprecatedCol=2, row=3, col=4}, with the
        /// optional values appended as objects because they may be null.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer a = (new java.lang.StringBuffer());
            a.append("{");
            a.append("deprecatedRow=");
            a.append(this.getDeprecatedRow());
            a.append(", ");
            a.append("deprecatedCol=");
            a.append(this.getDeprecatedCol());
            a.append(", ");
            a.append("row=");
            a.append(((object)this.tryGetRow()));
            a.append(", ");
            a.append("col=");
            a.append(((object)this.tryGetCol()));
            a.append("}");
            return a.ToString();
        }

        /// <summary>
        /// Each field is offset by its own constant before being XORed in, so an absent optional
        /// field still changes the result. For example, deprecatedRow = 228345897 makes its term
        /// zero, and that XOR step leaves the running value unchanged.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int a = TYPE_HASH;
                a = (a ^ (this.deprecatedRow + -228345897));
                a = (a ^ (this.deprecatedCol + -228360323));
                a = (a ^ (((object)this.row != null) ? (this.row.GetHashCode() + 1227387530) : 1227387530));
                a = (a ^ (((object)this.col != null) ? (this.col.GetHashCode() + 1227373104) : 1227373104));
                // A mix that happens to be zero is replaced by TYPE_HASH, because zero is kept as
                // the "not computed" marker; without this, such a value would be recomputed on
                // every call.
                this.hash = ((a != 0) ? a : TYPE_HASH);
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps this instance in a field-indexed reader so generic schema code can walk it without
        /// knowing the concrete type.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return (new SchemaTraverser(((StructTraverser)(new RSTableSelPtr.FieldsTraverser(this)))));
        }

        [JavaFlags(25)]
        public static RSTableSelPtr.Constr constructor() {
            return (new RSTableSelPtr.Constr());
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Index of the next field to be started, from 0 to 4. disposePrevious uses next - 1 to
            /// find the field whose sub-builder still needs collecting.
            /// </summary>
            private int next;

            /// <summary>
            /// Set by FieldsConstr.done; dispose refuses to build until it is true, and done
            /// refuses to run twice.
            /// </summary>
            private bool isDone;

            /// <summary>
            /// Sub-builder for the field currently being filled; it is set when the field starts
            /// and reset to null once its value has been collected.
            /// </summary>
            private schema.runtime.accessors.constructors.SimpleConstr deprecatedRowConstrOrNull;

            private schema.runtime.accessors.constructors.SimpleConstr deprecatedColConstrOrNull;

            private schema.runtime.accessors.constructors.SimpleConstr rowConstrOrNull;

            private schema.runtime.accessors.constructors.SimpleConstr colConstrOrNull;

            private int deprecatedRowVal;

            private int deprecatedColVal;

            private java.lang.Integer rowVal;

            private java.lang.Integer colVal;

            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.deprecatedRowConstrOrNull = null;
                this.deprecatedColConstrOrNull = null;
                this.rowConstrOrNull = null;
                this.colConstrOrNull = null;
            }

            /// <summary>
            /// Every call creates a new FieldsConstr view, but all views share this builder's state
            /// through owner, so interleaving them advances the same cursor.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return (new UntypedConstr(((StructConstr)(new RSTableSelPtr.Constr.FieldsConstr(this)))));
            }

            /// <summary>
            /// Fails unless done has been called. Build example: nextFieldConstr twice,
            /// skipNextOptField, nextFieldConstr, then done gives deprecatedRow and deprecatedCol
            /// from their sub-builders, row null and col from its sub-builder.
            /// </summary>
            public virtual RSTableSelPtr dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return RSTableSelPtr.create(this.deprecatedRowVal, this.deprecatedColVal, this.rowVal, this.colVal);
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32), InnerAttribute]
            public class FieldsConstr : StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                private RSTableSelPtr.Constr owner;

                /// <summary>
                /// Collects the value of the field started last, at index next - 1. Case -1 means
                /// no field has been started yet, so nothing is collected.
                /// </summary>
                private void disposePrevious() {
                    int a = (this.owner.next - 1);
                    switch (a) {
                        case -1:
                            break;
                        case 0: {
                            int b;
                            if (((object)this.owner.deprecatedRowConstrOrNull == null))
                                b = 0;
                            else
                                b = 1;
                            // Required fields must have had a sub-builder created; reaching here
                            // without one means the step order was broken.
                            schema.runtime.err.SchemaException.ensure((b != 0));
                            this.owner.deprecatedRowVal = this.owner.deprecatedRowConstrOrNull.dispose().asInt();
                            this.owner.deprecatedRowConstrOrNull = null;
                            break;
                        }
                        case 1: {
                            int c;
                            if (((object)this.owner.deprecatedColConstrOrNull == null))
                                c = 0;
                            else
                                c = 1;
                            schema.runtime.err.SchemaException.ensure((c != 0));
                            this.owner.deprecatedColVal = this.owner.deprecatedColConstrOrNull.dispose().asInt();
                            this.owner.deprecatedColConstrOrNull = null;
                            break;
                        }
                        case 2: {
                            // The null check is needed because skipNextOptField moves past this
                            // field without creating a sub-builder. In that case the value stays
                            // as the skip set it (null) instead of being read.
                            if (((object)this.owner.rowConstrOrNull != null)) {
                                this.owner.rowVal = (new java.lang.Integer(this.owner.rowConstrOrNull.dispose().asInt()));
                                this.owner.rowConstrOrNull = null;
                            }
                            break;
                        }
                        case 3: {
                            if (((object)this.owner.colConstrOrNull != null)) {
                                this.owner.colVal = (new java.lang.Integer(this.owner.colConstrOrNull.dispose().asInt()));
                                this.owner.colConstrOrNull = null;
                            }
                            break;
                        }
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Collects the previous field, then advances the cursor and starts a fresh
                /// sub-builder for the field at the old index. Trace: with next = 2, field 1 is
                /// collected, next becomes 3, and the row sub-builder is returned.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    RSTableSelPtr.Constr.FieldsConstr h = this;
                    h.disposePrevious();
                    int a;
                    this.owner.next = (a = this.owner.next) + 1;
                    int b = a;
                    switch (b) {
                        case 0: {
                            this.owner.deprecatedRowConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return (new UntypedConstr(this.owner.deprecatedRowConstrOrNull));
                        }
                        case 1: {
                            this.owner.deprecatedColConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return (new UntypedConstr(this.owner.deprecatedColConstrOrNull));
                        }
                        case 2: {
                            this.owner.rowConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return (new UntypedConstr(this.owner.rowConstrOrNull));
                        }
                        case 3: {
                            this.owner.colConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return (new UntypedConstr(this.owner.colConstrOrNull));
                        }
                    }
                    // Asking for a fifth field, when next was already 4, lands here and throws.
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Only the optional fields 2 and 3 may be skipped; skipping field 0 or 1 throws.
                /// The cursor still advances before that throw.
                /// </summary>
                public virtual void skipNextOptField() {
                    RSTableSelPtr.Constr.FieldsConstr h = this;
                    h.disposePrevious();
                    int a;
                    this.owner.next = (a = this.owner.next) + 1;
                    int b = a;
                    switch (b) {
                        case 2: {
                            // Records the field as absent; no sub-builder is created, which is why
                            // disposePrevious tolerates a null rowConstrOrNull.
                            this.owner.rowVal = null;
                            break;
                        }
                        case 3: {
                            this.owner.colVal = null;
                            break;
                        }
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// No field has a default value, so skipping as a default is always rejected; this
                /// agrees with isDefault always returning false.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Requires that done has not run yet (isDone XOR true) and that all four fields
                /// were started, then collects the last field. Without this final collection, the
                /// col value would never leave its sub-builder.
                /// </summary>
                public virtual void done() {
                    bool c = true;
                    RSTableSelPtr.Constr.FieldsConstr b = this;
                    schema.runtime.err.SchemaException.ensure((this.owner.isDone ^ c));
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 4));
                    b.disposePrevious();
                    this.owner.isDone = true;
                }

                /// <summary>
                /// The builder passed in becomes the shared state that all of this view's calls
                /// read and write.
                /// </summary>
                public FieldsConstr(RSTableSelPtr.Constr a) {
                    this.owner = a;
                    if (a == null)
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }

                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), InnerAttribute]
        public class FieldsTraverser : StructTraverser {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private RSTableSelPtr owner;

            /// <summary>
            /// Returns null for an absent optional field rather than a value, so callers must
            /// null-check indices 2 and 3. Any index outside 0 to 3 throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                int a = fieldIndex;
                switch (a) {
                    case 0:
                        return (new SchemaTraverser(SimpleVal.createInt(this.owner.getDeprecatedRow())));
                    case 1:
                        return (new SchemaTraverser(SimpleVal.createInt(this.owner.getDeprecatedCol())));
                    case 2:
                        if (((object)this.owner.tryGetRow() == null))
                            return null;
                        // The getter is called again rather than kept in a local; this is
                        // consistent because the field is readonly.
                        return (new SchemaTraverser(SimpleVal.createInt(this.owner.tryGetRow().intValue())));
                    case 3:
                        if (((object)this.owner.tryGetCol() == null))
                            return null;
                        return (new SchemaTraverser(SimpleVal.createInt(this.owner.tryGetCol().intValue())));
                }
                throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// No field of this type carries a default, so every index reports false, including
            /// out-of-range ones.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            public FieldsTraverser(RSTableSelPtr a) {
                this.owner = a;
                if (a == null)
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
