namespace genrap.logic.intf.types
{
	using System;
	
	/// <summary>Setting element properties</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ELStyle: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash, so types with equal field hashes still hash differently. Its value
		/// must stay nonzero, since zero marks a hash not yet computed.
		/// </summary>
		private const int TYPE_HASH = - 930712246;
		/// <summary>
		/// Cached hash. Zero means not yet computed; the field is not readonly because GetHashCode
		/// fills it on first use.
		/// </summary>
		private int hash;
		/// <summary>Font description</summary>
		private readonly FontOption font;
		/// <summary>Where to put horizontal tabs</summary>
		private readonly HTabPosModify hTabPosModify;
		private readonly genrap.reportschema.RSHTabPosStyle hTabPos;
		/// <summary>Vertical alignment text in a box</summary>
		private readonly genrap.reportschema.document.RSVAlign vAlign;
		/// <summary>Horizontal alignment text in the frame</summary>
		private readonly genrap.reportschema.document.RSHAlign hAlign;
		/// <summary>Frame Padding</summary>
		private readonly genrap.reportschema.document.RSMargin cellMargin;
		/// <summary>Indentations paragraph, which affects the reference line, and has the effect of pushing or pulling the value of the text inside the row and column</summary>
		private readonly MarginModify margin;
		/// <summary>The horizontal alignment of the text in a field</summary>
		private readonly genrap.reportschema.document.RSTextAlign textAlign;
		/// <summary>Text orientation from right to left or left to right</summary>
		private readonly genrap.reportschema.document.RSDirection direction;
		/// <summary>Interval</summary>
		private readonly genrap.reportschema.document.RSLineSpacing lineSpacing;
		private readonly genrap.reportschema.document.RSTextIndent indentation;
		
		/// <summary>
		/// Stores the arguments without checks. Every public path goes through create or a setter,
		/// which check that font and margin are not null.
		/// </summary>
		private ELStyle(FontOption font, HTabPosModify hTabPosModify, genrap.reportschema.RSHTabPosStyle hTabPos, genrap.reportschema.document.RSVAlign vAlign, genrap.reportschema.document.RSHAlign hAlign, genrap.reportschema.document.RSMargin cellMargin, MarginModify margin, genrap.reportschema.document.RSTextAlign textAlign, genrap.reportschema.document.RSDirection direction, genrap.reportschema.document.RSLineSpacing lineSpacing, genrap.reportschema.document.RSTextIndent indentation)
		{
			// Starts the cache as empty, so every copy made by a setter computes its own hash from
			// its own fields.
			this.hash = 0;
			this.font = font;
			this.hTabPosModify = hTabPosModify;
			this.hTabPos = hTabPos;
			this.vAlign = vAlign;
			this.hAlign = hAlign;
			this.cellMargin = cellMargin;
			this.margin = margin;
			this.textAlign = textAlign;
			this.direction = direction;
			this.lineSpacing = lineSpacing;
			this.indentation = indentation;
		}
		
		/// <summary>Factory method</summary>
		/// <throws>SchemaException if font==null</throws>
		/// <throws>SchemaException if margin==null</throws>
		public static ELStyle create(FontOption font, /* @Nullable */HTabPosModify hTabPosModifyOrNull, /* @Nullable */genrap.reportschema.RSHTabPosStyle hTabPosOrNull, /* @Nullable */genrap.reportschema.document.RSVAlign vAlignOrNull, /* @Nullable */genrap.reportschema.document.RSHAlign hAlignOrNull, /* @Nullable */genrap.reportschema.document.RSMargin cellMarginOrNull, MarginModify margin, /* @Nullable */genrap.reportschema.document.RSTextAlign textAlignOrNull, /* @Nullable */genrap.reportschema.document.RSDirection directionOrNull, /* @Nullable */genrap.reportschema.document.RSLineSpacing lineSpacingOrNull, /* @Nullable */genrap.reportschema.document.RSTextIndent indentationOrNull)
		{
			// Font and margin are the only required fields. GetHashCode calls GetHashCode on both
			// without a null check, so a null here would surface later in hashing.
			schema.runtime.err.SchemaException.ensure(font != null);
			schema.runtime.err.SchemaException.ensure(margin != null);
			return new ELStyle(font, hTabPosModifyOrNull, hTabPosOrNull, vAlignOrNull, hAlignOrNull, cellMarginOrNull, margin, textAlignOrNull, directionOrNull, lineSpacingOrNull, indentationOrNull);
		}
		
		/// <summary>Gets font</summary>
		public virtual FontOption getFont()
		{
			return font;
		}
		
		/// <summary>Gets hTabPosModify or null if none</summary>
		public virtual HTabPosModify tryGetHTabPosModify()
		{
			return hTabPosModify;
		}
		
		/// <summary>Gets hTabPos or null if none</summary>
		public virtual genrap.reportschema.RSHTabPosStyle tryGetHTabPos()
		{
			return hTabPos;
		}
		
		/// <summary>Gets vAlign or null if none</summary>
		public virtual genrap.reportschema.document.RSVAlign tryGetVAlign()
		{
			return vAlign;
		}
		
