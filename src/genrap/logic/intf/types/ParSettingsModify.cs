/*
 * Immutable set of paragraph property changes in which only the horizontal tab part is required.
 * Alignment, border, margin, line spacing and indent are each optional, with null meaning that
 * property is absent. create and setHTabSettingsModify check the required part with
 * SchemaException.ensure, while the optional setters accept null to clear a value. Every setter
 * returns a new instance copying the other five fields, so the tryGet accessors may return null.
 * Equality compares all six fields with null-tolerant eq helpers, and GetHashCode caches an XOR
 * mix in which an absent field still contributes its constant.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.logic.intf.types
{
    /** 
     *  MasterReport - @paragraph - Modify paragraph properties and position
     * 
     **/
    public class ParSettingsModify : ImmObject
    {
        /// <summary>
        /// Stores the arguments as given; only hTabSettingsModify must be non-null, and create and
        /// setHTabSettingsModify check it before calling here.
        /// </summary>
        private ParSettingsModify(HTabSettingsModify hTabSettingsModify, genrap.reportschema.document.RSTextAlign alignment, BorderModify border, MarginModify margin, genrap.reportschema.document.RSLineSpacing lineSpacing, genrap.reportschema.document.RSTextIndent indent)
        {
            this.hTabSettingsModify = hTabSettingsModify;
            this.alignment = alignment;
            this.border = border;
            this.margin = margin;
            this.lineSpacing = lineSpacing;
            this.indent = indent;
        }

        public static ParSettingsModify create(HTabSettingsModify hTabSettingsModify, genrap.reportschema.document.RSTextAlign alignmentOrNull, BorderModify borderOrNull, MarginModify marginOrNull, genrap.reportschema.document.RSLineSpacing lineSpacingOrNull, genrap.reportschema.document.RSTextIndent indentOrNull)
        {
            SchemaException.ensure(hTabSettingsModify != null);
            return new ParSettingsModify(hTabSettingsModify, alignmentOrNull, borderOrNull, marginOrNull, lineSpacingOrNull, indentOrNull);
        }

        public virtual HTabSettingsModify getHTabSettingsModify()
        {
            return hTabSettingsModify;
        }

        /// <summary>
        /// Returns null when no alignment was given; the other tryGet accessors behave the same for
        /// their fields.
        /// </summary>
        public virtual genrap.reportschema.document.RSTextAlign tryGetAlignment()
        {
            return alignment;
        }

        public virtual BorderModify tryGetBorder()
        {
            return border;
        }

        public virtual MarginModify tryGetMargin()
        {
            return margin;
        }

        public virtual genrap.reportschema.document.RSLineSpacing tryGetLineSpacing()
        {
            return lineSpacing;
        }

        public virtual genrap.reportschema.document.RSTextIndent tryGetIndent()
        {
            return indent;
        }

        /// <summary>
        /// Unlike the optional setters, this one rejects null because the horizontal tab part is
        /// required.
        /// </summary>
        public virtual ParSettingsModify setHTabSettingsModify(HTabSettingsModify hTabSettingsModify)
        {
            SchemaException.ensure(hTabSettingsModify != null);
            return new ParSettingsModify(hTabSettingsModify, alignment, border, margin, lineSpacing, indent);
        }

        /// <summary>
        /// No check here: passing null removes the alignment. For example, p.setAlignment(null)
        /// yields a copy whose tryGetAlignment() returns null, with the other five fields holding
        /// the same references as in p.
        /// </summary>
        public virtual ParSettingsModify setAlignment(genrap.reportschema.document.RSTextAlign alignmentOrNull)
        {
            return new ParSettingsModify(hTabSettingsModify, alignmentOrNull, border, margin, lineSpacing, indent);
        }

        public virtual ParSettingsModify setBorder(BorderModify borderOrNull)
        {
            return new ParSettingsModify(hTabSettingsModify, alignment, borderOrNull, margin, lineSpacing, indent);
        }

        public virtual ParSettingsModify setMargin(MarginModify marginOrNull)
        {
            return new ParSettingsModify(hTabSettingsModify, alignment, border, marginOrNull, lineSpacing, indent);
        }

        public virtual ParSettingsModify setLineSpacing(genrap.reportschema.document.RSLineSpacing lineSpacingOrNull)
        {
            return new ParSettingsModify(hTabSettingsModify, alignment, border, margin, lineSpacingOrNull, indent);
        }

        public virtual ParSettingsModify setIndent(genrap.reportschema.document.RSTextIndent indentOrNull)
        {
            return new ParSettingsModify(hTabSettingsModify, alignment, border, margin, lineSpacing, indentOrNull);
        }

        public override Boolean Equals(Object obj)
        {
            return obj is ParSettingsModify && eq((ParSettingsModify)obj);
        }

        public virtual bool eq(ParSettingsModify obj)
        {
            if (obj == null)
                return false;
            if ((Object)this == (Object)obj)
                return true;
            // Identity is tested first, so comparing an object with itself does no field work.
            // Otherwise fields are compared in declaration order and && stops at the first
            // mismatch.
            return eqHTabSettingsModify(this, obj) && eqAlignment(this, obj) && eqBorder(this, obj) && eqMargin(this, obj) && eqLineSpacing(this, obj) && eqIndent(this, obj);
        }

        static private bool eqHTabSettingsModify(ParSettingsModify o1, ParSettingsModify o2)
        {
            HTabSettingsModify _obj1 = o1.getHTabSettingsModify();
            HTabSettingsModify _obj2 = o2.getHTabSettingsModify();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        static private bool eqAlignment(ParSettingsModify o1, ParSettingsModify o2)
        {
            genrap.reportschema.document.RSTextAlign _obj1 = o1.tryGetAlignment();
            genrap.reportschema.document.RSTextAlign _obj2 = o2.tryGetAlignment();
            // Here the null branch matters: two absent alignments are equal, an absent and a
            // present one are not, and two present ones go to RSTextAlign.eq. eqBorder, eqMargin,
            // eqLineSpacing and eqIndent follow the same rule.
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        static private bool eqBorder(ParSettingsModify o1, ParSettingsModify o2)
        {
            BorderModify _obj1 = o1.tryGetBorder();
            BorderModify _obj2 = o2.tryGetBorder();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        static private bool eqMargin(ParSettingsModify o1, ParSettingsModify o2)
        {
            MarginModify _obj1 = o1.tryGetMargin();
            MarginModify _obj2 = o2.tryGetMargin();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        static private bool eqLineSpacing(ParSettingsModify o1, ParSettingsModify o2)
        {
            genrap.reportschema.document.RSLineSpacing _obj1 = o1.tryGetLineSpacing();
            genrap.reportschema.document.RSLineSpacing _obj2 = o2.tryGetLineSpacing();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        static private bool eqIndent(ParSettingsModify o1, ParSettingsModify o2)
        {
            genrap.reportschema.document.RSTextIndent _obj1 = o1.tryGetIndent();
            genrap.reportschema.document.RSTextIndent _obj2 = o2.tryGetIndent();
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        /** {@inheritDoc} */
        public override String ToString()
        {
            // Every key is written whether or not its field is present; an absent field is passed
            // to append as a null Object.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("hTabSettingsModify=");
            sb.append((Object)getHTabSettingsModify());
            sb.append(", ");
            sb.append("alignment=");
            sb.append((Object)tryGetAlignment());
            sb.append(", ");
            sb.append("border=");
            sb.append((Object)tryGetBorder());
            sb.append(", ");
            sb.append("margin=");
            sb.append((Object)tryGetMargin());
            sb.append(", ");
            sb.append("lineSpacing=");
            sb.append((Object)tryGetLineSpacing());
            sb.append(", ");
            sb.append("indent=");
            sb.append((Object)tryGetIndent());
            sb.append("}");
            return sb.ToString();
        }

        private const int TYPE_HASH = -100218466;
        /// <summary>
        /// Zero marks the cache as empty; the readonly fields keep a cached value valid.
        /// </summary>
        private int hash = 0;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // The required field is hashed directly; it cannot be null here.
                result ^= hTabSettingsModify.GetHashCode() + -334083206;
                // An absent optional field XORs in only its constant. For example, a null
                // alignment gives result ^= -1763371373, so absence still changes the mix, and
                // differently for each field.
                result ^= alignment != null ? alignment.GetHashCode() + -1763371373 : -1763371373;
                result ^= border != null ? border.GetHashCode() + 1587199356 : 1587199356;
                result ^= margin != null ? margin.GetHashCode() + 1889193726 : 1889193726;
                result ^= lineSpacing != null ? lineSpacing.GetHashCode() + -2128758177 : -2128758177;
                result ^= indent != null ? indent.GetHashCode() + 1786264060 : 1786264060;
                // A zero mix is stored as TYPE_HASH, keeping zero reserved for the empty cache.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /** {@inheritDoc} */
        public new virtual Object MemberwiseClone()
        {
            // The shallow copy from base.MemberwiseClone shares the six field references and
            // carries over the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// The only required field; the five below may hold null.
        /// </summary>
        private readonly HTabSettingsModify hTabSettingsModify/*#,required*/;

        private readonly genrap.reportschema.document.RSTextAlign alignment;

        private readonly BorderModify border;

        private readonly MarginModify margin;

        private readonly genrap.reportschema.document.RSLineSpacing lineSpacing;

        private readonly genrap.reportschema.document.RSTextIndent indent;
    }

}
