/*
 * Holds one barcode region as an immutable value: position and size, a content position, optional
 * before and after delimiting signs, hidden and frame flags, a foreground colour, and the nested
 * code block, margins, font and text blocks. The constructor is private, so instances come only
 * from create or from a setter. Each setter copies every field into a new instance and replaces
 * one. create and the setters for the five required nested parts test those parts for non-null. eq
 * compares field by field, handing nested parts to their own eq, and Equals and ToString build on
 * eq and on the getters.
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
public class BarcodeRgn : ImmObject
{
	private const int TYPE_HASH =  -1555667879;
	private int hash;
	/// <summary>
	/// Placement and size are plain longs with no range test, so zero or negative values pass
	/// create and the setters unchanged.
	/// </summary>
	private readonly long x;
	private readonly long y;
	private readonly long w;
	private readonly long h;
	private readonly int contentPos;
	/// <summary>
	/// The two delimiting signs are the only reference fields that may be null: create and
	/// setBeforeElemSign/setAfterElemSign pass them through without a check.
	/// </summary>
	private readonly DelimitingSign beforeElemSign;
	private readonly DelimitingSign afterElemSign;
	private readonly bool isHidden;
	/// <summary>
	/// Required parts. create tests these for non-null, and so does each one's own setter. Every
	/// other setter copies the value already held, so no instance built through create or a setter
	/// holds null here.
	/// </summary>
	private readonly genrap.reportschema.@base.Color fgcolor;
	private readonly BarcodeCodeBlock barcodeCodeBlock;
	private readonly BarcodeMargins barcodeMargins;
	private readonly genrap.reportschema.document.RSFont barcodeFont;
	private readonly BarcodeTextBlocks barcodeTextBlocks;
	private readonly bool frame;

	/// <summary>
	/// Stores every argument as given and sets hash to 0. All argument tests happen in create and
	/// the setters before this runs.
	/// </summary>
	private BarcodeRgn
	    (long x
	     , long y
	     , long w
	     , long h
	     , int contentPos
	     , DelimitingSign beforeElemSign
	     , DelimitingSign afterElemSign
	     , bool isHidden
	     , genrap.reportschema.@base.Color fgcolor
	     , BarcodeCodeBlock barcodeCodeBlock
	     , BarcodeMargins barcodeMargins
	     , genrap.reportschema.document.RSFont barcodeFont
	     , BarcodeTextBlocks barcodeTextBlocks
	     , bool frame)
	{
		this.hash = 0;
		this.x = x;
		this.y = y;
		this.w = w;
		this.h = h;
		this.contentPos = contentPos;
		this.beforeElemSign = beforeElemSign;
		this.afterElemSign = afterElemSign;
		this.isHidden = isHidden;
		this.fgcolor = fgcolor;
		this.barcodeCodeBlock = barcodeCodeBlock;
		this.barcodeMargins = barcodeMargins;
		this.barcodeFont = barcodeFont;
		this.barcodeTextBlocks = barcodeTextBlocks;
		this.frame = frame;
	}
	/// <summary>
	/// The calls given a constant true test nothing about the arguments. The real tests are the
	/// five non-null checks, and all of them run before the instance is built, so a null fgcolor
	/// stops the call before new is reached.
	/// </summary>
	public static BarcodeRgn create(long x, long y, long w, long h, int contentPos, DelimitingSign beforeElemSignOrNull, DelimitingSign afterElemSignOrNull, bool isHidden, genrap.reportschema.@base.Color fgcolor, BarcodeCodeBlock barcodeCodeBlock, BarcodeMargins barcodeMargins, genrap.reportschema.document.RSFont barcodeFont, BarcodeTextBlocks barcodeTextBlocks, bool frame)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(fgcolor != null);
		SchemaException.ensure(barcodeCodeBlock != null);
		SchemaException.ensure(barcodeMargins != null);
		SchemaException.ensure(barcodeFont != null);
		SchemaException.ensure(barcodeTextBlocks != null);
		SchemaException.ensure(true);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSignOrNull, afterElemSignOrNull, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual long getX()
	{
		return x;
	}
	public virtual long getY()
	{
		return y;
	}
	public virtual long getW()
	{
		return w;
	}
	public virtual long getH()
	{
		return h;
	}
	public virtual int getContentPos()
	{
		return contentPos;
	}
	/// <summary>
	/// Can return null, since create and setBeforeElemSign accept null for this sign.
	/// </summary>
	public virtual DelimitingSign tryGetBeforeElemSign()
	{
		return beforeElemSign;
	}
	public virtual DelimitingSign tryGetAfterElemSign()
	{
		return afterElemSign;
	}
	public virtual bool getIsHidden()
	{
		return isHidden;
	}
	public virtual genrap.reportschema.@base.Color getFgcolor()
	{
		return fgcolor;
	}
	public virtual BarcodeCodeBlock getBarcodeCodeBlock()
	{
		return barcodeCodeBlock;
	}
	public virtual BarcodeMargins getBarcodeMargins()
	{
		return barcodeMargins;
	}
	public virtual genrap.reportschema.document.RSFont getBarcodeFont()
	{
		return barcodeFont;
	}
	public virtual BarcodeTextBlocks getBarcodeTextBlocks()
	{
		return barcodeTextBlocks;
	}
	public virtual bool getFrame()
	{
		return frame;
	}
	/// <summary>
	/// Leaves this instance unchanged and returns a copy with only x replaced. For example,
	/// r.setX(5).getX() is 5 while r.getX() keeps its old value, so callers must keep the returned
	/// object.
	/// </summary>
	public virtual BarcodeRgn setX(long x)
	{
		SchemaException.ensure(true);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setY(long y)
	{
		SchemaException.ensure(true);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setW(long w)
	{
		SchemaException.ensure(true);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setH(long h)
	{
		SchemaException.ensure(true);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setContentPos(int contentPos)
	{
		SchemaException.ensure(true);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	/// <summary>
	/// No check here, so passing null gives a copy with no before sign.
	/// </summary>
	public virtual BarcodeRgn setBeforeElemSign(DelimitingSign beforeElemSignOrNull)
	{
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSignOrNull, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setAfterElemSign(DelimitingSign afterElemSignOrNull)
	{
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSignOrNull, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setIsHidden(bool isHidden)
	{
		SchemaException.ensure(true);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	/// <summary>
	/// Repeats the non-null test from create for this part, so the required-part rule holds across
	/// any chain of updates.
	/// </summary>
	public virtual BarcodeRgn setFgcolor(genrap.reportschema.@base.Color fgcolor)
	{
		SchemaException.ensure(fgcolor != null);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setBarcodeCodeBlock(BarcodeCodeBlock barcodeCodeBlock)
	{
		SchemaException.ensure(barcodeCodeBlock != null);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setBarcodeMargins(BarcodeMargins barcodeMargins)
	{
		SchemaException.ensure(barcodeMargins != null);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setBarcodeFont(genrap.reportschema.document.RSFont barcodeFont)
	{
		SchemaException.ensure(barcodeFont != null);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setBarcodeTextBlocks(BarcodeTextBlocks barcodeTextBlocks)
	{
		SchemaException.ensure(barcodeTextBlocks != null);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	public virtual BarcodeRgn setFrame(bool frame)
	{
		SchemaException.ensure(true);
		return new BarcodeRgn(x, y, w, h, contentPos, beforeElemSign, afterElemSign, isHidden, fgcolor, barcodeCodeBlock, barcodeMargins, barcodeFont, barcodeTextBlocks, frame);
	}
	/// <summary>
	/// Any non-BarcodeRgn, including null, fails the is test and gives false. Otherwise eq does the
	/// field comparison.
	/// </summary>
	public override bool Equals(object obj)
	{
		return ((obj is BarcodeRgn) && eq((BarcodeRgn)obj));
	}
	/// <summary>
	/// A null argument gives false, and the same reference gives true without reading any field.
	/// Otherwise the fields are compared in declaration order, and the &amp;&amp; chain stops at
	/// the first mismatch, so two regions that differ in x never reach the nested eq calls.
	/// </summary>
	public virtual bool eq(BarcodeRgn obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqX(this, obj)&&eqY(this, obj)&&eqW(this, obj)&&eqH(this, obj)&&eqContentPos(this, obj)&&eqBeforeElemSign(this, obj)&&eqAfterElemSign(this, obj)&&eqIsHidden(this, obj)&&eqFgcolor(this, obj)&&eqBarcodeCodeBlock(this, obj)&&eqBarcodeMargins(this, obj)&&eqBarcodeFont(this, obj)&&eqBarcodeTextBlocks(this, obj)&&eqFrame(this, obj);
	}
	/// <summary>
	/// The helpers read through the virtual getters rather than the fields, so a subclass that
	/// overrides a getter changes what is compared.
	/// </summary>
	private static bool eqX(BarcodeRgn o1, BarcodeRgn o2)
	{
		long x1 = o1.getX();
		long x2 = o2.getX();
		return x1 == x2;
	}
	private static bool eqY(BarcodeRgn o1, BarcodeRgn o2)
	{
		long y1 = o1.getY();
		long y2 = o2.getY();
		return y1 == y2;
	}
	private static bool eqW(BarcodeRgn o1, BarcodeRgn o2)
	{
		long w1 = o1.getW();
		long w2 = o2.getW();
		return w1 == w2;
	}
	private static bool eqH(BarcodeRgn o1, BarcodeRgn o2)
	{
		long h1 = o1.getH();
		long h2 = o2.getH();
		return h1 == h2;
	}
	private static bool eqContentPos(BarcodeRgn o1, BarcodeRgn o2)
	{
		int contentPos1 = o1.getContentPos();
		int contentPos2 = o2.getContentPos();
		return contentPos1 == contentPos2;
	}
	/// <summary>
	/// Both null counts as equal and exactly one null as unequal; otherwise DelimitingSign.eq
	/// decides. The required parts below use the same null-safe form, although their null branch is
	/// not reached for instances built through create and the setters.
	/// </summary>
	private static bool eqBeforeElemSign(BarcodeRgn o1, BarcodeRgn o2)
	{
		DelimitingSign beforeElemSign1 = o1.tryGetBeforeElemSign();
		DelimitingSign beforeElemSign2 = o2.tryGetBeforeElemSign();
		return ((beforeElemSign1 == null) ? (beforeElemSign2 == null) : (beforeElemSign2 != null && beforeElemSign1.eq(beforeElemSign2)));
	}
	private static bool eqAfterElemSign(BarcodeRgn o1, BarcodeRgn o2)
	{
		DelimitingSign afterElemSign1 = o1.tryGetAfterElemSign();
		DelimitingSign afterElemSign2 = o2.tryGetAfterElemSign();
		return ((afterElemSign1 == null) ? (afterElemSign2 == null) : (afterElemSign2 != null && afterElemSign1.eq(afterElemSign2)));
	}
	private static bool eqIsHidden(BarcodeRgn o1, BarcodeRgn o2)
	{
		bool isHidden1 = o1.getIsHidden();
		bool isHidden2 = o2.getIsHidden();
		return isHidden1 == isHidden2;
	}
	private static bool eqFgcolor(BarcodeRgn o1, BarcodeRgn o2)
	{
		genrap.reportschema.@base.Color fgcolor1 = o1.getFgcolor();
		genrap.reportschema.@base.Color fgcolor2 = o2.getFgcolor();
		return ((fgcolor1 == null) ? (fgcolor2 == null) : (fgcolor2 != null && fgcolor1.eq(fgcolor2)));
	}
	private static bool eqBarcodeCodeBlock(BarcodeRgn o1, BarcodeRgn o2)
	{
		BarcodeCodeBlock barcodeCodeBlock1 = o1.getBarcodeCodeBlock();
		BarcodeCodeBlock barcodeCodeBlock2 = o2.getBarcodeCodeBlock();
		return ((barcodeCodeBlock1 == null) ? (barcodeCodeBlock2 == null) : (barcodeCodeBlock2 != null && barcodeCodeBlock1.eq(barcodeCodeBlock2)));
	}
	private static bool eqBarcodeMargins(BarcodeRgn o1, BarcodeRgn o2)
	{
		BarcodeMargins barcodeMargins1 = o1.getBarcodeMargins();
		BarcodeMargins barcodeMargins2 = o2.getBarcodeMargins();
		return ((barcodeMargins1 == null) ? (barcodeMargins2 == null) : (barcodeMargins2 != null && barcodeMargins1.eq(barcodeMargins2)));
	}
	private static bool eqBarcodeFont(BarcodeRgn o1, BarcodeRgn o2)
	{
		genrap.reportschema.document.RSFont barcodeFont1 = o1.getBarcodeFont();
		genrap.reportschema.document.RSFont barcodeFont2 = o2.getBarcodeFont();
		return ((barcodeFont1 == null) ? (barcodeFont2 == null) : (barcodeFont2 != null && barcodeFont1.eq(barcodeFont2)));
	}
	private static bool eqBarcodeTextBlocks(BarcodeRgn o1, BarcodeRgn o2)
	{
		BarcodeTextBlocks barcodeTextBlocks1 = o1.getBarcodeTextBlocks();
		BarcodeTextBlocks barcodeTextBlocks2 = o2.getBarcodeTextBlocks();
		return ((barcodeTextBlocks1 == null) ? (barcodeTextBlocks2 == null) : (barcodeTextBlocks2 != null && barcodeTextBlocks1.eq(barcodeTextBlocks2)));
	}
	private static bool eqFrame(BarcodeRgn o1, BarcodeRgn o2)
	{
		bool frame1 = o1.getFrame();
		bool frame2 = o2.getFrame();
		return frame1 == frame2;
	}
	/// <summary>
	/// Writes name=value pairs in declaration order inside braces, for example {x=10, y=20, w=300,
	/// h=80, contentPos=0, beforeElemSign=null, ...}. The labels for the nested parts are
	/// capitalised, as in BarcodeCodeBlock=. The (object) casts select the append(Object) overload,
	/// so nested parts print through their own ToString.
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
		SB.append("w=");
		SB.append(getW());
		SB.append(", ");
		SB.append("h=");
		SB.append(getH());
		SB.append(", ");
		SB.append("contentPos=");
		SB.append(getContentPos());
		SB.append(", ");
		SB.append("beforeElemSign=");
		SB.append((object)tryGetBeforeElemSign());
		SB.append(", ");
		SB.append("afterElemSign=");
		SB.append((object)tryGetAfterElemSign());
		SB.append(", ");
		SB.append("isHidden=");
		SB.append(getIsHidden());
		SB.append(", ");
		SB.append("fgcolor=");
		SB.append((object)getFgcolor());
		SB.append(", ");
		SB.append("BarcodeCodeBlock=");
		SB.append((object)getBarcodeCodeBlock());
		SB.append(", ");
		SB.append("BarcodeMargins=");
		SB.append((object)getBarcodeMargins());
		SB.append(", ");
		SB.append("BarcodeFont=");
		SB.append((object)getBarcodeFont());
		SB.append(", ");
		SB.append("BarcodeTextBlocks=");
		SB.append((object)getBarcodeTextBlocks());
		SB.append(", ");
		SB.append("frame=");
		SB.append(getFrame());
		SB.append("}");
		return SB.ToString();
	}
	/// <summary>
	/// Calls ObjectImpl.clone on this, then returns the shallow copy from base.MemberwiseClone, so
	/// the copy shares the nested colour, font and block objects. The attribute lists
	/// CloneNotSupportedException as a declared Java exception.
	/// </summary>
	[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}

}
