/*
 * Holds one barcode code as an immutable value: optional text, a character centre, a length and a
 * required BarcodeLines part. Instances come only from create or from a setter, and each setter
 * returns a new copy with one field replaced. Only the BarcodeLines part is tested for non-null.
 * eq compares the four fields in order, matching texts by content.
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
public class BarcodeSingleCode : ImmObject
{
	private const int TYPE_HASH =  2016978645;
	private int hash;
	/// <summary>
	/// May be null, since create and setText accept null.
	/// </summary>
	private readonly string text;
	private readonly long charCenter;
	private readonly long length;
	private readonly BarcodeLines barcodeLines;

	/// <summary>
	/// Stores the arguments unchecked; create and the setters, its only callers, do any testing
	/// first.
	/// </summary>
	private BarcodeSingleCode
	    (string text
	     , long charCenter
	     , long length
	     , BarcodeLines barcodeLines)
	{
		this.hash = 0;
		this.text = text;
		this.charCenter = charCenter;
		this.length = length;
		this.barcodeLines = barcodeLines;
	}
	/// <summary>
	/// Only the barcodeLines test can fail. textOrNull, charCenter and length pass as given,
	/// including null, an empty string or negative numbers.
	/// </summary>
	public static BarcodeSingleCode create(string textOrNull, long charCenter, long length, BarcodeLines barcodeLines)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(barcodeLines != null);
		return new BarcodeSingleCode(textOrNull, charCenter, length, barcodeLines);
	}
	public virtual string tryGetText()
	{
		return text;
	}
	public virtual long getCharCenter()
	{
		return charCenter;
	}
	public virtual long getLength()
	{
		return length;
	}
	public virtual BarcodeLines getBarcodeLines()
	{
		return barcodeLines;
	}
	/// <summary>
	/// No check, so null gives a copy with no text.
	/// </summary>
	public virtual BarcodeSingleCode setText(string textOrNull)
	{
		return new BarcodeSingleCode(textOrNull, charCenter, length, barcodeLines);
	}
	public virtual BarcodeSingleCode setCharCenter(long charCenter)
	{
		SchemaException.ensure(true);
		return new BarcodeSingleCode(text, charCenter, length, barcodeLines);
	}
	public virtual BarcodeSingleCode setLength(long length)
	{
		SchemaException.ensure(true);
		return new BarcodeSingleCode(text, charCenter, length, barcodeLines);
	}
	public virtual BarcodeSingleCode setBarcodeLines(BarcodeLines barcodeLines)
	{
		SchemaException.ensure(barcodeLines != null);
		return new BarcodeSingleCode(text, charCenter, length, barcodeLines);
	}
	public override bool Equals(object obj)
	{
		return ((obj is BarcodeSingleCode) && eq((BarcodeSingleCode)obj));
	}
	/// <summary>
	/// A null argument gives false and the same reference gives true. Otherwise text, charCenter,
	/// length and barcodeLines are compared in that order, stopping at the first mismatch.
	/// </summary>
	public virtual bool eq(BarcodeSingleCode obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqText(this, obj)&&eqCharCenter(this, obj)&&eqLength(this, obj)&&eqBarcodeLines(this, obj);
	}
	/// <summary>
	/// A null text equals only another null text. Two non-null texts are compared by content
	/// through StringImpl.equals, so separately built equal strings match.
	/// </summary>
	private static bool eqText(BarcodeSingleCode o1, BarcodeSingleCode o2)
	{
		string text1 = o1.tryGetText();
		string text2 = o2.tryGetText();
		return ((text1 == null) ? (text2 == null) : (text2 != null && StringImpl.equals(text1, text2)));
	}
	private static bool eqCharCenter(BarcodeSingleCode o1, BarcodeSingleCode o2)
	{
		long charCenter1 = o1.getCharCenter();
		long charCenter2 = o2.getCharCenter();
		return charCenter1 == charCenter2;
	}
	private static bool eqLength(BarcodeSingleCode o1, BarcodeSingleCode o2)
	{
		long length1 = o1.getLength();
		long length2 = o2.getLength();
		return length1 == length2;
	}
	private static bool eqBarcodeLines(BarcodeSingleCode o1, BarcodeSingleCode o2)
	{
		BarcodeLines barcodeLines1 = o1.getBarcodeLines();
		BarcodeLines barcodeLines2 = o2.getBarcodeLines();
		return ((barcodeLines1 == null) ? (barcodeLines2 == null) : (barcodeLines2 != null && barcodeLines1.eq(barcodeLines2)));
	}
	/// <summary>
	/// The text goes through the string overload of append, so a missing text prints as null, e.g.
	/// {text=null, charCenter=12, length=40, BarcodeLines=...}.
	/// </summary>
	public override string ToString()
	{
		StringBuffer SB = new StringBuffer();
		SB.append("{");
		SB.append("text=");
		SB.append(tryGetText());
		SB.append(", ");
		SB.append("charCenter=");
		SB.append(getCharCenter());
		SB.append(", ");
		SB.append("length=");
		SB.append(getLength());
		SB.append(", ");
		SB.append("BarcodeLines=");
		SB.append((object)getBarcodeLines());
		SB.append("}");
		return SB.ToString();
	}
	/// <summary>
	/// Returns a shallow copy after calling ObjectImpl.clone on this, so the copy shares the same
	/// BarcodeLines object.
	/// </summary>
	[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

}
