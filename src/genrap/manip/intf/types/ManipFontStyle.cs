/*
 * Holds an immutable set of optional character formatting values, any of which may be null to mean
 * unset. These are font name, font size, density, foreground and background colour, bold and
 * italic flags, strike, subSup, underline and shade. New instances come from the static create
 * factory or from the set methods, each of which returns a fresh object with one field swapped and
 * leaves the receiver as it was. eq walks the fields through null-aware helpers, comparing the
 * font name as a string, the two flags through Equals and the rest through their own eq.
 * GetHashCode XORs the same fields into a value cached in the only non-readonly field.
 */
using System;
namespace genrap.manip.intf.types{
    public class ManipFontStyle : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Starting value for the hash combination, and also the replacement used when that
        /// combination ends at zero.
        /// </summary>
        private static readonly int TYPE_HASH = -1432382527;
        

        		/// <summary>
        		/// Cached hash, zero until GetHashCode first computes it; unlike the style fields,
        		/// it is written after construction.
        		/// </summary>
        		private int hash;

        		/// <summary>
        		/// A null font name means unset. An empty string is a distinct value that
        		/// eqFontName compares as text.
        		/// </summary>
        		private readonly string fontName;
        		private readonly genrap.reportschema.@base.Length fontSize;
        		/// <summary>
        		/// Same Length type as fontSize, so both are compared through Length.eq and hashed
        		/// through Length's GetHashCode.
        		/// </summary>
        		private readonly genrap.reportschema.@base.Length density;
        		private readonly genrap.reportschema.@base.Color color;
        		private readonly genrap.reportschema.@base.Color bgColor;
        		/// <summary>
        		/// Bold and italic are boxed java.lang.Boolean values so that null (unset) is kept
        		/// apart from true and false.
        		/// </summary>
        		private readonly java.lang.Boolean bold;
        		private readonly java.lang.Boolean italic;
        		private readonly genrap.reportschema.@base.Strike strike;
        		private readonly genrap.reportschema.@base.SubSup subSup;
        		private readonly genrap.reportschema.@base.Underline underline;
        		private readonly genrap.reportschema.@base.Shade shade;

        		/// <summary>
        		/// Private; instances come only from create or the set methods, which pass each
        		/// value through without any check.
        		/// </summary>
        		private   ManipFontStyle(
            string fontName, 
            genrap.reportschema.@base.Length fontSize, 
            genrap.reportschema.@base.Length density, 
            genrap.reportschema.@base.Color color, 
            genrap.reportschema.@base.Color bgColor, 
            java.lang.Boolean bold, 
            java.lang.Boolean italic, 
            genrap.reportschema.@base.Strike strike, 
            genrap.reportschema.@base.SubSup subSup, 
            genrap.reportschema.@base.Underline underline, 
            genrap.reportschema.@base.Shade shade)
    {
        
        this.fontName = fontName;
        this.fontSize = fontSize;
        this.density = density;
        this.color = color;
        this.bgColor = bgColor;
        this.bold = bold;
        this.italic = italic;
        this.strike = strike;
        this.subSup = subSup;
        this.underline = underline;
        this.shade = shade;

        // Zero marks the cache as empty, so each new instance, including every copy made by a
        // setter, computes its own hash on first use.
        hash = 0 ;
    }

        		/// <summary>
        		/// Public entry point taking all eleven values in constructor order. None is
        		/// required, so calling create with all nulls gives a style with nothing set.
        		/// </summary>
        		public static   ManipFontStyle create(
            string fontNameOrNull, 
            genrap.reportschema.@base.Length fontSizeOrNull, 
            genrap.reportschema.@base.Length densityOrNull, 
            genrap.reportschema.@base.Color colorOrNull, 
            genrap.reportschema.@base.Color bgColorOrNull, 
            java.lang.Boolean boldOrNull, 
            java.lang.Boolean italicOrNull, 
            genrap.reportschema.@base.Strike strikeOrNull, 
            genrap.reportschema.@base.SubSup subSupOrNull, 
            genrap.reportschema.@base.Underline underlineOrNull, 
            genrap.reportschema.@base.Shade shadeOrNull)
    {
        
return    new ManipFontStyle(fontNameOrNull, fontSizeOrNull, densityOrNull, colorOrNull, bgColorOrNull, boldOrNull, italicOrNull, strikeOrNull, subSupOrNull, underlineOrNull, shadeOrNull);
    }

