/*
 * Defines an immutable chart series of five required object fields and one bool, plus the code
 * that reads and writes it through the schema runtime. Instances come from create or from the
 * copying setters, both of which reject null references; equality compares field by field, and the
 * hash is computed once and cached. For reading, Constr hands out a FieldConstr that must be
 * driven through fields 0 to 5 in order, each opened by nextFieldConstr or filled by
 * skipNextDefField, then done, and only then Constr.dispose. For writing, traverser wraps a
 * FieldTraverser that exposes each field by the same index and reports which fields hold their
 * default.
 */
using System.ComponentModel;

namespace genrap.fileformat.types.document
{
    using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
    using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
    using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
    using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;
    using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;
    using StringBuffer = java.lang.StringBuffer;
    using Schema = schema.runtime.types.Schema;
    using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
    using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
    using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
    using StructConstr = schema.runtime.accessors.constructors.StructConstr;
    using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
    using SimpleVal = schema.runtime.accessors.types.SimpleVal;
    using RSBorderLine = genrap.fileformat.types.@base.RSBorderLine;

    /// <summary>
    /// Immutable chart series. Setters return a modified copy, and every reference field must be
    /// non-null.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSVChartSerie : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSVChartSerie));

        public const string TYPE_NAME = "RSVChartSerie";

        /// <summary>
        /// Used as the hash when the mixed hash works out to 0, because 0 marks the cache as not
        /// yet computed.
        /// </summary>
        private const int TYPE_HASH = -906608557;

        /// <summary>
        /// Lazy hash cache, where 0 means not computed. It is not readonly, so concurrent first
        /// calls may each compute it, but they store the same value.
        /// </summary>
        private int hash;

        /// <summary>
        /// Required field; create and setExpr reject null, and GetHashCode dereferences it without
        /// a null check, as it does for the other four object fields.
        /// </summary>
        private readonly Expr expr;

        /// <summary>
        /// Required in memory, but a reader may omit it, in which case DEFAULT_FORMATTING_VALUE is
        /// stored instead.
        /// </summary>
        private readonly Formatting formatting;

        /// <summary>
        /// Required and without a default, so skipping it while reading fails; the same holds for
        /// fillColor and label.
        /// </summary>
        private readonly RSBorderLine lineStyle;

        private readonly RSVChartSerieColor fillColor;

        private readonly RSVChartLabel label;

        /// <summary>
        /// Falls back to false when a reader skips it, and the writer treats false as its default.
        /// </summary>
        private readonly bool hasDesc;

        /// <summary>
        /// Plain expression format with the default break symbol; skipNextDefField stores it and
        /// isDefault compares against it, so reader and writer agree on what an omitted formatting
        /// means.
        /// </summary>
        private static readonly Formatting DEFAULT_FORMATTING_VALUE = Formatting.create(genrap.fileformat.types.document.ExprFormat.createPlain(), genrap.fileformat.types.document.BreakSymbolFormat.createDefault());

        private const bool DEFAULT_HASDESC_VALUE = false;

        /// <summary>
        /// Stores the arguments without checks; within this class only create and the setters call
        /// it, and each of them runs its null checks first.
        /// </summary>
        private RSVChartSerie(Expr expr, Formatting formatting, RSBorderLine lineStyle, RSVChartSerieColor fillColor, RSVChartLabel label, bool hasDesc)
        {
            // Zero means the hash is not cached yet; every new instance, including each one a
            // setter returns, starts uncached.
            this.hash = 0;
            this.expr = expr;
            this.formatting = formatting;
            this.lineStyle = lineStyle;
            this.fillColor = fillColor;
            this.label = label;
            this.hasDesc = hasDesc;
        }

        /// <summary>
        /// The only public way to build a series with values. It enforces that all five object
        /// fields are non-null; hasDesc has no constraint.
        /// </summary>
        public static RSVChartSerie create(Expr expr, Formatting formatting, RSBorderLine lineStyle, RSVChartSerieColor fillColor, RSVChartLabel label, bool hasDesc)
        {
            // A false condition makes ensure fail, so the checks run before any instance is
            // allocated and no series is ever built with a null reference field.
            SchemaException.ensure(expr != null);
            SchemaException.ensure(formatting != null);
            SchemaException.ensure(lineStyle != null);
            SchemaException.ensure(fillColor != null);
            SchemaException.ensure(label != null);
            SchemaException.ensure(true);
            return new RSVChartSerie(expr, formatting, lineStyle, fillColor, label, hasDesc);
        }

