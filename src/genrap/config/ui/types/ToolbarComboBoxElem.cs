namespace genrap.config.ui.types {
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

/// An immutable tagged union. The alternatives of this union are the following:
/// 
/// <ul>
/// <li>fontName;
/// <li>fontSize;
/// <li>zoom;
/// <li>lineType;
/// <li>lineThickness;
/// <li>entityName;
/// <li>pageNumber;
/// <li>chartStyle.
/// </ul>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ToolbarComboBoxElem : schema.runtime.datatypes.ImmObject
{
	/// <summary>
	/// Mixed into every hash of this type so values of different union types with the same variant
	/// number rarely collide.
	/// </summary>
	private const int TYPE_HASH = -704769657;
	private static readonly ToolbarComboBoxElem CONST_FONTNAME = new ToolbarComboBoxElem(0);
	private static readonly ToolbarComboBoxElem CONST_FONTSIZE = new ToolbarComboBoxElem(1);
	private static readonly ToolbarComboBoxElem CONST_ZOOM = new ToolbarComboBoxElem(2);
	private static readonly ToolbarComboBoxElem CONST_LINETYPE = new ToolbarComboBoxElem(3);
	private static readonly ToolbarComboBoxElem CONST_LINETHICKNESS = new ToolbarComboBoxElem(4);
	private static readonly ToolbarComboBoxElem CONST_ENTITYNAME = new ToolbarComboBoxElem(5);
	private static readonly ToolbarComboBoxElem CONST_PAGENUMBER = new ToolbarComboBoxElem(6);
	private static readonly ToolbarComboBoxElem CONST_CHARTSTYLE = new ToolbarComboBoxElem(7);
	/// <summary>
	/// Variant number 0 to 7, in the order listed above; the is* tests, ToString and the hash all
	/// depend on this numbering, so renumbering changes hash values.
	/// </summary>
	private readonly int variant;

	/// <summary>
	/// Private so that only the shared constants exist; each create method returns the same
	/// instance every time.
	/// </summary>
	private ToolbarComboBoxElem(int variant)
	{
		this.variant = variant;
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarComboBoxElem createFontName()
	{
		return CONST_FONTNAME;
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarComboBoxElem createFontSize()
	{
		return CONST_FONTSIZE;
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarComboBoxElem createZoom()
	{
		return CONST_ZOOM;
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarComboBoxElem createLineType()
	{
		return CONST_LINETYPE;
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarComboBoxElem createLineThickness()
	{
		return CONST_LINETHICKNESS;
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarComboBoxElem createEntityName()
	{
		return CONST_ENTITYNAME;
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarComboBoxElem createPageNumber()
	{
		return CONST_PAGENUMBER;
	}

	/// There is no corresponding getter. It can only be invoked to construct an instance, and
	/// cannot be used to access any value already stored in an existing instance.
	public static ToolbarComboBoxElem createChartStyle()
	{
		return CONST_CHARTSTYLE;
	}

	/// <summary>
	/// Throws if the variant number is outside 0 to 7, which no public factory can produce.
	/// </summary>
	public virtual void match()
	{
		if (!this.isFontName()
			&& !this.isFontSize()
			&& !this.isZoom()
			&& !this.isLineType()
			&& !this.isLineThickness()
			&& !this.isEntityName()
			&& !this.isPageNumber()
			&& !this.isChartStyle())
			throw ocean.common.Err.errM(this);
	}

	public virtual bool isFontName()
	{
		return this.variant == 0;
	}

	public virtual bool isFontSize()
	{
		return this.variant == 1;
	}

	public virtual bool isZoom()
	{
		return this.variant == 2;
	}

	public virtual bool isLineType()
	{
		return this.variant == 3;
	}

	public virtual bool isLineThickness()
	{
		return this.variant == 4;
	}

	public virtual bool isEntityName()
	{
		return this.variant == 5;
	}

	public virtual bool isPageNumber()
	{
		return this.variant == 6;
	}

	public virtual bool isChartStyle()
	{
		return this.variant == 7;
	}

	/// Returns a string representation of the value of this representation.  The
	/// string has the form "'tag'('value')" where 'tag' is the name of the variant and
	/// 'value' the string representation of the variant value.  In such variant
	/// has no value, then the value part of the string and the surrounding brackets are
	/// omitted.
	public override string ToString()
	{
		// Checks run in variant order; the first match names the variant, and an unknown variant
		// number throws rather than returning text.
		bool b = this.isFontName();
		if (b)
			return "fontName";
		b = this.isFontSize();
		if (b)
			return "fontSize";
		b = this.isZoom();
		if (b)
			return "zoom";
		b = this.isLineType();
		if (b)
			return "lineType";
		b = this.isLineThickness();
		if (b)
			return "lineThickness";
		b = this.isEntityName();
		if (b)
			return "entityName";
		b = this.isPageNumber();
		if (b)
			return "pageNumber";
		b = this.isChartStyle();
		if (b)
			return "chartStyle";
		throw schema.runtime.err.SchemaException.err();
	}

	/// Returns true if the given object is a union by structural equality.
	///
	/// <p>
	/// Two enumerations are structurally equal if they have the same alternative.
	/// </p>
	public virtual bool eq(ToolbarComboBoxElem obj)
	{
		// Only the variant number is compared, since no alternative carries a value; a null
		// argument gives false.
		return obj != null && this.variant == obj.variant;
	}

	/// Returns true if the given object is an enumeration value by structural equality.
	///
	/// <p>
	/// Two enumerations are structurally equal if they have the same structure and all their
	/// components are structurally equal.
	/// </p>
	public override bool Equals(object obj)
	{
		return obj is ToolbarComboBoxElem && this.eq((ToolbarComboBoxElem)obj);
	}

	/// The hash function used by structural equality.
	///
	/// <p>
	/// The hash function of an enumeration is defined to be some transformation of the
	/// alternative.
	/// </p>
	public override int GetHashCode()
	{
		// Quadratic spread of the variant before the type mix; for variant 2 this is 2 * (2 - 79)
		// + 1601 = 1447, then XORed with TYPE_HASH.
		return (this.variant * (this.variant - 79) + 1601) ^ ToolbarComboBoxElem.TYPE_HASH;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