        		/// <summary>
        		/// Each tryGet accessor hands back the stored value itself, which is null when the
        		/// setting is absent.
        		/// </summary>
        		public virtual   string tryGetFontName()
    {
        
return    fontName;
    }

        		public virtual   genrap.reportschema.@base.Length tryGetFontSize()
    {
        
return    fontSize;
    }

        		public virtual   genrap.reportschema.@base.Length tryGetDensity()
    {
        
return    density;
    }

        		public virtual   genrap.reportschema.@base.Color tryGetColor()
    {
        
return    color;
    }

        		public virtual   genrap.reportschema.@base.Color tryGetBgColor()
    {
        
return    bgColor;
    }

        		public virtual   java.lang.Boolean tryGetBold()
    {
        
return    bold;
    }

        		public virtual   java.lang.Boolean tryGetItalic()
    {
        
return    italic;
    }

        		public virtual   genrap.reportschema.@base.Strike tryGetStrike()
    {
        
return    strike;
    }

        		public virtual   genrap.reportschema.@base.SubSup tryGetSubSup()
    {
        
return    subSup;
    }

        		public virtual   genrap.reportschema.@base.Underline tryGetUnderline()
    {
        
return    underline;
    }

        		public virtual   genrap.reportschema.@base.Shade tryGetShade()
    {
        
return    shade;
    }

        		/// <summary>
        		/// Returns a new style that differs only in the font name; the receiver keeps its
        		/// old value, and null clears the name in the copy. The remaining set methods
        		/// repeat this pattern for their own fields.
        		/// </summary>
        		public virtual   ManipFontStyle setFontName(string fontNameOrNull)
    {
        
return    new ManipFontStyle(fontNameOrNull, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

        		public virtual   ManipFontStyle setFontSize(genrap.reportschema.@base.Length fontSizeOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSizeOrNull, density, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

        		public virtual   ManipFontStyle setDensity(genrap.reportschema.@base.Length densityOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, densityOrNull, color, bgColor, bold, italic, strike, subSup, underline, shade);
    }

        		public virtual   ManipFontStyle setColor(genrap.reportschema.@base.Color colorOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, density, colorOrNull, bgColor, bold, italic, strike, subSup, underline, shade);
    }

        		public virtual   ManipFontStyle setBgColor(genrap.reportschema.@base.Color bgColorOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, density, color, bgColorOrNull, bold, italic, strike, subSup, underline, shade);
    }

