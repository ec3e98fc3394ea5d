/*
 * Bundles twelve formatting values into one immutable value object that callers build with create
 * and then vary through the copy-on-change setters. Both create and every setter go through one
 * private constructor, whose twelve positional parameters must line up at each call site. Equality
 * runs through eq, which hands each field to its own helper and so to that field type's own eq.
 * GetHashCode folds each field's GetHashCode into an integer that is cached in the one field
 * written after construction. No order of calls is required beyond getting a first instance from
 * create.
 */
namespace genrap.manip.intf.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Holds every style setting applied to newly inserted elements. Each setter returns a new
    /// instance with that one field changed, so an instance never changes after it is built.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NewElemStyle : ImmObject
    {
        /// <summary>
        /// GetHashCode uses this value twice: as the starting point of the fold and as the
        /// substitute for a zero result. Changing it changes every hash of this type but leaves
        /// equality untouched.
        /// </summary>
        private const int TYPE_HASH = 193798594;

        /// <summary>
        /// Unlike every other field this one is not readonly, because GetHashCode writes it after
        /// construction.
        /// </summary>
        private int @hash;

        /// <summary>
        /// Like the other reference fields, this is non-null once create or a setter has built the
        /// instance. GetHashCode relies on that when it calls GetHashCode on each field without a
        /// check.
        /// </summary>
        private readonly genrap.reportschema.document.RSFont @font;

        private readonly genrap.reportschema.document.RSHTabPosArray @hTabPos;

        /// <summary>
        /// cellMargin and margin share the type RSMargin, so swapping them in a constructor call
        /// still compiles. Every call site must keep cellMargin third and margin fourth.
        /// </summary>
        private readonly genrap.reportschema.document.RSMargin @cellMargin;

        private readonly genrap.reportschema.document.RSMargin @margin;

        private readonly genrap.reportschema.document.RSParBorder @border;

        private readonly genrap.reportschema.@base.RSBorderLine @line;

        private readonly genrap.reportschema.document.RSTextAlign @textAlign;

        private readonly genrap.reportschema.document.RSDirection @direction;

        private readonly genrap.reportschema.document.RSLineSpacing @lineSpacing;

        private readonly genrap.reportschema.document.RSTextIndent @indent;

        /// <summary>
        /// This is the only value-type field. It has no null check in create or its setter, and it
        /// gets a plain comparison and a fixed pair of hash constants instead of calls to eq and
        /// GetHashCode.
        /// </summary>
        private readonly bool @addBorderThickness;

        private readonly genrap.reportschema.document.BackgroundStyle @backgroundStyle;

        /// <summary>
        /// The constructor does no checking. Every public path goes through create or a setter, and
        /// those reject nulls first.
        /// </summary>
        private NewElemStyle(genrap.reportschema.document.RSFont @font, genrap.reportschema.document.RSHTabPosArray @hTabPos, genrap.reportschema.document.RSMargin @cellMargin, genrap.reportschema.document.RSMargin @margin, genrap.reportschema.document.RSParBorder @border, genrap.reportschema.@base.RSBorderLine @line, genrap.reportschema.document.RSTextAlign @textAlign, genrap.reportschema.document.RSDirection @direction, genrap.reportschema.document.RSLineSpacing @lineSpacing, genrap.reportschema.document.RSTextIndent @indent, bool @addBorderThickness, genrap.reportschema.document.BackgroundStyle @backgroundStyle)
        {
            // Each constructor call starts the cache at zero, so an instance built by a setter
            // never inherits the hash of the instance it was copied from.
            @hash = 0;
            // The references are stored as given; the caller's objects are kept, not duplicated.
            this.@font = @font;
            this.@hTabPos = @hTabPos;
            this.@cellMargin = @cellMargin;
            this.@margin = @margin;
            this.@border = @border;
            this.@line = @line;
            this.@textAlign = @textAlign;
            this.@direction = @direction;
            this.@lineSpacing = @lineSpacing;
            this.@indent = @indent;
            this.@addBorderThickness = @addBorderThickness;
            this.@backgroundStyle = @backgroundStyle;
        }

        /// <summary>
        /// Every reference argument must be non-null; a null fails the ensure before any object is
        /// built. The bool has no constraint, so its check is always true.
        /// </summary>
        public static genrap.manip.intf.types.NewElemStyle create(genrap.reportschema.document.RSFont @font, genrap.reportschema.document.RSHTabPosArray @hTabPos, genrap.reportschema.document.RSMargin @cellMargin, genrap.reportschema.document.RSMargin @margin, genrap.reportschema.document.RSParBorder @border, genrap.reportschema.@base.RSBorderLine @line, genrap.reportschema.document.RSTextAlign @textAlign, genrap.reportschema.document.RSDirection @direction, genrap.reportschema.document.RSLineSpacing @lineSpacing, genrap.reportschema.document.RSTextIndent @indent, bool @addBorderThickness, genrap.reportschema.document.BackgroundStyle @backgroundStyle)
        {
            // The checks run in parameter order, so when several arguments are null, the first one
            // in that order is the one that fails.
            SchemaException.ensure(((@font) != (null)));
            SchemaException.ensure(((@hTabPos) != (null)));
            SchemaException.ensure(((@cellMargin) != (null)));
            SchemaException.ensure(((@margin) != (null)));
            SchemaException.ensure(((@border) != (null)));
            SchemaException.ensure(((@line) != (null)));
            SchemaException.ensure(((@textAlign) != (null)));
            SchemaException.ensure(((@direction) != (null)));
            SchemaException.ensure(((@lineSpacing) != (null)));
            SchemaException.ensure(((@indent) != (null)));
            SchemaException.ensure(true);
            SchemaException.ensure(((@backgroundStyle) != (null)));
            // The arguments are forwarded in exactly the constructor's order; the checks above are
            // the only validation on this path.
            return new NewElemStyle(@font, @hTabPos, @cellMargin, @margin, @border, @line, @textAlign, @direction, @lineSpacing, @indent, @addBorderThickness, @backgroundStyle);
        }

        /// <summary>
        /// The getters return the stored references directly. eq and ToString read fields through
        /// these virtual getters, but GetHashCode reads the fields themselves. A subclass that
        /// overrides a getter would therefore change equality and text output but not the hash.
        /// </summary>
        public virtual genrap.reportschema.document.RSFont getFont()
        {
            return this.@font;
        }

        public virtual genrap.reportschema.document.RSHTabPosArray getHTabPos()
        {
            return this.@hTabPos;
        }

        public virtual genrap.reportschema.document.RSMargin getCellMargin()
        {
            return this.@cellMargin;
        }

        public virtual genrap.reportschema.document.RSMargin getMargin()
        {
            return this.@margin;
        }

        public virtual genrap.reportschema.document.RSParBorder getBorder()
        {
            return this.@border;
        }

        public virtual genrap.reportschema.@base.RSBorderLine getLine()
        {
            return this.@line;
        }

        public virtual genrap.reportschema.document.RSTextAlign getTextAlign()
        {
            return this.@textAlign;
        }

        public virtual genrap.reportschema.document.RSDirection getDirection()
        {
            return this.@direction;
        }

        public virtual genrap.reportschema.document.RSLineSpacing getLineSpacing()
        {
            return this.@lineSpacing;
        }

        public virtual genrap.reportschema.document.RSTextIndent getIndent()
        {
            return this.@indent;
        }

        public virtual bool getAddBorderThickness()
        {
            return this.@addBorderThickness;
        }

        public virtual genrap.reportschema.document.BackgroundStyle getBackgroundStyle()
        {
            return this.@backgroundStyle;
        }

        /// <summary>
        /// The setters all follow the same rule. Each checks only its own new value, then copies
        /// the other eleven fields unchanged into a fresh instance.
        /// </summary>
        public virtual genrap.manip.intf.types.NewElemStyle setFont(genrap.reportschema.document.RSFont @font)
        {
            // There is no comparison with the current font, so even an equal value yields a new
            // instance. That instance is eq to this one but is a different reference.
            SchemaException.ensure(((@font) != (null)));
            return new NewElemStyle(@font, this.@hTabPos, this.@cellMargin, this.@margin, this.@border, this.@line, this.@textAlign, this.@direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setHTabPos(genrap.reportschema.document.RSHTabPosArray @hTabPos)
        {
            SchemaException.ensure(((@hTabPos) != (null)));
            return new NewElemStyle(this.@font, @hTabPos, this.@cellMargin, this.@margin, this.@border, this.@line, this.@textAlign, this.@direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setCellMargin(genrap.reportschema.document.RSMargin @cellMargin)
        {
            SchemaException.ensure(((@cellMargin) != (null)));
            // Only the third position changes here; margin, the other RSMargin, is carried over
            // from this instance unchanged.
            return new NewElemStyle(this.@font, this.@hTabPos, @cellMargin, this.@margin, this.@border, this.@line, this.@textAlign, this.@direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setMargin(genrap.reportschema.document.RSMargin @margin)
        {
            SchemaException.ensure(((@margin) != (null)));
            // This is the counterpart of setCellMargin: the fourth position takes the new value
            // while cellMargin keeps its current one.
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, @margin, this.@border, this.@line, this.@textAlign, this.@direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setBorder(genrap.reportschema.document.RSParBorder @border)
        {
            SchemaException.ensure(((@border) != (null)));
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, this.@margin, @border, this.@line, this.@textAlign, this.@direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setLine(genrap.reportschema.@base.RSBorderLine @line)
        {
            SchemaException.ensure(((@line) != (null)));
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, this.@margin, this.@border, @line, this.@textAlign, this.@direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setTextAlign(genrap.reportschema.document.RSTextAlign @textAlign)
        {
            SchemaException.ensure(((@textAlign) != (null)));
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, this.@margin, this.@border, this.@line, @textAlign, this.@direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setDirection(genrap.reportschema.document.RSDirection @direction)
        {
            SchemaException.ensure(((@direction) != (null)));
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, this.@margin, this.@border, this.@line, this.@textAlign, @direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setLineSpacing(genrap.reportschema.document.RSLineSpacing @lineSpacing)
        {
            SchemaException.ensure(((@lineSpacing) != (null)));
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, this.@margin, this.@border, this.@line, this.@textAlign, this.@direction, @lineSpacing, this.@indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setIndent(genrap.reportschema.document.RSTextIndent @indent)
        {
            SchemaException.ensure(((@indent) != (null)));
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, this.@margin, this.@border, this.@line, this.@textAlign, this.@direction, this.@lineSpacing, @indent, this.@addBorderThickness, this.@backgroundStyle);
        }

        /// <summary>
        /// Any bool is accepted, so this check always passes.
        /// </summary>
        public virtual genrap.manip.intf.types.NewElemStyle setAddBorderThickness(bool @addBorderThickness)
        {
            SchemaException.ensure(true);
            // The new flag goes into the eleventh position, between indent and backgroundStyle.
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, this.@margin, this.@border, this.@line, this.@textAlign, this.@direction, this.@lineSpacing, this.@indent, @addBorderThickness, this.@backgroundStyle);
        }

        public virtual genrap.manip.intf.types.NewElemStyle setBackgroundStyle(genrap.reportschema.document.BackgroundStyle @backgroundStyle)
        {
            SchemaException.ensure(((@backgroundStyle) != (null)));
            // backgroundStyle fills the last position. A field added to the class would need a
            // slot here, in create and in every other setter's constructor call.
            return new NewElemStyle(this.@font, this.@hTabPos, this.@cellMargin, this.@margin, this.@border, this.@line, this.@textAlign, this.@direction, this.@lineSpacing, this.@indent, this.@addBorderThickness, @backgroundStyle);
        }

        public override bool Equals(object obj)
        {
            // The is test is false for null and for any unrelated type, so eq never receives null
            // from here. Instances of a subclass do pass the test.
            return (obj is genrap.manip.intf.types.NewElemStyle) && eq((genrap.manip.intf.types.NewElemStyle)obj);
        }

        public virtual bool eq(genrap.manip.intf.types.NewElemStyle @obj)
        {
            // eq can still be called directly with null; it then answers false rather than
            // throwing.
            if (@obj == null)
            {
                return false;
            }

            // The same reference must have the same fields, so all twelve per-field calls are
            // skipped.
            if (((object)this) == ((object)@obj))
            {
                return true;
            }

            // Compares the fields in declaration order and stops at the first mismatch. Cheaper or
            // more often differing fields could be moved earlier without changing the result.
            return eqFont(this, @obj) && eqHTabPos(this, @obj) && eqCellMargin(this, @obj) && eqMargin(this, @obj) && eqBorder(this, @obj) && eqLine(this, @obj) && eqTextAlign(this, @obj) && eqDirection(this, @obj) && eqLineSpacing(this, @obj) && eqIndent(this, @obj) && eqAddBorderThickness(this, @obj) && eqBackgroundStyle(this, @obj);
        }

        /// <summary>
        /// These helpers tolerate nulls on either side. create and the setters never admit nulls,
        /// so in practice both values are present.
        /// </summary>
        private static bool eqFont(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            // Font equality is whatever RSFont.eq defines rather than reference identity, and each
            // reference-field helper below follows the same pattern with its own type's eq.
            genrap.reportschema.document.RSFont @o1v = @o1.getFont();
            genrap.reportschema.document.RSFont @o2v = @o2.getFont();
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqHTabPos(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.RSHTabPosArray @o1v = @o1.getHTabPos();
            genrap.reportschema.document.RSHTabPosArray @o2v = @o2.getHTabPos();
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqCellMargin(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.RSMargin @o1v = @o1.getCellMargin();
            genrap.reportschema.document.RSMargin @o2v = @o2.getCellMargin();
            // cellMargin is compared only with cellMargin. Two styles whose margins are swapped
            // between cellMargin and margin are therefore unequal unless both margins are also eq
            // to each other.
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqMargin(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.RSMargin @o1v = @o1.getMargin();
            genrap.reportschema.document.RSMargin @o2v = @o2.getMargin();
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqBorder(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.RSParBorder @o1v = @o1.getBorder();
            genrap.reportschema.document.RSParBorder @o2v = @o2.getBorder();
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqLine(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.@base.RSBorderLine @o1v = @o1.getLine();
            genrap.reportschema.@base.RSBorderLine @o2v = @o2.getLine();
            // border and line are compared independently, so two styles with eq borders but
            // different lines are still unequal.
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqTextAlign(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.RSTextAlign @o1v = @o1.getTextAlign();
            genrap.reportschema.document.RSTextAlign @o2v = @o2.getTextAlign();
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqDirection(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.RSDirection @o1v = @o1.getDirection();
            genrap.reportschema.document.RSDirection @o2v = @o2.getDirection();
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqLineSpacing(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.RSLineSpacing @o1v = @o1.getLineSpacing();
            genrap.reportschema.document.RSLineSpacing @o2v = @o2.getLineSpacing();
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqIndent(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.RSTextIndent @o1v = @o1.getIndent();
            genrap.reportschema.document.RSTextIndent @o2v = @o2.getIndent();
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        private static bool eqAddBorderThickness(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            bool @o1v = @o1.getAddBorderThickness();
            bool @o2v = @o2.getAddBorderThickness();
            // A plain value comparison, because the bool field cannot be null.
            return ((@o1v == @o2v));
        }

        private static bool eqBackgroundStyle(genrap.manip.intf.types.NewElemStyle @o1, genrap.manip.intf.types.NewElemStyle @o2)
        {
            genrap.reportschema.document.BackgroundStyle @o1v = @o1.getBackgroundStyle();
            genrap.reportschema.document.BackgroundStyle @o2v = @o2.getBackgroundStyle();
            // This is the last link of the chain in eq and is reached only when every earlier
            // field has matched.
            return ((@o1v) == null ? (@o2v) == (null) : (@o2v) != (null) && @o1v.eq(@o2v));
        }

        /// <summary>
        /// Produces a single string of the form {font=F, hTabPos=H, ..., backgroundStyle=B}, with
        /// the twelve fields in declaration order and each value rendered by its own string
        /// conversion.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer @sb = new java.lang.StringBuffer();
            @sb.append("{");
            // Each field contributes a name=value pair. A comma and space follow every pair except
            // the last, so the separator appears eleven times.
            sb.append("font=");
            sb.append((object)(this.getFont()));
            sb.append(", ");
            sb.append("hTabPos=");
            sb.append((object)(this.getHTabPos()));
            sb.append(", ");
            sb.append("cellMargin=");
            sb.append((object)(this.getCellMargin()));
            sb.append(", ");
            sb.append("margin=");
            sb.append((object)(this.getMargin()));
            sb.append(", ");
            sb.append("border=");
            sb.append((object)(this.getBorder()));
            sb.append(", ");
            sb.append("line=");
            sb.append((object)(this.getLine()));
            sb.append(", ");
            sb.append("textAlign=");
            sb.append((object)(this.getTextAlign()));
            sb.append(", ");
            sb.append("direction=");
            sb.append((object)(this.getDirection()));
            sb.append(", ");
            sb.append("lineSpacing=");
            sb.append((object)(this.getLineSpacing()));
            sb.append(", ");
            sb.append("indent=");
            sb.append((object)(this.getIndent()));
            sb.append(", ");
            sb.append("addBorderThickness=");
            // The bool is appended as text, the same as the other fields but without an object
            // cast.
            sb.append((bool)(this.getAddBorderThickness()));
            sb.append(", ");
            sb.append("backgroundStyle=");
            sb.append((object)(this.getBackgroundStyle()));
            // The closing brace follows the backgroundStyle value directly, with no trailing
            // separator.
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// GetHashCode calls GetHashCode on each field with no null check, which depends on the
        /// non-null rule kept by create and the setters. Styles that are eq hash alike only as long
        /// as each field type keeps its GetHashCode consistent with its own eq.
        /// </summary>
        public override int GetHashCode()
        {
            // Zero marks the hash as not yet computed. Caching is sound because all fields are
            // readonly.
            if (((this.@hash) == 0))
            {
                // Starting from TYPE_HASH keeps this type's hashes apart from other types whose
                // fields hash alike.
                int @h = TYPE_HASH;
                // Each field's hash gets its own added constant before the XOR. Without these, two
                // fields holding equal values would cancel each other out. For example, the same
                // margin object in both cellMargin and margin would contribute nothing.
                h ^= (int)(((this.font.GetHashCode()) + (int)(-606049889)));
                // Each sum of field hash and constant wraps on overflow in C#'s default unchecked
                // context. A large field hash therefore changes only the bits and does not throw,
                // unless the build turns on checked arithmetic.
                h ^= (int)(((this.hTabPos.GetHashCode()) + (int)(-2095139401)));
                h ^= (int)(((this.cellMargin.GetHashCode()) + (int)(664865536)));
                h ^= (int)(((this.margin.GetHashCode()) + (int)(1889193726)));
                h ^= (int)(((this.border.GetHashCode()) + (int)(1587199356)));
                h ^= (int)(((this.line.GetHashCode()) + (int)(-605876924)));
                h ^= (int)(((this.textAlign.GetHashCode()) + (int)(-301790584)));
                h ^= (int)(((this.direction.GetHashCode()) + (int)(-198869969)));
                h ^= (int)(((this.lineSpacing.GetHashCode()) + (int)(-2128758177)));
                h ^= (int)(((this.indent.GetHashCode()) + (int)(1786264060)));
                // The bool contributes one of two fixed constants rather than a hash, so true and
                // false change the result differently.
                h ^= !this.addBorderThickness ? (int)(1606209768) : (int)(-1606209769);
                // Because XOR does not depend on order, the position of this line in the fold does
                // not affect the result. The flag's two constants just above are bitwise
                // complements of each other: 1606209768 and -1606209769 differ in every bit, so
                // flipping the flag flips every bit of its contribution.
                h ^= (int)(((this.backgroundStyle.GetHashCode()) + (int)(881006035)));
                // As in the other types, a zero result is replaced by TYPE_HASH so that zero stays
                // reserved for "not computed".
                this.@hash = h == 0 ? TYPE_HASH : h;
            }

            // After the first call this returns the cached value without reading any field.
            return @hash;
        }

        /// <summary>
        /// Returns the shallow copy made by the base MemberwiseClone. The copy shares all twelve
        /// field references and carries over the cached hash, which stays correct because the
        /// copied fields are the same objects.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
