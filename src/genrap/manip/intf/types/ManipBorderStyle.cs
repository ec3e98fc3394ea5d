/*
 * Holds an immutable set of optional border settings, any of which may be null. There are six
 * border lines (left, right, top, bottom, horizontal, vertical), plus a line style, a thickness, a
 * colour and an addBorderThickness flag. Instances come from the static create factory or from the
 * set methods. Each set method builds a fresh object with one field replaced and leaves the
 * receiver untouched. Equality walks the fields through per-field helpers that treat two nulls as
 * equal and hand non-null values to the field type's own comparison, and GetHashCode combines the
 * same fields into a value cached in the only mutable field.
 */
using System;
namespace genrap.manip.intf.types{
    public class ManipBorderStyle : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Seed for the hash combination. It is also the substitute used when the combined value
        /// comes out as zero, because zero is reserved to mean not yet computed.
        /// </summary>
        private static readonly int TYPE_HASH = -1289174460;
        

        		/// <summary>
        		/// Lazily filled hash cache, where zero means GetHashCode has not computed it yet.
        		/// It is the only field not marked readonly, and the constructor starts it at zero
        		/// for every new instance.
        		/// </summary>
        		private int hash;

        		/// <summary>
        		/// Each of these style fields may be null, meaning the setting is absent; the
        		/// getters return that null rather than a default.
        		/// </summary>
        		private readonly genrap.reportschema.@base.RSBorderLine left;
        		private readonly genrap.reportschema.@base.RSBorderLine right;
        		private readonly genrap.reportschema.@base.RSBorderLine top;
        		private readonly genrap.reportschema.@base.RSBorderLine bottom;
        		private readonly genrap.reportschema.@base.RSBorderLine horizontal;
        		private readonly genrap.reportschema.@base.RSBorderLine vertical;
        		private readonly genrap.reportschema.@base.LineStyle lineStyle;
        		private readonly genrap.reportschema.@base.Length thickness;
        		private readonly genrap.reportschema.@base.Color color;
        		/// <summary>
        		/// Kept as a boxed java.lang.Boolean rather than bool so that null can mark the
        		/// flag as unset, distinct from an explicit false.
        		/// </summary>
        		private readonly java.lang.Boolean addBorderThickness;

        		/// <summary>
        		/// Private, so callers must go through create or a set method; it stores the
        		/// references as given, without copying or checking them.
        		/// </summary>
        		private   ManipBorderStyle(
            genrap.reportschema.@base.RSBorderLine left, 
            genrap.reportschema.@base.RSBorderLine right, 
            genrap.reportschema.@base.RSBorderLine top, 
            genrap.reportschema.@base.RSBorderLine bottom, 
            genrap.reportschema.@base.RSBorderLine horizontal, 
            genrap.reportschema.@base.RSBorderLine vertical, 
            genrap.reportschema.@base.LineStyle lineStyle, 
            genrap.reportschema.@base.Length thickness, 
            genrap.reportschema.@base.Color color, 
            java.lang.Boolean addBorderThickness)
    {
        
        this.left = left;
        this.right = right;
        this.top = top;
        this.bottom = bottom;
        this.horizontal = horizontal;
        this.vertical = vertical;
        this.lineStyle = lineStyle;
        this.thickness = thickness;
        this.color = color;
        this.addBorderThickness = addBorderThickness;

        // Marks the hash as not yet computed so the first GetHashCode call fills it from these
        // field values.
        hash = 0 ;
    }

        		/// <summary>
        		/// The public way to build an instance from scratch; every argument may be null and
        		/// is passed straight to the constructor in the same order.
        		/// </summary>
        		public static   ManipBorderStyle create(
            genrap.reportschema.@base.RSBorderLine leftOrNull, 
            genrap.reportschema.@base.RSBorderLine rightOrNull, 
            genrap.reportschema.@base.RSBorderLine topOrNull, 
            genrap.reportschema.@base.RSBorderLine bottomOrNull, 
            genrap.reportschema.@base.RSBorderLine horizontalOrNull, 
            genrap.reportschema.@base.RSBorderLine verticalOrNull, 
            genrap.reportschema.@base.LineStyle lineStyleOrNull, 
            genrap.reportschema.@base.Length thicknessOrNull, 
            genrap.reportschema.@base.Color colorOrNull, 
            java.lang.Boolean addBorderThicknessOrNull)
    {
        
return    new ManipBorderStyle(leftOrNull, rightOrNull, topOrNull, bottomOrNull, horizontalOrNull, verticalOrNull, lineStyleOrNull, thicknessOrNull, colorOrNull, addBorderThicknessOrNull);
    }