        		/// <summary>
        		/// Passing null here gives a copy whose bold setting is unset, which eqBold treats
        		/// as unequal to an explicit false.
        		/// </summary>
        		public virtual   ManipFontStyle setBold(java.lang.Boolean boldOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, density, color, bgColor, boldOrNull, italic, strike, subSup, underline, shade);
    }

        		public virtual   ManipFontStyle setItalic(java.lang.Boolean italicOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italicOrNull, strike, subSup, underline, shade);
    }

        		public virtual   ManipFontStyle setStrike(genrap.reportschema.@base.Strike strikeOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italic, strikeOrNull, subSup, underline, shade);
    }

        		public virtual   ManipFontStyle setSubSup(genrap.reportschema.@base.SubSup subSupOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSupOrNull, underline, shade);
    }

        		public virtual   ManipFontStyle setUnderline(genrap.reportschema.@base.Underline underlineOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underlineOrNull, shade);
    }

        		public virtual   ManipFontStyle setShade(genrap.reportschema.@base.Shade shadeOrNull)
    {
        
return    new ManipFontStyle(fontName, fontSize, density, color, bgColor, bold, italic, strike, subSup, underline, shadeOrNull);
    }

        		/// <summary>
        		/// A subclass instance also passes the is test; anything else, including null,
        		/// returns false before eq runs.
        		/// </summary>
        		public override   bool Equals(object obj)
    {
        
return    (obj is ManipFontStyle) && eq((ManipFontStyle)obj);
    }

        		public virtual   bool eq(ManipFontStyle obj)
    {
// Guards the helpers, which read the other side's getters and have no null check of their own on
// the object.
if (     obj == null)
{
return         false;
}

// Identity shortcut; the object casts keep this a reference comparison whatever operators the type
// might define.
if (     (object)this == (object)obj)
{
return         true;
}

// Fields are checked in declaration order, and the chain stops at the first one that differs.
return            eqFontName(this, obj) && eqFontSize(this, obj) && eqDensity(this, obj) && eqColor(this, obj) && eqBgColor(this, obj) && eqBold(this, obj) && eqItalic(this, obj) && eqStrike(this, obj) && eqSubSup(this, obj) && eqUnderline(this, obj) && eqShade(this, obj);
    }

        		/// <summary>
        		/// Two null names match and one null does not. Two present strings are compared by
        		/// StringImpl.equals, the counterpart of the StringImpl.hashCode used for this
        		/// field in GetHashCode.
        		/// </summary>
        		private static   bool eqFontName(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	string o1Val = o1.tryGetFontName();
    	string o2Val = o2.tryGetFontName();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
com.ms.vjsharp.lang.StringImpl.equals(o1Val, (Object)(o2Val));
}
    }

        		/// <summary>
        		/// Same three-way null handling as eqFontName, with non-null sizes compared through
        		/// Length.eq; the helpers after it follow this shape for their own types.
        		/// </summary>
        		private static   bool eqFontSize(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	genrap.reportschema.@base.Length o1Val = o1.tryGetFontSize();
    	genrap.reportschema.@base.Length o2Val = o2.tryGetFontSize();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
o1Val.eq(o2Val);
}
    }

        		private static   bool eqDensity(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	genrap.reportschema.@base.Length o1Val = o1.tryGetDensity();
    	genrap.reportschema.@base.Length o2Val = o2.tryGetDensity();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
o1Val.eq(o2Val);
}
    }

        		private static   bool eqColor(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	genrap.reportschema.@base.Color o1Val = o1.tryGetColor();
    	genrap.reportschema.@base.Color o2Val = o2.tryGetColor();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
o1Val.eq(o2Val);
}
    }

        		private static   bool eqBgColor(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	genrap.reportschema.@base.Color o1Val = o1.tryGetBgColor();
    	genrap.reportschema.@base.Color o2Val = o2.tryGetBgColor();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
o1Val.eq(o2Val);
}
    }

        		/// <summary>
        		/// Casting to Object keeps the null checks as reference tests on the boxed flag.
        		/// Two set flags are then compared by value with Equals.
        		/// </summary>
        		private static   bool eqBold(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	java.lang.Boolean o1Val = o1.tryGetBold();
    	java.lang.Boolean o2Val = o2.tryGetBold();
    
if (     (Object)o1Val == null)
{
return        ((Object)o2Val == null);
}
else if ((Object)o2Val == null)
{
return       false;
}
else
{
return             
o1Val.Equals((Object)(o2Val));
}
    }

        		/// <summary>
        		/// Same handling as eqBold, applied to the italic flag.
        		/// </summary>
        		private static   bool eqItalic(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	java.lang.Boolean o1Val = o1.tryGetItalic();
    	java.lang.Boolean o2Val = o2.tryGetItalic();
    
if (     (Object)o1Val == null)
{
return        ((Object)o2Val == null);
}
else if ((Object)o2Val == null)
{
return       false;
}
else
{
return             
o1Val.Equals((Object)(o2Val));
}
    }

        		private static   bool eqStrike(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	genrap.reportschema.@base.Strike o1Val = o1.tryGetStrike();
    	genrap.reportschema.@base.Strike o2Val = o2.tryGetStrike();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
o1Val.eq(o2Val);
}
    }

        		private static   bool eqSubSup(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	genrap.reportschema.@base.SubSup o1Val = o1.tryGetSubSup();
    	genrap.reportschema.@base.SubSup o2Val = o2.tryGetSubSup();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
o1Val.eq(o2Val);
}
    }

        		private static   bool eqUnderline(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	genrap.reportschema.@base.Underline o1Val = o1.tryGetUnderline();
    	genrap.reportschema.@base.Underline o2Val = o2.tryGetUnderline();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
o1Val.eq(o2Val);
}
    }

        		private static   bool eqShade(ManipFontStyle o1, ManipFontStyle o2)
    {
        
    	genrap.reportschema.@base.Shade o1Val = o1.tryGetShade();
    	genrap.reportschema.@base.Shade o2Val = o2.tryGetShade();
    
if (     o1Val == null)
{
return        (o2Val == null);
}
else if (o2Val == null)
{
return       false;
}
else
{
return             
o1Val.eq(o2Val);
}
    }

        		/// <summary>
        		/// Produces {fontName=..., fontSize=..., ..., shade=...} with the fields in
        		/// constructor order. Each value is rendered by whichever StringBuffer append
        		/// overload it reaches.
        		/// </summary>
        		public override   string ToString()
    {
        
          java.lang.StringBuffer sb = new java.lang.StringBuffer();
          sb.append("{");
          sb.append("fontName="); 
          // The font name is a string, so it goes to the string overload of append instead of
          // being cast to Object like the other values.
          sb.append(tryGetFontName()); 
          sb.append(", ");
          sb.append("fontSize="); 
          sb.append((Object)(tryGetFontSize())); 
          sb.append(", ");
          sb.append("density="); 
          sb.append((Object)(tryGetDensity())); 
          sb.append(", ");
          sb.append("color="); 
          sb.append((Object)(tryGetColor())); 
          sb.append(", ");
          sb.append("bgColor="); 
          sb.append((Object)(tryGetBgColor())); 
          sb.append(", ");
          sb.append("bold="); 
          sb.append((Object)(tryGetBold())); 
          sb.append(", ");
          sb.append("italic="); 
          sb.append((Object)(tryGetItalic())); 
          sb.append(", ");
          sb.append("strike="); 
          sb.append((Object)(tryGetStrike())); 
          sb.append(", ");
          sb.append("subSup="); 
          sb.append((Object)(tryGetSubSup())); 
          sb.append(", ");
          sb.append("underline="); 
          sb.append((Object)(tryGetUnderline())); 
          sb.append(", ");
          sb.append("shade="); 
          sb.append((Object)(tryGetShade())); 
          sb.append("}");
          return   sb.ToString();
    }

        		public override   int GetHashCode()
    {
        
          // Computes once per instance: a stored zero means not yet computed, and the zero check
          // below keeps a finished result from ever being zero.
          if (this.hash == 0)
          {
            
            // Each field adds its hash to a field-specific constant, or uses the constant alone
            // when null, and XORs that into the running value. With only bold set to a value whose
            // hash is b, the result is TYPE_HASH XOR (b plus the bold constant) XOR the other ten
            // constants. Int addition wraps on overflow in C#'s default unchecked context, and XOR
            // makes the step order irrelevant.
            int result = TYPE_HASH;
            // Hashes the name with StringImpl.hashCode, the counterpart of the StringImpl.equals
            // call in eqFontName.
            result = ((result ^ (this.fontName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.fontName) + -1133940534 : -1133940534)));
            result = ((result ^ (this.fontSize != null ? this.fontSize.GetHashCode() + -1133783488 : -1133783488)));
            result = ((result ^ (this.density != null ? this.density.GetHashCode() + -850954856 : -850954856)));
            result = ((result ^ (this.color != null ? this.color.GetHashCode() + -1610449901 : -1610449901)));
            result = ((result ^ (this.bgColor != null ? this.bgColor.GetHashCode() + 1686435534 : 1686435534)));
            // The Object casts on bold and italic make these null tests reference checks on the
            // boxed values.
            result = ((result ^ ((Object)this.bold != null ? this.bold.GetHashCode() + -606169131 : -606169131)));
            result = ((result ^ ((Object)this.italic != null ? this.italic.GetHashCode() + 1791722368 : 1791722368)));
            result = ((result ^ (this.strike != null ? this.strike.GetHashCode() + 2078517506 : 2078517506)));
            result = ((result ^ (this.subSup != null ? this.subSup.GetHashCode() + 2078943550 : 2078943550)));
            result = ((result ^ (this.underline != null ? this.underline.GetHashCode() + -263242884 : -263242884)));
            result = ((result ^ (this.shade != null ? this.shade.GetHashCode() + -1595893027 : -1595893027)));
            // Swapping a zero result for TYPE_HASH keeps the cache from reading as empty and being
            // recomputed on every call.
            if (result == 0) {
            result = TYPE_HASH;
            }
            // Later calls return this cached value directly, without reading the fields.
            hash = result;
          }
          return hash;
    }

        		/// <summary>
        		/// Returns base.MemberwiseClone, a shallow copy that shares all field references
        		/// and keeps any hash already cached.
        		/// </summary>
        		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone()
    {
        
          // The return value of this call is ignored; the copy handed back comes from the next
          // line.
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
    }
};
}
