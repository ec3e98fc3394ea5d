/*
 * Holds one paragraph's formatting and content as an immutable value: font, tab positions, margin,
 * border, alignment, direction, line spacing, indent, the element list, a border-thickness flag
 * and a background style. Instances come only from create, which checks each reference argument
 * against null before calling the private constructor. Each set method returns a new EVPar that
 * copies every other field and swaps in one new value, so the receiver never changes. Since the
 * fields are readonly and non-null, GetHashCode can read them directly and cache the result. eq
 * compares the same eleven fields one by one, so two separately built paragraphs with equal parts
 * are equal.
 */
namespace genrap.geom.converter.rtfimport.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVPar : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as exactly
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 66364976;
        /// <summary>
        /// Cached hash. Zero means "not computed yet", and GetHashCode fills it on first use. It is
        /// the only field written after construction.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.document.RSFont font;
        private readonly genrap.reportschema.document.RSHTabPosArray hTabPos;
        private readonly genrap.reportschema.document.RSMargin margin;
        private readonly genrap.reportschema.document.RSParBorder border;
        private readonly genrap.reportschema.document.RSTextAlign align;
        private readonly genrap.reportschema.document.RSDirection direction;
        private readonly genrap.reportschema.document.RSLineSpacing lineSpacing;
        private readonly genrap.reportschema.document.RSTextIndent indent;
        private readonly genrap.geom.converter.rtfimport.types.EVParElems elems;
        /// <summary>
        /// The only value-type field, so it has no null case. It is compared with == and hashed as
        /// one of two fixed values.
        /// </summary>
        private readonly bool addBorderThickness;
        private readonly genrap.geom.converter.rtfimport.types.EVBackgroundStyle backgroundStyle;

        /// <summary>
        /// Private and unchecked. create and every set method run the null checks before calling
        /// in, so this constructor can simply store the arguments. hash starts at zero so the first
        /// GetHashCode call computes it.
        /// </summary>
        private EVPar(genrap.reportschema.document.RSFont font, genrap.reportschema.document.RSHTabPosArray hTabPos, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.RSParBorder border, genrap.reportschema.document.RSTextAlign align, genrap.reportschema.document.RSDirection direction, genrap.reportschema.document.RSLineSpacing lineSpacing, genrap.reportschema.document.RSTextIndent indent, genrap.geom.converter.rtfimport.types.EVParElems elems, bool addBorderThickness, genrap.geom.converter.rtfimport.types.EVBackgroundStyle backgroundStyle)
        {
            this.hash = 0;
            this.font = font;
            this.hTabPos = hTabPos;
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
        /// The only public way to build an EVPar. Each of the ten reference arguments goes through
        /// SchemaException.ensure against null, which keeps the non-null rule that GetHashCode
        /// relies on when it reads the fields directly.
        /// </summary>
        public static EVPar create(genrap.reportschema.document.RSFont font, genrap.reportschema.document.RSHTabPosArray hTabPos, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.RSParBorder border, genrap.reportschema.document.RSTextAlign align, genrap.reportschema.document.RSDirection direction, genrap.reportschema.document.RSLineSpacing lineSpacing, genrap.reportschema.document.RSTextIndent indent, genrap.geom.converter.rtfimport.types.EVParElems elems, bool addBorderThickness, genrap.geom.converter.rtfimport.types.EVBackgroundStyle backgroundStyle)
        {
            schema.runtime.err.SchemaException.ensure(font != null);
            schema.runtime.err.SchemaException.ensure(hTabPos != null);
            schema.runtime.err.SchemaException.ensure(margin != null);
            schema.runtime.err.SchemaException.ensure(border != null);
            schema.runtime.err.SchemaException.ensure(align != null);
            schema.runtime.err.SchemaException.ensure(direction != null);
            schema.runtime.err.SchemaException.ensure(lineSpacing != null);
            schema.runtime.err.SchemaException.ensure(indent != null);
            schema.runtime.err.SchemaException.ensure(elems != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(font, hTabPos, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle);
        }
        
        /// <summary>
        /// Getters return the stored references as they are. Because create and the set methods
        /// check for null and fields are set once, each getter returns a value that passed that
        /// check.
        /// </summary>
        public virtual genrap.reportschema.document.RSFont getFont()
        {
            return this.font;
        }
        
        public virtual genrap.reportschema.document.RSHTabPosArray getHTabPos()
        {
            return this.hTabPos;
        }
        
        public virtual genrap.reportschema.document.RSMargin getMargin()
        {
            return this.margin;
        }
        
        public virtual genrap.reportschema.document.RSParBorder getBorder()
        {
            return this.border;
        }
        
        public virtual genrap.reportschema.document.RSTextAlign getAlign()
        {
            return this.align;
        }
        
        public virtual genrap.reportschema.document.RSDirection getDirection()
        {
            return this.direction;
        }
        
        public virtual genrap.reportschema.document.RSLineSpacing getLineSpacing()
        {
            return this.lineSpacing;
        }
        
        public virtual genrap.reportschema.document.RSTextIndent getIndent()
        {
            return this.indent;
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVParElems getElems()
        {
            return this.elems;
        }
        
        public virtual bool getAddBorderThickness()
        {
            return this.addBorderThickness;
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVBackgroundStyle getBackgroundStyle()
        {
            return this.backgroundStyle;
        }
        
        /// <summary>
        /// Copy-on-write: the new font is checked, then a fresh EVPar is built with the other ten
        /// fields taken from this one. The new object starts with hash zero, so its hash is
        /// computed anew rather than inherited.
        /// </summary>
        public virtual genrap.geom.converter.rtfimport.types.EVPar setFont(genrap.reportschema.document.RSFont font)
        {
            schema.runtime.err.SchemaException.ensure(font != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(font, this.hTabPos, this.margin, this.border, this.align, this.direction, this.lineSpacing, this.indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setHTabPos(genrap.reportschema.document.RSHTabPosArray hTabPos)
        {
            schema.runtime.err.SchemaException.ensure(hTabPos != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, hTabPos, this.margin, this.border, this.align, this.direction, this.lineSpacing, this.indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setMargin(genrap.reportschema.document.RSMargin margin)
        {
            schema.runtime.err.SchemaException.ensure(margin != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, margin, this.border, this.align, this.direction, this.lineSpacing, this.indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setBorder(genrap.reportschema.document.RSParBorder border)
        {
            schema.runtime.err.SchemaException.ensure(border != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, this.margin, border, this.align, this.direction, this.lineSpacing, this.indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setAlign(genrap.reportschema.document.RSTextAlign align)
        {
            schema.runtime.err.SchemaException.ensure(align != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, this.margin, this.border, align, this.direction, this.lineSpacing, this.indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setDirection(genrap.reportschema.document.RSDirection direction)
        {
            schema.runtime.err.SchemaException.ensure(direction != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, this.margin, this.border, this.align, direction, this.lineSpacing, this.indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setLineSpacing(genrap.reportschema.document.RSLineSpacing lineSpacing)
        {
            schema.runtime.err.SchemaException.ensure(lineSpacing != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, this.margin, this.border, this.align, this.direction, lineSpacing, this.indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setIndent(genrap.reportschema.document.RSTextIndent indent)
        {
            schema.runtime.err.SchemaException.ensure(indent != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, this.margin, this.border, this.align, this.direction, this.lineSpacing, indent, this.elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setElems(genrap.geom.converter.rtfimport.types.EVParElems elems)
        {
            schema.runtime.err.SchemaException.ensure(elems != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, this.margin, this.border, this.align, this.direction, this.lineSpacing, this.indent, elems, this.addBorderThickness, this.backgroundStyle);
        }
        
        /// <summary>
        /// A bool has no null case, so the flag is passed straight through into the copy with the
        /// other ten fields unchanged.
        /// </summary>
        public virtual genrap.geom.converter.rtfimport.types.EVPar setAddBorderThickness(bool addBorderThickness)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, this.margin, this.border, this.align, this.direction, this.lineSpacing, this.indent, this.elems, addBorderThickness, this.backgroundStyle);
        }
        
        public virtual genrap.geom.converter.rtfimport.types.EVPar setBackgroundStyle(genrap.geom.converter.rtfimport.types.EVBackgroundStyle backgroundStyle)
        {
            schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
            return new genrap.geom.converter.rtfimport.types.EVPar(this.font, this.hTabPos, this.margin, this.border, this.align, this.direction, this.lineSpacing, this.indent, this.elems, this.addBorderThickness, backgroundStyle);
        }
        
        /// <summary>
        /// Any EVPar passes the is test and is handed to eq. null and objects of other types fail
        /// the test and give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is genrap.geom.converter.rtfimport.types.EVPar && this.eq((genrap.geom.converter.rtfimport.types.EVPar)obj);
        }

        /// <summary>
        /// null is never equal and the same reference is equal at once. Otherwise the eleven field
        /// comparisons are chained with &amp;&amp;, so the first differing field, in declaration
        /// order, ends the check and later fields are not compared.
        /// </summary>
        public virtual bool eq(genrap.geom.converter.rtfimport.types.EVPar obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            // Uses the same eleven fields as GetHashCode, so equal paragraphs hash alike as long
            // as each component's eq agrees with its own GetHashCode.
            return genrap.geom.converter.rtfimport.types.EVPar.eqFont(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqHTabPos(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqMargin(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqBorder(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqAlign(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqDirection(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqLineSpacing(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqIndent(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqElems(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqAddBorderThickness(this, obj) && genrap.geom.converter.rtfimport.types.EVPar.eqBackgroundStyle(this, obj);
        }

        /// <summary>
        /// Null-tolerant comparison: two nulls match, one null against a value does not, and
        /// otherwise the component's own eq decides. Each reference helper below follows the same
        /// pattern.
        /// </summary>
        private static bool eqFont(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.reportschema.document.RSFont first = o1.getFont();
            genrap.reportschema.document.RSFont second = o2.getFont();
            return first == null ? second == null : second != null && first.eq(second);
        }
        
        private static bool eqHTabPos(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.reportschema.document.RSHTabPosArray first = o1.getHTabPos();
            genrap.reportschema.document.RSHTabPosArray second = o2.getHTabPos();
            return first == null ? second == null : second != null && first.eq(second);
        }
        
        private static bool eqMargin(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.reportschema.document.RSMargin first = o1.getMargin();
            genrap.reportschema.document.RSMargin second = o2.getMargin();
            return first == null ? second == null : second != null && first.eq(second);
        }
        
        private static bool eqBorder(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.reportschema.document.RSParBorder first = o1.getBorder();
            genrap.reportschema.document.RSParBorder second = o2.getBorder();
            return first == null ? second == null : second != null && first.eq(second);
        }
        
        private static bool eqAlign(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.reportschema.document.RSTextAlign first = o1.getAlign();
            genrap.reportschema.document.RSTextAlign second = o2.getAlign();
            return first == null ? second == null : second != null && first.eq(second);
        }
        
        private static bool eqDirection(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.reportschema.document.RSDirection first = o1.getDirection();
            genrap.reportschema.document.RSDirection second = o2.getDirection();
            return first == null ? second == null : second != null && first.eq(second);
        }

        private static bool eqLineSpacing(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.reportschema.document.RSLineSpacing first = o1.getLineSpacing();
            genrap.reportschema.document.RSLineSpacing second = o2.getLineSpacing();
            return first == null ? second == null : second != null && first.eq(second);
        }
        
        private static bool eqIndent(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.reportschema.document.RSTextIndent first = o1.getIndent();
            genrap.reportschema.document.RSTextIndent second = o2.getIndent();
            return first == null ? second == null : second != null && first.eq(second);
        }
        
        private static bool eqElems(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.geom.converter.rtfimport.types.EVParElems first = o1.getElems();
            genrap.geom.converter.rtfimport.types.EVParElems second = o2.getElems();
            return first == null ? second == null : second != null && first.eq(second);
        }
        
        /// <summary>
        /// Plain == on the one bool field; no null handling is needed.
        /// </summary>
        private static bool eqAddBorderThickness(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            bool first = o1.getAddBorderThickness();
            bool second = o2.getAddBorderThickness();
            return first == second;
        }
        
        private static bool eqBackgroundStyle(genrap.geom.converter.rtfimport.types.EVPar o1, genrap.geom.converter.rtfimport.types.EVPar o2)
        {
            genrap.geom.converter.rtfimport.types.EVBackgroundStyle first = o1.getBackgroundStyle();
            genrap.geom.converter.rtfimport.types.EVBackgroundStyle second = o2.getBackgroundStyle();
            return first == null ? second == null : second != null && first.eq(second);
        }

        /// <summary>
        /// Writes the fields in declaration order as {font=..., hTabPos=..., ...,
        /// backgroundStyle=...}. Each component appears in its own string form and the flag appears
        /// as true or false.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("font=");
            sb.append((object)this.getFont());
            sb.append(", ");
            sb.append("hTabPos=");
            sb.append((object)this.getHTabPos());
            sb.append(", ");
            sb.append("margin=");
            sb.append((object)this.getMargin());
            sb.append(", ");
            sb.append("border=");
            sb.append((object)this.getBorder());
            sb.append(", ");
            sb.append("align=");
            sb.append((object)this.getAlign());
            sb.append(", ");
            sb.append("direction=");
            sb.append((object)this.getDirection());
            sb.append(", ");
            sb.append("lineSpacing=");
            sb.append((object)this.getLineSpacing());
            sb.append(", ");
            sb.append("indent=");
            sb.append((object)this.getIndent());
            sb.append(", ");
            sb.append("elems=");
            sb.append((object)this.getElems());
            sb.append(", ");
            sb.append("addBorderThickness=");
            sb.append(this.getAddBorderThickness());
            sb.append(", ");
            sb.append("backgroundStyle=");
            sb.append((object)this.getBackgroundStyle());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed once and cached in hash. Each field's hash is shifted by its own fixed constant
        /// and xored into TYPE_HASH, so the same component placed in two different fields
        /// contributes different bits. Fields are read without null checks, relying on the
        /// invariant kept by create and the set methods.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= this.font.GetHashCode() + -606049889;
                result ^= this.hTabPos.GetHashCode() + -2095139401;
                result ^= this.margin.GetHashCode() + 1889193726;
                result ^= this.border.GetHashCode() + 1587199356;
                result ^= this.align.GetHashCode() + -1612389451;
                result ^= this.direction.GetHashCode() + -198869969;
                result ^= this.lineSpacing.GetHashCode() + -2128758177;
                result ^= this.indent.GetHashCode() + 1786264060;
                result ^= this.elems.GetHashCode() + -1608699020;
                // The flag adds one of two fixed values, so two paragraphs that differ only in
                // this flag still get different hashes.
                result ^= !this.addBorderThickness ? 1606209768 : -1606209769;
                result ^= this.backgroundStyle.GetHashCode() + 881006035;
                // Zero is the "not computed" marker, so a result of exactly zero is stored as
                // TYPE_HASH (66364976). Without this, such an object would recompute its hash on
                // every call.
                this.hash = result != 0 ? result : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone. The copy shares every component
        /// reference and carries over the cached hash, which stays valid because no field can
        /// change.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