        		/// <summary>
        		/// The tryGet accessors return the stored reference directly, which is null when
        		/// that setting was never given.
        		/// </summary>
        		public virtual   genrap.reportschema.@base.RSBorderLine tryGetLeft()
    {
        
return    left;
    }

        		public virtual   genrap.reportschema.@base.RSBorderLine tryGetRight()
    {
        
return    right;
    }

        		public virtual   genrap.reportschema.@base.RSBorderLine tryGetTop()
    {
        
return    top;
    }

        		public virtual   genrap.reportschema.@base.RSBorderLine tryGetBottom()
    {
        
return    bottom;
    }

        		public virtual   genrap.reportschema.@base.RSBorderLine tryGetHorizontal()
    {
        
return    horizontal;
    }

        		public virtual   genrap.reportschema.@base.RSBorderLine tryGetVertical()
    {
        
return    vertical;
    }

        		public virtual   genrap.reportschema.@base.LineStyle tryGetLineStyle()
    {
        
return    lineStyle;
    }

        		public virtual   genrap.reportschema.@base.Length tryGetThickness()
    {
        
return    thickness;
    }

        		public virtual   genrap.reportschema.@base.Color tryGetColor()
    {
        
return    color;
    }

        		public virtual   java.lang.Boolean tryGetAddBorderThickness()
    {
        
return    addBorderThickness;
    }

        		/// <summary>
        		/// Returns a new instance with only left replaced and every other field reused by
        		/// reference; the receiver is not changed. Passing null clears the left border in
        		/// the copy. The copy's hash cache starts at zero, so it is computed afresh for the
        		/// new values.
        		/// </summary>
        		public virtual   ManipBorderStyle setLeft(genrap.reportschema.@base.RSBorderLine leftOrNull)
    {
        
return    new ManipBorderStyle(leftOrNull, right, top, bottom, horizontal, vertical, lineStyle, thickness, color, addBorderThickness);
    }

        		/// <summary>
        		/// Same copy-with-one-change pattern as setLeft, here for right; each of the
        		/// following set methods does the same for its own field.
        		/// </summary>
        		public virtual   ManipBorderStyle setRight(genrap.reportschema.@base.RSBorderLine rightOrNull)
    {
        
return    new ManipBorderStyle(left, rightOrNull, top, bottom, horizontal, vertical, lineStyle, thickness, color, addBorderThickness);
    }

        		public virtual   ManipBorderStyle setTop(genrap.reportschema.@base.RSBorderLine topOrNull)
    {
        
return    new ManipBorderStyle(left, right, topOrNull, bottom, horizontal, vertical, lineStyle, thickness, color, addBorderThickness);
    }

        		public virtual   ManipBorderStyle setBottom(genrap.reportschema.@base.RSBorderLine bottomOrNull)
    {
        
return    new ManipBorderStyle(left, right, top, bottomOrNull, horizontal, vertical, lineStyle, thickness, color, addBorderThickness);
    }

        		public virtual   ManipBorderStyle setHorizontal(genrap.reportschema.@base.RSBorderLine horizontalOrNull)
    {
        
return    new ManipBorderStyle(left, right, top, bottom, horizontalOrNull, vertical, lineStyle, thickness, color, addBorderThickness);
    }

        		public virtual   ManipBorderStyle setVertical(genrap.reportschema.@base.RSBorderLine verticalOrNull)
    {
        
return    new ManipBorderStyle(left, right, top, bottom, horizontal, verticalOrNull, lineStyle, thickness, color, addBorderThickness);
    }

        		public virtual   ManipBorderStyle setLineStyle(genrap.reportschema.@base.LineStyle lineStyleOrNull)
    {
        
return    new ManipBorderStyle(left, right, top, bottom, horizontal, vertical, lineStyleOrNull, thickness, color, addBorderThickness);
    }

        		public virtual   ManipBorderStyle setThickness(genrap.reportschema.@base.Length thicknessOrNull)
    {
        
return    new ManipBorderStyle(left, right, top, bottom, horizontal, vertical, lineStyle, thicknessOrNull, color, addBorderThickness);
    }

