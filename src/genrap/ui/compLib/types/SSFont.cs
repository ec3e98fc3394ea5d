/*
 * Represents an immutable font description: bold and italic flags, a name, a size, a density and a
 * color. create checks that name and color are not null. Each setter copies every field except the
 * one it replaces into a new instance. eq compares the six fields one by one. GetHashCode mixes
 * all six into a value that is cached after the first call.
 */
namespace genrap.ui.compLib.types;

using System;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SSFont : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = - 1839899953;

	/// <summary>
	/// Lazily filled by GetHashCode; 0 means the hash has not been computed.
	/// </summary>
	private int hash;

	private readonly bool bold;

	private readonly bool italic;

	private readonly System.String fontName;

	private readonly int fontSize;

	private readonly int density;

	private readonly genrap.ui.compLib.types.RGBColor color;

	private SSFont(bool bold, bool italic, System.String fontName, int fontSize, int density, genrap.ui.compLib.types.RGBColor color) : base()
	{
		this.hash = 0;
		this.bold = bold;
		this.italic = italic;
		this.fontName = fontName;
		this.fontSize = fontSize;
		this.density = density;
		this.color = color;
	}

	/// <summary>
	/// Only fontName and color are checked for null. fontSize and density accept any int, including
	/// zero or negative values.
	/// </summary>
	public static genrap.ui.compLib.types.SSFont create(bool bold, bool italic, System.String fontName, int fontSize, int density, genrap.ui.compLib.types.RGBColor color)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(fontName != null);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(color != null);
		return new genrap.ui.compLib.types.SSFont(bold, italic, fontName, fontSize, density, color);
	}

	public virtual bool getBold()
	{
		return this.bold;
	}

	public virtual bool getItalic()
	{
		return this.italic;
	}

	public virtual System.String getFontName()
	{
		return this.fontName;
	}

	public virtual int getFontSize()
	{
		return this.fontSize;
	}

	public virtual int getDensity()
	{
		return this.density;
	}

	public virtual genrap.ui.compLib.types.RGBColor getColor()
	{
		return this.color;
	}

	/// <summary>
	/// The setters return a new font and leave the receiver unchanged. setFontName and setColor
	/// repeat the null checks of create.
	/// </summary>
	public virtual genrap.ui.compLib.types.SSFont setBold(bool bold)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.ui.compLib.types.SSFont(bold, this.italic, this.fontName, this.fontSize, this.density, this.color);
	}

	public virtual genrap.ui.compLib.types.SSFont setItalic(bool italic)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.ui.compLib.types.SSFont(this.bold, italic, this.fontName, this.fontSize, this.density, this.color);
	}

	public virtual genrap.ui.compLib.types.SSFont setFontName(System.String fontName)
	{
		schema.runtime.err.SchemaException.ensure(fontName != null);
		return new genrap.ui.compLib.types.SSFont(this.bold, this.italic, fontName, this.fontSize, this.density, this.color);
	}

	public virtual genrap.ui.compLib.types.SSFont setFontSize(int fontSize)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.ui.compLib.types.SSFont(this.bold, this.italic, this.fontName, fontSize, this.density, this.color);
	}

	public virtual genrap.ui.compLib.types.SSFont setDensity(int density)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new genrap.ui.compLib.types.SSFont(this.bold, this.italic, this.fontName, this.fontSize, density, this.color);
	}

	public virtual genrap.ui.compLib.types.SSFont setColor(genrap.ui.compLib.types.RGBColor color)
	{
		schema.runtime.err.SchemaException.ensure(color != null);
		return new genrap.ui.compLib.types.SSFont(this.bold, this.italic, this.fontName, this.fontSize, this.density, color);
	}

	public override bool Equals(object obj)
	{
		return (obj is genrap.ui.compLib.types.SSFont && this.eq(((genrap.ui.compLib.types.SSFont)obj)) ? 1 : 0) != 0;
	}

	public virtual bool eq(genrap.ui.compLib.types.SSFont obj)
	{
		if (obj == null) {
			return false;
		}
		if (((object)this) == ((object)obj)) {
			return true;
		}
		// Compares fields in declaration order and stops at the first mismatch. A reference-equal
		// argument returns true before any field is read.
		if (!eqBold(this, obj) || !eqItalic(this, obj) || !eqFontName(this, obj) || !eqFontSize(this, obj) || !eqDensity(this, obj) || !eqColor(this, obj)) {
			return false;
		}
		return true;
	}

	private static bool eqBold(genrap.ui.compLib.types.SSFont o1, genrap.ui.compLib.types.SSFont o2)
	{
		bool v1 = o1.getBold();
		bool v2 = o2.getBold();
		return (v1 == v2);
	}

	private static bool eqItalic(genrap.ui.compLib.types.SSFont o1, genrap.ui.compLib.types.SSFont o2)
	{
		bool v1 = o1.getItalic();
		bool v2 = o2.getItalic();
		return (v1 == v2);
	}

	private static bool eqFontName(genrap.ui.compLib.types.SSFont o1, genrap.ui.compLib.types.SSFont o2)
	{
		System.String v1 = o1.getFontName();
		System.String v2 = o2.getFontName();
		// Compares names by content through StringImpl.equals, not by reference, so two separately
		// built names with the same characters are equal.
		return (v1 == null ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (System.Object)v2)));
	}

	private static bool eqFontSize(genrap.ui.compLib.types.SSFont o1, genrap.ui.compLib.types.SSFont o2)
	{
		int v1 = o1.getFontSize();
		int v2 = o2.getFontSize();
		return (v1 == v2);
	}

	private static bool eqDensity(genrap.ui.compLib.types.SSFont o1, genrap.ui.compLib.types.SSFont o2)
	{
		int v1 = o1.getDensity();
		int v2 = o2.getDensity();
		return (v1 == v2);
	}

	private static bool eqColor(genrap.ui.compLib.types.SSFont o1, genrap.ui.compLib.types.SSFont o2)
	{
		genrap.ui.compLib.types.RGBColor v1 = o1.getColor();
		genrap.ui.compLib.types.RGBColor v2 = o2.getColor();
		// Color equality uses RGBColor.eq, which matches the field comparison used for every other
		// nested value in these types.
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	/// <summary>
	/// Produces, for example, "{bold=true, italic=false, fontName=Sans, fontSize=12, density=1,
	/// color=...}", with the color printed by its own ToString.
	/// </summary>
	public override System.String ToString()
	{
		System.Text.StringBuilder s = new System.Text.StringBuilder();
		s.Append("{");
		s.Append("bold=");
		s.Append(this.getBold() ? "true" : "false");
		s.Append(", ");
		s.Append("italic=");
		s.Append(this.getItalic() ? "true" : "false");
		s.Append(", ");
		s.Append("fontName=");
		s.Append(this.getFontName());
		s.Append(", ");
		s.Append("fontSize=");
		s.Append(this.getFontSize());
		s.Append(", ");
		s.Append("density=");
		s.Append(this.getDensity());
		s.Append(", ");
		s.Append("color=");
		s.Append(this.getColor());
		s.Append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (this.hash == 0) {
			int hash = SSFont.TYPE_HASH;
			// Each field is offset by its own constant before it is XORed in. A bold font and a
			// non-bold font therefore contribute different values even when all other fields
			// match.
			hash ^= (this.bold ? - 606169131 : 606169130);
			hash ^= (this.italic ? 1791722368 : - 1791722369);
			hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.fontName) + - 1133940534);
			hash ^= (this.fontSize + - 1133783488);
			hash ^= (this.density + - 850954856);
			hash ^= (this.color.GetHashCode() + - 1610449901);
			// A final value of zero would look uncomputed and be rebuilt on every call, so
			// TYPE_HASH is stored in its place.
			this.hash = (hash == 0 ? SSFont.TYPE_HASH : hash);
		}
		return this.hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return (base.MemberwiseClone());
	}
}
