/*
 * Represents one paragraph as an immutable value with twelve fields: font, tab positions, two
 * margins, border, alignment, direction, line spacing, indent, elements, a border-thickness flag
 * and a background style. Instances come from create, which rejects null fields, or from the set
 * methods, which copy every field into a new RSPar with one field replaced. The nested Constr
 * builds a paragraph one field at a time, in index order 0 to 11. For each field it either opens a
 * child constructor or applies a default, and it closes the previous field's child on every step.
 * Its dispose then passes the collected values to create, and FieldsTraverser reads an existing
 * paragraph back by the same indexes and reports which fields equal their defaults.
 */
using System;


using genrap.fileformat.types.document;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using Text = java.lang.StringBuffer;

namespace genrap.fileformat.types.document
{
    /// <summary>
    /// Value semantics come from eq and GetHashCode, which compare and hash all twelve fields. Two
    /// paragraphs built separately with equal fields are Equals even though they are distinct
    /// objects.
    /// </summary>
    public class RSPar : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSPar));
        public const String TYPE_NAME = "RSPar";
        /// <summary>
        /// Seed for GetHashCode. It is also the value stored when the mixed hash comes out as
        /// exactly 0, so a cached hash is never 0.
        /// </summary>
        const int TYPE_HASH = 78281376;
        /// <summary>
        /// Lazily cached hash, where 0 means not yet computed. It is not readonly because
        /// GetHashCode fills it on the first call.
        /// </summary>
        int hash;
        readonly RSFont font;
        readonly RSHTabPosArray hTabPos;
        /// <summary>
        /// marginDeprecated and margin are two independent fields of the same type. Each has its
        /// own getter, setter, equality helper, hash term and field index (2 and 3).
        /// </summary>
        readonly RSMargin marginDeprecated;
        readonly RSMargin margin;
        readonly RSParBorder border;
        readonly RSTextAlign align;
        readonly RSDirection direction;
        readonly RSLineSpacing lineSpacing;
        readonly RSTextIndent indent;
        readonly RSParElems elems;
        /// <summary>
        /// This is the only value-typed field. It gets no null check, is compared with == and is
        /// hashed through one of two fixed constants.
        /// </summary>
        readonly Boolean addBorderThickness;
        readonly BackgroundStyle backgroundStyle;
        /// <summary>
        /// The defaults are used by Constr when a field is skipped and by
        /// FieldsTraverser.isDefault. Font (index 0) and elems (index 9) have no default, so they
        /// must always be built through a child constructor.
        /// </summary>
        static readonly RSHTabPosArray DEFAULT_HTABPOS_VALUE = RSHTabPosArray.EMPTY;
        /// <summary>
        /// Zero-point margins on all four sides. The deprecated and current margin defaults are
        /// built as two separate objects with equal contents, so they are distinct references.
        /// </summary>
        static readonly RSMargin DEFAULT_MARGINDEPRECATED_VALUE = RSMargin.create(genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Length.create(0, "pt"));
        static readonly RSMargin DEFAULT_MARGIN_VALUE = RSMargin.create(genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Length.create(0, "pt"));
        /// <summary>
        /// Four identical border lines, each with no line style, zero width and a transparent
        /// colour.
        /// </summary>
        static readonly RSParBorder DEFAULT_BORDER_VALUE = RSParBorder.create(genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createNone(), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Color.createTransparent()), genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createNone(), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Color.createTransparent()), genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createNone(), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Color.createTransparent()), genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createNone(), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Color.createTransparent()));
        static readonly RSTextAlign DEFAULT_ALIGN_VALUE = RSTextAlign.createLeft();
        static readonly RSDirection DEFAULT_DIRECTION_VALUE = RSDirection.createLeftToRight();
        /// <summary>
        /// Single spacing, expressed as a multiple of 1.0.
        /// </summary>
        static readonly RSLineSpacing DEFAULT_LINESPACING_VALUE = RSLineSpacing.createMultiple(1.0);
        static readonly RSTextIndent DEFAULT_INDENT_VALUE = RSTextIndent.createNone();
        /// <summary>
        /// Default for index 10: the border thickness is not added.
        /// </summary>
        const Boolean DEFAULT_ADDBORDERTHICKNESS_VALUE = false;
        /// <summary>
        /// Solid fill with a transparent colour, which is the default for index 11.
        /// </summary>
        static readonly BackgroundStyle DEFAULT_BACKGROUNDSTYLE_VALUE = BackgroundStyle.createSolidFill(genrap.fileformat.types.@base.Color.createTransparent());

        /// <summary>
        /// Private and unchecked: this constructor only stores the references it is given, without
        /// copying them. create and every set method run their null checks before calling it, and
        /// that is how the no-null-field rule is kept for every instance.
        /// </summary>
        RSPar(RSFont font,
            RSHTabPosArray hTabPos,
            RSMargin marginDeprecated,
            RSMargin margin,
            RSParBorder border,
            RSTextAlign align,
            RSDirection direction,
            RSLineSpacing lineSpacing,
            RSTextIndent indent,
            RSParElems elems,
            Boolean addBorderThickness,
            BackgroundStyle backgroundStyle)
        {
            this.hash = 0;
            this.font = font;
            this.hTabPos = hTabPos;
            this.marginDeprecated = marginDeprecated;
            this.margin = margin;
            this.border = border;
            this.align = align;
            this.direction = direction;
            this.lineSpacing = lineSpacing;
            this.indent = indent;
            this.elems = elems;
            this.addBorderThickness = addBorderThickness;
            this.backgroundStyle = backgroundStyle;
        }

        /// <summary>
        /// Public way to build a paragraph directly. Each reference argument must be non-null or
        /// SchemaException.ensure fails before any object is made.
        /// </summary>
        public static RSPar create(RSFont font,
            RSHTabPosArray hTabPos,
            RSMargin marginDeprecated,
            RSMargin margin,
            RSParBorder border,
            RSTextAlign align,
            RSDirection direction,
            RSLineSpacing lineSpacing,
            RSTextIndent indent,
            RSParElems elems,
            Boolean addBorderThickness,
            BackgroundStyle backgroundStyle)
        {
            SchemaException.ensure(font != null);
            SchemaException.ensure(hTabPos != null);
            SchemaException.ensure(marginDeprecated != null);
            SchemaException.ensure(margin != null);
            SchemaException.ensure(border != null);
            SchemaException.ensure(align != null);
            SchemaException.ensure(direction != null);
            SchemaException.ensure(lineSpacing != null);
            SchemaException.ensure(indent != null);
            SchemaException.ensure(elems != null);
            // addBorderThickness is a bool and cannot be null, so its place in the check sequence
            // holds a check on true that always passes.
            SchemaException.ensure(true);
            SchemaException.ensure(backgroundStyle != null);
            // The constructor's parameter order matches the field indexes 0 to 11 used by Constr
            // and FieldsTraverser.
            return new RSPar(font, hTabPos, marginDeprecated, margin, border,
                align, direction, lineSpacing, indent, elems,
                addBorderThickness, backgroundStyle);
        }

        /// <summary>
        /// Getters return the stored references directly. Every instance is built through create or
        /// a set method, so none of these returns null.
        /// </summary>
        public virtual RSFont getFont()
        {
            return this.font;
        }

        public virtual RSHTabPosArray getHTabPos()
        {
            return this.hTabPos;
        }

        public virtual RSMargin getMarginDeprecated()
        {
            return this.marginDeprecated;
        }

        public virtual RSMargin getMargin()
        {
            return this.margin;
        }

        public virtual RSParBorder getBorder()
        {
            return this.border;
        }

        public virtual RSTextAlign getAlign()
        {
            return this.align;
        }

        public virtual RSDirection getDirection()
        {
            return this.direction;
        }

        public virtual RSLineSpacing getLineSpacing()
        {
            return this.lineSpacing;
        }

        public virtual RSTextIndent getIndent()
        {
            return this.indent;
        }

        public virtual RSParElems getElems()
        {
            return this.elems;
        }

        public virtual Boolean getAddBorderThickness()
        {
            return this.addBorderThickness;
        }

        public virtual BackgroundStyle getBackgroundStyle()
        {
            return this.backgroundStyle;
        }

        /// <summary>
        /// Set methods never mutate. Each checks its argument, then builds a new RSPar that reuses
        /// the other eleven references and starts with hash 0. For example, p.setFont(f) leaves p
        /// unchanged and returns a paragraph that differs from p only in font.
        /// </summary>
        public virtual RSPar setFont(RSFont font)
        {
            SchemaException.ensure(font != null);
            return new RSPar(font, this.hTabPos, this.marginDeprecated,
                this.margin, this.border, this.align, this.direction,
                this.lineSpacing, this.indent, this.elems,
                this.addBorderThickness, this.backgroundStyle);
        }

        public virtual RSPar setHTabPos(RSHTabPosArray hTabPos)
        {
            SchemaException.ensure(hTabPos != null);
            return new RSPar(this.font, hTabPos, this.marginDeprecated,
                this.margin, this.border, this.align, this.direction,
                this.lineSpacing, this.indent, this.elems,
                this.addBorderThickness, this.backgroundStyle);
        }

        /// <summary>
        /// Replaces only the deprecated margin (index 2). The margin at index 3 is carried over
        /// unchanged.
        /// </summary>
        public virtual RSPar setMarginDeprecated(RSMargin marginDeprecated)
        {
            SchemaException.ensure(marginDeprecated != null);
            return new RSPar(this.font, this.hTabPos, marginDeprecated, this.margin,
                this.border, this.align, this.direction, this.lineSpacing,
                this.indent, this.elems, this.addBorderThickness,
                this.backgroundStyle);
        }

        /// <summary>
        /// Replaces only margin (index 3). marginDeprecated keeps its current value.
        /// </summary>
        public virtual RSPar setMargin(RSMargin margin)
        {
            SchemaException.ensure(margin != null);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                margin, this.border, this.align, this.direction,
                this.lineSpacing, this.indent, this.elems,
                this.addBorderThickness, this.backgroundStyle);
        }

        public virtual RSPar setBorder(RSParBorder border)
        {
            SchemaException.ensure(border != null);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                this.margin, border, this.align, this.direction,
                this.lineSpacing, this.indent, this.elems,
                this.addBorderThickness, this.backgroundStyle);
        }

        public virtual RSPar setAlign(RSTextAlign align)
        {
            SchemaException.ensure(align != null);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                this.margin, this.border, align, this.direction,
                this.lineSpacing, this.indent, this.elems,
                this.addBorderThickness, this.backgroundStyle);
        }

        public virtual RSPar setDirection(RSDirection direction)
        {
            SchemaException.ensure(direction != null);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                this.margin, this.border, this.align, direction,
                this.lineSpacing, this.indent, this.elems,
                this.addBorderThickness, this.backgroundStyle);
        }

        public virtual RSPar setLineSpacing(RSLineSpacing lineSpacing)
        {
            SchemaException.ensure(lineSpacing != null);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                this.margin, this.border, this.align, this.direction,
                lineSpacing, this.indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }

        public virtual RSPar setIndent(RSTextIndent indent)
        {
            SchemaException.ensure(indent != null);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                this.margin, this.border, this.align, this.direction,
                this.lineSpacing, indent, this.elems,
                this.addBorderThickness, this.backgroundStyle);
        }

        /// <summary>
        /// elems is one of the two fields without a default, but here it is replaced like any other
        /// field.
        /// </summary>
        public virtual RSPar setElems(RSParElems elems)
        {
            SchemaException.ensure(elems != null);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                this.margin, this.border, this.align, this.direction,
                this.lineSpacing, this.indent, elems,
                this.addBorderThickness, this.backgroundStyle);
        }

        /// <summary>
        /// Works like the other setters, but for the bool flag, so its check always passes.
        /// </summary>
        public virtual RSPar setAddBorderThickness(Boolean addBorderThickness)
        {
            SchemaException.ensure(true);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                this.margin, this.border, this.align, this.direction,
                this.lineSpacing, this.indent, this.elems, addBorderThickness,
                this.backgroundStyle);
        }

        public virtual RSPar setBackgroundStyle(BackgroundStyle backgroundStyle)
        {
            SchemaException.ensure(backgroundStyle != null);
            return new RSPar(this.font, this.hTabPos, this.marginDeprecated,
                this.margin, this.border, this.align, this.direction,
                this.lineSpacing, this.indent, this.elems,
                this.addBorderThickness, backgroundStyle);
        }

        /// <summary>
        /// A null obj or an obj that is not an RSPar fails the is test and gives false before eq is
        /// called. Otherwise the result is eq's.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            Boolean notEqual = !(obj is RSPar) || !eq((RSPar) obj);
            return notEqual == false;
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise every field must
        /// match.
        /// </summary>
        public virtual Boolean eq(RSPar obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((Object) this == (Object) obj))
            {
                return true;
            }
            // The || chain stops at the first differing field and checks in index order from font
            // to backgroundStyle. A paragraph that differs only in font therefore never reaches
            // the comparison of elems.
            Boolean notEqual = !eqFont(this, obj) ||
                               !eqHTabPos(this, obj) ||
                               !eqMarginDeprecated(this, obj) ||
                               !eqMargin(this, obj) ||
                               !eqBorder(this, obj) ||
                               !eqAlign(this, obj) ||
                               !eqDirection(this, obj) ||
                               !eqLineSpacing(this, obj) ||
                               !eqIndent(this, obj) ||
                               !eqElems(this, obj) ||
                               !eqAddBorderThickness(this, obj) ||
                               !eqBackgroundStyle(this, obj);
            return notEqual == false;
        }

        /// <summary>
        /// Each eqX helper treats two nulls as equal and exactly one null as unequal, and otherwise
        /// defers to the field type's eq. For example, if both fonts are null the result is true,
        /// and if only value2 is null it is false.
        /// </summary>
        static Boolean eqFont(RSPar o1, RSPar o2)
        {
            RSFont value1 = o1.getFont();
            RSFont value2 = o2.getFont();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqHTabPos(RSPar o1, RSPar o2)
        {
            RSHTabPosArray value1 = o1.getHTabPos();
            RSHTabPosArray value2 = o2.getHTabPos();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqMarginDeprecated(RSPar o1, RSPar o2)
        {
            RSMargin value1 = o1.getMarginDeprecated();
            RSMargin value2 = o2.getMarginDeprecated();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqMargin(RSPar o1, RSPar o2)
        {
            RSMargin value1 = o1.getMargin();
            RSMargin value2 = o2.getMargin();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqBorder(RSPar o1, RSPar o2)
        {
            RSParBorder value1 = o1.getBorder();
            RSParBorder value2 = o2.getBorder();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqAlign(RSPar o1, RSPar o2)
        {
            RSTextAlign value1 = o1.getAlign();
            RSTextAlign value2 = o2.getAlign();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqDirection(RSPar o1, RSPar o2)
        {
            RSDirection value1 = o1.getDirection();
            RSDirection value2 = o2.getDirection();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqLineSpacing(RSPar o1, RSPar o2)
        {
            RSLineSpacing value1 = o1.getLineSpacing();
            RSLineSpacing value2 = o2.getLineSpacing();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqIndent(RSPar o1, RSPar o2)
        {
            RSTextIndent value1 = o1.getIndent();
            RSTextIndent value2 = o2.getIndent();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        static Boolean eqElems(RSPar o1, RSPar o2)
        {
            RSParElems value1 = o1.getElems();
            RSParElems value2 = o2.getElems();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        /// <summary>
        /// Plain bool comparison, since this field has no null case.
        /// </summary>
        static Boolean eqAddBorderThickness(RSPar o1, RSPar o2)
        {
            Boolean value1 = o1.getAddBorderThickness();
            Boolean value2 = o2.getAddBorderThickness();
            return value1 == value2;
        }

        static Boolean eqBackgroundStyle(RSPar o1, RSPar o2)
        {
            BackgroundStyle value1 = o1.getBackgroundStyle();
            BackgroundStyle value2 = o2.getBackgroundStyle();
            Boolean result = value1 == null
                ? value2 == null
                : value2 != null && value1.eq(value2);
            return result;
        }

        /// <summary>
        /// Builds text of the form {font=…, hTabPos=…, …, backgroundStyle=…} with the fields in
        /// index order. Each reference field is appended as an object, so its text comes from that
        /// type's own string form.
        /// </summary>
        public override String ToString()
        {
            Text text = new Text();
            text.append("{");
            text.append("font=");
            text.append((Object) getFont());
            text.append(", ");
            text.append("hTabPos=");
            text.append((Object) getHTabPos());
            text.append(", ");
            text.append("marginDeprecated=");
            text.append((Object) getMarginDeprecated());
            text.append(", ");
            text.append("margin=");
            text.append((Object) getMargin());
            text.append(", ");
            text.append("border=");
            text.append((Object) getBorder());
            text.append(", ");
            text.append("align=");
            text.append((Object) getAlign());
            text.append(", ");
            text.append("direction=");
            text.append((Object) getDirection());
            text.append(", ");
            text.append("lineSpacing=");
            text.append((Object) getLineSpacing());
            text.append(", ");
            text.append("indent=");
            text.append((Object) getIndent());
            text.append(", ");
            text.append("elems=");
            text.append((Object) getElems());
            text.append(", ");
            text.append("addBorderThickness=");
            // The bool is appended directly rather than cast to Object like the reference fields.
            text.append(getAddBorderThickness());
            text.append(", ");
            text.append("backgroundStyle=");
            text.append((Object) getBackgroundStyle());
            text.append("}");
            return text.ToString();
        }

        /// <summary>
        /// Computed once and then cached. Each field's hash plus a fixed per-field constant is
        /// XORed into TYPE_HASH. Equal paragraphs therefore hash equally, provided each field
        /// type's GetHashCode agrees with its eq.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Every reference field is dereferenced without a null check, which works because
                // create and the setters reject nulls.
                h ^= this.font.GetHashCode() + -606049889;
                h ^= this.hTabPos.GetHashCode() + -2095139401;
                h ^= this.marginDeprecated.GetHashCode() + -798954671;
                h ^= this.margin.GetHashCode() + 1889193726;
                h ^= this.border.GetHashCode() + 1587199356;
                h ^= this.align.GetHashCode() + -1612389451;
                h ^= this.direction.GetHashCode() + -198869969;
                h ^= this.lineSpacing.GetHashCode() + -2128758177;
                h ^= this.indent.GetHashCode() + 1786264060;
                h ^= this.elems.GetHashCode() + -1608699020;
                // The flag maps to 1606209768 when false and to its bitwise complement,
                // -1606209769, when true.
                h ^= !this.addBorderThickness ? 1606209768 : -1606209769;
                h ^= this.backgroundStyle.GetHashCode() + 881006035;
                // A result of exactly 0 is replaced by TYPE_HASH. Otherwise 0 would still read as
                // not computed, and the mix would be redone on every call.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps a FieldsTraverser around this paragraph itself, not a copy. This works because the
        /// paragraph cannot change.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            StructTraverser structTraverser = new RSPar.FieldsTraverser(this);
            return new SchemaTraverser(structTraverser);
        }

        /// <summary>
        /// Returns a fresh builder. Each builder collects one set of field values, because done
        /// refuses to run a second time.
        /// </summary>
        public static RSPar.Constr constructor()
        {
            return new RSPar.Constr();
        }

        /// <summary>
        /// Mutable, step-by-step builder. Field values arrive in index order through FieldsConstr.
        /// A field is either built by a child constructor (its XConstrOrNull, which is non-null
        /// only while that field is open) or set to its default. The finished value lands in the
        /// matching XVal field.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start, from 0 up to 12. The field at next - 1 is the one
            /// that may still have an open child constructor.
            /// </summary>
            int next;
            /// <summary>
            /// Set by FieldsConstr.done. dispose refuses to run until it is true.
            /// </summary>
            Boolean isDone;
            RSFont.Constr fontConstrOrNull;
            RSHTabPosArray.Constr hTabPosConstrOrNull;
            RSMargin.Constr marginDeprecatedConstrOrNull;
            RSMargin.Constr marginConstrOrNull;
            RSParBorder.Constr borderConstrOrNull;
            RSTextAlign.Constr alignConstrOrNull;
            RSDirection.Constr directionConstrOrNull;
            RSLineSpacing.Constr lineSpacingConstrOrNull;
            RSTextIndent.Constr indentConstrOrNull;
            RSParElems.Constr elemsConstrOrNull;
            /// <summary>
            /// The flag is built by a generic SimpleConstr, and its result is read back with
            /// asBool.
            /// </summary>
            SimpleConstr addBorderThicknessConstrOrNull;
            BackgroundStyle.Constr backgroundStyleConstrOrNull;
            /// <summary>
            /// Collected values. A reference value that is still null when dispose runs makes
            /// create's null check fail.
            /// </summary>
            RSFont fontVal;
            RSHTabPosArray hTabPosVal;
            RSMargin marginDeprecatedVal;
            RSMargin marginVal;
            RSParBorder borderVal;
            RSTextAlign alignVal;
            RSDirection directionVal;
            RSLineSpacing lineSpacingVal;
            RSTextIndent indentVal;
            RSParElems elemsVal;
            Boolean addBorderThicknessVal;
            BackgroundStyle backgroundStyleVal;

            /// <summary>
            /// Starts at field 0, with no open child and not done.
            /// </summary>
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.fontConstrOrNull = null;
                this.hTabPosConstrOrNull = null;
                this.marginDeprecatedConstrOrNull = null;
                this.marginConstrOrNull = null;
                this.borderConstrOrNull = null;
                this.alignConstrOrNull = null;
                this.directionConstrOrNull = null;
                this.lineSpacingConstrOrNull = null;
                this.indentConstrOrNull = null;
                this.elemsConstrOrNull = null;
                this.addBorderThicknessConstrOrNull = null;
                this.backgroundStyleConstrOrNull = null;
            }

            /// <summary>
            /// Each call makes a new FieldsConstr, but every such wrapper reads and writes this
            /// Constr's fields. Progress is therefore shared between all wrappers of the same
            /// builder.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                StructConstr structConstr = new RSPar.Constr.FieldsConstr(this);
                return new UntypedConstr(structConstr);
            }

            /// <summary>
            /// Only valid after done. create then applies its non-null checks, so a reference value
            /// left unset fails here. Calling dispose again builds another, equal paragraph from
            /// the same stored values.
            /// </summary>
            public virtual RSPar dispose()
            {
                SchemaException.ensure(this.isDone);
                return create(
                    this.fontVal,
                    this.hTabPosVal,
                    this.marginDeprecatedVal,
                    this.marginVal,
                    this.borderVal,
                    this.alignVal,
                    this.directionVal,
                    this.lineSpacingVal,
                    this.indentVal,
                    this.elemsVal,
                    this.addBorderThicknessVal,
                    this.backgroundStyleVal);
            }

            /// <summary>
            /// Drives the field-by-field protocol for its owner. Each call to nextFieldConstr,
            /// skipNextDefField, skipNextOptField or done first closes the field started by the
            /// previous call.
            /// </summary>
            public class FieldsConstr : StructConstr
            {
                readonly Constr owner;

                /// <summary>
                /// Finishes the field at next - 1. For example, after nextFieldConstr opened font,
                /// next is 1, so this disposes the font child into fontVal and clears the child
                /// reference. Before the first field previous is -1, so nothing happens.
                /// </summary>
                void disposePrevious()
                {
                    int previous = this.owner.next - 1;
                    switch (previous)
                    {
                        case -1:
                            break;
                        // Font, and elems at case 9, have no default, so nextFieldConstr is the
                        // only way past them. Their child must therefore exist, and ensure fails
                        // if it does not.
                        case 0:
                            SchemaException.ensure(
                                this.owner.fontConstrOrNull != null);
                            this.owner.fontVal =
                                this.owner.fontConstrOrNull.dispose();
                            this.owner.fontConstrOrNull = null;
                            break;
                        case 1:
                            // Fields with a default may have been skipped, in which case no child
                            // was opened. The value stored by skipNextDefField is then kept
                            // untouched.
                            if (this.owner.hTabPosConstrOrNull != null)
                            {
                                this.owner.hTabPosVal =
                                    this.owner.hTabPosConstrOrNull.dispose();
                                this.owner.hTabPosConstrOrNull = null;
                            }
                            break;
                        case 2:
                            if (this.owner.marginDeprecatedConstrOrNull != null)
                            {
                                this.owner.marginDeprecatedVal =
                                    this.owner.marginDeprecatedConstrOrNull
                                        .dispose();
                                this.owner.marginDeprecatedConstrOrNull = null;
                            }
                            break;
                        case 3:
                            if (this.owner.marginConstrOrNull != null)
                            {
                                this.owner.marginVal =
                                    this.owner.marginConstrOrNull.dispose();
                                this.owner.marginConstrOrNull = null;
                            }
                            break;
                        case 4:
                            if (this.owner.borderConstrOrNull != null)
                            {
                                this.owner.borderVal =
                                    this.owner.borderConstrOrNull.dispose();
                                this.owner.borderConstrOrNull = null;
                            }
                            break;
                        case 5:
                            if (this.owner.alignConstrOrNull != null)
                            {
                                this.owner.alignVal =
                                    this.owner.alignConstrOrNull.dispose();
                                this.owner.alignConstrOrNull = null;
                            }
                            break;
                        case 6:
                            if (this.owner.directionConstrOrNull != null)
                            {
                                this.owner.directionVal =
                                    this.owner.directionConstrOrNull.dispose();
                                this.owner.directionConstrOrNull = null;
                            }
                            break;
                        case 7:
                            if (this.owner.lineSpacingConstrOrNull != null)
                            {
                                this.owner.lineSpacingVal =
                                    this.owner.lineSpacingConstrOrNull.dispose();
                                this.owner.lineSpacingConstrOrNull = null;
                            }
                            break;
                        case 8:
                            if (this.owner.indentConstrOrNull != null)
                            {
                                this.owner.indentVal =
                                    this.owner.indentConstrOrNull.dispose();
                                this.owner.indentConstrOrNull = null;
                            }
                            break;
                        case 9:
                            SchemaException.ensure(
                                this.owner.elemsConstrOrNull != null);
                            this.owner.elemsVal =
                                this.owner.elemsConstrOrNull.dispose();
                            this.owner.elemsConstrOrNull = null;
                            break;
                        case 10:
                            if (this.owner.addBorderThicknessConstrOrNull !=
                                null)
                            {
                                // The generic result is converted with asBool before it is stored.
                                this.owner.addBorderThicknessVal =
                                    this.owner.addBorderThicknessConstrOrNull
                                        .dispose().asBool();
                                this.owner.addBorderThicknessConstrOrNull = null;
                            }
                            break;
                        case 11:
                            if (this.owner.backgroundStyleConstrOrNull != null)
                            {
                                this.owner.backgroundStyleVal =
                                  this.owner.backgroundStyleConstrOrNull.dispose();
                                this.owner.backgroundStyleConstrOrNull = null;
                            }
                            break;
                        // Reached when next has gone past 12, for example after a nextFieldConstr
                        // call that advanced next and then threw.
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Closes the previous field and advances next. It then opens a fresh child
                /// constructor for the field at the old value of next and returns it in untyped
                /// form for the caller to fill. The following protocol call disposes that child
                /// into the matching value.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    int current;
                    // next is incremented before the switch, so an out-of-range index still leaves
                    // next advanced when the error is thrown.
                    this.owner.next = (current = this.owner.next) + 1;
                    int index = current;
                    switch (index)
                    {
                        case 0:
                            this.owner.fontConstrOrNull = RSFont.constructor();
                            return this.owner.fontConstrOrNull.asUntyped();
                        case 1:
                            this.owner.hTabPosConstrOrNull =
                                RSHTabPosArray.constructor();
                            return this.owner.hTabPosConstrOrNull.asUntyped();
                        case 2:
                            this.owner.marginDeprecatedConstrOrNull =
                                RSMargin.constructor();
                            return this.owner.marginDeprecatedConstrOrNull
                                .asUntyped();
                        case 3:
                            this.owner.marginConstrOrNull =
                                RSMargin.constructor();
                            return this.owner.marginConstrOrNull.asUntyped();
                        case 4:
                            this.owner.borderConstrOrNull =
                                RSParBorder.constructor();
                            return this.owner.borderConstrOrNull.asUntyped();
                        case 5:
                            this.owner.alignConstrOrNull =
                                RSTextAlign.constructor();
                            return this.owner.alignConstrOrNull.asUntyped();
                        case 6:
                            this.owner.directionConstrOrNull =
                                RSDirection.constructor();
                            return this.owner.directionConstrOrNull.asUntyped();
                        case 7:
                            this.owner.lineSpacingConstrOrNull =
                                RSLineSpacing.constructor();
                            return this.owner.lineSpacingConstrOrNull
                                .asUntyped();
                        case 8:
                            this.owner.indentConstrOrNull =
                                RSTextIndent.constructor();
                            return this.owner.indentConstrOrNull.asUntyped();
                        case 9:
                            this.owner.elemsConstrOrNull =
                                RSParElems.constructor();
                            return this.owner.elemsConstrOrNull.asUntyped();
                        // The flag uses a generic SimpleConstr wrapped directly in UntypedConstr,
                        // instead of a typed constructor's asUntyped.
                        case 10:
                            this.owner.addBorderThicknessConstrOrNull =
                                SimpleConstr.create();
                            return new UntypedConstr(
                                this.owner.addBorderThicknessConstrOrNull);
                        case 11:
                            this.owner.backgroundStyleConstrOrNull =
                                BackgroundStyle.constructor();
                            return
                                this.owner.backgroundStyleConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// Skipping a field as optional is never accepted here. After closing the previous
                /// field and advancing next, this always throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    this.owner.next = this.owner.next + 1;
                    throw SchemaException.err();
                }

                /// <summary>
                /// Closes the previous field, then sets the field at the old value of next to its
                /// default without opening a child. For example, with next at 3, margin becomes
                /// zero on all sides and next becomes 4.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    int current;
                    this.owner.next = (current = this.owner.next) + 1;
                    int index = current;
                    switch (index)
                    {
                        case 1:
                            this.owner.hTabPosVal = DEFAULT_HTABPOS_VALUE;
                            break;
                        case 2:
                            this.owner.marginDeprecatedVal =
                                DEFAULT_MARGINDEPRECATED_VALUE;
                            break;
                        case 3:
                            this.owner.marginVal = DEFAULT_MARGIN_VALUE;
                            break;
                        case 4:
                            this.owner.borderVal = DEFAULT_BORDER_VALUE;
                            break;
                        case 5:
                            this.owner.alignVal = DEFAULT_ALIGN_VALUE;
                            break;
                        case 6:
                            this.owner.directionVal = DEFAULT_DIRECTION_VALUE;
                            break;
                        case 7:
                            this.owner.lineSpacingVal = DEFAULT_LINESPACING_VALUE;
                            break;
                        case 8:
                            this.owner.indentVal = DEFAULT_INDENT_VALUE;
                            break;
                        case 10:
                            this.owner.addBorderThicknessVal =
                                DEFAULT_ADDBORDERTHICKNESS_VALUE;
                            break;
                        case 11:
                            this.owner.backgroundStyleVal =
                                DEFAULT_BACKGROUNDSTYLE_VALUE;
                            break;
                        // Index 0 (font), index 9 (elems) and any index past 11 have no default,
                        // so they throw. next has already been advanced at that point.
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Requires that done has not already run and that all twelve fields have been
                /// started or skipped, so next equals 12. It then closes field 11 and marks the
                /// builder finished, which lets dispose run.
                /// </summary>
                public virtual void done()
                {
                    bool doneFlag = true;
                    SchemaException.ensure(this.owner.isDone != doneFlag);
                    SchemaException.ensure(this.owner.next == 12);
                    // This must come after the check on next. With next at 12 it disposes the
                    // backgroundStyle child, if one was opened, into backgroundStyleVal.
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldsConstr(Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        /// <summary>
        /// Read-only view of a paragraph by field index. It uses the same index order as Constr, so
        /// a traversal and a construction line up field for field.
        /// </summary>
        public class FieldsTraverser : StructTraverser
        {
            readonly RSPar par;

            /// <summary>
            /// Returns a traverser for the field at fieldIndex. Reference fields supply their own
            /// traverser, and the flag at index 10 is wrapped as a boolean SimpleVal. Indexes
            /// outside 0 to 11 throw.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                int index = fieldIndex;
                switch (index)
                {
                    case 0:
                        return this.par.getFont().traverser();
                    case 1:
                        return this.par.getHTabPos().traverser();
                    case 2:
                        return this.par.getMarginDeprecated().traverser();
                    case 3:
                        return this.par.getMargin().traverser();
                    case 4:
                        return this.par.getBorder().traverser();
                    case 5:
                        return this.par.getAlign().traverser();
                    case 6:
                        return this.par.getDirection().traverser();
                    case 7:
                        return this.par.getLineSpacing().traverser();
                    case 8:
                        return this.par.getIndent().traverser();
                    case 9:
                        return this.par.getElems().traverser();
                    case 10:
                        SimpleVal value = SimpleVal.createBool(
                            this.par.getAddBorderThickness());
                        return new SchemaTraverser(value);
                    case 11:
                        return this.par.getBackgroundStyle().traverser();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Returns true when the field equals its default by the default type's eq. Fields 0
            /// and 9 have no default, and any index outside the listed cases also returns false
            /// rather than throwing.
            /// </summary>
            public virtual Boolean isDefault(int fieldIndex)
            {
                int index = fieldIndex;
                switch (index)
                {
                    case 1:
                        // A paragraph whose hTabPos was set by skipNextDefField holds this very
                        // default object.
                        Boolean isDefaultHTabPos =
                            DEFAULT_HTABPOS_VALUE == null
                                ? this.par.getHTabPos() == null
                                : this.par.getHTabPos() != null &&
                                  DEFAULT_HTABPOS_VALUE.eq(this.par.getHTabPos());
                        return isDefaultHTabPos;
                    case 2:
                        Boolean isDefaultMarginDeprecated =
                            DEFAULT_MARGINDEPRECATED_VALUE == null
                                ? this.par.getMarginDeprecated() == null
                                : this.par.getMarginDeprecated() != null &&
                                  DEFAULT_MARGINDEPRECATED_VALUE.eq(
                                      this.par.getMarginDeprecated());
                        return isDefaultMarginDeprecated;
                    case 3:
                        Boolean isDefaultMargin =
                            DEFAULT_MARGIN_VALUE == null
                                ? this.par.getMargin() == null
                                : this.par.getMargin() != null &&
                                  DEFAULT_MARGIN_VALUE.eq(
                                      this.par.getMargin());
                        return isDefaultMargin;
                    case 4:
                        Boolean isDefaultBorder =
                            DEFAULT_BORDER_VALUE == null
                                ? this.par.getBorder() == null
                                : this.par.getBorder() != null &&
                                  DEFAULT_BORDER_VALUE.eq(
                                      this.par.getBorder());
                        return isDefaultBorder;
                    case 5:
                        Boolean isDefaultAlign =
                            DEFAULT_ALIGN_VALUE == null
                                ? this.par.getAlign() == null
                                : this.par.getAlign() != null &&
                                  DEFAULT_ALIGN_VALUE.eq(
                                      this.par.getAlign());
                        return isDefaultAlign;
                    case 6:
                        Boolean isDefaultDirection =
                            DEFAULT_DIRECTION_VALUE == null
                                ? this.par.getDirection() == null
                                : this.par.getDirection() != null &&
                                  DEFAULT_DIRECTION_VALUE.eq(
                                      this.par.getDirection());
                        return isDefaultDirection;
                    case 7:
                        Boolean isDefaultLineSpacing =
                            DEFAULT_LINESPACING_VALUE == null
                                ? this.par.getLineSpacing() == null
                                : this.par.getLineSpacing() != null &&
                                  DEFAULT_LINESPACING_VALUE.eq(
                                      this.par.getLineSpacing());
                        return isDefaultLineSpacing;
                    case 8:
                        Boolean isDefaultIndent =
                            DEFAULT_INDENT_VALUE == null
                                ? this.par.getIndent() == null
                                : this.par.getIndent() != null &&
                                  DEFAULT_INDENT_VALUE.eq(
                                      this.par.getIndent());
                        return isDefaultIndent;
                    case 10:
                        // The bool is compared directly, so a paragraph with the flag false counts
                        // as default.
                        Boolean isDefaultAddBorderThickness =
                            this.par.getAddBorderThickness() ==
                            DEFAULT_ADDBORDERTHICKNESS_VALUE;
                        return isDefaultAddBorderThickness;
                    case 11:
                        Boolean isDefaultBackgroundStyle =
                            DEFAULT_BACKGROUNDSTYLE_VALUE == null
                                ? this.par.getBackgroundStyle() == null
                                : this.par.getBackgroundStyle() != null &&
                                  DEFAULT_BACKGROUNDSTYLE_VALUE.eq(
                                      this.par.getBackgroundStyle());
                        return isDefaultBackgroundStyle;
                }
                return false;
            }

            /// <summary>
            /// Holds a reference to the paragraph, not a copy. Because RSPar cannot change, the
            /// view stays valid for as long as it is used.
            /// </summary>
            public FieldsTraverser(RSPar par)
            {
                this.par = par;
            }
        }
    }
}