        		public virtual   ManipBorderStyle setColor(genrap.reportschema.@base.Color colorOrNull)
    {
        
return    new ManipBorderStyle(left, right, top, bottom, horizontal, vertical, lineStyle, thickness, colorOrNull, addBorderThickness);
    }

        		/// <summary>
        		/// Passing null yields an instance whose tryGetAddBorderThickness returns null,
        		/// which eqAddBorderThickness treats as different from an explicit false.
        		/// </summary>
        		public virtual   ManipBorderStyle setAddBorderThickness(java.lang.Boolean addBorderThicknessOrNull)
    {
        
return    new ManipBorderStyle(left, right, top, bottom, horizontal, vertical, lineStyle, thickness, color, addBorderThicknessOrNull);
    }

        		/// <summary>
        		/// Accepts a ManipBorderStyle or any subclass and defers to eq; a null or
        		/// differently typed argument yields false without calling eq.
        		/// </summary>
        		public override   bool Equals(object obj)
    {
        
return    (obj is ManipBorderStyle) && eq((ManipBorderStyle)obj);
    }

        		public virtual   bool eq(ManipBorderStyle obj)
    {
// This null check comes first so the field helpers, which read the other side's getters, never
// dereference a null object.
if (     obj == null)
{
return         false;
}

// Casting both sides to object forces a reference comparison, which skips the field walk when an
// instance is compared with itself.
if (     (object)this == (object)obj)
{
return         true;
}

// Fields are compared in declaration order, and && stops at the first mismatch, so later helpers
// run only when every earlier field matched.
return            eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj) && eqHorizontal(this, obj) && eqVertical(this, obj) && eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj) && eqAddBorderThickness(this, obj);
    }

        		/// <summary>
        		/// Null-aware comparison: both null counts as equal, exactly one null as unequal,
        		/// and otherwise RSBorderLine.eq decides. For example, left unset on both sides
        		/// gives true, while null against a set line gives false without calling eq.
        		/// </summary>
        		private static   bool eqLeft(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	genrap.reportschema.@base.RSBorderLine o1Val = o1.tryGetLeft();
    	genrap.reportschema.@base.RSBorderLine o2Val = o2.tryGetLeft();
    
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

        		private static   bool eqRight(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	genrap.reportschema.@base.RSBorderLine o1Val = o1.tryGetRight();
    	genrap.reportschema.@base.RSBorderLine o2Val = o2.tryGetRight();
    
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

        		private static   bool eqTop(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	genrap.reportschema.@base.RSBorderLine o1Val = o1.tryGetTop();
    	genrap.reportschema.@base.RSBorderLine o2Val = o2.tryGetTop();
    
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

        		private static   bool eqBottom(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	genrap.reportschema.@base.RSBorderLine o1Val = o1.tryGetBottom();
    	genrap.reportschema.@base.RSBorderLine o2Val = o2.tryGetBottom();
    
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

        		private static   bool eqHorizontal(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	genrap.reportschema.@base.RSBorderLine o1Val = o1.tryGetHorizontal();
    	genrap.reportschema.@base.RSBorderLine o2Val = o2.tryGetHorizontal();
    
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

        		private static   bool eqVertical(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	genrap.reportschema.@base.RSBorderLine o1Val = o1.tryGetVertical();
    	genrap.reportschema.@base.RSBorderLine o2Val = o2.tryGetVertical();
    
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
        		/// Same three-way null handling as eqLeft, with non-null line styles compared
        		/// through LineStyle.eq.
        		/// </summary>
        		private static   bool eqLineStyle(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	genrap.reportschema.@base.LineStyle o1Val = o1.tryGetLineStyle();
    	genrap.reportschema.@base.LineStyle o2Val = o2.tryGetLineStyle();
    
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
        		/// Thickness follows the same pattern, delegating to Length.eq once both values are
        		/// present.
        		/// </summary>
        		private static   bool eqThickness(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	genrap.reportschema.@base.Length o1Val = o1.tryGetThickness();
    	genrap.reportschema.@base.Length o2Val = o2.tryGetThickness();
    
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

        		private static   bool eqColor(ManipBorderStyle o1, ManipBorderStyle o2)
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

        		/// <summary>
        		/// The casts to Object make these null tests plain reference checks on the boxed
        		/// flags. Two non-null flags are then compared with Equals, so their values matter,
        		/// not their identity.
        		/// </summary>
        		private static   bool eqAddBorderThickness(ManipBorderStyle o1, ManipBorderStyle o2)
    {
        
    	java.lang.Boolean o1Val = o1.tryGetAddBorderThickness();
    	java.lang.Boolean o2Val = o2.tryGetAddBorderThickness();
    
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
        		/// Builds a brace-wrapped, comma-separated list of name=value pairs in constructor
        		/// parameter order, such as {left=..., right=..., ..., addBorderThickness=...}.
        		/// </summary>
        		public override   string ToString()
    {
        
          java.lang.StringBuffer sb = new java.lang.StringBuffer();
          sb.append("{");
          sb.append("left="); 
          // Casting to Object selects the object overload of append, which accepts a null result
          // from the getter as well as a set value.
          sb.append((Object)(tryGetLeft())); 
          sb.append(", ");
          sb.append("right="); 
          sb.append((Object)(tryGetRight())); 
          sb.append(", ");
          sb.append("top="); 
          sb.append((Object)(tryGetTop())); 
          sb.append(", ");
          sb.append("bottom="); 
          sb.append((Object)(tryGetBottom())); 
          sb.append(", ");
          sb.append("horizontal="); 
          sb.append((Object)(tryGetHorizontal())); 
          sb.append(", ");
          sb.append("vertical="); 
          sb.append((Object)(tryGetVertical())); 
          sb.append(", ");
          sb.append("lineStyle="); 
          sb.append((Object)(tryGetLineStyle())); 
          sb.append(", ");
          sb.append("thickness="); 
          sb.append((Object)(tryGetThickness())); 
          sb.append(", ");
          sb.append("color="); 
          sb.append((Object)(tryGetColor())); 
          sb.append(", ");
          sb.append("addBorderThickness="); 
          sb.append((Object)(tryGetAddBorderThickness())); 
          sb.append("}");
          return   sb.ToString();
    }

        		public override   int GetHashCode()
    {
        
          // Zero doubles as the not-computed marker, so the combination runs on the first call;
          // the zero check below keeps a finished result from ever looking uncomputed.
          if (this.hash == 0)
          {
            
            // Each field adds its own hash to a field-specific constant, or uses the constant
            // alone when null, and XORs that into the running value. For instance, with only left
            // set to a line whose hash is h, the result is TYPE_HASH XOR (h plus the left
            // constant) XOR the other nine constants. The addition can overflow, and in C#'s
            // default unchecked context it wraps. Because XOR is order-independent, the step order
            // does not affect the value.
            int result = TYPE_HASH;
            // Equal instances get equal hashes only as long as each field type's GetHashCode
            // agrees with the eq or Equals used by the matching helper.
            result = ((result ^ (this.left != null ? this.left.GetHashCode() + -605881001 : -605881001)));
            result = ((result ^ (this.right != null ? this.right.GetHashCode() + -1596780852 : -1596780852)));
            result = ((result ^ (this.top != null ? this.top.GetHashCode() + 1227389445 : 1227389445)));
            result = ((result ^ (this.bottom != null ? this.bottom.GetHashCode() + 1587274619 : 1587274619)));
            result = ((result ^ (this.horizontal != null ? this.horizontal.GetHashCode() + -706826892 : -706826892)));
            result = ((result ^ (this.vertical != null ? this.vertical.GetHashCode() + 811441350 : 811441350)));
            result = ((result ^ (this.lineStyle != null ? this.lineStyle.GetHashCode() + -1043412275 : -1043412275)));
            result = ((result ^ (this.thickness != null ? this.thickness.GetHashCode() + -243831772 : -243831772)));
            result = ((result ^ (this.color != null ? this.color.GetHashCode() + -1610449901 : -1610449901)));
            // Cast to Object so the null test is a reference check on the boxed flag, as in
            // eqAddBorderThickness.
            result = ((result ^ ((Object)this.addBorderThickness != null ? this.addBorderThickness.GetHashCode() + -1606209769 : -1606209769)));
            // A combined value of exactly zero would read as uncomputed and be recalculated on
            // every call, so it is replaced with TYPE_HASH.
            if (result == 0) {
            result = TYPE_HASH;
            }
            // Stored so later calls return the cached value without touching the fields again.
            hash = result;
          }
          return hash;
    }

        		/// <summary>
        		/// Returns a shallow copy from base.MemberwiseClone, which shares every field
        		/// reference with this instance and carries over any hash already cached.
        		/// </summary>
        		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone()
    {
        
          // The return value of this call is not used; the copy handed back comes from
          // base.MemberwiseClone on the next line.
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
    }
};
}
