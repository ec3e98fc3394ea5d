/*
 * Holds thirteen appearance values for a list as an immutable value object: selection, focus, text
 * and background colors, a font, and four integer metrics. Instances come only from create or from
 * a setter. create checks that every object-typed argument is non-null. A setter copies the
 * current fields into a fresh instance with one field replaced. Equality compares all thirteen
 * fields in a fixed order, and the hash code is computed once and cached in the only mutable
 * field.
 */
using seeshell.types;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace seeshell.list.intf.types
{
	/// <summary>
	/// Every field except the cached hash is readonly, so an instance never changes after
	/// construction; code that needs a different look obtains a new instance instead of editing
	/// one.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ListLookSettings : ImmObject
	{
		public virtual RGBAColor getSelColor()
		{
			return this.selColor;
		}
		public virtual RGBColor getSelTextColor()
		{
			return this.selTextColor;
		}
		public virtual RGBColor getDisabledTextColor()
		{
			return this.disabledTextColor;
		}
		public virtual RGBAColor getUnfocusedSelColor()
		{
			return this.unfocusedSelColor;
		}
		public virtual RGBAColor getFocusColor()
		{
			return this.focusColor;
		}
		public virtual RGBAColor getFocusSelColor()
		{
			return this.focusSelColor;
		}
		public virtual SSFont getFont()
		{
			return this.font;
		}
		public virtual RGBAColor getBgColor()
		{
			return this.bgColor;
		}
		public virtual RGBAColor getDisabledBgColor()
		{
			return this.disabledBgColor;
		}
		public virtual int getBorderThickness()
		{
			return this.borderThickness;
		}
		public virtual int getIconDim()
		{
			return this.iconDim;
		}
		public virtual int getLabelXOffset()
		{
			return this.labelXOffset;
		}
		public virtual int getResolution()
		{
			return this.resolution;
		}
		/// <summary>
		/// Sole public way to build an instance from scratch; the private constructor does no
		/// checking, so all validation for fresh instances lives here, and any new field needs its
		/// check added here too.
		/// </summary>
		public static ListLookSettings create(RGBAColor selColor, RGBColor selTextColor, RGBColor disabledTextColor, RGBAColor unfocusedSelColor, RGBAColor focusColor, RGBAColor focusSelColor, SSFont font, RGBAColor bgColor, RGBAColor disabledBgColor, int borderThickness, int iconDim, int labelXOffset, int resolution)
		{
			// Each of the nine object arguments must be non-null, otherwise SchemaException.ensure
			// is handed false; GetHashCode later dereferences all nine without a null test and
			// relies on these guards.
			SchemaException.ensure(selColor != null);
			SchemaException.ensure(selTextColor != null);
			SchemaException.ensure(disabledTextColor != null);
			SchemaException.ensure(unfocusedSelColor != null);
			SchemaException.ensure(focusColor != null);
			SchemaException.ensure(focusSelColor != null);
			SchemaException.ensure(font != null);
			SchemaException.ensure(bgColor != null);
			SchemaException.ensure(disabledBgColor != null);
			// These four checks on the integer metrics pass a constant true, so borderThickness,
			// iconDim, labelXOffset and resolution accept any int, including zero and negatives.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Argument order must match the private constructor exactly; several RGBAColor and int
			// parameters sit next to each other, so a swapped pair still compiles.
			return new ListLookSettings(selColor, selTextColor, disabledTextColor, unfocusedSelColor, focusColor, focusSelColor, font, bgColor, disabledBgColor, borderThickness, iconDim, labelXOffset, resolution);
		}
		/// <summary>
		/// Copy-on-write setter: s.setSelColor(c) yields a new instance whose selColor is c, with
		/// the other twelve fields taken from s, while s keeps its old value. The null check from
		/// create is repeated so a setter cannot introduce a null field.
		/// </summary>
		public virtual ListLookSettings setSelColor(RGBAColor selColor)
		{
			SchemaException.ensure(selColor != null);
			return new ListLookSettings(selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setSelTextColor(RGBColor selTextColor)
		{
			SchemaException.ensure(selTextColor != null);
			return new ListLookSettings(this.selColor, selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setDisabledTextColor(RGBColor disabledTextColor)
		{
			SchemaException.ensure(disabledTextColor != null);
			return new ListLookSettings(this.selColor, this.selTextColor, disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setUnfocusedSelColor(RGBAColor unfocusedSelColor)
		{
			SchemaException.ensure(unfocusedSelColor != null);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setFocusColor(RGBAColor focusColor)
		{
			SchemaException.ensure(focusColor != null);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setFocusSelColor(RGBAColor focusSelColor)
		{
			SchemaException.ensure(focusSelColor != null);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setFont(SSFont font)
		{
			SchemaException.ensure(font != null);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setBgColor(RGBAColor bgColor)
		{
			SchemaException.ensure(bgColor != null);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setDisabledBgColor(RGBAColor disabledBgColor)
		{
			SchemaException.ensure(disabledBgColor != null);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		/// <summary>
		/// As in create, the integer setters place no constraint on the value, so
		/// setBorderThickness(-5) produces an instance with borderThickness -5.
		/// </summary>
		public virtual ListLookSettings setBorderThickness(int borderThickness)
		{
			SchemaException.ensure(true);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, borderThickness, this.iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setIconDim(int iconDim)
		{
			SchemaException.ensure(true);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, iconDim, this.labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setLabelXOffset(int labelXOffset)
		{
			SchemaException.ensure(true);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, labelXOffset, this.resolution);
		}
		public virtual ListLookSettings setResolution(int resolution)
		{
			SchemaException.ensure(true);
			return new ListLookSettings(this.selColor, this.selTextColor, this.disabledTextColor, this.unfocusedSelColor, this.focusColor, this.focusSelColor, this.font, this.bgColor, this.disabledBgColor, this.borderThickness, this.iconDim, this.labelXOffset, resolution);
		}
		/// <summary>
		/// Anything that is not a ListLookSettings, including null, is unequal; otherwise the
		/// field-by-field comparison in eq decides.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is ListLookSettings && this.eq((ListLookSettings)obj);
		}
		/// <summary>
		/// Value equality over all thirteen fields: two separately built instances with equal
		/// colors, font and metrics compare equal even though they are distinct objects.
		/// </summary>
		public virtual bool eq(ListLookSettings obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Reference identity skips the thirteen field comparisons.
			if (this == obj)
			{
				return true;
			}
			// The && chain stops at the first differing field, so later helpers and their getters
			// are not called once a mismatch is found.
			return ListLookSettings.eqSelColor(this, obj) && ListLookSettings.eqSelTextColor(this, obj) && ListLookSettings.eqDisabledTextColor(this, obj) && ListLookSettings.eqUnfocusedSelColor(this, obj) && ListLookSettings.eqFocusColor(this, obj) && ListLookSettings.eqFocusSelColor(this, obj) && ListLookSettings.eqFont(this, obj) && ListLookSettings.eqBgColor(this, obj) && ListLookSettings.eqDisabledBgColor(this, obj) && ListLookSettings.eqBorderThickness(this, obj) && ListLookSettings.eqIconDim(this, obj) && ListLookSettings.eqLabelXOffset(this, obj) && ListLookSettings.eqResolution(this, obj);
		}
		/// <summary>
		/// Treats two nulls as equal and exactly one null as unequal before delegating to the
		/// color's own eq; the other object-field helpers below follow the same pattern for their
		/// types.
		/// </summary>
		private static bool eqSelColor(ListLookSettings o1, ListLookSettings o2)
		{
			RGBAColor selColor = o1.getSelColor();
			RGBAColor selColor2 = o2.getSelColor();
			return (selColor == null && selColor2 == null) || (selColor != null && selColor2 != null && selColor.eq(selColor2));
		}
		private static bool eqSelTextColor(ListLookSettings o1, ListLookSettings o2)
		{
			RGBColor selTextColor = o1.getSelTextColor();
			RGBColor selTextColor2 = o2.getSelTextColor();
			return (selTextColor == null && selTextColor2 == null) || (selTextColor != null && selTextColor2 != null && selTextColor.eq(selTextColor2));
		}
		private static bool eqDisabledTextColor(ListLookSettings o1, ListLookSettings o2)
		{
			RGBColor disabledTextColor = o1.getDisabledTextColor();
			RGBColor disabledTextColor2 = o2.getDisabledTextColor();
			return (disabledTextColor == null && disabledTextColor2 == null) || (disabledTextColor != null && disabledTextColor2 != null && disabledTextColor.eq(disabledTextColor2));
		}
		private static bool eqUnfocusedSelColor(ListLookSettings o1, ListLookSettings o2)
		{
			RGBAColor unfocusedSelColor = o1.getUnfocusedSelColor();
			RGBAColor unfocusedSelColor2 = o2.getUnfocusedSelColor();
			return (unfocusedSelColor == null && unfocusedSelColor2 == null) || (unfocusedSelColor != null && unfocusedSelColor2 != null && unfocusedSelColor.eq(unfocusedSelColor2));
		}
		private static bool eqFocusColor(ListLookSettings o1, ListLookSettings o2)
		{
			RGBAColor focusColor = o1.getFocusColor();
			RGBAColor focusColor2 = o2.getFocusColor();
			return (focusColor == null && focusColor2 == null) || (focusColor != null && focusColor2 != null && focusColor.eq(focusColor2));
		}
		private static bool eqFocusSelColor(ListLookSettings o1, ListLookSettings o2)
		{
			RGBAColor focusSelColor = o1.getFocusSelColor();
			RGBAColor focusSelColor2 = o2.getFocusSelColor();
			return (focusSelColor == null && focusSelColor2 == null) || (focusSelColor != null && focusSelColor2 != null && focusSelColor.eq(focusSelColor2));
		}
		private static bool eqFont(ListLookSettings o1, ListLookSettings o2)
		{
			SSFont font = o1.getFont();
			SSFont font2 = o2.getFont();
			return (font == null && font2 == null) || (font != null && font2 != null && font.eq(font2));
		}
		private static bool eqBgColor(ListLookSettings o1, ListLookSettings o2)
		{
			RGBAColor bgColor = o1.getBgColor();
			RGBAColor bgColor2 = o2.getBgColor();
			return (bgColor == null && bgColor2 == null) || (bgColor != null && bgColor2 != null && bgColor.eq(bgColor2));
		}
		private static bool eqDisabledBgColor(ListLookSettings o1, ListLookSettings o2)
		{
			RGBAColor disabledBgColor = o1.getDisabledBgColor();
			RGBAColor disabledBgColor2 = o2.getDisabledBgColor();
			return (disabledBgColor == null && disabledBgColor2 == null) || (disabledBgColor != null && disabledBgColor2 != null && disabledBgColor.eq(disabledBgColor2));
		}
		/// <summary>
		/// Integer metrics compare by plain value, as do the three helpers after this one.
		/// </summary>
		private static bool eqBorderThickness(ListLookSettings o1, ListLookSettings o2)
		{
			int borderThickness = o1.getBorderThickness();
			int borderThickness2 = o2.getBorderThickness();
			return borderThickness == borderThickness2;
		}
		private static bool eqIconDim(ListLookSettings o1, ListLookSettings o2)
		{
			int iconDim = o1.getIconDim();
			int iconDim2 = o2.getIconDim();
			return iconDim == iconDim2;
		}
		private static bool eqLabelXOffset(ListLookSettings o1, ListLookSettings o2)
		{
			int labelXOffset = o1.getLabelXOffset();
			int labelXOffset2 = o2.getLabelXOffset();
			return labelXOffset == labelXOffset2;
		}
		private static bool eqResolution(ListLookSettings o1, ListLookSettings o2)
		{
			int resolution = o1.getResolution();
			int resolution2 = o2.getResolution();
			return resolution == resolution2;
		}
		/// <summary>
		/// Produces text such as {selColor=..., selTextColor=..., ..., resolution=...}, with each
		/// object field appended through StringBuffer and each int as its decimal value; ", " goes
		/// between fields but not after the last.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("selColor=");
			stringBuffer.append(this.getSelColor());
			stringBuffer.append(", ");
			stringBuffer.append("selTextColor=");
			stringBuffer.append(this.getSelTextColor());
			stringBuffer.append(", ");
			stringBuffer.append("disabledTextColor=");
			stringBuffer.append(this.getDisabledTextColor());
			stringBuffer.append(", ");
			stringBuffer.append("unfocusedSelColor=");
			stringBuffer.append(this.getUnfocusedSelColor());
			stringBuffer.append(", ");
			stringBuffer.append("focusColor=");
			stringBuffer.append(this.getFocusColor());
			stringBuffer.append(", ");
			stringBuffer.append("focusSelColor=");
			stringBuffer.append(this.getFocusSelColor());
			stringBuffer.append(", ");
			stringBuffer.append("font=");
			stringBuffer.append(this.getFont());
			stringBuffer.append(", ");
			stringBuffer.append("bgColor=");
			stringBuffer.append(this.getBgColor());
			stringBuffer.append(", ");
			stringBuffer.append("disabledBgColor=");
			stringBuffer.append(this.getDisabledBgColor());
			stringBuffer.append(", ");
			stringBuffer.append("borderThickness=");
			stringBuffer.append(this.getBorderThickness());
			stringBuffer.append(", ");
			stringBuffer.append("iconDim=");
			stringBuffer.append(this.getIconDim());
			stringBuffer.append(", ");
			stringBuffer.append("LabelXOffset=");
			stringBuffer.append(this.getLabelXOffset());
			stringBuffer.append(", ");
			stringBuffer.append("resolution=");
			stringBuffer.append(this.getResolution());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		/// <summary>
		/// Combines every field, so instances equal under eq give the same hash, as the Equals
		/// override requires for use in .NET hashing collections.
		/// </summary>
		public override int GetHashCode()
		{
			// A stored hash of 0 means it has not been computed yet; the value is built on the
			// first call and reused afterwards, which holds because every field it reads is
			// readonly.
			if (this.hash == 0)
			{
				int num = 1912808384;
				// Each field contributes its hash plus a fixed per-field offset, XORed into a
				// running value that starts at TYPE_HASH; the int metrics contribute their raw
				// value plus an offset. Because the offset differs per field, the same value adds
				// a different term depending on which field holds it.
				num ^= this.selColor.GetHashCode() + -338861959;
				num ^= this.selTextColor.GetHashCode() + -680074164;
				num ^= this.disabledTextColor.GetHashCode() + -1279728694;
				num ^= this.unfocusedSelColor.GetHashCode() + -1994898249;
				num ^= this.focusColor.GetHashCode() + 1132942011;
				num ^= this.focusSelColor.GetHashCode() + -883087151;
				num ^= this.font.GetHashCode() + -606049889;
				num ^= this.bgColor.GetHashCode() + 1686435534;
				num ^= this.disabledBgColor.GetHashCode() + 742400178;
				num ^= this.borderThickness + 908117336;
				num ^= this.iconDim + -764923393;
				num ^= this.labelXOffset + -1730395417;
				num ^= this.resolution + 600480252;
				// If the XOR comes out exactly 0, TYPE_HASH is stored instead; otherwise 0 would
				// still read as "not yet computed" and the full calculation would repeat on every
				// call.
				this.hash = ((num != 0) ? num : 1912808384);
			}
			return this.hash;
		}
		/// <summary>
		/// Shares its name with object.MemberwiseClone, so it hides the inherited protected method
		/// behind a public one. It calls ObjectImpl.clone(this) first, then returns
		/// base.MemberwiseClone(), a shallow copy that shares the same color and font objects and
		/// carries over the cached hash.
		/// </summary>
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Stores the arguments as given without validation; it is reachable only through create
		/// and the setters, which do the checks.
		/// </summary>
		private ListLookSettings(RGBAColor selColor, RGBColor selTextColor, RGBColor disabledTextColor, RGBAColor unfocusedSelColor, RGBAColor focusColor, RGBAColor focusSelColor, SSFont font, RGBAColor bgColor, RGBAColor disabledBgColor, int borderThickness, int iconDim, int labelXOffset, int resolution)
		{
			// Starts with the hash cache empty, so the first GetHashCode call computes it.
			this.hash = 0;
			this.selColor = selColor;
			this.selTextColor = selTextColor;
			this.disabledTextColor = disabledTextColor;
			this.unfocusedSelColor = unfocusedSelColor;
			this.focusColor = focusColor;
			this.focusSelColor = focusSelColor;
			this.font = font;
			this.bgColor = bgColor;
			this.disabledBgColor = disabledBgColor;
			this.borderThickness = borderThickness;
			this.iconDim = iconDim;
			this.labelXOffset = labelXOffset;
			this.resolution = resolution;
		}
		/// <summary>
		/// Seed for GetHashCode, and the fallback stored when the computed hash is 0.
		/// </summary>
		private const int TYPE_HASH = 1912808384;

		/// <summary>
		/// Lazily filled cache for GetHashCode and the only field written after construction.
		/// </summary>
		private int hash;

		/// <summary>
		/// Object-typed settings, non-null for any instance built through create or a setter.
		/// </summary>
		private readonly RGBAColor selColor;

		private readonly RGBColor selTextColor;

		private readonly RGBColor disabledTextColor;

		private readonly RGBAColor unfocusedSelColor;

		private readonly RGBAColor focusColor;

		private readonly RGBAColor focusSelColor;

		private readonly SSFont font;

		private readonly RGBAColor bgColor;

		private readonly RGBAColor disabledBgColor;

		/// <summary>
		/// Integer metrics; this class enforces no range on them.
		/// </summary>
		private readonly int borderThickness;

		private readonly int iconDim;

		private readonly int labelXOffset;

		private readonly int resolution;
	}
}