        /// <summary>
        /// The fields are readonly, so repeated calls to a getter always return the same reference.
        /// </summary>
        public virtual Expr getExpr()
        {
            return this.expr;
        }

        public virtual Formatting getFormatting()
        {
            return this.formatting;
        }

        public virtual RSBorderLine getLineStyle()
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

        public virtual bool getHasDesc()
        {
            return this.hasDesc;
        }

        /// <summary>
        /// Each setter copies the other five fields into a new instance and leaves this one
        /// unchanged.
        /// </summary>
        public virtual RSVChartSerie setExpr(Expr expr)
        {
            SchemaException.ensure(expr != null);
            return new RSVChartSerie(expr, this.formatting, this.lineStyle, this.fillColor, this.label, this.hasDesc);
        }

        public virtual RSVChartSerie setFormatting(Formatting formatting)
        {
            SchemaException.ensure(formatting != null);
            return new RSVChartSerie(this.expr, formatting, this.lineStyle, this.fillColor, this.label, this.hasDesc);
        }

        public virtual RSVChartSerie setLineStyle(RSBorderLine lineStyle)
        {
            SchemaException.ensure(lineStyle != null);
            return new RSVChartSerie(this.expr, this.formatting, lineStyle, this.fillColor, this.label, this.hasDesc);
        }

        public virtual RSVChartSerie setFillColor(RSVChartSerieColor fillColor)
        {
            SchemaException.ensure(fillColor != null);
            return new RSVChartSerie(this.expr, this.formatting, this.lineStyle, fillColor, this.label, this.hasDesc);
        }

        public virtual RSVChartSerie setLabel(RSVChartLabel label)
        {
            SchemaException.ensure(label != null);
            return new RSVChartSerie(this.expr, this.formatting, this.lineStyle, this.fillColor, label, this.hasDesc);
        }

        /// <summary>
        /// Returns a new instance even when the value is unchanged, so callers should compare
        /// results with eq rather than by reference.
        /// </summary>
        public virtual RSVChartSerie setHasDesc(bool hasDesc)
        {
            SchemaException.ensure(true);
            return new RSVChartSerie(this.expr, this.formatting, this.lineStyle, this.fillColor, this.label, hasDesc);
        }

