/*
 * Represents one element of rich text content as a tagged value. The variant selects text (0), PNG
 * vector image (1), WMF vector image (2), PNG image (3) or WMF image (4), and value holds a
 * string, an ImageDesc or a SchemaBinary to match. Each create method fixes the variant and the
 * value type together, and each as method checks the variant before casting value back. Equality
 * compares variant and value, and the hash is cached in the hash field after the first call.
 */
namespace genrap
{ 
namespace renderschema
{ 
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using java.io;
using schema.runtime.err;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RtfBasicElem : ImmObject
{
	private const int TYPE_HASH = 1441740537;

	private int hash;

	private readonly int variant;

	private readonly object value;

	/// <summary>
	/// Every variant passes value != null to SchemaException.ensure before the fields are set.
	/// </summary>
	private RtfBasicElem(int variant, object value)
	{
		this.hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static RtfBasicElem createText(string value)
	{
		return new RtfBasicElem(0, value);
	}

	public static RtfBasicElem createPngVectorImage(ImageDesc value)
	{
		return new genrap.renderschema.RtfBasicElem(1, value);
	}

	public static RtfBasicElem createWmfVectorImage(ImageDesc value)
	{
		return new genrap.renderschema.RtfBasicElem(2, value);
	}

	public static RtfBasicElem createPngImage(SchemaBinary value)
	{
		return new RtfBasicElem(3, value);
	}

	public static RtfBasicElem createWmfImage(SchemaBinary value)
	{
		return new RtfBasicElem(4, value);
	}

	/// <summary>
	/// Builds the ImageDesc from the four arguments with ImageDesc.create and wraps it as variant
	/// 1; mkWmfVectorImage does the same for variant 2.
	/// </summary>
	public static RtfBasicElem mkPngVectorImage(int width, int height, DrawCmds drawCmds, double zoom)
	{
		return genrap.renderschema.RtfBasicElem.createPngVectorImage(ImageDesc.create(width, height, drawCmds, zoom));
	}

	public static RtfBasicElem mkWmfVectorImage(int width, int height, DrawCmds drawCmds, double zoom)
	{
		return genrap.renderschema.RtfBasicElem.createWmfVectorImage(ImageDesc.create(width, height, drawCmds, zoom));
	}

	public virtual bool isText()
	{
		return this.variant == 0;
	}

	/// <summary>
	/// The variant is checked before the cast, so value is read as a string only for variant 0.
	/// </summary>
	public virtual string asText()
	{
		SchemaException.ensure(this.isText());
		return (string)this.value;
	}

	public virtual bool isPngVectorImage()
	{
		return this.variant == 1;
	}

	public virtual ImageDesc asPngVectorImage()
	{
		SchemaException.ensure(this.isPngVectorImage());
		return (ImageDesc)this.value;
	}

	public virtual bool isWmfVectorImage()
	{
		return this.variant == 2;
	}

	public virtual ImageDesc asWmfVectorImage()
	{
		SchemaException.ensure(this.isWmfVectorImage());
		return (ImageDesc)this.value;
	}

	public virtual bool isPngImage()
	{
		return this.variant == 3;
	}

	public virtual SchemaBinary asPngImage()
	{
		SchemaException.ensure(this.isPngImage());
		return (SchemaBinary)this.value;
	}

	public virtual bool isWmfImage()
	{
		return this.variant == 4;
	}

	public virtual SchemaBinary asWmfImage()
	{
		SchemaException.ensure(this.isWmfImage());
		return (SchemaBinary)this.value;
	}

	public virtual void match()
	{
		if (!this.isText())
		{
			if (!this.isPngVectorImage() && !this.isWmfVectorImage() && !this.isPngImage() && !this.isWmfImage())
			{
				throw Err.errM(this);
			}
		}
	}

	/// <summary>
	/// Walks the variants in order and calls the matching as method, discarding its result, so the
	/// variant check inside that method runs. A variant outside 0 to 4 ends in Err.errM.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (this.isText())
		{
			this.asText();
			return;
		}
		if (this.isPngVectorImage())
		{
			this.asPngVectorImage();
			return;
		}
		if (this.isWmfVectorImage())
		{
			this.asWmfVectorImage();
			return;
		}
		if (this.isPngImage())
		{
			this.asPngImage();
			return;
		}
		if (!this.isWmfImage())
		{
			throw Err.errM(this);
		}
		this.asWmfImage();
	}

	public override string ToString()
	{
		if (this.isText())
		{
			return new StringBuffer().append("text(").append(this.asText()).append(")").ToString();
		}
		if (this.isPngVectorImage())
		{
			return new StringBuffer().append("pngVectorImage(").append(this.asPngVectorImage()).append(")").ToString();
		}
		if (this.isWmfVectorImage())
		{
			return new StringBuffer().append("wmfVectorImage(").append(this.asWmfVectorImage()).append(")").ToString();
		}
		if (this.isPngImage())
		{
			return new StringBuffer().append("pngImage(").append(this.asPngImage()).append(")").ToString();
		}
		if (!this.isWmfImage())
		{
			throw SchemaException.err();
		}
		return new StringBuffer().append("wmfImage(").append(this.asWmfImage()).append(")").ToString();
	}

	public virtual bool eq(RtfBasicElem obj)
	{
		// Two elements of different variants are never equal, even when their values are equal
		// objects.
		return obj != null && (this == obj || (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : this.value.Equals(obj.value))));
	}

	public override bool Equals(object obj)
	{
		return obj is RtfBasicElem && this.eq((RtfBasicElem)obj);
	}

	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			// Starts from a seed that depends on the variant, for example 1601 for text and
			// 1*(1-79)+1601 = 1523 for a PNG vector image. It then XORs in the value's hash, using
			// the string hash routine for text and the object hash routine for other values.
			int num = this.variant * (this.variant + -79) + 1601;
			if (this.value != null)
			{
				int num2 = num;
				object obj = this.value;
				num = num2 ^ ((!(obj is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj));
			}
			else
			{
				num ^= 1441740537;
			}
			// Zero is mapped to TYPE_HASH because 0 in hash marks the cache as empty.
			this.hash = ((num != 0) ? num : 1441740537);
		}
		return this.hash;
	}


	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
}
