/*
 * Describes one chart series as an immutable value of four required parts: an expression, a line
 * style, a fill colour and a label. Instances come from create, from set methods that copy the
 * object with one part replaced, or from the nested Constr, which collects the four parts in fixed
 * order through FieldsConstr and then calls create. Equality, the cached hash and ToString all
 * walk the same four fields. FieldsTraverser exposes them by index in the same order the builder
 * fills them.
 */
using System;

namespace genrap.fileformatold.types.document
{

    public class RSVChartSerie : schema.runtime.datatypes.ImmObject
    {
        public static readonly  schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVChartSerie));
        public const String TYPE_NAME = "RSVChartSerie";
        private const int TYPE_HASH = -906608557;
        /// <summary>
        /// Cached result of GetHashCode; zero means not computed yet, and a computed zero is never
        /// stored.
        /// </summary>
        private int hash; // lazy
        private readonly Expr expr;
        private readonly genrap.fileformatold.types.@base.RSBorderLine lineStyle;
        private readonly RSVChartSerieColor fillColor;
        private readonly RSVChartLabel label;

        private RSVChartSerie(Expr expr, genrap.fileformatold.types.@base.RSBorderLine lineStyle, RSVChartSerieColor fillColor, RSVChartLabel label)
        {
            this.hash = 0;
            this.expr = expr;
            this.lineStyle = lineStyle;
            this.fillColor = fillColor;
            this.label = label;
        }

        /// <summary>
        /// Every part is required: each null check runs before construction, so no instance with a
        /// null field is made here, and GetHashCode relies on that when it calls the fields'
        /// GetHashCode directly.
        /// </summary>
        public static RSVChartSerie create(Expr expr,
                                           genrap.fileformatold.types.@base.RSBorderLine lineStyle, RSVChartSerieColor fillColor,
                                           RSVChartLabel label)
        {
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(lineStyle != null);
            schema.runtime.err.SchemaException.ensure(fillColor != null);
            schema.runtime.err.SchemaException.ensure(label != null);
            return new RSVChartSerie(expr, lineStyle, fillColor, label);
        }

        public virtual Expr getExpr()
        {
            return this.expr;
        }

        public virtual genrap.fileformatold.types.@base.RSBorderLine getLineStyle()
        {
            return this.lineStyle;
        }

        public virtual RSVChartSerieColor getFillColor()
        {
            return this.fillColor;
        }

        public virtual RSVChartLabel getLabel()
        {
            return this.label;
        }

        /// <summary>
        /// Returns a copy with the expression replaced; the other three references are shared with
        /// the receiver, which stays unchanged.
        /// </summary>
        public virtual RSVChartSerie setExpr(Expr expr)
        {
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new RSVChartSerie(expr, this.lineStyle, this.fillColor,
                                     this.label);
        }

        /// <summary>
        /// Same copy-with-one-change pattern for the line style, with the same non-null
        /// requirement.
        /// </summary>
        public virtual RSVChartSerie setLineStyle(
            genrap.fileformatold.types.@base.RSBorderLine lineStyle)
        {
            schema.runtime.err.SchemaException.ensure(lineStyle != null);
            return new RSVChartSerie(this.expr, lineStyle, this.fillColor,
                                     this.label);
        }

        /// <summary>
        /// Replaces only the fill colour; a null argument fails before any copy is made.
        /// </summary>
        public virtual RSVChartSerie setFillColor(
            RSVChartSerieColor fillColor)
        {
            schema.runtime.err.SchemaException.ensure(fillColor != null);
            return new RSVChartSerie(this.expr, this.lineStyle, fillColor,
                                     this.label);
        }

        /// <summary>
        /// Replaces only the label; the receiver keeps its old label.
        /// </summary>
        public virtual RSVChartSerie setLabel(RSVChartLabel label)
        {
            schema.runtime.err.SchemaException.ensure(label != null);
            return new RSVChartSerie(this.expr, this.lineStyle,
                                     this.fillColor, label);
        }

        /// <summary>
        /// Type test first, so a different type or null is unequal without calling eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is RSVChartSerie && this.eq((RSVChartSerie)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true without comparing fields; otherwise
        /// each part is compared in turn.
        /// </summary>
        public virtual bool eq(RSVChartSerie obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // Short-circuits, so later fields are not compared once an earlier one differs; the
            // order matches the field order used everywhere else in the class.
            return eqExpr(this, obj) && eqLineStyle(this, obj)
                   && eqFillColor(this, obj)
                   && eqLabel(this, obj);
        }

        private static bool eqExpr(RSVChartSerie o1, RSVChartSerie o2)
        {
            Expr v1 = o1.getExpr();
            Expr v2 = o2.getExpr();
            // Null-tolerant comparison: both null is equal, exactly one null is unequal, and
            // otherwise the expression type's eq decides.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqLineStyle(RSVChartSerie o1, RSVChartSerie o2)
        {
            genrap.fileformatold.types.@base.RSBorderLine v1 = o1.getLineStyle();
            genrap.fileformatold.types.@base.RSBorderLine v2 = o2.getLineStyle();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqFillColor(RSVChartSerie o1, RSVChartSerie o2)
        {
            RSVChartSerieColor v1 = o1.getFillColor();
            RSVChartSerieColor v2 = o2.getFillColor();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqLabel(RSVChartSerie o1, RSVChartSerie o2)
        {
            RSVChartLabel v1 = o1.getLabel();
            RSVChartLabel v2 = o2.getLabel();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Lists the four parts in field order inside braces, separated by commas, each through its
        /// own ToString.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("expr=");
            sb.append(this.getExpr());
            sb.append(", ");
            sb.append("lineStyle=");
            sb.append(this.getLineStyle());
            sb.append(", ");
            sb.append("fillColor=");
            sb.append(this.getFillColor());
            sb.append(", ");
            sb.append("label=");
            sb.append(this.getLabel());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Mixes the type seed with each field's hash plus a distinct per-field constant via XOR;
        /// the result is computed only on the first call while the cache holds zero.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.expr.GetHashCode() + -606070971;
                h ^= this.lineStyle.GetHashCode() + -1043412275;
                h ^= this.fillColor.GetHashCode() + -378161072;
                h ^= this.label.GetHashCode() + -1602565212;
                // Zero is reserved as the "not computed" marker, so a zero result is replaced by
                // TYPE_HASH before it is cached.
                this.hash = h != 0 ? h : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Gives generic schema code indexed read access to the four fields through a
        /// FieldsTraverser.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new RSVChartSerie.FieldsTraverser(this));
        }

        /// <summary>
        /// Builds a series one field at a time. Call order is asUntyped, then nextFieldConstr four
        /// times (filling each returned sub-builder), then done, then dispose. Skipping a field or
        /// calling done early fails a check.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Count of fields handed out so far; the sub-builder for field next - 1 is the one
            /// disposePrevious closes.
            /// </summary>
            private int next;
            private bool isDone;
            private Expr.Constr exprConstrOrNull;
            private genrap.fileformatold.types.@base.RSBorderLine.Constr lineStyleConstrOrNull;
            private RSVChartSerieColor.Constr fillColorConstrOrNull;
            private RSVChartLabel.Constr labelConstrOrNull;
            private Expr exprVal;
            private genrap.fileformatold.types.@base.RSBorderLine lineStyleVal;
            private RSVChartSerieColor fillColorVal;
            private RSVChartLabel labelVal;
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.exprConstrOrNull = null;
                this.lineStyleConstrOrNull = null;
                this.fillColorConstrOrNull = null;
                this.labelConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new RSVChartSerie.Constr.FieldsConstr(this));
            }

            /// <summary>
            /// Only valid after done; passing the gathered values to create re-applies the non-null
            /// checks on all four parts.
            /// </summary>
            public virtual RSVChartSerie dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return RSVChartSerie.create(this.exprVal,
                                            this.lineStyleVal,
                                            this.fillColorVal,
                                            this.labelVal);
            }

            public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
            {
                private RSVChartSerie.Constr owner;

                /// <summary>
                /// Turns the open sub-builder for the previous field into its finished value and
                /// drops the sub-builder. Example: after the first two nextFieldConstr calls next
                /// is 2, so a call here runs case 1 and stores the line style. When next is 0 no
                /// field has been opened and nothing happens.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(this.owner.exprConstrOrNull != null);
                            this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                            this.owner.exprConstrOrNull = null;
                            break;
                        case 1:
                            schema.runtime.err.SchemaException.ensure(this.owner.lineStyleConstrOrNull != null);
                            this.owner.lineStyleVal = this.owner.lineStyleConstrOrNull.dispose();
                            this.owner.lineStyleConstrOrNull = null;
                            break;
                        case 2:
                            schema.runtime.err.SchemaException.ensure(this.owner.fillColorConstrOrNull != null);
                            this.owner.fillColorVal = this.owner.fillColorConstrOrNull.dispose();
                            this.owner.fillColorConstrOrNull = null;
                            break;
                        case 3:
                            schema.runtime.err.SchemaException.ensure(this.owner.labelConstrOrNull != null);
                            this.owner.labelVal = this.owner.labelConstrOrNull.dispose();
                            this.owner.labelConstrOrNull = null;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Each call finishes the previous field before opening the next, so sub-builders
                /// are filled strictly one after another; a fifth call reaches the default branch
                /// and throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                            this.owner.exprConstrOrNull = Expr.constructor();
                            return this.owner.exprConstrOrNull.asUntyped();
                        case 1:
                            this.owner.lineStyleConstrOrNull = genrap.fileformatold.types.@base.RSBorderLine.constructor();
                            return this.owner.lineStyleConstrOrNull.asUntyped();
                        case 2:
                            this.owner.fillColorConstrOrNull = RSVChartSerieColor.constructor();
                            return this.owner.fillColorConstrOrNull.asUntyped();
                        case 3:
                            this.owner.labelConstrOrNull = RSVChartLabel.constructor();
                            return this.owner.labelConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// A series has no optional fields: the previous field is closed and the counter
                /// advanced, but the call then always throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// There are no fields with defaults either, so this throws unconditionally.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Allowed once, and only after all four fields were opened (next == 4); the final
                /// disposePrevious stores the label before isDone is set.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 4);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldsConstr(RSVChartSerie.Constr owner) : base()
                {
                    this.owner = owner;
                }
            }
        }

        /// <summary>
        /// Read access over an existing series by field index: 0 expr, 1 lineStyle, 2 fillColor, 3
        /// label, matching the builder's order.
        /// </summary>
        public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            private RSVChartSerie owner;

            /// <summary>
            /// Each index returns the nested value's own traverser; an index outside 0 to 3 throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return this.owner.getExpr().traverser();
                    case 1:
                        return this.owner.getLineStyle().traverser();
                    case 2:
                        return this.owner.getFillColor().traverser();
                    case 3:
                        return this.owner.getLabel().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// None of the four fields has a default, so the answer is false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldsTraverser(RSVChartSerie owner) : base()
            {
                this.owner = owner;
            }
        }

        /// <summary>
        /// Returns a fresh builder with no fields opened; each build needs its own Constr because
        /// progress is kept inside it.
        /// </summary>
        public static Constr constructor()
        {
            return new Constr();
        }
    }
}