        /// <summary>
        /// A null argument fails the is test, so it gives false before eq is reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RSVChartSerie && this.eq((RSVChartSerie)obj);
        }

        public virtual bool eq(RSVChartSerie obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The same reference is equal without comparing any field.
            if (this == obj)
            {
                return true;
            }
            // Short-circuits in field order, so the cheapest mismatch found first ends the
            // comparison.
            return eqExpr(this, obj) && eqFormatting(this, obj) && eqLineStyle(this, obj) && eqFillColor(this, obj) && eqLabel(this, obj) && eqHasDesc(this, obj);
        }

        /// <summary>
        /// The null branches accept two nulls as equal, although create and the setters never let a
        /// field be null.
        /// </summary>
        private static bool eqExpr(RSVChartSerie o1, RSVChartSerie o2)
        {
            Expr obj = o1.getExpr();
            Expr obj2 = o2.getExpr();
            if (obj == null)
            {
                if (obj2 != null)
                {
                    return false;
                }
            }
            else
            {
                // Uses the field type's own eq rather than reference equality, so two separately
                // built but matching values compare equal as far as that eq allows.
                if (obj2 == null || !obj.eq(obj2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqFormatting(RSVChartSerie o1, RSVChartSerie o2)
        {
            Formatting obj = o1.getFormatting();
            Formatting obj2 = o2.getFormatting();
            if (obj == null)
            {
                if (obj2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (obj2 == null || !obj.eq(obj2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqLineStyle(RSVChartSerie o1, RSVChartSerie o2)
        {
            RSBorderLine obj = o1.getLineStyle();
            RSBorderLine obj2 = o2.getLineStyle();
            if (obj == null)
            {
                if (obj2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (obj2 == null || !obj.eq(obj2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqFillColor(RSVChartSerie o1, RSVChartSerie o2)
        {
            RSVChartSerieColor obj = o1.getFillColor();
            RSVChartSerieColor obj2 = o2.getFillColor();
            if (obj == null)
            {
                if (obj2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (obj2 == null || !obj.eq(obj2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqLabel(RSVChartSerie o1, RSVChartSerie o2)
        {
            RSVChartLabel obj = o1.getLabel();
            RSVChartLabel obj2 = o2.getLabel();
            if (obj == null)
            {
                if (obj2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (obj2 == null || !obj.eq(obj2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqHasDesc(RSVChartSerie o1, RSVChartSerie o2)
        {
            // The bool field is compared by value, with no null handling needed.
            bool flag = o1.getHasDesc();
            bool flag2 = o2.getHasDesc();
            return flag == flag2;
        }

        /// <summary>
        /// Produces text of the form {expr=..., formatting=..., lineStyle=..., fillColor=...,
        /// label=..., hasDesc=...}, where each nested value is printed by StringBuffer.append in
        /// its own text form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("expr=");
            sb.append(this.getExpr());
            sb.append(", ");
            sb.append("formatting=");
            sb.append(this.getFormatting());
            sb.append(", ");
            sb.append("lineStyle=");
            sb.append(this.getLineStyle());
            sb.append(", ");
            sb.append("fillColor=");
            sb.append(this.getFillColor());
            sb.append(", ");
            sb.append("label=");
            sb.append(this.getLabel());
            sb.append(", ");
            sb.append("hasDesc=");
            sb.append(this.getHasDesc());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // The cache is read and written without locking.
            if (this.hash == 0)
            {
                // Each field's hash is offset by its own constant before being XORed in, so
                // swapping equal values between fields changes the result. The hasDesc constants
                // are bitwise complements of each other, 1707210500 versus -1707210501.
                int i = -906608557;
                // The seed above equals TYPE_HASH. Adding an offset to a large field hash can
                // overflow; in C#'s default unchecked context the int sum wraps around instead of
                // throwing.
                i ^= this.expr.GetHashCode() + -606070971;
                i ^= this.formatting.GetHashCode() + -1769695051;
                i ^= this.lineStyle.GetHashCode() + -1043412275;
                i ^= this.fillColor.GetHashCode() + -378161072;
                i ^= this.label.GetHashCode() + -1602565212;
                i ^= (!this.hasDesc ? 1707210500 : -1707210501);
                int obj = i;
                // Substitutes TYPE_HASH for a computed 0 so the cache check at the top stays
                // valid.
                this.hash = ((obj == 0) ? TYPE_HASH : obj);
            }
            return this.hash;
        }

        /// <summary>
        /// Returns a fresh builder on every call; one builder yields one series, since done may run
        /// only once.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Each call creates a new FieldTraverser over this instance; because the instance is
        /// immutable, a traverser never sees it change.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }

        /// <summary>
        /// Builds a series from a schema stream, field by field in the fixed order expr,
        /// formatting, lineStyle, fillColor, label, hasDesc. The next counter holds the index of
        /// the field to be started next.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start, from 0 to 6; disposePrevious uses next - 1 to find
            /// the field opened last.
            /// </summary>
            private int next;

            /// <summary>
            /// Set by done; dispose requires it, and a second done fails.
            /// </summary>
            private bool isDone;

            /// <summary>
            /// Builder of the field currently open, or null; each builder slot is cleared once its
            /// value has been taken, and the same holds for the five slots below.
            /// </summary>
            private Expr.Constr exprConstrOrNull;

            private Formatting.Constr formattingConstrOrNull;

            private RSBorderLine.Constr lineStyleConstrOrNull;

            private RSVChartSerieColor.Constr fillColorConstrOrNull;

            private RSVChartLabel.Constr labelConstrOrNull;

            private SimpleConstr hasDescConstrOrNull;

            /// <summary>
            /// Values collected from finished builders or from defaults; they keep null or false
            /// until their field is finished, and dispose passes them to create.
            /// </summary>
            private Expr exprVal;

            private Formatting formattingVal;

            private RSBorderLine lineStyleVal;

            private RSVChartSerieColor fillColorVal;

            private RSVChartLabel labelVal;

            private bool hasDescVal;

            /// <summary>
            /// Starts with no field begun; the value fields keep their language defaults, null and
            /// false.
            /// </summary>
            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.exprConstrOrNull = null;
                this.formattingConstrOrNull = null;
                this.lineStyleConstrOrNull = null;
                this.fillColorConstrOrNull = null;
                this.labelConstrOrNull = null;
                this.hasDescConstrOrNull = null;
            }

            /// <summary>
            /// Each call wraps a new FieldConstr around this same builder, so all of them share one
            /// field counter and one set of values.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }

            public virtual RSVChartSerie dispose()
            {
                // Fails unless done has run, so partly read values are never turned into a series.
                SchemaException.ensure(this.isDone);
                // create checks non-null again, so a required field that was never filled fails
                // here.
                return RSVChartSerie.create(this.exprVal, this.formattingVal, this.lineStyleVal, this.fillColorVal, this.labelVal, this.hasDescVal);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute()]
            public class FieldConstr : StructConstr
            {
                /// <summary>
                /// The outer builder whose counter and slots this accessor updates.
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                private void disposePrevious()
                {
                    // Finishes the builder of the field that was just started, index next - 1. The
                    // value -1 means no field has been started yet.
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            return;
                        case 0:
                            // Can be null only when a skip call for expr already failed after
                            // advancing the counter, in which case this check fails again.
                            SchemaException.ensure(this.owner.exprConstrOrNull != null);
                            // Taking the value finishes the nested builder; clearing the slot
                            // afterwards leaves only the open field's builder non-null.
                            this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                            this.owner.exprConstrOrNull = null;
                            return;
                        case 1:
                            // Formatting and hasDesc may have been set by skipNextDefField instead
                            // of a builder, so a missing builder is tolerated here. For the
                            // required fields it is an error.
                            if (this.owner.formattingConstrOrNull != null)
                            {
                                this.owner.formattingVal = this.owner.formattingConstrOrNull.dispose();
                                this.owner.formattingConstrOrNull = null;
                            }
                            return;
                        case 2:
                            SchemaException.ensure(this.owner.lineStyleConstrOrNull != null);
                            this.owner.lineStyleVal = this.owner.lineStyleConstrOrNull.dispose();
                            this.owner.lineStyleConstrOrNull = null;
                            return;
                        case 3:
                            SchemaException.ensure(this.owner.fillColorConstrOrNull != null);
                            this.owner.fillColorVal = this.owner.fillColorConstrOrNull.dispose();
                            this.owner.fillColorConstrOrNull = null;
                            return;
                        case 4:
                            SchemaException.ensure(this.owner.labelConstrOrNull != null);
                            this.owner.labelVal = this.owner.labelConstrOrNull.dispose();
                            this.owner.labelConstrOrNull = null;
                            return;
                        case 5:
                            // The cast to object makes this a plain reference comparison,
                            // independent of any operator SimpleConstr might define.
                            if ((object)this.owner.hasDescConstrOrNull != null)
                            {
                                this.owner.hasDescVal = this.owner.hasDescConstrOrNull.dispose().asBool();
                                this.owner.hasDescConstrOrNull = null;
                            }
                            return;
                        // Reached when next - 1 is 6 or more, for example after a request for a
                        // seventh field has already pushed next to 7.
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the field opened last, then opens a builder for the following one and
                /// returns it for the caller to fill. Example: on a fresh builder the first call
                /// finds next - 1 = -1, finishes nothing, and returns the expr builder with next
                /// now 1.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // The post-increment returns the current field index and advances the counter,
                    // so the next call handles the following field.
                    int field = this.owner.next++;
                    switch (field)
                    {
                        case 0:
                            this.owner.exprConstrOrNull = Expr.constructor();
                            return this.owner.exprConstrOrNull.asUntyped();
                        case 1:
                            this.owner.formattingConstrOrNull = Formatting.constructor();
                            return this.owner.formattingConstrOrNull.asUntyped();
                        case 2:
                            this.owner.lineStyleConstrOrNull = RSBorderLine.constructor();
                            return this.owner.lineStyleConstrOrNull.asUntyped();
                        case 3:
                            this.owner.fillColorConstrOrNull = RSVChartSerieColor.constructor();
                            return this.owner.fillColorConstrOrNull.asUntyped();
                        case 4:
                            this.owner.labelConstrOrNull = RSVChartLabel.constructor();
                            return this.owner.labelConstrOrNull.asUntyped();
                        case 5:
                            this.owner.hasDescConstrOrNull = SimpleConstr.create();
                            // hasDesc is a simple value, so its builder is wrapped in an
                            // UntypedConstr directly rather than through an asUntyped method.
                            return new UntypedConstr(this.owner.hasDescConstrOrNull);
                        default:
                            // A request after all six fields lands here, with next already
                            // advanced to 7.
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// This type has no optional fields, so skipping one always fails. The counter is
                /// still advanced before the throw.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    this.owner.next++;
                    throw SchemaException.err();
                }

                /// <summary>
                /// Only formatting (1) and hasDesc (5) have defaults. Skipping any other field
                /// throws after the counter has advanced.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    // Example with formatting omitted: nextFieldConstr opens expr and sets next to
                    // 1; this call finishes expr, stores the default formatting and sets next to
                    // 2; the next nextFieldConstr finds no formatting builder in case 1, keeps the
                    // default, and opens lineStyle.
                    int field = this.owner.next++;
                    switch (field)
                    {
                        case 1:
                            this.owner.formattingVal = RSVChartSerie.DEFAULT_FORMATTING_VALUE;
                            break;
                        case 5:
                            this.owner.hasDescVal = false;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    // All six fields must have been started or skipped. A 6 here makes
                    // disposePrevious handle case 5, the last field.
                    SchemaException.ensure(this.owner.next == 6);
                    this.disposePrevious();
                    // Set only after the last field has been finished, so a failure in
                    // disposePrevious leaves the builder not done and dispose still refuses.
                    this.owner.isDone = true;
                }

                public FieldConstr(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }
            }
        }

        /// <summary>
        /// Exposes one series to the schema runtime by field index, reading straight from the
        /// instance without copying it.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute()]
        public class FieldTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSVChartSerie serie;

            /// <summary>
            /// Field indices match the order used by the builder, so writing and reading the same
            /// index give back the same field.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                int num = fieldIndex;
                switch (num)
                {
                    case 0:
                        return this.serie.getExpr().traverser();
                    case 1:
                        return this.serie.getFormatting().traverser();
                    case 2:
                        return this.serie.getLineStyle().traverser();
                    case 3:
                        return this.serie.getFillColor().traverser();
                    case 4:
                        return this.serie.getLabel().traverser();
                    // Nested fields return their own traversers, while hasDesc is wrapped as a
                    // simple bool value.
                    case 5:
                        return new SchemaTraverser(SimpleVal.createBool(this.serie.getHasDesc()));
                    // An index outside 0 to 5 throws.
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Tells the writer which fields equal their default and may be skipped. Only indices 1
            /// and 5 can be default, matching skipNextDefField.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                int num = fieldIndex;
                switch (num)
                {
                    case 1:
                        // Handles the case where the default is unset, which compares against a
                        // null field.
                        if (RSVChartSerie.DEFAULT_FORMATTING_VALUE == null)
                        {
                            return this.serie.getFormatting() == null;
                        }
                        // Compared with eq rather than by reference, so a separately built
                        // formatting can also count as default, not just the shared instance.
                        return this.serie.getFormatting() != null && RSVChartSerie.DEFAULT_FORMATTING_VALUE.eq(this.serie.getFormatting());
                    case 5:
                        // false counts as default, matching skipNextDefField, which restores
                        // false.
                        return !this.serie.getHasDesc();
                    // Fields 0, 2, 3 and 4 have no default, so they are never reported as
                    // skippable.
                    default:
                        return false;
                }
            }

            public FieldTraverser(RSVChartSerie serie)
            {
                // Holds the series for the traverser's lifetime; tryGetField and isDefault read
                // every field through it.
                this.serie = serie;
                if (serie == null)
                {
                    ObjectImpl.getClass(serie);
                }
            }
        }
    }
}
