/*
 * Holds one table cell as an immutable value: four integer spans and a required RSCell, which
 * create and setCell both reject when null. Every setter returns a new instance built through the
 * private constructor, so the cell is checked on entry and the other setters carry it over
 * unchanged. Equality compares all five fields, and the hash is computed once and cached in a
 * mutable field. The nested Constr builds an instance field by field in a fixed order (colspan,
 * rowspan, deprecatedColspan, deprecatedRowspan, cell) through its StructConstrAdapter.
 * StructTraverserAdapter reads the same fields back by the same indexes.
 */
using com.ms.vjsharp.lang;
using java.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformat.types.document
{
    public class RSTableCell : ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSTableCell));
        public const string TYPE_NAME = "RSTableCell";
        /// <summary>
        /// Seed for GetHashCode, and also its fallback result when the mixed value comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -436948721;
        /// <summary>
        /// Lazy hash cache, where zero means not yet computed. It is the only field that is not
        /// readonly, so an instance changes once, on its first GetHashCode call.
        /// </summary>
        private int hash = 0;
        private readonly int colspan = default;
        private readonly int rowspan = default;
        private readonly int deprecatedColspan = default;
        private readonly int deprecatedRowspan = default;
        private readonly RSCell cell = default;
        /// <summary>
        /// These four constants equal the literal 1 that skipNextDefField assigns and isDefault
        /// compares against; the cell has no default.
        /// </summary>
        private const int DEFAULT_COLSPAN_VALUE = 1;
        private const int DEFAULT_ROWSPAN_VALUE = 1;
        private const int DEFAULT_DEPRECATEDCOLSPAN_VALUE = 1;
        private const int DEFAULT_DEPRECATEDROWSPAN_VALUE = 1;

        /// <summary>
        /// Private, so instances come only from create, the setters and Constr.dispose (through
        /// create). It does no checks of its own, so any new path into it must keep the non-null
        /// cell rule.
        /// </summary>
        private RSTableCell(int colspan, int rowspan, int deprecatedColspan, int deprecatedRowspan, RSCell cell)
        {
            hash = 0;
            this.colspan = colspan;
            this.rowspan = rowspan;
            this.deprecatedColspan = deprecatedColspan;
            this.deprecatedRowspan = deprecatedRowspan;
            this.cell = cell;
        }

        public static RSTableCell create(int colspan, int rowspan, int deprecatedColspan, int deprecatedRowspan, RSCell cell)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // The cell is mandatory: a null cell fails here, before any object is built, which is
            // what lets GetHashCode call cell.GetHashCode without a null test.
            int cellPresent = cell != null ? 1 : 0;
            SchemaException.ensure(cellPresent != 0);
            return new RSTableCell(colspan, rowspan, deprecatedColspan, deprecatedRowspan, cell);
        }

        public virtual int getColspan()
        {
            return this.colspan;
        }

        public virtual int getRowspan()
        {
            return this.rowspan;
        }

        public virtual int getDeprecatedColspan()
        {
            return this.deprecatedColspan;
        }

        public virtual int getDeprecatedRowspan()
        {
            return this.deprecatedRowspan;
        }

        public virtual RSCell getCell()
        {
            return this.cell;
        }

        /// <summary>
        /// Copy-with setter: returns a new cell that differs only in colspan and leaves this one
        /// untouched; the other integer setters below have the same shape.
        /// </summary>
        public virtual RSTableCell setColspan(int colspan)
        {
            SchemaException.ensure(true);
            return new RSTableCell(colspan, this.rowspan, this.deprecatedColspan, this.deprecatedRowspan, this.cell);
        }

        public virtual RSTableCell setRowspan(int rowspan)
        {
            SchemaException.ensure(true);
            return new RSTableCell(this.colspan, rowspan, this.deprecatedColspan, this.deprecatedRowspan, this.cell);
        }

        public virtual RSTableCell setDeprecatedColspan(int deprecatedColspan)
        {
            SchemaException.ensure(true);
            return new RSTableCell(this.colspan, this.rowspan, deprecatedColspan, this.deprecatedRowspan, this.cell);
        }

        public virtual RSTableCell setDeprecatedRowspan(int deprecatedRowspan)
        {
            SchemaException.ensure(true);
            return new RSTableCell(this.colspan, this.rowspan, this.deprecatedColspan, deprecatedRowspan, this.cell);
        }

        /// <summary>
        /// Unlike the integer setters, this one repeats the null check from create, since the
        /// private constructor would accept null.
        /// </summary>
        public virtual RSTableCell setCell(RSCell cell)
        {
            int cellPresent = cell != null ? 1 : 0;
            SchemaException.ensure(cellPresent != 0);
            return new RSTableCell(this.colspan, this.rowspan, this.deprecatedColspan, this.deprecatedRowspan, cell);
        }

        public override bool Equals(object obj)
        {
            // The is test rejects null and other types before the cast, so eq is never handed null
            // from here.
            int result = obj is RSTableCell && this.eq((RSTableCell)obj) ? 1 : 0;
            return result != 0;
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise it is true
        /// only when all five field comparisons hold, and the &amp;&amp; chain stops at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq(RSTableCell obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            else
            {
                int result;
                if (RSTableCell.eqColspan(this, obj) && RSTableCell.eqRowspan(this, obj) && RSTableCell.eqDeprecatedColspan(this, obj) && RSTableCell.eqDeprecatedRowspan(this, obj) && RSTableCell.eqCell(this, obj))
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }

                return result != 0;
            }
        }

        private static bool eqColspan(RSTableCell o1, RSTableCell o2)
        {
            int first = o1.getColspan();
            int second = o2.getColspan();
            int equal = first == second ? 1 : 0;
            return equal != 0;
        }

        private static bool eqRowspan(RSTableCell o1, RSTableCell o2)
        {
            int first = o1.getRowspan();
            int second = o2.getRowspan();
            int equal = first == second ? 1 : 0;
            return equal != 0;
        }

        private static bool eqDeprecatedColspan(RSTableCell o1, RSTableCell o2)
        {
            int first = o1.getDeprecatedColspan();
            int second = o2.getDeprecatedColspan();
            int equal = first == second ? 1 : 0;
            return equal != 0;
        }

        private static bool eqDeprecatedRowspan(RSTableCell o1, RSTableCell o2)
        {
            int first = o1.getDeprecatedRowspan();
            int second = o2.getDeprecatedRowspan();
            int equal = first == second ? 1 : 0;
            return equal != 0;
        }

        /// <summary>
        /// Treats two null cells as equal and one null as unequal; otherwise defers to RSCell.eq.
        /// Instances built through create never hold null, but the null branches keep the
        /// comparison defined for every input.
        /// </summary>
        private static bool eqCell(RSTableCell o1, RSTableCell o2)
        {
            RSCell first = o1.getCell();
            RSCell second = o2.getCell();
            int equal;
            if (first == null)
            {
                if (second != null)
                {
                    equal = 0;
                }
                else
                {
                    equal = 1;
                }
            }
            else if (second != null && first.eq(second))
            {
                equal = 1;
            }
            else
            {
                equal = 0;
            }

            return equal != 0;
        }

        /// <summary>
        /// Produces text such as {colspan=2, rowspan=1, deprecatedColspan=1, deprecatedRowspan=1,
        /// cell=...}, where the cell part comes from RSCell's own ToString.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = default;
            buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("colspan=");
            buf.append(this.getColspan());
            buf.append(", ");
            buf.append("rowspan=");
            buf.append(this.getRowspan());
            buf.append(", ");
            buf.append("deprecatedColspan=");
            buf.append(this.getDeprecatedColspan());
            buf.append(", ");
            buf.append("deprecatedRowspan=");
            buf.append(this.getDeprecatedRowspan());
            buf.append(", ");
            buf.append("cell=");
            buf.append((object)this.getCell());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Equal instances hash alike because the same five fields drive both Equals and this mix.
        /// </summary>
        public override int GetHashCode()
        {
            int h = 0;
            if (this.hash == 0)
            {
                h = TYPE_HASH;
                // Because + binds tighter than ^, each step is h ^ (field + constant); for a
                // colspan of 2 the first step gives TYPE_HASH ^ (2 + -1454007942).
                h = h ^ this.colspan + -1454007942;
                h = h ^ this.rowspan + -1016195884;
                h = h ^ this.deprecatedColspan + 228814919;
                h = h ^ this.deprecatedRowspan + 666626977;
                h = h ^ this.cell.GetHashCode() + -606148942;
                // A zero result would look uncomputed and be recomputed on every call, so it is
                // replaced by TYPE_HASH to keep the cache effective.
                this.hash = h != 0 ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Read access for schema-driven code, which visits the fields by index through
        /// StructTraverserAdapter.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSTableCell.StructTraverserAdapter(this));
        }

        public static RSTableCell.Constr constructor()
        {
            return new RSTableCell.Constr();
        }

        /// <summary>
        /// Incremental builder driven through StructConstrAdapter: each field is either opened with
        /// nextFieldConstr or given its default with skipNextDefField, strictly in index order, and
        /// then done and dispose finish the instance. next holds the index of the next field to
        /// open. Each *ConstrOrNull field holds the sub-builder of the field in progress until it
        /// is folded into the matching *Val field.
        /// </summary>
        public class Constr
        {
            private int next;
            private bool isDone;
            private SimpleConstr colspanConstrOrNull;
            private SimpleConstr rowspanConstrOrNull;
            private SimpleConstr deprecatedColspanConstrOrNull;
            private SimpleConstr deprecatedRowspanConstrOrNull;
            private RSCell.Constr cellConstrOrNull;
            private int colspanVal;
            private int rowspanVal;
            private int deprecatedColspanVal;
            private int deprecatedRowspanVal;
            private RSCell cellVal;

            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.colspanConstrOrNull = null;
                this.rowspanConstrOrNull = null;
                this.deprecatedColspanConstrOrNull = null;
                this.deprecatedRowspanConstrOrNull = null;
                this.cellConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSTableCell.Constr.StructConstrAdapter(this));
            }

            /// <summary>
            /// Valid only after the adapter's done call. It then passes the collected values to
            /// create, which again requires a non-null cell.
            /// </summary>
            public virtual RSTableCell dispose()
            {
                int done = this.isDone ? 1 : 0;
                SchemaException.ensure(done != 0);
                return RSTableCell.create(this.colspanVal, this.rowspanVal, this.deprecatedColspanVal, this.deprecatedRowspanVal, this.cellVal);
            }

            public class StructConstrAdapter : StructConstr
            {
                private RSTableCell.Constr owner;

                /// <summary>
                /// Folds the sub-builder opened last (index next - 1) into its value field and
                /// clears it. For fields 0 to 3, a null sub-builder means the field was skipped and
                /// already holds its default, so nothing happens. For the cell, the sub-builder
                /// must exist, and a null one fails the check.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        // next is 0, so no field has been opened yet.
                        case -1:
                            break;
                        case 0:
                            if (this.owner.colspanConstrOrNull != null)
                            {
                                this.owner.colspanVal = this.owner.colspanConstrOrNull.dispose().asInt();
                                this.owner.colspanConstrOrNull = null;
                            }
                            break;
                        case 1:
                            if (this.owner.rowspanConstrOrNull != null)
                            {
                                this.owner.rowspanVal = this.owner.rowspanConstrOrNull.dispose().asInt();
                                this.owner.rowspanConstrOrNull = null;
                            }
                            break;
                        case 2:
                            if (this.owner.deprecatedColspanConstrOrNull != null)
                            {
                                this.owner.deprecatedColspanVal = this.owner.deprecatedColspanConstrOrNull.dispose().asInt();
                                this.owner.deprecatedColspanConstrOrNull = null;
                            }
                            break;
                        case 3:
                            if (this.owner.deprecatedRowspanConstrOrNull != null)
                            {
                                this.owner.deprecatedRowspanVal = this.owner.deprecatedRowspanConstrOrNull.dispose().asInt();
                                this.owner.deprecatedRowspanConstrOrNull = null;
                            }
                            break;
                        case 4:
                            int cellPresent = this.owner.cellConstrOrNull != null ? 1 : 0;
                            SchemaException.ensure(cellPresent != 0);
                            this.owner.cellVal = this.owner.cellConstrOrNull.dispose();
                            this.owner.cellConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the previous field first, then opens field index next and advances it.
                /// Example: after colspan was opened at index 0, a second call stores colspan
                /// through disposePrevious, opens rowspan at index 1 and leaves next at 2. A sixth
                /// call stores the cell and then hits the default branch, which throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    int index = this.owner.next++;
                    switch (index)
                    {
                        case 0:
                            this.owner.colspanConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.colspanConstrOrNull);
                        case 1:
                            this.owner.rowspanConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.rowspanConstrOrNull);
                        case 2:
                            this.owner.deprecatedColspanConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.deprecatedColspanConstrOrNull);
                        case 3:
                            this.owner.deprecatedRowspanConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.deprecatedRowspanConstrOrNull);
                        case 4:
                            this.owner.cellConstrOrNull = RSCell.constructor();
                            return this.owner.cellConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No field of this record is optional, so after finishing the previous field and
                /// advancing next, this always throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }

                /// <summary>
                /// Gives fields 0 to 3 their default of 1 without a sub-builder, leaving the
                /// matching *ConstrOrNull null so that disposePrevious skips it later. The cell at
                /// index 4 has no default, so that index throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    int index = this.owner.next++;
                    switch (index)
                    {
                        case 0:
                            this.owner.colspanVal = 1;
                            break;
                        case 1:
                            this.owner.rowspanVal = 1;
                            break;
                        case 2:
                            this.owner.deprecatedColspanVal = 1;
                            break;
                        case 3:
                            this.owner.deprecatedRowspanVal = 1;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Requires all five fields to have been opened or skipped (next is 5) and rejects
                /// a second call. The last disposePrevious stores the cell, so the cell must have
                /// been opened through nextFieldConstr. Example sequence: open colspan, skip the
                /// next three fields, open the cell, then call done.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 5);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public StructConstrAdapter(RSTableCell.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        public class StructTraverserAdapter : StructTraverser
        {
            private RSTableCell owner;

            /// <summary>
            /// Maps field indexes to traversers in the same order Constr uses. The four integers
            /// are wrapped as SimpleVal ints, and the cell hands out its own traverser. Any index
            /// beyond 4 throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createInt(owner.getColspan()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createInt(owner.getRowspan()));
                    case 2:
                        return new SchemaTraverser(SimpleVal.createInt(owner.getDeprecatedColspan()));
                    case 3:
                        return new SchemaTraverser(SimpleVal.createInt(owner.getDeprecatedRowspan()));
                    case 4:
                        return owner.getCell().traverser();
                    default:
                        throw SchemaException.err();

                }
            }

            /// <summary>
            /// True when an integer field holds the default 1, so a rowspan of 2, for example, is
            /// reported as non-default. The cell (index 4) and any other index are never default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return 1 == owner.getColspan();
                    case 1:
                        return 1 == owner.getRowspan();
                    case 2:
                        return 1 == owner.getDeprecatedColspan();
                    case 3:
                        return 1 == owner.getDeprecatedRowspan();
                    default:
                        return false;
                }
            }

            public StructTraverserAdapter(RSTableCell owner)
            {
                this.owner = owner;
            }
        }
    }
}
