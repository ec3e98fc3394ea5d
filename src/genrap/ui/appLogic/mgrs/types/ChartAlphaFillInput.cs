#region Using directives

#endregion

namespace genrap.ui.appLogic.mgrs.types
{
	
		/// <summary>
		///*
		///* cdef
		///* impl common 
		///* data pers 
		///*
		/// </summary>
		/// <remarks>
		///* cdef
		///* impl common 
		///* data pers 
		///*
		/// </remarks>
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
		public class ChartAlphaFillInput
			: schema.runtime.datatypes.ImmObject
		{
			
			/// <summary>
			/// Type-specific seed for the hash, as in the other input types.
			/// </summary>
			private const int TYPE_HASH = 6017959;
			
			private int hash;
			private readonly bool special;
			private readonly System.String color;
			private readonly genrap.reportschema.@base.RSBorderLine lineStyle;
			private readonly bool isAlpha;
			private readonly bool hasDesc;
			
			private ChartAlphaFillInput(bool special, System.String color, genrap.reportschema.@base.RSBorderLine lineStyle, bool isAlpha, bool hasDesc)
			{
				hash = 0;
				this.special = special;
				this.color = color;
				this.lineStyle = lineStyle;
				this.isAlpha = isAlpha;
				this.hasDesc = hasDesc;
			}
			
			/// <summary> Constructor with named arguments (everything must be defined)</summary>
			public static ChartAlphaFillInput create(bool special, System.String color, genrap.reportschema.@base.RSBorderLine lineStyle, bool isAlpha, bool hasDesc)
			{
				// The ensure(true) calls sit in the slots of the boolean parameters, which have no
				// precondition. Only color and lineStyle must be non-null.
				schema.runtime.err.SchemaException.ensure(true);
				schema.runtime.err.SchemaException.ensure(color != null);
				schema.runtime.err.SchemaException.ensure(lineStyle != null);
				schema.runtime.err.SchemaException.ensure(true);
				schema.runtime.err.SchemaException.ensure(true);
				return new ChartAlphaFillInput(special, color, lineStyle, isAlpha, hasDesc);
			}
			
			/// <summary>Retrurn component 'special'</summary>
			public virtual bool getSpecial()
			{
				return special;
			}
			
			/// <summary>Retrurn component 'color'</summary>
			public virtual System.String getColor()
			{
				return color;
			}
			
			/// <summary>Retrurn component 'lineStyle'</summary>
			public virtual genrap.reportschema.@base.RSBorderLine getLineStyle()
			{
				return lineStyle;
			}
			
			/// <summary>Retrurn component 'isAlpha'</summary>
			public virtual bool getIsAlpha()
			{
				return isAlpha;
			}
			
			/// <summary>Retrurn component 'hasDesc'</summary>
			public virtual bool getHasDesc()
			{
				return hasDesc;
			}
			
			/// <summary>Copy with component 'special' replaced</summary>
			public virtual ChartAlphaFillInput setSpecial(bool special)
			{
				schema.runtime.err.SchemaException.ensure(true);
				return new ChartAlphaFillInput(special, color, lineStyle, isAlpha, hasDesc);
			}
			
			/// <summary>Copy with component 'color' replaced</summary>
			public virtual ChartAlphaFillInput setColor(System.String color)
			{
				// Because color is never null, the StringImpl.hashCode call in GetHashCode always
				// has a value to hash.
				schema.runtime.err.SchemaException.ensure(color != null);
				return new ChartAlphaFillInput(special, color, lineStyle, isAlpha, hasDesc);
			}
			
			/// <summary>Copy with component 'lineStyle' replaced</summary>
			public virtual ChartAlphaFillInput setLineStyle(genrap.reportschema.@base.RSBorderLine lineStyle)
			{
				schema.runtime.err.SchemaException.ensure(lineStyle != null);
				return new ChartAlphaFillInput(special, color, lineStyle, isAlpha, hasDesc);
			}
			
			/// <summary>Copy with component 'isAlpha' replaced</summary>
			public virtual ChartAlphaFillInput setIsAlpha(bool isAlpha)
			{
				schema.runtime.err.SchemaException.ensure(true);
				return new ChartAlphaFillInput(special, color, lineStyle, isAlpha, hasDesc);
			}
			
			/// <summary>Copy with component 'hasDesc' replaced</summary>
			public virtual ChartAlphaFillInput setHasDesc(bool hasDesc)
			{
				schema.runtime.err.SchemaException.ensure(true);
				return new ChartAlphaFillInput(special, color, lineStyle, isAlpha, hasDesc);
			}
			
			public  override bool Equals(System.Object obj)
			/// <summary> Equality function for use from normal Java code.  Must behave according
			/// to general equals contract.
			/// </summary>
			/// <param name="obj">the object to compare with
			/// </param>
			/// <returns> true iff the object is an instance of this class with
			/// equivalent contents
			/// </returns>
			{
				return (obj is ChartAlphaFillInput && eq((ChartAlphaFillInput) obj)) ? true : false;
			}
			
			/// <summary> Equality operator for instances of the type
			/// </summary>
			/// <param name="obj">the object to compare with
			/// </param>
			/// <returns> true if the two instances are known to be structurally
			/// equivalent ('weak' equality)
			/// </returns>
			public virtual bool eq(ChartAlphaFillInput obj)
			{
				if (obj == null)
				{
					return false;
				}
				if (this == obj)
				{
					return true;
				}
				return eqSpecial(this, obj) && eqColor(this, obj) && eqLineStyle(this, obj) && eqIsAlpha(this, obj) && eqHasDesc(this, obj) ? true : false;
			}
			
			private static bool eqSpecial(ChartAlphaFillInput o1, ChartAlphaFillInput o2)
			{
				bool v1 = o1.getSpecial();
				bool v2 = o2.getSpecial();
				return (v1 == v2) ? true : false;
			}
			
			private static bool eqColor(ChartAlphaFillInput o1, ChartAlphaFillInput o2)
			{
				System.String v1 = o1.getColor();
				System.String v2 = o2.getColor();
				// Color is compared through the Java string equality, ordinal and case-sensitive,
				// so "Red" and "red" differ.
				return v1 == null ? (v2 == null) : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2)) ? true : false;
			}
			
			private static bool eqLineStyle(ChartAlphaFillInput o1, ChartAlphaFillInput o2)
			{
				genrap.reportschema.@base.RSBorderLine v1 = o1.getLineStyle();
				genrap.reportschema.@base.RSBorderLine v2 = o2.getLineStyle();
				return v1 == null ? (v2 == null) : (v2 != null && v1.eq(v2)) ? true : false;
			}
			
			private static bool eqIsAlpha(ChartAlphaFillInput o1, ChartAlphaFillInput o2)
			{
				bool v1 = o1.getIsAlpha();
				bool v2 = o2.getIsAlpha();
				return (v1 == v2) ? true : false;
			}
			
			private static bool eqHasDesc(ChartAlphaFillInput o1, ChartAlphaFillInput o2)
			{
				bool v1 = o1.getHasDesc();
				bool v2 = o2.getHasDesc();
				return (v1 == v2) ? true : false;
			}
			
			/// <summary> Standard string representation of the data.</summary>
			/// <returns> A String representation of this object.
			/// </returns>
			public  override System.String ToString()
			{
				System.Text.StringBuilder buff = new System.Text.StringBuilder();
				buff.Append("{");
				buff.Append("special=");
				// Booleans are written as lowercase "true"/"false" to match Java output rather
				// than .NET's "True".
				buff.Append(getSpecial() ? "true" : "false");
				buff.Append(", ");
				buff.Append("color=");
				buff.Append(getColor());
				buff.Append(", ");
				buff.Append("lineStyle=");
				buff.Append(getLineStyle());
				buff.Append(", ");
				buff.Append("isAlpha=");
				buff.Append(getIsAlpha() ? "true" : "false");
				buff.Append(", ");
				buff.Append("hasDesc=");
				buff.Append(getHasDesc() ? "true" : "false");
				buff.Append("}");
				return buff.ToString();
			}
			
			public override int GetHashCode()
			/// <summary> Standard hash code function for use by Java code.
			/// Computes a function of the object instance.
			/// </summary>
			/// <returns> the computed hash code.
			/// </returns>
			{
				if (hash == 0)
				{
					int h = TYPE_HASH;
					// Each boolean maps to a pair of distinct constants, for example special gives
					// -117169815 when true and 117169814 when false. Flipping any flag therefore
					// changes the hash.
					h ^= special ? - 117169815 : 117169814;
					// The Java string hash is used here so the result matches the hash used by the
					// Java side of the runtime.
					h ^= com.ms.vjsharp.lang.StringImpl.hashCode(color) + - 1610449901;
					h ^= lineStyle.GetHashCode() + - 1043412275;
					h ^= isAlpha ? - 349356284 : 349356283;
					h ^= hasDesc ? - 1707210501 : 1707210500;
					// A zero result falls back to TYPE_HASH, so the lazy cache at zero is always
					// filled after the first call.
					hash = (h != 0) ? h : TYPE_HASH;
				}
				return hash;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
}
