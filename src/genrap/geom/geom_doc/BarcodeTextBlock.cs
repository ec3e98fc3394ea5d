/*
 * Holds one text block of a barcode as an immutable value: a position, a text, a dTextBase offset
 * and a font. Instances come only from create or from a setter. create and the setters test text
 * and font for non-null and take the numbers as given. Each setter returns a new copy with one
 * field replaced. eq compares all five fields in order, and ToString prints them in braces.
 */
namespace genrap.geom.geom_doc
{
#region Using directives

using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.io;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

#endregion


[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BarcodeTextBlock : ImmObject
{
	private const int TYPE_HASH =  495046368;
	private int hash;
	private readonly long x;
	private readonly long y;
	/// <summary>
	/// Required, unlike the optional text in BarcodeSingleCode: create and setText reject null,
	/// though an empty string passes.
	/// </summary>
	private readonly string text;
	private readonly long dTextBase;
	private readonly genrap.reportschema.document.RSFont font;

	/// <summary>
	/// Stores the arguments without checks; create and the setters test text and font before
	/// calling it.
	/// </summary>
	private BarcodeTextBlock
	    (long x
	     , long y
	     , string text
	     , long dTextBase
	     , genrap.reportschema.document.RSFont font)
	{
		this.hash = 0;
		this.x = x;
		this.y = y;
		this.text = text;
		this.dTextBase = dTextBase;
		this.font = font;
	}
	/// <summary>
	/// Only the text and font tests can fail; x, y and dTextBase take any long, negatives included.
	/// </summary>
	public static BarcodeTextBlock create(long x, long y, string text, long dTextBase, genrap.reportschema.document.RSFont font)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(text != null);
		SchemaException.ensure(true);
		SchemaException.ensure(font != null);
		return new BarcodeTextBlock(x, y, text, dTextBase, font);
	}
	public virtual long getX()
	{
		return x;
	}
	public virtual long getY()
	{
		return y;
	}
	public virtual string getText()
	{
		return text;
	}
	public virtual long getDTextBase()
	{
		return dTextBase;
	}
	public virtual genrap.reportschema.document.RSFont getFont()
	{
		return font;
	}
	/// <summary>
	/// Each setter returns a new instance with one field replaced and leaves this one unchanged.
	/// setText and setFont repeat the non-null tests from create.
	/// </summary>
	public virtual BarcodeTextBlock setX(long x)
	{
		SchemaException.ensure(true);
		return new BarcodeTextBlock(x, y, text, dTextBase, font);
	}
	public virtual BarcodeTextBlock setY(long y)
	{
		SchemaException.ensure(true);
		return new BarcodeTextBlock(x, y, text, dTextBase, font);
	}
	public virtual BarcodeTextBlock setText(string text)
	{
		SchemaException.ensure(text != null);
		return new BarcodeTextBlock(x, y, text, dTextBase, font);
	}
	public virtual BarcodeTextBlock setDTextBase(long dTextBase)
	{
		SchemaException.ensure(true);
		return new BarcodeTextBlock(x, y, text, dTextBase, font);
	}
	public virtual BarcodeTextBlock setFont(genrap.reportschema.document.RSFont font)
	{
		SchemaException.ensure(font != null);
		return new BarcodeTextBlock(x, y, text, dTextBase, font);
	}
	public override bool Equals(object obj)
	{
		return ((obj is BarcodeTextBlock) && eq((BarcodeTextBlock)obj));
	}
	/// <summary>
	/// A null argument gives false and the same reference gives true. Otherwise x, y, text,
	/// dTextBase and font are compared in order, stopping at the first mismatch.
	/// </summary>
	public virtual bool eq(BarcodeTextBlock obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqX(this, obj)&&eqY(this, obj)&&eqText(this, obj)&&eqDTextBase(this, obj)&&eqFont(this, obj);
	}
	private static bool eqX(BarcodeTextBlock o1, BarcodeTextBlock o2)
	{
		long x1 = o1.getX();
		long x2 = o2.getX();
		return x1 == x2;
	}
	private static bool eqY(BarcodeTextBlock o1, BarcodeTextBlock o2)
	{
		long y1 = o1.getY();
		long y2 = o2.getY();
		return y1 == y2;
	}
	/// <summary>
	/// Texts are compared by content through StringImpl.equals. The null branches are kept,
	/// although create and setText keep text non-null.
	/// </summary>
	private static bool eqText(BarcodeTextBlock o1, BarcodeTextBlock o2)
	{
		string text1 = o1.getText();
		string text2 = o2.getText();
		return ((text1 == null) ? (text2 == null) : (text2 != null && StringImpl.equals(text1, text2)));
	}
	private static bool eqDTextBase(BarcodeTextBlock o1, BarcodeTextBlock o2)
	{
		long dTextBase1 = o1.getDTextBase();
		long dTextBase2 = o2.getDTextBase();
		return dTextBase1 == dTextBase2;
	}
	private static bool eqFont(BarcodeTextBlock o1, BarcodeTextBlock o2)
	{
		genrap.reportschema.document.RSFont font1 = o1.getFont();
		genrap.reportschema.document.RSFont font2 = o2.getFont();
		return ((font1 == null) ? (font2 == null) : (font2 != null && font1.eq(font2)));
	}
	/// <summary>
	/// Prints fields in declaration order, e.g. {x=5, y=90, text=123, dTextBase=4, font=...}. The
	/// font goes through append(Object) and its own ToString.
	/// </summary>
	public override string ToString()
	{
		StringBuffer SB = new StringBuffer();
		SB.append("{");
		SB.append("x=");
		SB.append(getX());
		SB.append(", ");
		SB.append("y=");
		SB.append(getY());
		SB.append(", ");
		SB.append("text=");
		SB.append(getText());
		SB.append(", ");
		SB.append("dTextBase=");
		SB.append(getDTextBase());
		SB.append(", ");
		SB.append("font=");
		SB.append((object)getFont());
		SB.append("}");
		return SB.ToString();
	}
	/// <summary>
	/// Returns a shallow copy after ObjectImpl.clone, so the copy shares the same font object.
	/// </summary>
	[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

}
