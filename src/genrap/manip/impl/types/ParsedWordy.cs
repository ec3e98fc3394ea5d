/*
 * Holds the five parts of a wordy expression as an immutable value: a ValueExpr for the value,
 * ValueExprs for the major and minor text, a format string and a WordyLang. create and every
 * setter check their arguments for null with SchemaException.ensure before calling the unchecked
 * private constructor. Each setter returns a new instance that copies the other four fields. eq
 * compares the fields in declaration order through one helper per field, stopping at the first
 * difference. GetHashCode combines all five fields once and caches the result.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.expr;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParsedWordy : ImmObject
    {
        private const int TYPE_HASH = 1449425150;
        private int hash;
        private readonly ValueExpr value;
        private readonly ValueExpr majorText;
        private readonly ValueExpr minorText;
        private readonly String formatText;
        private readonly WordyLang textLang;
        
        /// <summary>
        /// Stores its arguments without checks; create and the setters check them first.
        /// </summary>
        private ParsedWordy(ValueExpr value,ValueExpr majorText,ValueExpr minorText,String formatText,WordyLang textLang)
        {
            this.hash = 0;
            this.value = value;
            this.majorText = majorText;
            this.minorText = minorText;
            this.formatText = formatText;
            this.textLang = textLang;
        }
        
        /// <summary>
        /// All five arguments are checked, so an instance built here holds no null field, which
        /// GetHashCode relies on when it calls each field's hash method.
        /// </summary>
        public static ParsedWordy create(ValueExpr value,ValueExpr majorText,ValueExpr minorText,String formatText,WordyLang textLang)
        {
            SchemaException.ensure(value!=null);
            SchemaException.ensure(majorText!=null);
            SchemaException.ensure(minorText!=null);
            SchemaException.ensure(formatText!=null);
            SchemaException.ensure(textLang!=null);
            return new ParsedWordy(value,majorText,minorText,formatText,textLang);
        }
        
        public virtual ValueExpr getValue()
        {
            return value;
        }
        
        public virtual ValueExpr getMajorText()
        {
            return majorText;
        }
        
        public virtual ValueExpr getMinorText()
        {
            return minorText;
        }
        
        public virtual String getFormatText()
        {
            return formatText;
        }
        
        public virtual WordyLang getTextLang()
        {
            return textLang;
        }
        
        public virtual ParsedWordy setValue(ValueExpr value)
        {
            SchemaException.ensure(value!=null);
            // The result keeps the other four fields from this instance and starts with an empty
            // hash cache, so its hash is computed afresh.
            return new ParsedWordy(value,this.majorText,this.minorText,this.formatText,this.textLang);
        }
        
        public virtual ParsedWordy setMajorText(ValueExpr majorText)
        {
            SchemaException.ensure(majorText!=null);
            return new ParsedWordy(this.value,majorText,this.minorText,this.formatText,this.textLang);
        }
        
        public virtual ParsedWordy setMinorText(ValueExpr minorText)
        {
            SchemaException.ensure(minorText!=null);
            return new ParsedWordy(this.value,this.majorText,minorText,this.formatText,this.textLang);
        }
        
        public virtual ParsedWordy setFormatText(String formatText)
        {
            SchemaException.ensure(formatText!=null);
            return new ParsedWordy(this.value,this.majorText,this.minorText,formatText,this.textLang);
        }
        
        public virtual ParsedWordy setTextLang(WordyLang textLang)
        {
            SchemaException.ensure(textLang!=null);
            return new ParsedWordy(this.value,this.majorText,this.minorText,this.formatText,textLang);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is ParsedWordy)&&eq((ParsedWordy)obj));
        }
        
        public virtual bool eq(ParsedWordy obj)
        {
            if (obj==null)
            {
                return false;
            }
            if (this==obj)
            {
                return true;
            }
            // Compares value, majorText, minorText, formatText and textLang in that order; the &&
            // chain stops at the first field that differs.
            return eqValue(this,obj)&&eqMajorText(this,obj)&&eqMinorText(this,obj)&&eqFormatText(this,obj)&&eqTextLang(this,obj);
        }
        
        private static bool eqValue(ParsedWordy o1,ParsedWordy o2)
        {
            ValueExpr v1 = o1.getValue();
            ValueExpr v2 = o2.getValue();
            // Two nulls count as equal and one null as unequal; otherwise ValueExpr.eq decides.
            return v1==null?v2==null:v2!=null&&v1.eq(v2);
        }
        
        private static bool eqMajorText(ParsedWordy o1,ParsedWordy o2)
        {
            ValueExpr v1 = o1.getMajorText();
            ValueExpr v2 = o2.getMajorText();
            return v1==null?v2==null:v2!=null&&v1.eq(v2);
        }
        
        private static bool eqMinorText(ParsedWordy o1,ParsedWordy o2)
        {
            ValueExpr v1 = o1.getMinorText();
            ValueExpr v2 = o2.getMinorText();
            return v1==null?v2==null:v2!=null&&v1.eq(v2);
        }
        
        private static bool eqFormatText(ParsedWordy o1,ParsedWordy o2)
        {
            String v1 = o1.getFormatText();
            String v2 = o2.getFormatText();
            // The format text is compared by content through StringImpl.equals rather than by
            // reference.
            return v1==null?v2==null:v2!=null&&StringImpl.equals(v1,v2);
        }
        
        private static bool eqTextLang(ParsedWordy o1,ParsedWordy o2)
        {
            WordyLang v1 = o1.getTextLang();
            WordyLang v2 = o2.getTextLang();
            return v1==null?v2==null:v2!=null&&v1.eq(v2);
        }
        
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("value").append("=");
            // Output looks like {value=..., majorText=..., minorText=..., formatText=...,
            // textLang=...}, with each part rendered by its own ToString.
            buf.append(getValue()).append(", ");
            buf.append("majorText").append("=");
            buf.append(getMajorText()).append(", ");
            buf.append("minorText").append("=");
            buf.append(getMinorText()).append(", ");
            buf.append("formatText").append("=");
            buf.append(getFormatText()).append(", ");
            buf.append("textLang").append("=");
            buf.append(getTextLang());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode()
        {
            if (hash==0)
            {
                Int32 h = TYPE_HASH;
                
                // Each field's hash is offset by its own constant before the XOR. Because the
                // constants differ, two fields with the same hash never cancel each other out.
                h = h^(-1593319903+value.GetHashCode());
                
                h = h^(1445420854+majorText.GetHashCode());
                
                h = h^(1758049074+minorText.GetHashCode());
                
                // The format string is hashed through StringImpl.hashCode; like the other fields,
                // it must be non-null here.
                h = h^(-1770651884+StringImpl.hashCode(formatText));
                
                h = h^(1791697419+textLang.GetHashCode());
                // Zero becomes TYPE_HASH so a computed hash is never mistaken for the empty cache.
                hash = h!=0?h:TYPE_HASH;
            }
            return hash;
        }
        
        [JavaFlags(4227077)]
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Shallow copy sharing all five field references and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