		/// <summary>Gets hAlign or null if none</summary>
		public virtual genrap.reportschema.document.RSHAlign tryGetHAlign()
		{
			return hAlign;
		}
		
		/// <summary>Gets cellMargin or null if none</summary>
		public virtual genrap.reportschema.document.RSMargin tryGetCellMargin()
		{
			return cellMargin;
		}
		
		/// <summary>Gets margin</summary>
		public virtual MarginModify getMargin()
		{
			return margin;
		}
		
		/// <summary>Gets textAlign or null if none</summary>
		public virtual genrap.reportschema.document.RSTextAlign tryGetTextAlign()
		{
			return textAlign;
		}
		
		/// <summary>Gets direction or null if none</summary>
		public virtual genrap.reportschema.document.RSDirection tryGetDirection()
		{
			return direction;
		}
		
		/// <summary>Gets lineSpacing or null if none</summary>
		public virtual genrap.reportschema.document.RSLineSpacing tryGetLineSpacing()
		{
			return lineSpacing;
		}
		
		/// <summary>Gets indentation or null if none</summary>
		public virtual genrap.reportschema.document.RSTextIndent tryGetIndentation()
		{
			return indentation;
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		/// <throws>SchemaException if font==null</throws>
		public virtual ELStyle setFont(FontOption font)
		{
			schema.runtime.err.SchemaException.ensure(font != null);
			return new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setHTabPosModify(/* @Nullable */HTabPosModify hTabPosModifyOrNull)
		{
			return new ELStyle(font, hTabPosModifyOrNull, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setHTabPos(/* @Nullable */genrap.reportschema.RSHTabPosStyle hTabPosOrNull)
		{
			return new ELStyle(font, hTabPosModify, hTabPosOrNull, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setVAlign(/* @Nullable */genrap.reportschema.document.RSVAlign vAlignOrNull)
		{
			return new ELStyle(font, hTabPosModify, hTabPos, vAlignOrNull, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setHAlign(/* @Nullable */genrap.reportschema.document.RSHAlign hAlignOrNull)
		{
			return new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlignOrNull, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setCellMargin(/* @Nullable */genrap.reportschema.document.RSMargin cellMarginOrNull)
		{
			return new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMarginOrNull, margin, textAlign, direction, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		/// <throws>SchemaException if margin==null</throws>
		public virtual ELStyle setMargin(MarginModify margin)
		{
			schema.runtime.err.SchemaException.ensure(margin != null);
			return new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setTextAlign(/* @Nullable */genrap.reportschema.document.RSTextAlign textAlignOrNull)
		{
			return new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlignOrNull, direction, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setDirection(/* @Nullable */genrap.reportschema.document.RSDirection directionOrNull)
		{
			return new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, directionOrNull, lineSpacing, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setLineSpacing(/* @Nullable */genrap.reportschema.document.RSLineSpacing lineSpacingOrNull)
		{
			return new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacingOrNull, indentation);
		}
		
		/// <summary>Creates a new ELStyle by modifying an existed one.</summary>
		public virtual ELStyle setIndentation(/* @Nullable */genrap.reportschema.document.RSTextIndent indentationOrNull)
		{
			return new ELStyle(font, hTabPosModify, hTabPos, vAlign, hAlign, cellMargin, margin, textAlign, direction, lineSpacing, indentationOrNull);
		}
		
		/// <summary>
		/// Only an ELStyle can be equal. The type test also makes a null argument false before the
		/// cast.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is ELStyle && eq((ELStyle) obj);
		}
		
		/// <summary>Test for equality</summary>
		public virtual bool eq(ELStyle obj)
		{
			// Null returns false before the fields are read. The reference check then skips
			// comparing all eleven fields when both sides are the same instance.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in declaration order and stop at the first difference. Any field
			// added to the class must be added here, in GetHashCode and in ToString, or equal
			// objects could hash differently.
			return eqFont(this, obj) && eqHTabPosModify(this, obj) && eqHTabPos(this, obj) && eqVAlign(this, obj) && eqHAlign(this, obj) && eqCellMargin(this, obj) && eqMargin(this, obj) && eqTextAlign(this, obj) && eqDirection(this, obj) && eqLineSpacing(this, obj) && eqIndentation(this, obj);
		}
		
		private static bool eqFont(ELStyle o1, ELStyle o2)
		{
			FontOption val1 = o1.getFont();
			FontOption val2 = o2.getFont();
			// Two nulls count as equal, and null never equals a value. Values are compared with
			// eq, not reference equality. The same pattern is used for every field below.
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqHTabPosModify(ELStyle o1, ELStyle o2)
		{
			HTabPosModify val1 = o1.tryGetHTabPosModify();
			HTabPosModify val2 = o2.tryGetHTabPosModify();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqHTabPos(ELStyle o1, ELStyle o2)
		{
			genrap.reportschema.RSHTabPosStyle val1 = o1.tryGetHTabPos();
			genrap.reportschema.RSHTabPosStyle val2 = o2.tryGetHTabPos();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqVAlign(ELStyle o1, ELStyle o2)
		{
			genrap.reportschema.document.RSVAlign val1 = o1.tryGetVAlign();
			genrap.reportschema.document.RSVAlign val2 = o2.tryGetVAlign();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqHAlign(ELStyle o1, ELStyle o2)
		{
			genrap.reportschema.document.RSHAlign val1 = o1.tryGetHAlign();
			genrap.reportschema.document.RSHAlign val2 = o2.tryGetHAlign();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqCellMargin(ELStyle o1, ELStyle o2)
		{
			genrap.reportschema.document.RSMargin val1 = o1.tryGetCellMargin();
			genrap.reportschema.document.RSMargin val2 = o2.tryGetCellMargin();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqMargin(ELStyle o1, ELStyle o2)
		{
			MarginModify val1 = o1.getMargin();
			MarginModify val2 = o2.getMargin();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqTextAlign(ELStyle o1, ELStyle o2)
		{
			genrap.reportschema.document.RSTextAlign val1 = o1.tryGetTextAlign();
			genrap.reportschema.document.RSTextAlign val2 = o2.tryGetTextAlign();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqDirection(ELStyle o1, ELStyle o2)
		{
			genrap.reportschema.document.RSDirection val1 = o1.tryGetDirection();
			genrap.reportschema.document.RSDirection val2 = o2.tryGetDirection();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqLineSpacing(ELStyle o1, ELStyle o2)
		{
			genrap.reportschema.document.RSLineSpacing val1 = o1.tryGetLineSpacing();
			genrap.reportschema.document.RSLineSpacing val2 = o2.tryGetLineSpacing();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		private static bool eqIndentation(ELStyle o1, ELStyle o2)
		{
			genrap.reportschema.document.RSTextIndent val1 = o1.tryGetIndentation();
			genrap.reportschema.document.RSTextIndent val2 = o2.tryGetIndentation();
			return val1 == null?val2 == null:(val2 != null && val1.eq(val2));
		}
		
		/// <summary>Human readable type representation</summary>
		public override System.String ToString()
		{
			// Null optional fields appear in the text through StringBuffer's handling of null. The
			// field order matches the equality checks.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("font=");
			sb.append((System.Object) getFont());
			sb.append(", ");
			sb.append("hTabPosModify=");
			sb.append((System.Object) tryGetHTabPosModify());
			sb.append(", ");
			sb.append("hTabPos=");
			sb.append((System.Object) tryGetHTabPos());
			sb.append(", ");
			sb.append("vAlign=");
			sb.append((System.Object) tryGetVAlign());
			sb.append(", ");
			sb.append("hAlign=");
			sb.append((System.Object) tryGetHAlign());
			sb.append(", ");
			sb.append("cellMargin=");
			sb.append((System.Object) tryGetCellMargin());
			sb.append(", ");
			sb.append("margin=");
			sb.append((System.Object) getMargin());
			sb.append(", ");
			sb.append("textAlign=");
			sb.append((System.Object) tryGetTextAlign());
			sb.append(", ");
			sb.append("direction=");
			sb.append((System.Object) tryGetDirection());
			sb.append(", ");
			sb.append("lineSpacing=");
			sb.append((System.Object) tryGetLineSpacing());
			sb.append(", ");
			sb.append("indentation=");
			sb.append((System.Object) tryGetIndentation());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>Hash code method for use by hash tables. Consistent with equals.</summary>
		public override int GetHashCode()
		{
			// The hash is computed once, then reused; this relies on every field being readonly. A
			// race between threads only repeats the same computation.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field adds its own offset before XOR, so an absent field still changes the
				// result, and swapping two fields' values does not cancel out. Font and margin
				// have no null branch because create guarantees them.
				h ^= this.font.GetHashCode() + (- 606049889);
				// A null optional field contributes just its offset. This keeps "absent" distinct
				// from a value whose hash is zero.
				h ^= (this.hTabPosModify == null)?1455928657:(this.hTabPosModify.GetHashCode() + 1455928657);
				h ^= (this.hTabPos == null)?(- 2095139401):(this.hTabPos.GetHashCode() + (- 2095139401));
				h ^= (this.vAlign == null)?2117126527:(this.vAlign.GetHashCode() + 2117126527);
				h ^= (this.hAlign == null)?1716318413:(this.hAlign.GetHashCode() + 1716318413);
				h ^= (this.cellMargin == null)?664865536:(this.cellMargin.GetHashCode() + 664865536);
				h ^= this.margin.GetHashCode() + 1889193726;
				h ^= (this.textAlign == null)?(- 301790584):(this.textAlign.GetHashCode() + (- 301790584));
				h ^= (this.direction == null)?(- 198869969):(this.direction.GetHashCode() + (- 198869969));
				h ^= (this.lineSpacing == null)?(- 2128758177):(this.lineSpacing.GetHashCode() + (- 2128758177));
				h ^= (this.indentation == null)?1482022521:(this.indentation.GetHashCode() + 1482022521);
				// A result of zero would be taken as "not computed" and redone on every call, so
				// it is replaced by TYPE_HASH.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
		
		/// <summary>Disable cloning</summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
